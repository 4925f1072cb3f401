/*
 * Shows a preview of today's dark contract. On refresh it shifts server UTC time by the user's
 * time zone and turns the result into a date. It looks up that date's daily bonus season, then the
 * contractor season named by the season's dark_contractor field. It then fills the level label,
 * background texture and three monster slots from that contractor season. If either lookup returns
 * null, nothing is redrawn and the dialog keeps whatever it last showed.
 */
using Clover;
using Protocol;
using UnityEngine;

public class DlgDarkContract_Pre : Dialog
{
	public static string Path = "UI/Lobby/Contract/DlgDarkContract_Pre";

	private const int CONTRACTOR_COUNT = 3;

	private UITexture mTexBg;

	private UILabel mLblDesc;

	private UILabel mLblLevel;

	/// <summary>
	/// Both arrays hold one entry per slot, Item_0 to Item_2, matching the loops that run i from 0
	/// to 2.
	/// </summary>
	private UILabel[] mLblMonsterNames = new UILabel[3];

	private MonsterItem[] mMonsterItems = new MonsterItem[3];

	private MsgContractorSeason mSpecialContractorSeason;

	protected override void OnDialogInit()
	{
		mTexBg = base.GetDialogChild("Contents/Back/Bg").GetComponent<UITexture>();
		mLblDesc = base.GetDialogChild("Desc/TxtDesc").GetComponent<UILabel>();
		mLblLevel = base.GetDialogChild("Desc/TxtLevel").GetComponent<UILabel>();
		for (int i = 0; i < 3; i++)
		{
			mLblMonsterNames[i] = base.GetDialogChild($"Contents/Front/Item_{i}/TxtName").GetComponent<UILabel>();
			mMonsterItems[i] = base.GetDialogChild($"Contents/Front/Item_{i}/Monster").GetComponent<MonsterItem>();
			// Tapping a filled slot opens a 3D info dialog for that monster with the rune button
			// hidden. An empty slot is ignored, and the handler returns true in both cases.
			mMonsterItems[i].SetOnBtnSelect = (MonsterItem.OnDeleBtnSelect)((MonsterItem self, MsgUserMonster userMonster) =>
			{
				if (userMonster == null)
				{
					return true;
				}
				DlgMonster3DInfo dlgMonster3DInfo = Dialog.Create<DlgMonster3DInfo>();
				dlgMonster3DInfo.IsUserMonter = true;
				dlgMonster3DInfo.UserMonster = userMonster;
				dlgMonster3DInfo.Refresh();
				dlgMonster3DInfo.SetBtnRune(false);
				return true;
			});
		}
		SetDialogBtnHandler("BtnClose", "OnBtnClose");
	}

	protected override void OnDialogRefresh()
	{
		// Adding the user's time zone to server time makes the season follow the user's local day
		// rather than the device clock.
		System.DateTime dateTimeFromUnixTime = GameTime.GetDateTimeFromUnixTime(GameTime.ServerUtcNow + TelnezoRpg.UserDataManager.instance.User.TimeZone);
		MsgDailyBonusSeason dailyBonusSeason = TelnezoRpg.GameDataManager.instance.GetDailyBonusSeason(dateTimeFromUnixTime);
		if (dailyBonusSeason != null)
		{
			MsgContractorSeason contractorSeasonByUid = TelnezoRpg.GameDataManager.instance.GetContractorSeasonByUid(dailyBonusSeason.dark_contractor);
			if (contractorSeasonByUid != null)
			{
				// Stored before Refresh because UpdateBgTexture and UpdateMonsterItems both read
				// it.
				mSpecialContractorSeason = contractorSeasonByUid;
				Refresh();
			}
		}
	}

	private void Refresh()
	{
		UpdateDesc();
		UpdateBgTexture();
		UpdateMonsterItems();
	}

	private void UpdateDesc()
	{
		// The level shown is the dark-contract start level from settings, prefixed by the
		// localized level string. Only this label is set; the description label is left untouched.
		mLblLevel.text = $"{TelnezoRpg.StringTable.Get("ustr.present.level")}{TelnezoRpg.GameDataManager.GetSetting("contract.advance.start.lv.condition.dark").v_int}";
	}

	private void UpdateBgTexture()
	{
		// The background is loaded from UI/Loading by the season's ext_img name; a failed load
		// leaves mainTexture null.
		string path = string.Format("UI/Loading/{0}", mSpecialContractorSeason.ext_img);
		mTexBg.mainTexture = (TelnezoRpg.MonoBehaviourSingleton<TelnezoRpg.ResourceManager>.instance.Load(path, typeof(Texture2D)) as Texture2D);
	}

	private void UpdateMonsterItems()
	{
		for (int i = 0; i < 3; i++)
		{
			// Indexes contractors 0 to 2, so the season must list at least three contractors. Each
			// monster is shown at its born grade with MAX stat weight.
			MsgMonster monster = TelnezoRpg.GameDataManager.instance.GetMonster(mSpecialContractorSeason.contractors[i].monster_uid);
			MsgUserMonster userMonster = TelnezoRpg.GameDataManager.instance.ConvertToDisplayMonster(monster, 0u, monster.born_grade, MonsterStatWeightType.MAX, 0u, 0u, 0u, 0u);
			mMonsterItems[i].SetData(userMonster);
			mLblMonsterNames[i].text = $"{TelnezoRpg.StringTable.Get(monster.name)}({TelnezoRpg.StringTable.Get(monster.element)})";
		}
	}
}
