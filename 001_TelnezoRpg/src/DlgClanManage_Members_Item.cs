/*
 * Draws one row of a clan member list that has two columns, left and right. Each column shows one
 * member's monster, level, name, grade icon, season battle counts and last login, plus a
 * vice-master button and a kick button. Awake finds each column's widgets under the "Left" and
 * "Right" children and binds six button handlers. SetData stores the row, and Refresh fills index
 * 0 from leftMember and index 1 from rightMember. The buttons change no data here: they hand the
 * column's member and a ButtonAction to the SetOnBtnSelect callback. Which buttons are enabled
 * depends on both the shown member's grade and the local player's own grade.
 */
using UnityEngine;
using Protocol;

public class DlgClanManage_Members_Item : MonoBehaviour
{
	private const int MAX_CLAN_BATTLE_ROUND_COUNT = 12;
	private const string ICON_CLAN_MASTER = "icon_244";
	private const string ICON_CLAN_VICEMASTER = "icon_245";
	private const string BTN_KICK_VICEMASTER = "button_227";
	private const string BTN_INVITE_VICEMASTER = "button_217";

	public delegate void OnDeleBtnSelect(MsgUserClanMember member, ButtonAction action);
	public OnDeleBtnSelect SetOnBtnSelect;

	/// <summary>
	/// Holds the row being shown. It is null until SetData is called, and while it is null Refresh
	/// and every button handler do nothing.
	/// </summary>
	private ClanMemberList_DoubleColumn mRowData;

	/// <summary>
	/// In every per-column array below, index 0 is the left column and index 1 is the right.
	/// </summary>
	private MonsterItem[] mMonsterItems = new MonsterItem[2];
	private UILabel[] mLblLevels = new UILabel[2];
	private UILabel[] mLblNames = new UILabel[2];
	private UILabel[] mLblBattleJoined = new UILabel[2];
	private UILabel[] mLblBattleTotals = new UILabel[2];
	private UISprite[] mSpMasterIcons = new UISprite[2];
	private UIButton[] mBtnViceMasters = new UIButton[2];
	private UILabel[] mLbBtnViceMasters = new UILabel[2];
	private UIButton[] mBtnKickMembers = new UIButton[2];
	private Transform[] mTrItems = new Transform[2];
	private Transform[] mTrButtons = new Transform[2];
	private UILabel[] mLbLastLogin = new UILabel[2];

	public enum ButtonAction
	{
		PromoteViceMaster,
		KickMember,
		MonsterViewer,
	}

	/// <summary>
	/// Pairs the two members shown in one row. Either member may be null, which hides that column.
	/// </summary>
	public class ClanMemberList_DoubleColumn
	{
		public MsgUserClanMember leftMember;
		public MsgUserClanMember rightMember;
	}

	void Awake()
	{
		string path = string.Empty;

		for(int i=0; i<2; i++)
		{
			if(i == 0)
			{
				path = "Left";
			}
			else
			{
				path = "Right";
			}

			// If the child is missing, mTrItems[i] stays null, and SetColumn then leaves that
			// column untouched.
			mTrItems[i] = transform.Find(path);
			if(mTrItems[i] != null)
			{
				mMonsterItems[i] = mTrItems[i].Find("Monster").GetComponent<MonsterItem>();
				mLblLevels[i] = mTrItems[i].Find("Meta/Lev").GetComponent<UILabel>();
				mLblNames[i] = mTrItems[i].Find("Meta/Name").GetComponent<UILabel>();
				mSpMasterIcons[i] = mTrItems[i].Find("Meta/MasterIcon").GetComponent<UISprite>();
				mLblBattleJoined[i] = mTrItems[i].Find("Meta/BattleCountInfo/Count/Joined").GetComponent<UILabel>();
				mLblBattleTotals[i] = mTrItems[i].Find("Meta/BattleCountInfo/Count/Chances").GetComponent<UILabel>();
				mBtnViceMasters[i] = mTrItems[i].Find("Btns/BtnViceMaster").GetComponent<UIButton>();
				mLbBtnViceMasters[i] = mTrItems[i].Find("Btns/BtnViceMaster/Txt").GetComponent<UILabel>();
				mBtnKickMembers[i] = mTrItems[i].Find("Btns/BtnKickMember").GetComponent<UIButton>();
				mLbLastLogin[i] = mTrItems[i].Find("Meta/LastLoginInfo/Txt").GetComponent<UILabel>();
			}

		}

		// The handler names are passed as strings that match the On... methods below, so renaming
		// one of those methods means changing the string here too.
		this.SetBtnHandler("Left/Btns/BtnViceMaster", "OnLeftBtnViceMaster");
		this.SetBtnHandler("Left/Btns/BtnKickMember", "OnLeftBtnKickMember");
		this.SetBtnHandler("Left/Monster", "OnLeftBtnMonster");
		this.SetBtnHandler("Right/Btns/BtnViceMaster", "OnRightBtnViceMaster");
		this.SetBtnHandler("Right/Btns/BtnKickMember", "OnRightBtnKickMember");
		this.SetBtnHandler("Right/Monster", "OnRightBtnMonster");
	}

	public void SetData(ClanMemberList_DoubleColumn data)
	{
		mRowData = data;
		Refresh();
	}

	/// <summary>
	/// Reactivates the column first, because a column hidden for a null member in one call must
	/// reappear when a later call gives it a member.
	/// </summary>
	private void SetColumn(MsgUserClanMember memberData, uint index)
	{
		if(mTrItems[index] != null)
		{
			if(!NGUITools.GetActive(mTrItems[index].gameObject))
				NGUITools.SetActive(mTrItems[index].gameObject, true);

			if(memberData != null)
			{
				MsgSetting setting = TelnezoRpg.GameDataManager.GetSetting("clan.round.count.per.battle", true);
				int roundCount = (setting != null) ? setting.v_int : 3;

				bool is_visibleMaster = false;

				mMonsterItems[index].SetData(memberData.user_data.ToUserMonster(), false, true, false);
				mLblLevels[index].text = string.Format("{0}{1}", TelnezoRpg.StringTable.Get("ustr.present.level"), memberData.user_data.lev);
				mLblNames[index].text = memberData.user_data.name;
				// The label and both buttons are reset to their defaults on every call, and the
				// grade switch below then overrides them.
				mLbBtnViceMasters[index].text = TelnezoRpg.StringTable.Get("ustr.clan.master.vice.appoint");
				mBtnViceMasters[index].isEnabled = true;
				mBtnKickMembers[index].isEnabled = true;

				// A master gets the master icon, and both of its buttons are disabled. A vice
				// master gets the withdraw label and sprite, and its kick button is disabled if
				// the viewer is also a vice master. Any other grade gets the invite sprite and no
				// icon.
				switch(memberData.member_grade)
				{
				case	ClanMemberGrade.CMG_MASTER:
					is_visibleMaster = true;
					mSpMasterIcons[index].spriteName = ICON_CLAN_MASTER;
					mBtnViceMasters[index].isEnabled = false;
					mBtnKickMembers[index].isEnabled = false;
					break;
				case	ClanMemberGrade.CMG_VICE_MASTER:
					is_visibleMaster = true;
					mSpMasterIcons[index].spriteName = ICON_CLAN_VICEMASTER;
					mLbBtnViceMasters[index].text = TelnezoRpg.StringTable.Get("ustr.clan.vice.withdraw");
					mBtnViceMasters[index].normalSprite = BTN_KICK_VICEMASTER;

					if(TelnezoRpg.UserDataManager.instance.ClanMyMember.member_grade == ClanMemberGrade.CMG_VICE_MASTER)
					{
						mBtnKickMembers[index].isEnabled = false;
					}
					break;
				default:
					mBtnViceMasters[index].normalSprite = BTN_INVITE_VICEMASTER;
					break;
				}

				if(NGUITools.GetActive(mSpMasterIcons[index].gameObject) != is_visibleMaster)
				{
					NGUITools.SetActive(mSpMasterIcons[index].gameObject, is_visibleMaster);
				}

				// Only a master viewer may use the vice-master button, so this overrides the
				// switch. For example, a vice-master viewer looking at an ordinary member sees the
				// vice button disabled and the kick button enabled.
				if(TelnezoRpg.UserDataManager.instance.ClanMyMember.member_grade != ClanMemberGrade.CMG_MASTER)
				{
					mBtnViceMasters[index].isEnabled = false;
				}

				mLblBattleJoined[index].text = memberData.season_battle_count.ToString( );
				// The joined count and this label sit next to each other, so 3 and "/10" read as
				// "3/10".
				mLblBattleTotals[index].text = string.Format("/{0}", memberData.max_season_battle_count );

				mLbLastLogin[index].text = StringHelper.LastLoginDateString(memberData.last_login);
			}
			else
			{
				// A null member hides the whole column.
				if(NGUITools.GetActive(mTrItems[index].gameObject))
					NGUITools.SetActive(mTrItems[index].gameObject, false);
			}
		}
	}

	private void Refresh()
	{
		if(mRowData != null)
		{
			SetColumn(mRowData.leftMember, 0);
			SetColumn(mRowData.rightMember, 1);
		}
	}

	/// <summary>
	/// Each handler only forwards its column's member and action, and nothing happens if no
	/// callback has been assigned.
	/// </summary>
	void OnLeftBtnViceMaster()
	{
		if(mRowData != null && SetOnBtnSelect != null)
		{
			SetOnBtnSelect(mRowData.leftMember, ButtonAction.PromoteViceMaster);
		}
	}

	void OnLeftBtnKickMember()
	{
		if(mRowData != null && SetOnBtnSelect != null)
		{
			SetOnBtnSelect(mRowData.leftMember, ButtonAction.KickMember);
		}
	}

	void OnLeftBtnMonster()
	{
		if(mRowData != null && SetOnBtnSelect != null)
		{
			SetOnBtnSelect(mRowData.leftMember, ButtonAction.MonsterViewer);
		}
	}

	void OnRightBtnViceMaster()
	{
		if(mRowData != null && SetOnBtnSelect != null)
		{
			SetOnBtnSelect(mRowData.rightMember, ButtonAction.PromoteViceMaster);
		}
	}

	void OnRightBtnKickMember()
	{
		if(mRowData != null && SetOnBtnSelect != null)
		{
			SetOnBtnSelect(mRowData.rightMember, ButtonAction.KickMember);
		}
	}

	void OnRightBtnMonster()
	{
		if(mRowData != null && SetOnBtnSelect != null)
		{
			SetOnBtnSelect(mRowData.rightMember, ButtonAction.MonsterViewer);
		}
	}
}
