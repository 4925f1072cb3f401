/*
 * Base for the tab panels that DlgMonsterSuperEvolution hosts. Show activates the object and then
 * calls Refresh for subclasses to fill in; Hide only deactivates.
 */
using UnityEngine;
using TelnezoRpg;
using Protocol;


public abstract class DlgMonsterSuperEvolutionBasePanel : MonoBehaviour
{
	protected DlgMonsterSuperEvolution mParentDlg;
	public DlgMonsterSuperEvolution ParentDlg
	{
		set { this.mParentDlg = value; }
		get { return this.mParentDlg; }
	}

	public virtual void Show()
	{
		NGUITools.SetActive(gameObject, true);
		this.Refresh();
	}

	public virtual void Hide()
	{
		NGUITools.SetActive(gameObject, false);
	}

	public virtual void Refresh()
	{
	}
}
