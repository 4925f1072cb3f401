/*
 * Shows one clan member as a row in a clan management list and turns presses on its controls into
 * callbacks. A caller assigns SetOnBtnSelect and passes a ClanMemberList to SetData, which stores
 * it and fills the labels, icon and button states through Refresh and SetColumn. The button states
 * depend on both the shown member's grade and the local player's grade, read from UserDataManager.
 * The click handlers report the stored member with a ButtonAction, but an apprentice row shows a
 * toast instead for a vice-master press or a kick inside the protection period.
 */
using System;
using UnityEngine;

public class DlgClanManageLobby_Members_Item : MonoBehaviour
{
	public class ClanMemberList
	{
		public Protocol.MsgUserClanMember Member;
	}

	public enum ButtonAction
	{
		PromoteViceMaster,
		KickMember,
		MonsterViewer
	}

	/// <summary>
	/// Receives the member of this row and which of the three controls was pressed.
	/// </summary>
	public delegate void OnDeleBtnSelect(Protocol.MsgUserClanMember member, DlgClanManageLobby_Members_Item.ButtonAction action);

	private const int MAX_CLAN_BATTLE_ROUND_COUNT = 12;

	private const string BTN_KICK_VICEMASTER = "button_227";

	private const string BTN_INVITE_VICEMASTER = "button_217";

	/// <summary>
	/// Set by SetData; every click handler does nothing while this is null.
	/// </summary>
	private DlgClanManageLobby_Members_Item.ClanMemberList mRowData;

	public DlgClanManageLobby_Members_Item.OnDeleBtnSelect SetOnBtnSelect;

	private MonsterItem mMonsterItems;

	private UILabel mLblLevels;

	private UILabel mLblNames;

	private UILabel mLblBattleJoined;

	private UILabel mLblBattleTotals;

	private UISprite mSpMasterIcons;

	private UIButton mBtnViceMasters;

	private UILabel mLbBtnViceMasters;

	private UIButton mBtnKickMembers;

	private Transform mTrItems;

	private Transform mTrButtons;

	private UILabel mLbLastLogin;

	private UILabel mLblCntDonation;

	/// <summary>
	/// Caches child components by hierarchy path. If the Member child is missing, all these fields
	/// stay null and SetColumn leaves the row untouched.
	/// </summary>
	private void Awake()
	{
		this.mTrItems = base.transform.Find("Member");
		if (this.mTrItems != null)
		{
			this.mMonsterItems = this.mTrItems.Find("Monster").GetComponent<MonsterItem>();
			this.mLblLevels = this.mTrItems.Find("Meta/Lev").GetComponent<UILabel>();
			this.mLblNames = this.mTrItems.Find("Meta/Name").GetComponent<UILabel>();
			this.mSpMasterIcons = this.mTrItems.Find("Meta/MasterIcon").GetComponent<UISprite>();
			this.mLblBattleJoined = this.mTrItems.Find("Meta/BattleCountInfo/Count/Joined").GetComponent<UILabel>();
			this.mLblBattleTotals = this.mTrItems.Find("Meta/BattleCountInfo/Count/Chances").GetComponent<UILabel>();
			this.mBtnViceMasters = this.mTrItems.Find("Btns/BtnViceMaster").GetComponent<UIButton>();
			this.mLbBtnViceMasters = this.mTrItems.Find("Btns/BtnViceMaster/Txt").GetComponent<UILabel>();
			this.mBtnKickMembers = this.mTrItems.Find("Btns/BtnKickMember").GetComponent<UIButton>();
			this.mLbLastLogin = this.mTrItems.Find("Meta/LastLoginInfo/Txt").GetComponent<UILabel>();
			this.mLblCntDonation = this.mTrItems.Find("CoinDonation/Count").GetComponent<UILabel>();
		}
		// Passes each control's path together with the name of its handler method below.
		this.SetBtnHandler("Member/Btns/BtnViceMaster", "OnBtnViceMaster");
		this.SetBtnHandler("Member/Btns/BtnKickMember", "OnBtnKickMember");
		this.SetBtnHandler("Member/Monster", "OnBtnMonster");
	}

	public void SetData(DlgClanManageLobby_Members_Item.ClanMemberList data)
	{
		this.mRowData = data;
		this.Refresh();
	}

	/// <summary>
	/// A null member hides the whole row instead of clearing its labels.
	/// </summary>
	private void SetColumn(Protocol.MsgUserClanMember memberData)
	{
		if (this.mTrItems != null)
		{
			if (!NGUITools.GetActive(this.mTrItems.gameObject))
			{
				NGUITools.SetActive(this.mTrItems.gameObject, true);
			}
			if (memberData != null)
			{
				Protocol.MsgSetting setting = TelnezoRpg.GameDataManager.GetSetting("clan.round.count.per.battle", true);
				int roundCountPerBattle = (setting != null) ? setting.v_int : 3;
				bool showMasterIcon = false;
				this.mMonsterItems.SetData(memberData.user_data.ToUserMonster(), false, true, false, true);
				this.mLblLevels.text = string.Format("{0}{1}", TelnezoRpg.StringTable.Get("ustr.present.level"), memberData.user_data.lev);
				this.mLblNames.text = memberData.user_data.name;
				this.mLbBtnViceMasters.text = TelnezoRpg.StringTable.Get("ustr.clan.master.vice.appoint");
				this.mBtnViceMasters.isEnabled = true;
				// Kick starts enabled only when the local player is master or vice master; the
				// grade branches below can only turn it off, never on.
				this.mBtnKickMembers.isEnabled = (TelnezoRpg.UserDataManager.instance.ClanMyMember.member_grade == Protocol.ClanMemberGrade.CMG_MASTER || TelnezoRpg.UserDataManager.instance.ClanMyMember.member_grade == Protocol.ClanMemberGrade.CMG_VICE_MASTER);
				this.mSpMasterIcons.spriteName = StringHelper.GetClanMasterIcon(memberData);
				// A master's row can be neither promoted nor kicked.
				if (memberData.member_grade == Protocol.ClanMemberGrade.CMG_MASTER)
				{
					showMasterIcon = true;
					this.mBtnViceMasters.isEnabled = false;
					this.mBtnKickMembers.isEnabled = false;
				}
				else if (memberData.member_grade == Protocol.ClanMemberGrade.CMG_VICE_MASTER)
				{
					showMasterIcon = true;
					this.mLbBtnViceMasters.text = TelnezoRpg.StringTable.Get("ustr.clan.vice.withdraw");
					this.mBtnViceMasters.normalSprite = "button_227";
					// When the local player is a vice master, the kick button is disabled on
					// another vice master's row.
					if (TelnezoRpg.UserDataManager.instance.ClanMyMember.member_grade == Protocol.ClanMemberGrade.CMG_VICE_MASTER)
					{
						this.mBtnKickMembers.isEnabled = false;
					}
				}
				else if (memberData.member_grade == Protocol.ClanMemberGrade.CMG_Apprentice)
				{
					showMasterIcon = true;
					this.mBtnViceMasters.isEnabled = false;
					// An apprentice can't be kicked until a configured number of days has passed
					// since their last login. With a setting of 7, the limit is 7 * 24 * 3600 =
					// 604800 seconds, so an apprentice last seen six days ago keeps the button
					// disabled.
					int protectionDays = TelnezoRpg.GameDataManager.GetSetting("clan.apprentice.protection.period.from.ban", false).v_int;
					int protectionSeconds = protectionDays * 24 * 3600;
					bool canKick = GameTime.ServerUtcNow - (long)((ulong)memberData.last_login) > (long)protectionSeconds;
					this.mBtnKickMembers.isEnabled = this.mBtnKickMembers.isEnabled && canKick;
				}
				else
				{
					this.mBtnViceMasters.normalSprite = "button_217";
				}
				if (NGUITools.GetActive(this.mSpMasterIcons.gameObject) != showMasterIcon)
				{
					NGUITools.SetActive(this.mSpMasterIcons.gameObject, showMasterIcon);
				}
				// Runs after the grade branches, so the vice-master button is disabled whenever
				// the local player is not the master, whatever the row's grade.
				if (TelnezoRpg.UserDataManager.instance.ClanMyMember.member_grade != Protocol.ClanMemberGrade.CMG_MASTER)
				{
					this.mBtnViceMasters.isEnabled = false;
				}
				this.mLblBattleJoined.text = memberData.season_battle_count.ToString();
				// Follows the joined count, so the two labels read as joined/max.
				this.mLblBattleTotals.text = string.Format("/{0}", memberData.max_season_battle_count);
				this.mLbLastLogin.text = StringHelper.LastLoginDateString(memberData.last_login);
				this.mLblCntDonation.text = Utils.ToCurrency(memberData.weekly_contribute_coin);
			}
			else if (NGUITools.GetActive(this.mTrItems.gameObject))
			{
				NGUITools.SetActive(this.mTrItems.gameObject, false);
			}
		}
	}

	private void Refresh()
	{
		if (this.mRowData != null)
		{
			this.SetColumn(this.mRowData.Member);
		}
	}

	private void OnBtnViceMaster()
	{
		if (this.mRowData != null && this.SetOnBtnSelect != null)
		{
			// Apprentices can't be promoted, so a toast is shown and the callback is not raised.
			if (this.mRowData.Member.member_grade == Protocol.ClanMemberGrade.CMG_Apprentice)
			{
				Toast.Show(TelnezoRpg.StringTable.Get(string.Empty), Toast.ToastTimeType.Normal, false);
			}
			else
			{
				this.SetOnBtnSelect(this.mRowData.Member, DlgClanManageLobby_Members_Item.ButtonAction.PromoteViceMaster);
			}
		}
	}

	private void OnBtnKickMember()
	{
		if (this.mRowData != null && this.SetOnBtnSelect != null)
		{
			DateTime dateTimeFromUnixTime = GameTime.GetDateTimeFromUnixTime(this.mRowData.Member.last_login);
			// Checks apprentice protection again in whole elapsed days. With a setting of 7, a
			// member last seen 6 days 23 hours ago counts as 6 days, which is below 7, so a toast
			// is shown instead of the kick callback.
			int days = (GameTime.DTServerUtcNow - dateTimeFromUnixTime).Days;
			if (this.mRowData.Member.member_grade == Protocol.ClanMemberGrade.CMG_Apprentice && days < TelnezoRpg.GameDataManager.GetSetting("clan.apprentice.protection.period.from.ban", false).v_int)
			{
				Toast.Show(TelnezoRpg.StringTable.Get(string.Empty), Toast.ToastTimeType.Normal, false);
			}
			else
			{
				this.SetOnBtnSelect(this.mRowData.Member, DlgClanManageLobby_Members_Item.ButtonAction.KickMember);
			}
		}
	}

	/// <summary>
	/// Tapping the monster portrait reports MonsterViewer whenever a row and a callback are set.
	/// </summary>
	private void OnBtnMonster()
	{
		if (this.mRowData != null && this.SetOnBtnSelect != null)
		{
			this.SetOnBtnSelect(this.mRowData.Member, DlgClanManageLobby_Members_Item.ButtonAction.MonsterViewer);
		}
	}
}
