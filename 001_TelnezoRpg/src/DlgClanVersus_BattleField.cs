using System;
using System.Collections.Generic;
using System.Linq;

using UnityEngine;
using Protocol;
using TelnezoRpg;
using Clover;
using LitJson;

public class DlgClanVersus_BattleField : Dialog 
{
	public static string Path = "UI/Clan/Versus/DlgClanVersus_BattleField";

	DlgClanMain_Cover mClanCover;
	Transform mTrMainScrollView;
	Transform mTrOurClanShip;
	Transform mTrEnemyClanShip;

	UILabel mLbMyClanName;
	UILabel mLbMyClanAirSipBounus;
	UIButton mBtnMyClanEmeblem;
	UILabel mLbMyGauge;
	UISprite mSpMyGauge;
	UIButton mBtnOurShipBonus;
	UILabel mLbEnemyClanName;
	UILabel mLbEnemyAirSipBounus;
	UIButton mBtnEnemyClanEmeblem;
	UILabel mLbEnemyGauge;
	UISprite mSpEnemyGauge;
	UILabel mLbEnemyTxtDesc;
	UILabel mLbVersusTimer;
	UILabel mLbVersusTimerDesc;
	Transform mTrOnAni;

	Transform mTrPopup;
	UIMakeCenter mMcPopup;
	UILabel mLbPopupDesc;
	UILabel mLbPopupDesc2;
	Transform mTrBtnPopup;
	UILabel mLbBtnPopup;

	#region Clan Battle
	// Bottom
	Transform mTrBottom;
	Transform mTrMyBattleCount;
	UILabel mLbMemberBattleCount;
	UILabel mLbMemberBattleCountPercent;
	UISprite mSpMemberBattleGauge;
	UILabel mLbWatch;

	// Bottom RIGHT
	UIButton mBtnHistory;
	UILabel mLbBtnDefenseDeck;
	UILabel mLbBtnVersusHistory;
	UILabel mLbBtnClanShop;
	UILabel mLbBtnClanBuff;
	UILabel mLbBtnClanManage;
	UILabel mLbBtnClanWallBoard;
	Transform mTrBtnClanManage;
	Transform mTrBadgeClanManage;
	Transform mTrBadgeClanWallBoard;
	Transform mTrBadgeClanShop;

	private List<DlgClanVersus_BattleField_AirShip> mOurShips = new List<DlgClanVersus_BattleField_AirShip>();
	private List<DlgClanVersus_BattleField_AirShip> mEnemyShips = new List<DlgClanVersus_BattleField_AirShip>();
	private List<UISprite> mSpBattleCounts = new List<UISprite>();

	DlgClanVersus_PhaseResult mDlgPhaseResult;
	#endregion

	private UIPanel mPanelTop;

	private bool mIsShowCover;
	private bool mIsShowCoverEnd;
	public bool ShowCover
	{
		set
		{
			mIsShowCover = value;
		}
	}
	public bool IsShowCoverEnd
	{
		get
		{
			return mIsShowCoverEnd;
		}
	}

	// Boards
	RestAPIConnectionListner mConnBoard;

	private DateTime mDtBattleOpenTime = GameTime.EpochDate;
	private DateTime mDtBattleCloseTime = GameTime.EpochDate;
	private DateTime mDefaultClanTime;

	// Clan Cover에서 Panel 배경을 움직이는 용도
	float mCenterX;
	uint mMaxCvcMemberCnt;
	uint mMininumCvcMemberCnt;

	uint mSeqNoEnemyMemberBattleInfo;
	uint mSeqNoRefreshCVCInfo;

	Dictionary<ulong, DlgClanVersus_BattleField_AirShip> mUidToAirShip = new Dictionary<ulong, DlgClanVersus_BattleField_AirShip>();
	public delegate void OnDeleOnRefresh();
	public OnDeleOnRefresh SetOnRefresh;
	public static bool isTutorial = false;
	bool mIsTutorial = false;

	//cvc
	MsgCVCPhaseHistory mUserClanPhaseHistory;
	MsgCVCPhaseHistory mEnemyClanPhaseHistory;
	bool mIsDefaultWin;
	public bool ShowPrevPhase
	{
		get;
		set;
	}
	static DateTime ExpireDateClanVersusBattleFieldRefresh = DateTime.Now.AddMinutes(1);

	protected override void OnDialogInit()
	{
		SetDialogBtnHandler("Control/TopLeft/BtnBack", "OnBtnBack");
		SetDialogBtnHandler("Control/Top/Panel/My/Emblem", "OnBtnMyClanEmblem");
		SetDialogBtnHandler("Control/Top/Panel/Enemy/Emblem", "OnBtnEnemyClanEmblem");
		SetDialogBtnHandler("Control/TopLeft/BtnBack", "OnBtnBack");
		SetDialogBtnHandler("Control/BottomLeft/BtnDefenseDeck", "OnBtnDefenseDeck");
		SetDialogBtnHandler("Control/BottomLeft/BtnVersusHistory", "OnBtnVersusHistory");
		SetDialogBtnHandler("Control/BottomRight/BtnClanManage", "OnBtnClanManage");
		SetDialogBtnHandler("Control/BottomRight/BtnClanWallBoard", "OnBtnClanWallBoard");
		SetDialogBtnHandler("Control/BottomRight/BtnClanShop", "OnBtnClanShop");
		SetDialogBtnHandler("Control/BottomRight/BtnClanBuff", "OnBtnClanBuff");
		SetDialogBtnHandler("Control/Bottom/BtnRefresh", "OnBtnRefresh");
		SetDialogBtnHandler("Control/Top/Panel/My/BtnOurShipBonus", "OnBtnOurShipBonus");
		SetDialogBtnHandler("Popup/Content/BtnOk", "OnBtnApplyClanVersus");

		mClanCover = GetDialogChild("Cover").GetComponent<DlgClanMain_Cover>();

		// Background
		mTrMainScrollView = GetDialogChild("Main/Contents/ScrollView");
		mTrOurClanShip = mTrMainScrollView.Find("Our");
		mTrEnemyClanShip = mTrMainScrollView.Find("Enemy");

		// Top
		Transform trPanelControlTop = GetDialogChild("Control/Top/Panel");
		mPanelTop = trPanelControlTop.GetComponent<UIPanel>();

		Transform trMyAirShipInfo = trPanelControlTop.Find("My");
		mLbMyClanName = trMyAirShipInfo.Find("TxtClanName").GetComponent<UILabel>();
		mLbMyClanAirSipBounus = trMyAirShipInfo.Find("TxtAirSipBounus").GetComponent<UILabel>();
		mBtnOurShipBonus = trMyAirShipInfo.Find("BtnOurShipBonus").GetComponent<UIButton>();
		mBtnMyClanEmeblem = trMyAirShipInfo.Find("Emblem").GetComponent<UIButton>();

		mSpMyGauge = trMyAirShipInfo.Find("Gauge/Gauge").GetComponent<UISprite>();
		mLbMyGauge = trMyAirShipInfo.Find("Gauge/Txt").GetComponent<UILabel>();

		Transform trEnemyAirShipInfo = trPanelControlTop.Find("Enemy");
		mLbEnemyClanName = trEnemyAirShipInfo.Find("TxtClanName").GetComponent<UILabel>();
		mLbEnemyAirSipBounus = trEnemyAirShipInfo.Find("TxtAirSipBounus").GetComponent<UILabel>();
		mBtnEnemyClanEmeblem = trEnemyAirShipInfo.Find("Emblem").GetComponent<UIButton>();

		mSpEnemyGauge = trEnemyAirShipInfo.Find("Gauge/Gauge").GetComponent<UISprite>();
		mLbEnemyGauge = trEnemyAirShipInfo.Find("Gauge/Txt").GetComponent<UILabel>();
		mLbEnemyTxtDesc = trEnemyAirShipInfo.Find("Gauge/TxtDesc").GetComponent<UILabel>();

		Transform trVersus = trPanelControlTop.Find("Versus");
		mLbVersusTimer = trVersus.Find("TxtTimer").GetComponent<UILabel>();
		mLbVersusTimerDesc = trVersus.Find("TxtDesc").GetComponent<UILabel>();
		mTrOnAni = trVersus.Find("OnAni");

		mDefaultClanTime = UserDataManager.instance.ClanTime;

		#region Clan Battle
		// Popup
		mTrPopup = GetDialogChild("Popup");
		mMcPopup = mTrPopup.Find("Content").GetComponent<UIMakeCenter>();
		mLbPopupDesc = mTrPopup.Find("Content/TxtDesc").GetComponent<UILabel>();
		mLbPopupDesc2 = mTrPopup.Find("Content/TxtDesc2").GetComponent<UILabel>();
		mTrBtnPopup = mTrPopup.Find("Content/BtnOk");
		mLbBtnPopup = mTrBtnPopup.Find("Txt").GetComponent<UILabel>();

		// Bottom
		mTrBottom = GetDialogChild("Control/Bottom");
		mTrMyBattleCount = mTrBottom.Find("MyBattleCount");
		mLbMemberBattleCount = mTrBottom.Find("Gauge/TxtCount").GetComponent<UILabel>();
		mLbMemberBattleCountPercent = mTrBottom.Find("Gauge/TxtPercent").GetComponent<UILabel>();
		mSpMemberBattleGauge = mTrBottom.Find("Gauge/Gauge").GetComponent<UISprite>();
		mLbWatch = mTrBottom.Find("TxtWatch").GetComponent<UILabel>();

		// Bottom right
		Transform trBottomRight = GetDialogChild("Control/BottomRight");
		mTrBtnClanManage = trBottomRight.Find("BtnClanManage");
		mTrBadgeClanManage = trBottomRight.Find("BtnClanManage/Badge");
		mTrBadgeClanWallBoard = trBottomRight.Find("BtnClanWallBoard/Panel");
		mTrBadgeClanShop = trBottomRight.Find("BtnClanShop/Badge");

		// Bottom left
		Transform trBottomLeft = GetDialogChild("Control/BottomLeft");
		mBtnHistory = trBottomLeft.Find("BtnVersusHistory").GetComponent<UIButton>();
		mLbBtnDefenseDeck = trBottomLeft.Find("BtnDefenseDeck/Txt").GetComponent<UILabel>();
		mLbBtnVersusHistory = trBottomLeft.Find("BtnVersusHistory/Txt").GetComponent<UILabel>();

		mLbBtnDefenseDeck.text = StringTable.Get("str.arena.defense.deck.title");
		mLbBtnVersusHistory.text = StringTable.Get("ustr.clan.vs.history");

		mLbBtnClanManage = trBottomRight.Find("BtnClanManage/Txt").GetComponent<UILabel>();
		mLbBtnClanBuff = trBottomRight.Find("BtnClanBuff/Txt").GetComponent<UILabel>();
		mLbBtnClanWallBoard = trBottomRight.Find("BtnClanWallBoard/Txt").GetComponent<UILabel>();
		mLbBtnClanShop = trBottomRight.Find("BtnClanShop/Txt").GetComponent<UILabel>();
		mLbBtnClanShop.text = StringTable.Get("ustr.clan.shop.and.rank");
		mLbBtnClanManage.text = StringTable.Get("ustr.clan.manage");
		mLbBtnClanWallBoard.text = StringTable.Get("ustr.clan.board");

		// 버튼 이름들이 2줄이 될때
		mLbBtnDefenseDeck.ShrinkContentWithHeight(30f);
		mLbBtnVersusHistory.ShrinkContentWithHeight(30f);
		mLbBtnClanShop.ShrinkContentWithHeight(30f);
		mLbBtnClanManage.ShrinkContentWithHeight(30f);
		mLbBtnClanWallBoard.ShrinkContentWithHeight(30f);
		mLbBtnClanBuff.ShrinkContentWithHeight(30f);

		// 보드 커넥션
		mConnBoard = NGUITools.AddMissingComponent<RestAPIConnectionListner>(this.gameObject);
		mConnBoard.RegistTarget(this);
		mConnBoard.setHttpConnection(NGUITools.AddMissingComponent<BestHttpConnection>(GlobalGOHolder.MainGameObject));
		mConnBoard.setServerUrl(LoginManager.instance.BoardServerUrl);
		for (int i = 0; i <= 2; i++) 
		{
			mSpBattleCounts.Add(mTrMyBattleCount.Find(string.Format("{0}/Icon", i)).GetComponent<UISprite>());
		}

		UpdateClanMembers();			

		NGUITools.SetActive(mTrBtnClanManage.gameObject, UserDataManager.instance.IsClanManager());
		#endregion Clan Battle
		UserDataManager.instance.SelectedSocketType = SocketType.PUBLIC;
		UserDataManager.instance.SelectedChannelType = ChannelType.GROUP;
		mIsTutorial = isTutorial;
		isTutorial = false;
	}

	void ProcessAfterClanCover()
	{
		if(mIsTutorial)
		{
			mIsShowCoverEnd = true;
			return;
		}
		//rejoin apprentice 보상
		if(CheckRejoinReward() == true)
			return;

		long lastShowDate = 0;
		{
			lastShowDate = SettingDataManager.instance.LastClanWallBoardShowDate;
		}

		// 마지막 접속 기록 이후에는 클랜 보드에 대한 공지 팝업 출력
		if(!GameTime.IsToday(lastShowDate))
		{
			DlgClanMain_WallBoard dlgClanMain_WallBoard = Dialog.Create<DlgClanMain_WallBoard>();
			dlgClanMain_WallBoard.SetOnDialogMsg = (dlgMsg) =>
			{
				if(dlgMsg == Dialog.DlgMsgClose)
				{
					PhaseStartOrResult();
					mIsShowCoverEnd = true;
				}
			};
			SettingDataManager.instance.LastClanWallBoardShowDate = GameTime.ServerUtcNow;
		}
		else
		{
			PhaseStartOrResult();
		}
	}

	protected override void OnDialogRefresh()
	{
		if(UserDataManager.instance.ClanCVCSeasonState == CVCSeasonState.PHASE_RESULT || UserDataManager.instance.ClanCVCSeasonState == CVCSeasonState.SEASON_END)
		{
			if(UserDataManager.instance.UserClanCVCPrevPhaseHistory != null)
			{
				bool isShowPrev = false;
				MsgCVCPhaseHistory CurPhase = UserDataManager.instance.UserClanCVCPrevPhaseHistory;
				string newPhase = CurPhase.cvc_season_idx.ToString() + CurPhase.phase.ToString();
				string oldPhase = SettingDataManager.instance.LastestCVCResultSeasonAndPhase;
				if (int.Parse(oldPhase) != int.Parse(newPhase))
				{
					uint prevClanPhaseIdx = GameDataManager.instance.GetPrevClanVsPhaseIdx(UserDataManager.instance.Clan.timezone);
					if(prevClanPhaseIdx == CurPhase.phase)
					{
						isShowPrev = true;
					}
				}
				if(isShowPrev == true)
				{
					ShowPrevPhase = true;
					SettingDataManager.instance.LastestCVCResultSeasonAndPhase = newPhase;
				}
			}
		}
		
		Refresh(true);
		// 팝업 출력
		NGUITools.SetActive(mClanCover.gameObject, mIsShowCover);
		mIsShowCoverEnd = mIsShowCover == false;

		if(mIsShowCover)
		{
			mIsShowCover = false;
			// 커버 Update실행되고 이게 실행되면 공지사항 겨고 메세지 보냄
			mClanCover.SetOnCloseCover = 
				() => 
				{
					ProcessAfterClanCover();
				};
		}
		else
		{
			ProcessAfterClanCover();
		}

		if(BattleDataManager.instance.CVCEnemyMember != null)
			RefreshShipSelectMark(BattleDataManager.instance.CVCEnemyMember.user_id, true);
	}

	public void SetTutorial()
	{
		mIsTutorial = true;
	}

	private void Refresh(bool forceMoveBackgroundScroll = false)
	{
		// 보스 Reward Count관련 => Timeout은 서버에서 체크하고 있음 (출전 Packet)
		SetClanBattleTime();

		// Clan Data : phase history에 시즌시간 받아 오므로... 이후에 배치
		RefreshClanData();

		// Clan Meta
		RefreshClanMeta();

		// Versus Meta
		RefreshVersusMeta();

		// 전투 포인트  : phase history에 현재  배틀 포인트 받아 오므로... 이후에 배치
		RefreshGauge();

		// Background
		RefreshBackgroundUI();

		// ship
		RefreshShipsUI();

		// Battle Count
		RefreshBattleCount();

		// Report
		// 팝업 출력
		RefreshPopup();

		// Badges
		RefreshBadges();

		// Buttons
		RefreshButtons();

		if(forceMoveBackgroundScroll)
		{
			if(UserDataManager.instance.ClanCVCSeasonState == CVCSeasonState.PLAY)
			{
				MoveScroll(mCenterX);
			}
			else
			{
				MoveScroll(mCenterX / 2f);
			}
		}
	}

	void UpdateClanMembers ()
	{
		// max member count
		MsgCVCPhaseBonusPoint phaseBonusPoint = UserDataManager.instance.GetPhaseBonusPointByCondition(false);
		if(phaseBonusPoint != null)
		{
			// 인원수 체크용
			mMaxCvcMemberCnt = phaseBonusPoint.member_count;
		}

		// 최소 참여 인원.
		MsgClanSeason clanSeason = GameDataManager.instance.GetCurrentClanSeason();
		if(clanSeason != null)
		{
			mMininumCvcMemberCnt = clanSeason.cvc_member_cnt_min;

			if(mMaxCvcMemberCnt < mMininumCvcMemberCnt)
			{
				mMaxCvcMemberCnt = mMininumCvcMemberCnt;
			}
		}
	}

	#region Refresh methods

	private void RefreshBadges(DlgClanMain.BadgeRefresh badgeRefresh = DlgClanMain.BadgeRefresh.All)
	{
		if((badgeRefresh & DlgClanMain.BadgeRefresh.Shop) == DlgClanMain.BadgeRefresh.Shop)
		{
			NGUITools.SetActive(mTrBadgeClanShop.gameObject, 
				GameDataManager.instance.HasAvailableToBuyShopItem(MsgShopItem.CategoryType.CT_CLAN_SHOP, 
					MsgShopItem.WhereType.WT_CLAN, 
					PriceType.PRICE_CLAN_POINT));
		}
		if((badgeRefresh & DlgClanMain.BadgeRefresh.Manage) == DlgClanMain.BadgeRefresh.Manage)
		{
			NGUITools.SetActive(mTrBadgeClanManage.gameObject, ClanDataManager.instance.ApplyUserList.Count > 0);
		}
		if((badgeRefresh & DlgClanMain.BadgeRefresh.WallBoard) == DlgClanMain.BadgeRefresh.WallBoard)
		{
			RequestWallBoard();
		}
	}

	void SetClanBattleTime()
	{
		MsgClanSeasonBattle battleTime = null;
		if(GameDataManager.instance.GetCurrentClanSeason() != null)
		{
			battleTime = GameDataManager.instance.GetCurrentClanVsSeasonBattle(UserDataManager.instance.Clan.timezone);
			if(battleTime==null)
				battleTime = GameDataManager.instance.GetNextClanVsSeasonBattle();
		}
		if(battleTime == null)
		{
			mDtBattleOpenTime = GameTime.EpochDate;
			mDtBattleCloseTime = GameTime.EpochDate;
		}
		else
		{
			mDtBattleOpenTime = UserDataManager.instance.ClanTime.Date.AddHours(battleTime.open_time.h).AddMinutes(battleTime.open_time.m).AddSeconds(battleTime.open_time.s);
			mDtBattleCloseTime = UserDataManager.instance.ClanTime.Date.AddHours(battleTime.close_time.h).AddMinutes(battleTime.close_time.m).AddSeconds(battleTime.close_time.s);
		}
	}

	void PhaseStartOrResult()
	{
		if(UserDataManager.instance.ClanCVCSeasonState == CVCSeasonState.PLAY)
		{
			//phase start dialog, battle tip
			MsgCVCPhaseHistory MyPhase = UserDataManager.instance.UserClanCVCPhaseHistory;
			string newPhase = MyPhase.cvc_season_idx.ToString() + MyPhase.phase.ToString();
			string oldPhase = SettingDataManager.instance.LastestCVCStartSeasonAndPhase;
			if(int.Parse(oldPhase) != int.Parse(newPhase) && UserDataManager.instance.EnemyClanCVCPhaseHistory != null)
			{
				SettingDataManager.instance.LastestCVCStartSeasonAndPhase = newPhase;
				DlgClanVersus_PhaseStart dlgClanVersus_PhaseStart = Dialog.Create<DlgClanVersus_PhaseStart>();
				dlgClanVersus_PhaseStart.SetOnDialogMsg = (dlgMsg) =>
				{
					ShowBattleTipIfNeed();
				};
			}
			else
			{
				ShowBattleTipIfNeed();
			}

			//enemy cvc message
			Invoke("ShowEnemyCvcMessage", 1f);
		}
		else
		{
			if(ShowPrevPhase == true)
			{
				int topPrevDepth = mPanelTop.depth;
				mDlgPhaseResult = Dialog.Create<DlgClanVersus_PhaseResult> ();
				mDlgPhaseResult.SetOnBtnClose = () => 
				{
					mPanelTop.depth = topPrevDepth;
					return true;
				};
		
				mDlgPhaseResult.SetOnCovered = () => 
				{
					ShowPrevPhase = false;
					mDlgPhaseResult = null;
					ClearShips(false, true);
					Refresh();
					return true;
				};
		
				mPanelTop.depth = mDlgPhaseResult.GetDialogRoot().GetComponent<UIPanel>().depth+ 1;
				Transform trPanel = mDlgPhaseResult.GetDialogChild("Panel");
				if(trPanel != null)
				{
					UIPanel panel = trPanel.GetComponent<UIPanel>();
					if(panel != null)
					{
						panel.depth = mPanelTop.depth + 1;
					}
				}
				Transform trCoverPanel = mDlgPhaseResult.GetDialogChild("Panel/CoverPanel");
				if(trCoverPanel != null)
				{
					UIPanel panel = trCoverPanel.GetComponent<UIPanel>();
					if(panel != null)
					{
						panel.depth = mPanelTop.depth + 2;
					}
				}
			}
		}
	}
	bool CheckRejoinReward()
	{
		if(UserDataManager.instance.HasClanRejoinReward() == true)
		{
			DlgClan_Apprentice_Rejoin_Reward dlgClan_Apprentice_Rejoin_Reward = Dialog.Create<DlgClan_Apprentice_Rejoin_Reward>();
			dlgClan_Apprentice_Rejoin_Reward.SetData(DlgClan_Apprentice_Rejoin_Reward.Type.Request);
			return true;
		}
		return false;
	}
	void ShowBattleTipIfNeed()
	{
		if(mIsDefaultWin==false
			&& UserDataManager.instance.ClanCVCSeasonState == CVCSeasonState.PLAY
			&& UserDataManager.instance.UserClanMyCVCMember != null 
			&& UserDataManager.instance.UserClanMyCVCMember.remain_battle_count > 0
			)
		{
			DateTime clanTime = UserDataManager.instance.ClanTime;
			if(mDtBattleOpenTime < clanTime && clanTime < mDtBattleCloseTime)
				Toast.Show( StringTable.Get("ustr.clan.vs.battle.tip" ), Toast.ToastTimeType.Long);
		}
	}
	void RequestWallBoard()
	{
		// WallBoard
		string hashClanUid = StringHelper.Md5(UserDataManager.instance.Clan.public_key);
		string url = string.Format("/messages/{0}/clan_wall_board_{1}/?limit={2}&offset={3}", LoginManager.instance.BoardServerAppName, hashClanUid, 1, 0);
		mConnBoard.SendGetRequest(url, (httpCode) =>
			{
				if(httpCode != Clover.HttpResponseCode.OK)
				{
					LoadingPanel.Hide();
				}
			});
		LoadingPanel.Show(true);
	}

	protected override void OnBtnClose()
	{
		OnBtnBack();
	}

	void OnBtnBack()
	{
		BattleDataManager.instance.CVCEnemyMember = null;
		base.OnBtnClose();
	}

	void OnBtnMyClanEmblem()
	{
		if(DlgClanMain.CheckClanBanned() == true)
			return;

		Client.instance.RequestClanDetailData(UserDataManager.instance.Clan.clan_id);
	}

	void OnBtnEnemyClanEmblem()
	{
		if(DlgClanMain.CheckClanBanned() == true)
			return;

		if(mEnemyClanPhaseHistory!=null)
		{
			Client.instance.RequestClanDetailData(mEnemyClanPhaseHistory.clan_id);
		}
	}

	/// <summary>
	/// 방어덱 설정
	/// </summary>
	void OnBtnDefenseDeck()
	{
		if(DlgClanMain.CheckClanBanned() == true)
			return;

		bool IsCVCParticipant = UserDataManager.instance.UserClanMyCVCMember != null;

		//tutorial에서는 패스한다.
		if(mIsTutorial == false)
		{
			if(IsCVCParticipant == true && GameDataManager.instance.CheckClanSeason(true) == false)
				return;
		}
		
		//tutorial에서는 패스한다.
		if(mIsTutorial == false)
		{
			if (IsCVCParticipant == true)
			{
				if(UserDataManager.instance.ClanCVCSeasonState == CVCSeasonState.PLAY)
				{
					Toast.Show(StringTable.Get("ustr.clan.vs.tip.defence.set"));
					return;
				}
			}
		}
		
		DlgClanVersus_DefenseDeck dlgClanVersus_DefenseDeck = Dialog.Create<DlgClanVersus_DefenseDeck> ();
		dlgClanVersus_DefenseDeck.SetOnDialogPreRefresh =
			() =>
			{
				dlgClanVersus_DefenseDeck.SetData(DlgClanVersus_DefenseDeck.Type.Settings);
			};
	}

	void OnBtnVersusHistory()
	{
		if(DlgClanMain.CheckClanBanned() == true)
			return;

		if(GameDataManager.instance.CheckClanSeason(true) == false)
			return;

		if(UserDataManager.instance.ClanCVCSeasonState == CVCSeasonState.PLAY)
		{
			DlgClanVersus_History dlgClanVersus_History = Dialog.Create<DlgClanVersus_History> ();
		}
	}

	void OnBtnClanManage()
	{
		if(DlgClanMain.CheckClanBanned() == true)
			return;

		if(GameDataManager.instance.CheckClanSeason(true) == false)
			return;
		
		if(UserDataManager.instance.IsClanManager())
		{
			Client.instance.RequestClanApplyList(UserDataManager.instance.Clan.clan_id);
			Client.instance.RequestClanScoutList(UserDataManager.instance.Clan.clan_id);
		}
	}

	void OnBtnClanBuff()
	{
		if(DlgClanMain.CheckClanBanned() == true)
			return;

		if(GameDataManager.instance.CheckClanSeason(true) == false)
			return;

		DlgClanShop dlgClanShop = Dialog.Create<DlgClanShop>(true);
		dlgClanShop.SelectedPanelType = DlgClanShop.PanelType.ClanBuff;
	}

	void OnBtnClanWallBoard()
	{
		if(DlgClanMain.CheckClanBanned() == true)
			return;

		if(GameDataManager.instance.CheckClanSeason(true) == false)
			return;

		DlgClanMain_WallBoard dlgClanMain_WallBoard = Dialog.Create<DlgClanMain_WallBoard>();
		dlgClanMain_WallBoard.SetOnDialogMsg = (dlgMsg) =>
		{
			if(dlgMsg == Dialog.DlgMsgClose)
			{
				RefreshBadges(DlgClanMain.BadgeRefresh.WallBoard);
			}
		};
	}

	void OnBtnClanShop()
	{
		if(DlgClanMain.CheckClanBanned() == true)
			return;

		if(GameDataManager.instance.CheckClanSeason(true) == false)
			return;

		var dlgClanLobby = Dialog.Create<DlgClanLobby>();
		dlgClanLobby.SetOnDialogPreRefresh = () => {};
		dlgClanLobby.SetOnDialogMsg = (dlgMsg) =>
		{
			if(dlgMsg == Dialog.DlgMsgClose)
			{
				RefreshBadges(DlgClanMain.BadgeRefresh.Shop);
			}
		};
	}

	void OnBtnOurShipBonus()
	{
		if(GameDataManager.instance.CheckClanSeason(true) == false)
			return;

		var dlgVersus_Bonus = Dialog.Create<DlgClanVersus_ShipBonus>();
		//우리편 보너스 설명 버튼을 클릭하면 DlgPhaseResult가 뒤로 갔다가 다시 나오므로 아래 처리 필요
		dlgVersus_Bonus.SetOnDialogMsg = (dlgMsg) =>
		{
			if(ShowPrevPhase == true)
			{
				if(mDlgPhaseResult != null)
				{
					mPanelTop.depth = mDlgPhaseResult.GetDialogRoot().GetComponent<UIPanel>().depth + 1;
				}
			}
		};
	}

	void OnBtnApplyClanVersus()
	{
		if(GameDataManager.instance.CheckClanSeason(true) == false)
			return;

		Client.instance.RequestCVCCandidateList();
	}

	void OnBtnRefresh()
	{
		if(GameDataManager.instance.CheckClanSeason(true) == false)
			return;

		System.DateTime dtDefailtTime = DlgClanVersus_BattleField.ExpireDateClanVersusBattleFieldRefresh;
		if(dtDefailtTime < System.DateTime.Now)
		{
			DlgClanVersus_BattleField.ExpireDateClanVersusBattleFieldRefresh = DateTime.Now.AddMinutes(1);
			mSeqNoRefreshCVCInfo = Client.instance.RequestRefreshCVCInfo();
		}
		else
		{
			Toast.Show(StringTable.Get("ustr.dlg.chat.refresh.cool.time" ));
		}
	}


	void MoveScroll(float x)
	{
		mTrMainScrollView.GetComponent<UIScrollView>().MoveRelative(new Vector3(x, 0, 0));
	}
	#endregion

	#region Packet management
	public void OnPacketRspClanApplyList(HttpResponseCode httpCode, Result resCode, RspClanApplyList rsp)
	{
		if (Check.IsRspOk(httpCode, resCode))
		{
			DlgClanManageLobby dlgClanManage = Dialog.Create<DlgClanManageLobby> ();
			dlgClanManage.SetOnDialogPreRefresh = () => 
			{
				dlgClanManage.SetData();
			};
			dlgClanManage.SetOnDialogMsg = (dlgMsg) =>
			{
				if(dlgMsg == Dialog.DlgMsgClose)
				{
					if(UserDataManager.instance.ClanMemberList != null)
					{
						RefreshBadges(DlgClanMain.BadgeRefresh.Manage);
					}
				}
			};
		}
		else
		{	
			Utils.ShowCommonErrorDialog(resCode);
		}
	}

	/// <summary>
	/// 전장 새로고침
	/// </summary>
	/// <param name="httpCode">Http code.</param>
	/// <param name="resCode">Res code.</param>
	/// <param name="rsp">Rsp.</param>
	public void OnPacketRspRefreshCVCInfo(HttpResponseCode httpCode, Result resCode, RspRefreshCVCInfo rsp)
	{
		if(mSeqNoRefreshCVCInfo != Client.instance.LatestRspSeqNo)
			return;
		mSeqNoRefreshCVCInfo = 0;

		if (Check.IsRspOk(httpCode, resCode))
		{
			if(UserDataManager.instance.ClanCVCSeasonState == CVCSeasonState.GRACE_PERIOD)
			{
				DlgMessageBox dlgMessageBox = DlgMessageBox.Create(StringTable.Get("str.udw.connection.error"), DlgMessageBox.MsgBoxType.Confirm);
				dlgMessageBox.SetOnDialogMsg = (dlgMsg) =>
				{
					#if !UNITY_EDITOR
					Invoke("OnBtnBack", 0);
					#endif
				};
			}
			else
			{
				Toast.Show( StringTable.Get("ustr.dlg.common.refresh.succeed" ));
				Refresh();
			}
		}
		else
		{	
			Utils.ShowCommonErrorDialog(resCode);
		}
	}

	/// <summary>
	/// 클랜전 전투 연결.
	/// </summary>
	/// <param name="httpCode">Http code.</param>
	/// <param name="resCode">Res code.</param>
	/// <param name="rsp">Rsp.</param>
	public void OnPacketRspCVCEnemyMemberBattleInfo(HttpResponseCode httpCode, Result resCode, RspCVCEnemyMemberBattleInfo rsp)
	{
		if(mSeqNoEnemyMemberBattleInfo != Client.instance.LatestRspSeqNo)
			return;
		mSeqNoEnemyMemberBattleInfo = 0;

		if (Check.IsRspOk(httpCode, resCode))
		{
			if(UserDataManager.instance.ClanCVCSeasonState == CVCSeasonState.GRACE_PERIOD) //시즌이 종료 상태. 서버 보정은 없는 상태
			{
				DlgMessageBox dlgMessageBox = DlgMessageBox.Create(StringTable.Get("str.udw.connection.error"), DlgMessageBox.MsgBoxType.Confirm);
				dlgMessageBox.SetOnDialogMsg = (dlgMsg) =>
				{
					#if !UNITY_EDITOR
					Invoke("OnBtnBack", 0);
					#endif
				};
			}
			else
			{
				DlgClanVersus_BattleField_AirShip dlgClanVersus_BattleField_AirShip = null;
				if(mUidToAirShip.TryGetValue(rsp.enemy_member.user_id, out dlgClanVersus_BattleField_AirShip))
				{
					dlgClanVersus_BattleField_AirShip.Refresh();
					RefreshGauge();
					if(dlgClanVersus_BattleField_AirShip.CvcMember.cvc_energy == 0)
					{
						Toast.Show(StringTable.Get("ustr.clan.vs.cannotbattle" ));
						return;
					}
					if(UserDataManager.instance.UserClanMyCVCMember.remain_battle_count <= 0)
					{
						DlgMessageBox.Create (StringTable.Get ("ustr.clan.battle.ready.count.all.use"), DlgMessageBox.MsgBoxType.Confirm);
						return;
					}

					DlgClanVersus_ReadyToBattle dlgClanVersus_ReadyToBattle = Dialog.Create<DlgClanVersus_ReadyToBattle> ();
					dlgClanVersus_ReadyToBattle.SetData(dlgClanVersus_BattleField_AirShip.CvcMember, rsp.enemy_member_slot_info);
				}
			}
		}
		else if(resCode == Result.ERR_UNABLE_ATTACK_CVC || resCode == Result.ERR_NOT_OPEN_CVC_BATTLE)
		{
			DlgMessageBox dlgMessageBox = DlgMessageBox.Create(StringTable.Get("ustr.clan.battle.ready.time.end"), DlgMessageBox.MsgBoxType.Confirm);
			dlgMessageBox.SetOnDialogMsg = (dlgMsg) =>
			{
				Invoke("OnBtnBack", 0);
			};
		}
		else if(resCode == Result.ERR_CVC_APPLY_PERIOD)
		{
			Toast.Show(StringTable.Get("ustr.clan.battle.ready.time.end" ));
		}
		else
		{	
			Utils.ShowCommonErrorDialog(resCode);
		}
	}

	public void OnPacketRspCVCCandidateList(HttpResponseCode httpCode, Result resCode, RspCVCCandidateList rsp)
	{
		if (Check.IsRspOk(httpCode, resCode))
		{
			DlgClanVersus_Selection dlgClanVersus_Selection = Dialog.Create<DlgClanVersus_Selection>();
			dlgClanVersus_Selection.SetOnUpdateParent = 
				() =>
				{
					if(SetOnRefresh!=null)
						SetOnRefresh();
					Invoke("OnBtnBack", 0f);
				};
		}
		else
		{	
			Utils.ShowCommonErrorDialog(resCode);
		}
	}

	public void OnPacketRspRecved(HttpResponseCode httpCode, Result resCode, object rsp)
	{
		if(!Check.IsRspOk(httpCode,resCode))
			return;
		
		Type type = rsp.GetType();

		if(type == typeof(RspApplyCVC))
		{
			UpdateClanMembers();
			Refresh();
		}
		else if(type == typeof(RspRefreshCVCInfo))
		{
			//클랜전 기간인지 확인하고 프로토콜을 송수신 한다.
			if(UserDataManager.instance.ClanCVCSeasonState != CVCSeasonState.GRACE_PERIOD)
				Refresh();
		}
		else if(type == typeof(RspUnregClan))
		{
			// 일전에 가입한 클랜전이 등록되어 있을때
			OnBtnClose();
		}
		else if(type == typeof(RspDestroyClan))
		{
			// 일전에 클랜 리더가 등록되어 있을때 클랜 파괴
			OnBtnClose();
		}
	}

	public void OnHttpRspRecved(HttpResponseCode httpCode, string resultJson)
	{
		if(httpCode == Clover.HttpResponseCode.OK)
		{
			JsonData jsonResults = JsonMapper.ToObject(resultJson);
			JsonData resultPostList=null;
			if(jsonResults["results"] != null)
			{
				resultPostList = jsonResults["results"];
			}

			uint newSerial = 0;
			for(int i = 0 ; i < resultPostList.Count; ++i)
			{
				// 게시판 시리알에 대한 값이 변경이 있을때마다 뱃지에 표시.
				JsonData jsonPost = resultPostList[i];

				uint serial = Convert.ToUInt32(jsonPost["serial"].ToString());
				if(serial > 0 && serial > newSerial)
				{
					newSerial = serial;
				}
			}
			//모두 같은 값으로 보고 있으면 배타에 표시 해주지 않음
			if(newSerial > SettingDataManager.instance.LastClanWallBoardSerial)
			{
				SettingDataManager.instance.LastClanWallBoardSerial = newSerial;
				NGUITools.SetActive(mTrBadgeClanWallBoard.gameObject, true);
			}
			else
			{
				NGUITools.SetActive(mTrBadgeClanWallBoard.gameObject, false);
			}
		}
		LoadingPanel.Hide();		
	}

	/// <summary>
	/// 방어덱 보기
	/// </summary>
	/// <param name="httpCode">Http code.</param>
	/// <param name="resCode">Res code.</param>
	/// <param name="rsp">Rsp.</param>
	public void OnPacketRspGetCVCDefenceMonsterSlot(HttpResponseCode httpCode, Result resCode, RspGetCVCDefenceMonsterSlot rsp)
	{
		if (Check.IsRspOk(httpCode, resCode))
		{
			var dlgClanVersus_DefenseDeck = Dialog.Create<DlgClanVersus_DefenseDeck> ();
			dlgClanVersus_DefenseDeck.SetOnDialogPreRefresh =
				() =>
				{
					dlgClanVersus_DefenseDeck.SetData(DlgClanVersus_DefenseDeck.Type.Display, rsp.user_data, rsp.slot_info, rsp.cvc_message);
				};
		}
		else
		{
			if(resCode == Result.ERR_NOT_OPEN_CVC_DEFENCE)
			{
				Toast.Show(StringTable.Get("ustr.clan.battle.ready.time.end" ));
			}
		}
	}

	public void OnPacketRspClanDetailData( HttpResponseCode httpCode, Result resCode, RspClanDetailData rsp)
	{
		if (Check.IsRspOk(httpCode, resCode))
		{
			var dlgInfo = Dialog.Create<DlgClan_Information> ();
			dlgInfo.SetOnDialogPreRefresh =
				() =>
				{
					DlgClan_Information.InformationType infoType = DlgClan_Information.InformationType.IT_View;
					dlgInfo.SetData(rsp.clan_data, rsp.clan_member_list, rsp.cvc_member_list, infoType);
				};
		}
		else
		{
			if(resCode == Result.ERR_CLAN_NOTFOUND)
			{
				Toast.Show(string.Format(StringTable.Get("ustr.err.clan.info.error" ), (int)resCode), Toast.ToastTimeType.Normal);
			}
			else
			{	
				Utils.ShowCommonErrorDialog(resCode);
			}
		}
	}

	#endregion

	#region Secction
	void RefreshClanData()
	{
		// Refresh 하면 timezone에 따른 계산된 Phase History가 업데이트되면서 다시 UI쪽 data savd 함수들이 호출된다.
		if(ShowPrevPhase == true)
		{
			mUserClanPhaseHistory = UserDataManager.instance.UserClanCVCPrevPhaseHistory;
			mEnemyClanPhaseHistory = UserDataManager.instance.EnemyClanCVCPrevPhaseHistory;
		}
		else
		{
			mUserClanPhaseHistory = UserDataManager.instance.UserClanCVCPhaseHistory;
			mEnemyClanPhaseHistory = UserDataManager.instance.EnemyClanCVCPhaseHistory;
		}

		//DEFAULT WIN
		mIsDefaultWin = UserDataManager.instance.ClanCVCSeasonState == CVCSeasonState.PLAY && mEnemyClanPhaseHistory == null;
	}

	void RefreshClanMeta()
	{
		MsgClan clan = UserDataManager.instance.Clan;

		if(clan != null)
		{
			mLbMyClanName.text = clan.name;
			mBtnMyClanEmeblem.normalSprite = GameDataManager.instance.GetClanEmblem(clan.emblem_id).icon;
		}
		mBtnEnemyClanEmeblem.isTouchEnabled = false;
		
		if(ShowPrevPhase == true || UserDataManager.instance.ClanCVCSeasonState == CVCSeasonState.PLAY)
		{

			mBtnOurShipBonus.isEnabled = true;
			string airshipBonus;
			uint myBonus = 0;
			uint upBonus = 0;

			string infoFormat = Utils.ReplaceNewLine(StringTable.Get("ustr.clan.vs.ship.buff.info"), " ");
			if(mUserClanPhaseHistory != null)
			{
				myBonus = mUserClanPhaseHistory.ship_score / 10 / 10;
			}
			MsgUserCVCMember userCvcMember = UserDataManager.instance.UserClanMyCVCMember;
			if(userCvcMember != null)
			{
				upBonus = (uint)Mathf.RoundToInt(GameDataManager.instance.GetUserShipCVCBuffByUid(userCvcMember.ship_uid) * 100f);
			}

			if(upBonus > 0)
			{
				airshipBonus = string.Format("{0}(+{1})", myBonus.ToString("D"), upBonus.ToString("D"));
			}
			else
			{
				airshipBonus = myBonus.ToString("D");
			}

			mLbMyClanAirSipBounus.text = string.Format(infoFormat, airshipBonus);
			NGUITools.SetActive(mLbEnemyClanName.gameObject, mEnemyClanPhaseHistory != null);
			NGUITools.SetActive(mLbEnemyAirSipBounus.gameObject, mEnemyClanPhaseHistory != null);
			if(mEnemyClanPhaseHistory != null)
			{
				mLbEnemyClanName.text = mEnemyClanPhaseHistory.name;
				myBonus = mEnemyClanPhaseHistory.ship_score / 10 / 10;
				mLbEnemyAirSipBounus.text = string.Format(infoFormat, myBonus);

				mBtnEnemyClanEmeblem.normalSprite = GameDataManager.instance.GetClanEmblem(mEnemyClanPhaseHistory.emblem_id).icon;
				mBtnEnemyClanEmeblem.isTouchEnabled = true;
			}
			else
			{
				mBtnEnemyClanEmeblem.normalSprite = "icon_clan_emblem_empty";
			}
		}
		if(ShowPrevPhase == false)
		{
			if(mIsDefaultWin == true || UserDataManager.instance.ClanCVCSeasonState != CVCSeasonState.PLAY)
			{
				mBtnEnemyClanEmeblem.normalSprite = "icon_clan_emblem_empty";
				NGUITools.SetActive(mLbMyClanAirSipBounus.gameObject, false);
				NGUITools.SetActive(mLbEnemyClanName.gameObject, false);
				NGUITools.SetActive(mLbEnemyAirSipBounus.gameObject, false);
			}
		}
		mBtnOurShipBonus.isEnabled = mLbMyClanAirSipBounus.gameObject.activeSelf;
	}

	void RefreshVersusMeta()
	{
		if(mDtBattleOpenTime == GameTime.EpochDate || mDtBattleCloseTime == GameTime.EpochDate
			|| UserDataManager.instance.ClanCVCSeasonState != CVCSeasonState.PLAY)
		{
			NGUITools.SetActive(mLbVersusTimer.gameObject, false);
			NGUITools.SetActive(mLbVersusTimerDesc.gameObject, false);
			NGUITools.SetActive(mTrOnAni.gameObject, false);
			return;
		}

		// 출정시간 체크
		DateTime clanTime = UserDataManager.instance.ClanTime;

		NGUITools.SetActive(mLbVersusTimerDesc.gameObject, true);
		NGUITools.SetActive(mLbVersusTimer.gameObject, true);
		NGUITools.SetActive(mTrOnAni.gameObject, mIsDefaultWin == false);

		//display current clan phase discription
		MsgClanSeasonBattle clanSeasonBattleTime = GameDataManager.instance.GetCurrentClanVsSeasonBattle(mUserClanPhaseHistory.timezone);
		if(clanSeasonBattleTime == null)
		{
			mLbVersusTimerDesc.text = StringTable.Get("ustr.clan.vs.end");
			NGUITools.SetActive(mLbVersusTimer.gameObject, false);
		}
		else if(clanTime < mDtBattleOpenTime)
		{
			mLbVersusTimerDesc.text = StringTable.Get("ustr.clan.battle.time.info");
			mLbVersusTimer.text = string.Format(StringTable.Get("ustr.clan.battle.time.details"), 
				mDtBattleOpenTime.Hour, mDtBattleOpenTime.Minute, mDtBattleCloseTime.Hour, mDtBattleCloseTime.Minute);
		}
		else if(clanTime < mDtBattleCloseTime)
		{
			TimeSpan ts = mDtBattleCloseTime - clanTime;
			long totalRemainSec = (long)ts.TotalSeconds;
			totalRemainSec = Utils.Modulus(totalRemainSec, 86400L);
			long rhour = totalRemainSec / 3600L;
			totalRemainSec = Utils.Modulus(totalRemainSec, 3600L);
			long rmin = totalRemainSec / 60L;
			long rsec = Utils.Modulus(totalRemainSec, 60L);
			string timeFormat = StringTable.Get("ustr.time.left");
			mLbVersusTimer.text = string.Format(timeFormat, rhour, rmin, rsec);
			mLbVersusTimerDesc.text = StringTable.Get("ustr.clan.vs.playtime");

			Invoke("RefreshVersusMeta", 1.0f);
		}
		else
		{
			mLbVersusTimerDesc.text = StringTable.Get("ustr.clan.vs.end");
			NGUITools.SetActive(mLbVersusTimer.gameObject, false);
		}
	}

	void RefreshGauge()
	{
		const int maxWidth = 515;
		const int minWidth = 10;
		MsgCVCPhaseBonusPoint phaseBonusPoint = UserDataManager.instance.GetPhaseBonusPointByCondition(false);
		float wholepoint = phaseBonusPoint == null ? 0f : phaseBonusPoint.winpoint_win * 3u * mMaxCvcMemberCnt;
		float whole = wholepoint;
		if(whole > 0)
		{
			if(ShowPrevPhase == true || UserDataManager.instance.ClanCVCSeasonState == CVCSeasonState.PLAY)
			{
				float ratio = (float)maxWidth / whole;
				int width = 0;
				width = maxWidth - Mathf.RoundToInt(ratio * (whole - mUserClanPhaseHistory.remain_cvc_energy));
				if(width > maxWidth)
					width = maxWidth;
				mLbMyGauge.text = mUserClanPhaseHistory.remain_cvc_energy.ToString();
				mSpMyGauge.width = minWidth + width;
				NGUITools.SetActive(mSpEnemyGauge.gameObject, mEnemyClanPhaseHistory != null);
				NGUITools.SetActive(mLbEnemyGauge.gameObject, mEnemyClanPhaseHistory != null);
				LeanTween.cancel(mLbEnemyTxtDesc.gameObject);
				if(mEnemyClanPhaseHistory != null)
				{
					width = maxWidth - Mathf.RoundToInt(ratio * (whole - mEnemyClanPhaseHistory.remain_cvc_energy));
					if(width > maxWidth)
						width = maxWidth;
					mLbEnemyGauge.text = mEnemyClanPhaseHistory.remain_cvc_energy.ToString();
					mSpEnemyGauge.width = minWidth + width;

					MsgClanSeasonBattle curPhase = GameDataManager.instance.GetCurrentClanVsSeasonBattle(mEnemyClanPhaseHistory.timezone);
					MsgClanSeasonBattle curPhase2 = GameDataManager.instance.GetCurrentClanVsSeasonBattle(mUserClanPhaseHistory.timezone);
					if(curPhase2 != null && curPhase != null && curPhase.uid == curPhase2.uid)
					{
						mLbEnemyTxtDesc.text = StringTable.Get("ustr.clan.vs.enemy.ing");
						LeanTween.value(mLbEnemyTxtDesc.gameObject, OnUpdateEnemyTxtAlpha, 1f, 0.3f, 0.7f).setLoopPingPong().setEaseLinear();
					}
					else if(curPhase2 == null && curPhase != null && mUserClanPhaseHistory.timezone > mEnemyClanPhaseHistory.timezone)
					{
						mLbEnemyTxtDesc.text = StringTable.Get("ustr.clan.vs.enemy.ing");
						LeanTween.value(mLbEnemyTxtDesc.gameObject, OnUpdateEnemyTxtAlpha, 1f, 0.3f, 0.7f).setLoopPingPong().setEaseLinear();
					}
					else if(mUserClanPhaseHistory.timezone > mEnemyClanPhaseHistory.timezone)
					{
						mLbEnemyTxtDesc.text = StringTable.Get("ustr.clan.vs.enemy.ready");
					}
					else
					{
						mLbEnemyTxtDesc.text = StringTable.Get("ustr.clan.vs.enemy.end");
					}
				}
			}
		}
		if(phaseBonusPoint == null || (ShowPrevPhase == false && (mIsDefaultWin || UserDataManager.instance.ClanCVCSeasonState != CVCSeasonState.PLAY)))
		{
			mLbEnemyTxtDesc.text = StringTable.Get("ustr.clan.vs.wait.desc");
			mLbMyGauge.text = wholepoint.ToString();
			mSpMyGauge.width = minWidth + maxWidth;
			NGUITools.SetActive(mSpMyGauge.gameObject, UserDataManager.instance.ClanCVCSeasonState != CVCSeasonState.BEFORE_START);
			NGUITools.SetActive(mLbMyGauge.gameObject, UserDataManager.instance.ClanCVCSeasonState != CVCSeasonState.BEFORE_START);
			NGUITools.SetActive(mSpEnemyGauge.gameObject, false);
			NGUITools.SetActive(mLbEnemyGauge.gameObject, false);
		}
		NGUITools.SetActive(mLbEnemyTxtDesc.gameObject, 
			mIsDefaultWin == false && ShowPrevPhase == false && UserDataManager.instance.ClanCVCSeasonState != CVCSeasonState.BEFORE_START);
	}

	void OnUpdateEnemyTxtAlpha(float val, float ratio)
	{
		mLbEnemyTxtDesc.alpha = val;
	}

	void RefreshBackgroundUI()
	{
		float panelWidth = 89.6f * mMaxCvcMemberCnt * 2f;
		mCenterX = (Constants.DefaultScreenWidth - panelWidth) / 2f;
	}

	void ClearShips(bool isOur, bool isEnemy)
	{
		if(isOur)
		{
			mOurShips.Clear();
			NGUITools.DestroyChildren(mTrOurClanShip);
		}

		if(isEnemy)
		{
			mEnemyShips.Clear();
			NGUITools.DestroyChildren(mTrEnemyClanShip);
		}
		mUidToAirShip.Clear();
	}

	void RefreshShipsUI()
	{
		GameObject airShipPrefab = (GameObject)ResourceManager.instance.Load("UI/Clan/Versus/DlgClanVersus_BattleField_AirShip");
		float sizeXAirship = airShipPrefab.GetComponent<UIWidget>().width;
		Vector2 airShipcellSize = new Vector2(sizeXAirship / 2, 165);
		float startingXPos = -mCenterX + airShipcellSize.x / 2;

		List<MsgUserCVCMember> userCVCMemberList = UserDataManager.instance.UserClanCVCMemberList;
		List<MsgUserCVCMember> enemyCVCMemberList = UserDataManager.instance.EnemyClanCVCMemberList;
		Comparison<MsgUserCVCMember> scoreComparer = Utils.CompareUserCVCMemberByLastSeasonScore;
		userCVCMemberList.Sort(scoreComparer);
		enemyCVCMemberList.Sort(scoreComparer);

		int ourAirshipNumber = (userCVCMemberList == null) ? 0 : userCVCMemberList.Count;
		if(ourAirshipNumber != mTrOurClanShip.childCount)
		{
			ClearShips(true, false);
		}

		int enemyAirshipNumber = (enemyCVCMemberList == null) ? 0 : enemyCVCMemberList.Count;
		if(enemyAirshipNumber != mTrEnemyClanShip.childCount)
		{
			ClearShips(false, true);
		}
		else
		{
			if(UserDataManager.instance.ClanCVCSeasonState != CVCSeasonState.PLAY &&
			   mTrEnemyClanShip.childCount > 0)
			{
				ClearShips(false, true);
			}
		}

		float posX = 0f;
		float posY = 0f;
		for(int i = 0; i < mMaxCvcMemberCnt; ++i)
		{
			int w = Utils.Modulus(i, 3);
			switch (w)
			{
			case 0:
				posX += airShipcellSize.x;
				posY = 0;
				break;
			case 1:
				posX += airShipcellSize.x;
				posY = airShipcellSize.y;
				break;
			case 2:
				posY = -airShipcellSize.y;
				break;	
			}

			string gridName = string.Format("Ship_{0}", i);

			///////////////////////////////////////////////
			// OUR
			MsgUserCVCMember userCVCMember = (userCVCMemberList == null || userCVCMemberList.Count <= i) ? null : userCVCMemberList[i];
			if(userCVCMember != null)
			{
				DlgClanVersus_BattleField_AirShip dlgClanVersus_BattleField_AirShip = mOurShips.Find(
					(DlgClanVersus_BattleField_AirShip ship) => 
					{
						return ship.name == gridName;
					});

				if(dlgClanVersus_BattleField_AirShip == null)
				{
					GameObject airShipInstance = GameObject.Instantiate(airShipPrefab
						, new Vector3(startingXPos - posX, posY)
						, Quaternion.identity) as GameObject;
					airShipInstance.name = gridName;

					airShipInstance.transform.SetParent(mTrOurClanShip, false);

					// Motion
					LeanTween.moveLocal(airShipInstance, new Vector3(startingXPos - posX, posY - 10f), 5f).setDelay(UnityEngine.Random.Range(0.5f, 1.5f)).setLoopPingPong().setEaseLinear();

					dlgClanVersus_BattleField_AirShip = airShipInstance.GetComponent<DlgClanVersus_BattleField_AirShip>();
					dlgClanVersus_BattleField_AirShip.name = gridName;

					mOurShips.Add(dlgClanVersus_BattleField_AirShip);
				}

				const bool isEnemyShip = false;
				dlgClanVersus_BattleField_AirShip.SetData(isEnemyShip, userCVCMember, i, true);
				dlgClanVersus_BattleField_AirShip.SetOnBtnSelect = 
					(isEnemy, cvcMember) => 
					{
						Client.instance.RequestGetCVCDefenceMonsterSlot(cvcMember.user_id);
					};
				dlgClanVersus_BattleField_AirShip.Refresh();

				if(dlgClanVersus_BattleField_AirShip.CvcMember != null && 
					!mUidToAirShip.ContainsKey(dlgClanVersus_BattleField_AirShip.CvcMember.user_id))
				{
					mUidToAirShip.Add(dlgClanVersus_BattleField_AirShip.CvcMember.user_id, dlgClanVersus_BattleField_AirShip);
				}
			}

			///////////////////////////////////////////////
			// ENEMY
			#region Enemy my expand
			if(UserDataManager.instance.ClanCVCSeasonState == CVCSeasonState.PLAY &&
				mEnemyClanPhaseHistory != null)
			{
				MsgUserCVCMember enemyCvcMember = (enemyCVCMemberList.Count <= i) ? null : enemyCVCMemberList[i];
				if(enemyCvcMember != null)
				{
					DlgClanVersus_BattleField_AirShip dlgClanVersus_BattleField_AirShip = mEnemyShips.Find(
						(DlgClanVersus_BattleField_AirShip ship) => 
						{
							return ship.name == gridName;
						});

					if(dlgClanVersus_BattleField_AirShip == null)
					{
						GameObject airShipInstance= GameObject.Instantiate(airShipPrefab
							, new Vector3(startingXPos + posX, posY)
							, Quaternion.identity) as GameObject;
						airShipInstance.name = gridName;

						airShipInstance.transform.SetParent(mTrEnemyClanShip, false);

						// Motion
						LeanTween.moveLocal(airShipInstance, new Vector3(startingXPos + posX, posY + 10f), 5f).setDelay(UnityEngine.Random.value * 1.2f).setLoopPingPong().setEaseLinear();

						dlgClanVersus_BattleField_AirShip = airShipInstance.GetComponent<DlgClanVersus_BattleField_AirShip>();
						dlgClanVersus_BattleField_AirShip.name = gridName;

						mEnemyShips.Add(dlgClanVersus_BattleField_AirShip);
					}

					bool isSelectable = enemyCvcMember != null && UserDataManager.instance.UserClanMyCVCMember != null && UserDataManager.instance.ClanCVCSeasonState == CVCSeasonState.PLAY;

					const bool isEnemyShip = true;
					dlgClanVersus_BattleField_AirShip.SetData(isEnemyShip, enemyCvcMember, i, isSelectable);
					dlgClanVersus_BattleField_AirShip.SetOnBtnSelect = 
						(isEnemy, cvcMember) => 
						{
							if(cvcMember.cvc_energy == 0)
							{
								Toast.Show(StringTable.Get("ustr.clan.vs.cannotbattle" ));
								return;
							}
							if (UserDataManager.instance.ClanTime < mDtBattleOpenTime || mDtBattleCloseTime < UserDataManager.instance.ClanTime) //battle time
							{
								Toast.Show (StringTable.Get ("ustr.clan.battle.ready.time.end"));
								return;
							}

							if(BattleDataManager.instance.CVCEnemyMember != null)
								RefreshShipSelectMark(BattleDataManager.instance.CVCEnemyMember.user_id, false);
							
							RefreshShipSelectMark(cvcMember.user_id, true);
							BattleDataManager.instance.CVCEnemyMember = cvcMember;

							mSeqNoEnemyMemberBattleInfo = Client.instance.RequestCVCEnemyMemberBattleInfo(cvcMember.user_id);
						};

					dlgClanVersus_BattleField_AirShip.Refresh();

					if(dlgClanVersus_BattleField_AirShip.CvcMember != null && 
						!mUidToAirShip.ContainsKey(dlgClanVersus_BattleField_AirShip.CvcMember.user_id))
					{
						mUidToAirShip.Add(dlgClanVersus_BattleField_AirShip.CvcMember.user_id, dlgClanVersus_BattleField_AirShip);
					}
				}
			}
			#endregion
		}
	}

	void RefreshShipSelectMark(ulong userId, bool isShow)
	{
		DlgClanVersus_BattleField_AirShip airshipUI = null;
		if(mUidToAirShip.TryGetValue(userId, out airshipUI))
		{
			airshipUI.ShowSelectMark(isShow);
		}
	}

	void RefreshBattleCount()
	{
		NGUITools.SetActive(mTrBottom.gameObject, UserDataManager.instance.ClanCVCSeasonState == CVCSeasonState.PLAY);
		if(mTrBottom.gameObject.activeSelf == false)
			return;

		// my battle count stamina(체력)
		NGUITools.SetActive(mLbWatch.gameObject, UserDataManager.instance.UserClanMyCVCMember == null);
		NGUITools.SetActive(mTrMyBattleCount.gameObject, mLbWatch.gameObject.activeSelf == false);

		if(mTrMyBattleCount.gameObject.activeSelf == true)
		{
			for(int i = 0; i <= 2; ++i)
			{
				if(i < UserDataManager.instance.UserClanMyCVCMember.remain_battle_count)
				{
					mSpBattleCounts[i].spriteName = "icon_256";
				}
				else
				{
					mSpBattleCounts[i].spriteName = "icon_256_2";
				}
			}
		}


		// member battle count
		int memberTotalCount = UserDataManager.instance.UserClanCVCMemberList.Count;

		int battleCount = (int)mUserClanPhaseHistory.battle_count;

		float battleAppliedMemberRatio = (float)battleCount / (float)memberTotalCount;
		mLbMemberBattleCount.text = string.Format("{0} / {1}", battleCount, memberTotalCount);
		mLbMemberBattleCountPercent.text = string.Format("({0}%)", Mathf.RoundToInt(battleAppliedMemberRatio * 100f));
		mSpMemberBattleGauge.width = Mathf.RoundToInt(Mathf.Clamp(183f * battleAppliedMemberRatio, 0f, 183f));
		NGUITools.SetActive(mSpMemberBattleGauge.gameObject, battleAppliedMemberRatio != 0f);
	}

	void RefreshPopup()
	{
		NGUITools.SetActive(mTrPopup.gameObject, false);
		float resieWindowHeight = 92f;

		MsgUserClanMember myMember = UserDataManager.instance.ClanMyMember;

		// base info
		MsgClanSeasonBattle curPhase = GameDataManager.instance.GetCurrentClanVsSeasonBattle(UserDataManager.instance.UserClanTimezone);
		MsgClanSeasonBattle nextPhase = GameDataManager.instance.GetNextClanVsSeasonBattle();

		// End
		if(UserDataManager.instance.ClanCVCSeasonState != CVCSeasonState.PLAY && curPhase == null && nextPhase == null)
		{
			NGUITools.SetActive(mTrPopup.gameObject, true);
			NGUITools.SetActive(mLbPopupDesc.gameObject, true);
			NGUITools.SetActive(mLbPopupDesc2.gameObject, false);
			NGUITools.SetActive(mTrBtnPopup.gameObject, false);
			mLbPopupDesc.text = StringTable.Get("ustr.clan.battle.end");
			mLbPopupDesc.ShrinkContentWithHeight(resieWindowHeight + 48f + 22);
			mMcPopup.Reposition();
			return;
		}

		// Wait
		if(mIsDefaultWin || UserDataManager.instance.ClanCVCSeasonState == CVCSeasonState.BEFORE_START)
		{
			NGUITools.SetActive(mTrPopup.gameObject, true);
			if(mIsDefaultWin) // 일단 나 혼자 클랜일 경우는 Default Win으로 판정한다.
			{
				NGUITools.SetActive(mLbPopupDesc.gameObject, true);
				NGUITools.SetActive(mLbPopupDesc2.gameObject, false);
				NGUITools.SetActive(mTrBtnPopup.gameObject, false);
				mLbPopupDesc.text = StringTable.Get("ustr.clan.vs.wait.default");
			}
			else if(UserDataManager.instance.Clan.member_count < mMininumCvcMemberCnt)
			{
				NGUITools.SetActive(mLbPopupDesc.gameObject, true);
				NGUITools.SetActive(mLbPopupDesc2.gameObject, false);
				NGUITools.SetActive(mTrBtnPopup.gameObject, false);
				mLbPopupDesc.text = StringTable.Get("ustr.clan.vs.battle.start.apply.not.enough.member");
			}
			else if(myMember.member_grade == ClanMemberGrade.CMG_MASTER || myMember.member_grade == ClanMemberGrade.CMG_VICE_MASTER)
			{
				MsgClanSeasonBattle nextPhase2 = GameDataManager.instance.GetNextClanVsSeasonBattle();
				if(GameDataManager.instance.GetCurrentClanVsSeasonBattle(UserDataManager.instance.UserClanTimezone) != null)
				{
					NGUITools.SetActive(mLbPopupDesc.gameObject, true);
					NGUITools.SetActive(mLbPopupDesc2.gameObject, false);
					NGUITools.SetActive(mTrBtnPopup.gameObject, false);
					mLbPopupDesc.text = StringTable.Get("ustr.clan.battle.start.apply.inavailable");
				}
				else if(nextPhase2 != null)
				{
					if((int)nextPhase2.battle_day != (int)UserDataManager.instance.ClanTime.DayOfWeek)
					{
						NGUITools.SetActive(mLbPopupDesc.gameObject, true);
						NGUITools.SetActive(mLbPopupDesc2.gameObject, true);
						NGUITools.SetActive(mTrBtnPopup.gameObject, false);
						mLbPopupDesc.text = StringTable.Get("ustr.clan.battle.start.apply.inavailable");
						ShowRemainingTimeUntilClanMidnight();
					}
					else
					{
						NGUITools.SetActive(mLbPopupDesc.gameObject, true);
						NGUITools.SetActive(mLbPopupDesc2.gameObject, false);
						NGUITools.SetActive(mTrBtnPopup.gameObject, true);
						mLbPopupDesc.text = StringTable.Get("ustr.clan.vs.battle.start.offer");
						mLbBtnPopup.text = StringTable.Get("ustr.clan.battle.start.apply");
					}
				}
				else
				{
					NGUITools.SetActive(mLbPopupDesc.gameObject, true);
					NGUITools.SetActive(mLbPopupDesc2.gameObject, false);
					NGUITools.SetActive(mTrBtnPopup.gameObject, false);
					mLbPopupDesc.text = StringTable.Get("ustr.clan.battle.start.apply.inavailable");
				}
			}
			else
			{
				NGUITools.SetActive(mLbPopupDesc.gameObject, true);
				NGUITools.SetActive(mLbPopupDesc2.gameObject, false);
				NGUITools.SetActive(mTrBtnPopup.gameObject, false);
				mLbPopupDesc.text = StringTable.Get("ustr.clan.battle.new.season");
			}

			if(mLbPopupDesc2.gameObject.activeSelf == false)
			{
				resieWindowHeight += 48f;
			}
			if(mTrBtnPopup.gameObject.activeSelf == false)
			{
				resieWindowHeight += 22f;
			}
			mLbPopupDesc.ShrinkContentWithHeight(resieWindowHeight);
			mMcPopup.Reposition();
		}
	}

	void RefreshButtons()
	{
		mBtnHistory.isEnabled = UserDataManager.instance.ClanCVCSeasonState == CVCSeasonState.PLAY;
		if(mBtnHistory.isEnabled == false)
		{
			mBtnHistory.SetCustomColorMode(new Color(1f, 1f, 1f, 0.5f));
			mBtnHistory.UpdateColor(true);
		}
	}

	void ShowRemainingTimeUntilClanMidnight()
	{
		mLbPopupDesc2.text = StringHelper.GetRemainingTimeUntilClanMidnight(StringTable.Get("ustr.clan.vs.battle.ready.left"));
		Invoke("ShowRemainingTimeUntilClanMidnight", 1);
	}

	void ShowEnemyCvcMessage()
	{
		List<DlgClanVersus_BattleField_AirShip> enemyAirShipUIs = mUidToAirShip.Values.ToList().FindAll((DlgClanVersus_BattleField_AirShip x) => {return x.IsEnemy;});
		if(enemyAirShipUIs.Count < 2)
			return;
		int prevIdx = -1;
		for(int i = 0; i < 2; ++i)
		{
			int Idx = UnityEngine.Random.Range(0, enemyAirShipUIs.Count);
			while(Idx == prevIdx)
				Idx = UnityEngine.Random.Range(0, enemyAirShipUIs.Count);
			prevIdx = Idx;
			enemyAirShipUIs[prevIdx].ShowUserMessage();
		}
		Invoke("ShowEnemyCvcMessage", 6);
	}
	#endregion
}
