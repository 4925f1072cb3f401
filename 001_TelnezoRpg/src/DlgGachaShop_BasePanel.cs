/*
 * Base for gacha shop panels: it stores the parent dialog, shows or hides its object through NGUI,
 * and offers empty ResetPosition and Refresh hooks to override.
 */
using UnityEngine;

public class DlgGachaShop_BasePanel : MonoBehaviour
{
	protected DlgGachaShop mParentDlg;

	public DlgGachaShop ParentDlg
	{
		get
		{
			return mParentDlg;
		}
		set
		{
			mParentDlg = value;
		}
	}

	public void Show(bool b)
	{
		NGUITools.SetActive(base.gameObject, b);
	}

	public virtual void ResetPosition()
	{
	}

	public virtual void Refresh()
	{
	}
}
