using Protocol;
using TelnezoRpg;

/// <summary>
/// The monster's detail view: its name and level, for a user's own monster (IsUserMonter) or a
/// display monster of a reward.
/// </summary>
public class DlgMonster3DInfo : Dialog
{
	public static string Path = "UI/Lobby/MonsterInfo/DlgMonster3DInfo";

	public bool IsUserMonter;

	public MsgUserMonster UserMonster;

	/// <summary>False hides the skill levels (for monsters shown before they are owned).</summary>
	public bool ShowSkillLevel = true;

	protected override void OnDialogInit()
	{
		SetDialogBtnHandler("BtnClose", "OnBtnClose");
	}

	public void Refresh()
	{
		MsgMonster monster = UserMonster == null ? null : GameDataManager.instance.GetMonster(UserMonster.monster_uid, true);
		UIHelper.SetLabelText(transform, "Info/Name", monster == null ? string.Empty : StringTable.Get(monster.name));
		UIHelper.SetLabelText(transform, "Info/Lev", UserMonster == null ? string.Empty : UserMonster.lev.ToString());
	}

	/// <summary>Shows or hides the rune button.</summary>
	public void SetBtnRune(bool show)
	{
		NGUITools.SetActive(GetDialogChild("BtnRune").gameObject, show);
	}

	/// <summary>Shows or hides the monster talk button.</summary>
	public void SetBtnMonsterTalk(bool show)
	{
		NGUITools.SetActive(GetDialogChild("BtnMonsterTalk").gameObject, show);
	}
}
