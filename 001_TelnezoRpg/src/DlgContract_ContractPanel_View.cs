using UnityEngine;
using Protocol;

/// <summary>
/// One contractor of a contract panel: the monster's card, marked while it is the selected one; a
/// touch hands the view and its index to the panel.
/// </summary>
public class DlgContract_ContractPanel_View : MonoBehaviour
{
	public delegate bool OnDeleBtnSelect(DlgContract_ContractPanel_View self, int index);

	public OnDeleBtnSelect SetOnBtnSelect = (self, index) => { return false; };

	private int mIndex;

	private void Awake()
	{
		this.SetBtnHandlerForSelf("OnBtnSelect");
	}

	public void SetData(int index, bool isSelected, MsgUserMonster displayMonster)
	{
		mIndex = index;
		transform.Find("MonsterItem").GetComponent<MonsterItem>().SetData(displayMonster);
		SetSelected(isSelected);
	}

	public void SetSelected(bool isSelected)
	{
		NGUITools.SetActive(transform.Find("Selected").gameObject, isSelected);
	}

	private void OnBtnSelect()
	{
		SetOnBtnSelect(this, mIndex);
	}
}
