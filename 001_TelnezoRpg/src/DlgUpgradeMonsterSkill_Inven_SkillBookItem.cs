using Protocol;
using TelnezoRpg;
using UnityEngine;

/// <summary>
/// A skill book card in the skill book lists: shows the book's monster name and count, and passes a
/// touch to SetOnBtnSelect with the book it shows.
/// </summary>
public class DlgUpgradeMonsterSkill_Inven_SkillBookItem : MonoBehaviour
{
	public delegate void OnDeleBtnSelect(DlgUpgradeMonsterSkill_Inven_SkillBookItem self, MsgUserMonsterSkillBook skillBook);

	public OnDeleBtnSelect SetOnBtnSelect;

	private MsgUserMonsterSkillBook mSkillBook;

	private bool mCheck;

	/// <summary>Whether the card's check mark is on.</summary>
	public bool Check
	{
		get { return mCheck; }
	}

	public void SetData(MsgUserMonsterSkillBook skillBook)
	{
		mSkillBook = skillBook;
		MsgMonster monster = GameDataManager.instance.GetMonster(skillBook.root_monster_uid, true);
		UIHelper.SetLabelText(transform, "Name", monster == null ? string.Empty : StringTable.Get(monster.name));
		UIHelper.SetLabelText(transform, "Count", skillBook.count.ToString());
	}

	/// <summary>Sets the check mark ("Check").</summary>
	public void SetCheck(bool check)
	{
		mCheck = check;
		NGUITools.SetActive(transform.Find("Check").gameObject, check);
	}

	private void OnClick()
	{
		if (SetOnBtnSelect != null)
		{
			SetOnBtnSelect(this, mSkillBook);
		}
	}
}
