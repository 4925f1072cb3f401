using Protocol;
using UnityEngine;

/// <summary>
/// The element buttons of the monster talk's monster: one for each element the monster's species
/// has, the monster's own marked selected.
/// </summary>
public partial class DlgMonsterTalk_MonsterInfoPanel
{
	private static readonly string[] ElementBtnNames = { "BtnElementFire", "BtnElementWater", "BtnElementTree", "BtnElementLight", "BtnElementDark" };
	private static readonly MonsterElementType[] ElementBtnTypes = { MonsterElementType.FIRE, MonsterElementType.AQUA, MonsterElementType.TREE, MonsterElementType.LIGHT, MonsterElementType.DARK };

	private void RefreshElementBtns()
	{
		MsgMonster m = mParentDlg.SelectedMonster;
		for (int i = 0; i < ElementBtnNames.Length; ++i)
		{
			Transform btn;
			if (!mDicElementBtn.TryGetValue(ElementBtnNames[i], out btn))
			{
				continue;
			}
			NGUITools.SetActive(btn.gameObject, DlgMonsterTalk.GetMonsterUID(m.uid, ElementBtnTypes[i]) != 0);
			Transform selected = btn.Find("Selected");
			if (selected != null)
			{
				NGUITools.SetActive(selected.gameObject, m.element == ElementBtnTypes[i]);
			}
		}
	}
}
