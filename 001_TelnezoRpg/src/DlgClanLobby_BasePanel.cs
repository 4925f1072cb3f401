using UnityEngine;

/// <summary>
/// The base of the clan lobby's panels: DlgClanLobby refreshes the panel it shows.
/// </summary>
public class DlgClanLobby_BasePanel : MonoBehaviour
{
	protected virtual void Awake()
	{
	}

	public virtual void Refresh()
	{
	}
}
