using UnityEngine;

/// <summary>
/// The base of the arena dialog's panels: the dialog refreshes the panel it shows.
/// </summary>
public class DlgArena_BasePanel : MonoBehaviour
{
	public virtual void Refresh()
	{
	}
}
