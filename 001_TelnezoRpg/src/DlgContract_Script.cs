using Protocol;
using TelnezoRpg;
using UnityEngine;

/// <summary>
/// The contractor's words at a contract's start and at its success: the contractor's picture and
/// its line naming the monster; closing it tells the dialog that opened it.
/// </summary>
public class DlgContract_Script : Dialog
{
	public static string Path = "UI/Lobby/Contract/DlgContract_Script";

	public enum MessageType
	{
		Start,
		Successs,
	}

	protected override void OnDialogInit()
	{
		SetDialogBtnHandler("BtnClose", "OnBtnClose");
	}

	public void SetData(MessageType type, MsgContract contract)
	{
		if (contract == null)
			return;
		MsgMonster monster = GameDataManager.instance.GetMonster(contract.monster_uid);
		MsgContractorSeason season = GameDataManager.instance.GetContractorSeasonByUid(contract.contractor_uid);
		MsgContractor contractor = season != null ? season.contractors.Find(x => x.monster_uid == contract.monster_uid) : null;
		if (contractor != null)
		{
			string path = string.Format("UI/Lobby/Contract/Src/{0}", contractor.ext_img);
			GetDialogChild("Character").GetComponent<UITexture>().mainTexture = ResourceManager.instance.Load(path, typeof(Texture)) as Texture;
		}
		string key = type == MessageType.Start ? "ustr.contract.script.start" : "ustr.contract.script.success";
		UIHelper.SetLabelText(GetDialogRoot(), "TxtMessage", string.Format(StringTable.Get(key), monster != null ? StringTable.Get(monster.name) : string.Empty));
	}
}
