/*
 * Preview dialog for the current light contract season. On refresh it takes today's daily bonus
 * season from server time shifted by the user's time zone, finds that season's light contractor
 * season, and shows its background art, the required level and three contractor monsters. Tapping
 * a monster opens its 3D info with the rune button turned off. If either season lookup fails, the
 * dialog keeps its earlier content.
 */
using UnityEngine;
using Protocol;
using TelnezoRpg;

public class DlgLightContract_Pre : Dialog
{
	#region variable

	const int CONTRACTOR_COUNT = 3;

	UITexture mTexBg;

	UILabel mLblDesc;
	UILabel mLblLevel;

	UILabel[] mLblMonsterNames = new UILabel[CONTRACTOR_COUNT];
	MonsterItem[] mMonsterItems = new MonsterItem[CONTRACTOR_COUNT];

	MsgContractorSeason mSpecialContractorSeason;

	#endregion

	#region protected function

	protected override void OnDialogInit()
	{
		mTexBg = GetDialogChild("Contents/Back/Bg").GetComponent<UITexture>();
		mLblDesc = GetDialogChild("Desc/TxtDesc").GetComponent<UILabel>();
		mLblLevel = GetDialogChild("Desc/TxtLevel").GetComponent<UILabel>();

		for (int i = 0; i < CONTRACTOR_COUNT; ++i)
		{
			mLblMonsterNames[i] = GetDialogChild(string.Format("Contents/Front/Item_{0}/TxtName", i)).GetComponent<UILabel>();
			mMonsterItems[i] = GetDialogChild(string.Format("Contents/Front/Item_{0}/Monster", i)).GetComponent<MonsterItem>();
			// Empty slots report a null monster; those taps are ignored but still return true.
			mMonsterItems[i].SetOnBtnSelect = (MonsterItem self, MsgUserMonster userMonster) => 
			{ 
				if (null == userMonster)
				{
					return true;
				}

				DlgMonster3DInfo dlg = Dialog.Create<DlgMonster3DInfo>();
				dlg.IsUserMonter = true;
				dlg.UserMonster = userMonster;
				dlg.Refresh();
				dlg.SetBtnRune(false);

				return true;
			};
		}

		SetDialogBtnHandler("BtnClose", "OnBtnClose");
	}

	protected override void OnDialogRefresh()
	{
		// Server UTC plus the user's time zone offset gives the local day used to pick the daily
		// bonus season.
		System.DateTime date_time = GameTime.GetDateTimeFromUnixTime(GameTime.ServerUtcNow + UserDataManager.instance.User.TimeZone);
		MsgDailyBonusSeason msgDailyBonusSeason = GameDataManager.instance.GetDailyBonusSeason(date_time);
		if (null == msgDailyBonusSeason)
		{
			return;
		}

		MsgContractorSeason msgContractorSeason = GameDataManager.instance.GetContractorSeasonByUid(msgDailyBonusSeason.light_contractor);
		if (null == msgContractorSeason)
		{
			return;
		}

		mSpecialContractorSeason = msgContractorSeason;
		Refresh();
	}

	#endregion

	private void Refresh()
	{
		UpdateDesc();
		UpdateBgTexture();
		UpdateMonsterItems();
	}

	private void UpdateDesc()
	{
		// The level text is the localized prefix followed directly by the
		// contract.advance.start.lv.condition setting, with no separator.
		mLblLevel.text = string.Format("{0}{1}"
			, StringTable.Get("ustr.present.level")
			, GameDataManager.GetSetting("contract.advance.start.lv.condition").v_int);
	}

	private void UpdateBgTexture()
	{
		// The season's ext_img names a texture under UI/Loading.
		string resourceName = string.Format("UI/Loading/{0}", mSpecialContractorSeason.ext_img);
		mTexBg.mainTexture = ResourceManager.instance.Load(resourceName, typeof(Texture2D)) as Texture2D;
	}

	private void UpdateMonsterItems()
	{
		MsgMonster monster = null;
		MsgUserMonster userMonster = null;

		for (int i = 0; i < CONTRACTOR_COUNT; ++i)
		{
			// Reads the first CONTRACTOR_COUNT contractors and converts each monster at its born
			// grade for display.
			monster = GameDataManager.instance.GetMonster(mSpecialContractorSeason.contractors[i].monster_uid, true);
						userMonster = GameDataManager.instance.ConvertToDisplayMonster(monster, 0, monster.born_grade, MonsterStatWeightType.Balance, 0, 0, 0, 0);
			mMonsterItems[i].SetData(userMonster, false, false, false, true);
			// The label reads as name(element), with both parts localized.
			mLblMonsterNames[i].text = string.Format("{0}({1})", StringTable.Get(monster.name), StringTable.Get(monster.element));
		}
	}

	public static string Path = "UI/Lobby/Contract/DlgLightContract_Pre";
}
