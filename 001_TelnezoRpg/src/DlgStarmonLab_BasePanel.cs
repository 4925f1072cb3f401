using UnityEngine;

/// <summary>
/// Base of the Starmon lab dialog's panels: the dialog refreshes the panel it shows.
/// </summary>
public class DlgStarmonLab_BasePanel : MonoBehaviour
{
	public virtual void Refresh()
	{
	}
}
