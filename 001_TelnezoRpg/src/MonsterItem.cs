using Protocol;
using TelnezoRpg;
using UnityEngine;

/// <summary>
/// A monster card in lists and reward slots: shows the monster's name and level, and passes a touch
/// to SetOnBtnSelect with the monster it shows.
/// </summary>
public class MonsterItem : MonoBehaviour
{
	public delegate bool OnDeleBtnSelect(MonsterItem selectedItem, MsgUserMonster userMonster);

	public OnDeleBtnSelect SetOnBtnSelect;

	private MsgUserMonster mUserMonster;

	/// <summary>
	/// Shows the monster. isSelected marks the card, showLevel shows the level, isEgg shows it as an
	/// egg (name hidden), showElement shows the element.
	/// </summary>
	public void SetData(MsgUserMonster userMonster, bool isSelected = false, bool showLevel = false, bool isEgg = false, bool showElement = false)
	{
		mUserMonster = userMonster;
		MsgMonster monster = userMonster == null ? null : GameDataManager.instance.GetMonster(userMonster.monster_uid, true);
		UIHelper.SetLabelText(transform, "Name", (monster == null || isEgg) ? string.Empty : StringTable.Get(monster.name));
		UIHelper.SetLabelText(transform, "Lev", (userMonster != null && showLevel) ? userMonster.lev.ToString() : string.Empty);
		NGUITools.SetActive(transform.Find("Selected").gameObject, isSelected);
		NGUITools.SetActive(transform.Find("Element").gameObject, showElement && monster != null);
	}

	private void OnClick()
	{
		if (SetOnBtnSelect != null)
		{
			SetOnBtnSelect(this, mUserMonster);
		}
	}
}
