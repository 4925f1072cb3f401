using System.Collections;
using System.Collections.Generic;
using TelnezoRpg;
using UnityEngine;

/// <summary>
/// The lobby: shows the user's name and amounts (LobbyTopControl), its notices and tags, holds the lobby ship, and is
/// where the dialogs open. A panel asked for before switching here (ShowPanel) opens on start.
/// Dialogs are opened by name, as a prefab's OpenDialogButton does.
/// </summary>
public class LobbyScene : BaseScene
{
    public enum PanelType
    {
        None,
        Shop,
        Gacha,
        SuperEvolution,
        SpecialPackage,
        CostumeShop,
        Mission,
    }

    public enum BadgeRefresh
    {
        All,
        GiftFriendNotify,
    }

    /// <summary>The lobby's requests after entering, in order; MaintenanceTime is the last.</summary>
    public enum FooterRequests
    {
        None,
        MaintenanceTime,
    }

    /// <summary>The panel to open when the lobby next starts.</summary>
    public static PanelType ShowPanel = PanelType.None;

    private LobbyTopControl mTopControl;
    private UILabel mLbUserName;
    private DailyQuestStatusBoard mDailyQuestStatusBoard;
    private LobbyPromiseTag mPromiseTag;
    private LobbySuperEvolution mSuperEvolution;
    private LobbyCostumeShop mCostumeShop;

    public GameObject LobbyShip { get; private set; }

    public GameObject MonsterSpawnRoot { get; private set; }

    public FooterRequests CurrentFooterRequests { get; private set; }

    protected override void Start()
    {
        base.Start();
        GameObject ui = NGUITools.AddChild(GlobalGOHolder.UIRootContainer, Resources.Load("UI/Lobby/LobbyUI") as GameObject);
        mLbUserName = ui.transform.Find("UserInfo/LbName").GetComponent<UILabel>();
        mTopControl = NGUITools.AddChild(ui, Resources.Load("UI/Lobby/LobbyTopControl") as GameObject).GetComponent<LobbyTopControl>();
        MakeLobbyShip();
        ShowCaptureFestivalNotice(ui);
        ui.transform.Find("SuperEvolutionFestivalTag").GetComponent<SuperEvolutionFestivalTag>().SetData(SuperEvolutionFestivalTag.Type.SuperEvolutionFestival);
        ui.transform.Find("EventFestivalTag").GetComponent<SuperEvolutionFestivalTag>().SetData(SuperEvolutionFestivalTag.Type.EventFestival);
        ui.transform.Find("BingoEventNotice").GetComponent<BingoEventNotice>().SetData(UserDataManager.instance.UserBingoData);
        ShowMonthlyMonsterNotice();
        ShowShopNotices(ui);
        PlaceQuestTags(ui);
        ShowWaitingNotices();
        RefreshBadges(BadgeRefresh.All);
        CurrentFooterRequests = FooterRequests.MaintenanceTime;
        CheckShowPanel();
        InitCompleted();
    }

    /// <summary>Shows the user's current name and amounts, the running promise's tag, and the ship's tags.</summary>
    public void RefreshBadges(BadgeRefresh refresh)
    {
        UserData user = UserDataManager.instance.User;
        mLbUserName.text = user != null ? user.Name : string.Empty;
        if (user != null)
        {
            mTopControl.RefreshAll();
        }
        Protocol.MsgUserMonster promiseMonster = UserDataManager.instance.GetCurrentPromiseMonster();
        NGUITools.SetActive(mPromiseTag.gameObject, promiseMonster != null);
        if (promiseMonster != null)
        {
            mPromiseTag.SetData(promiseMonster);
        }
        mSuperEvolution.Refresh();
        mCostumeShop.Refresh();
    }

    /// <summary>
    /// The day's quest board, shown once it has hidden itself on its start, and the promise tag, shown while a
    /// promise runs (RefreshBadges): a touch opens the promise.
    /// </summary>
    private void PlaceQuestTags(GameObject ui)
    {
        mDailyQuestStatusBoard = ui.transform.Find("DailyQuestStatusBoard").GetComponent<DailyQuestStatusBoard>();
        StartCoroutine(ShowDailyQuestStatusBoard());
        mPromiseTag = ui.transform.Find("LobbyPromiseTag").GetComponent<LobbyPromiseTag>();
        mPromiseTag.SetOnTouch = () =>
        {
            uint promiseUid = UserDataManager.instance.GetCurrentPromiseMonster().promise_uid;
            DlgPromise dlg = Dialog.Create<DlgPromise>();
            dlg.SetOnDialogPreRefresh = () => dlg.SetData(promiseUid);
        };
        mPromiseTag.SetBtnHandlerForSelf("OnTouch");
    }

    private IEnumerator ShowDailyQuestStatusBoard()
    {
        yield return null;
        mDailyQuestStatusBoard.Show();
    }

    /// <summary>The capture festival's banner: a touch opens the festival; its bonus ticket floats on it.</summary>
    private void ShowCaptureFestivalNotice(GameObject ui)
    {
        CaptureFestivalNotice notice = ui.transform.Find("CaptureFestivalNotice").GetComponent<CaptureFestivalNotice>();
        notice.SetOnTouch = () => Dialog.Create<DlgCaptureFestival>().SetData(new List<uint>());
        notice.SetBtnHandlerForSelf("OnTouch");
        notice.transform.Find("BonusTicket").GetComponent<DlgCaptureFestival_BonusTicket>();
        notice.Show();
    }

    /// <summary>
    /// The package banner, on the package shop's package that closes soonest (a touch opens it in the
    /// package shop), the open instant monster promotion's banner, and the support packages' shop icon.
    /// </summary>
    private void ShowShopNotices(GameObject ui)
    {
        ShopPackageNotice notice = ui.transform.Find("ShopPackageNotice").GetComponent<ShopPackageNotice>();
        notice.mFilterList.Add(new ShopPackageNotice.ShopFilter { useItemType = false, cateFlag = 1u << ((int)Protocol.MsgShopItem.CategoryType.PACKAGE - 1) });
        ui.transform.Find("MonsterPackageNotice").GetComponent<MonsterPackageNotice>().Show();
        LobbyBoosterPackageShopIcon booster = ui.transform.Find("BoosterPackageShopIcon").GetComponent<LobbyBoosterPackageShopIcon>();
        booster.SetBtnHandlerForSelf("OnClickByExternal");
    }

    /// <summary>
    /// A cleared mission whose reward is not taken yet (its reward button leads to the missions), and, on
    /// the lobby reached from the login, the open pay back event with the account's pay back.
    /// </summary>
    private void ShowWaitingNotices()
    {
        if (UserDataManager.instance.MissionComplete && UserDataManager.instance.UserMission != null)
        {
            Dialog.Create<DlgMission_Complete>().SetData(UserDataManager.instance.UserMission);
        }
        Protocol.MsgPayBackData payBack = GameDataManager.instance.PayBackData.GetPayBackData();
        if (SceneManager.PrevScene == SceneManager.SceneIntro && payBack != null && UserDataManager.instance.UserPayBackData != null)
        {
            Dialog.Create<DlgUserPayBack>().SetData(payBack);
        }
    }

    /// <summary>
    /// The monthly monster season's notice while one is open; its confirm shows the season's scene, and a shortcut
    /// that closes the scene opens here what it set.
    /// </summary>
    private void ShowMonthlyMonsterNotice()
    {
        Protocol.MsgMonthlyMonsterSeasonData season = GameDataManager.instance.GetMonthlyMonsterSeasonData(UserDataManager.instance.ConvertUtcToUserLocalTime(GameTime.ServerUtcNow));
        if (season == null)
        {
            return;
        }
        DlgMonthlyMonster_LobbyNotice notice = Dialog.Create<DlgMonthlyMonster_LobbyNotice>();
        notice.SetData(season);
        notice.SetOnDeleBtnClick = (bool isConfirm) =>
        {
            if (isConfirm)
            {
                FullSceneManager.instance.ShowMonthlyMonster(FullSceneMonthlyMonster.SEQUENCER_TYPE.Small, place => CheckShowPanel());
            }
        };
    }

    /// <summary>The festival's info, asked for by its lobby tag, opens the festival with the rewards it brings.</summary>
    public void OnPacketRspSuperEvolutionFestivalInfo(Clover.HttpResponseCode httpCode, Protocol.Result resCode, Protocol.RspSuperEvolutionFestivalInfo rsp)
    {
        if (Clover.Check.IsRspOk(httpCode, resCode))
        {
            Dialog.Create<DlgSuperEvolutionFestival>().SetRewards(rsp.wish_gifts, rsp.share_gifts, rsp.super_evolution_complete_gift, rsp.super_evolution_monster_uid);
        }
    }

    /// <summary>Opens the panel asked for in ShowPanel, once.</summary>
    public void CheckShowPanel()
    {
        PanelType panel = ShowPanel;
        ShowPanel = PanelType.None;
        switch (panel)
        {
            case PanelType.Shop:
                Dialog.Create("DlgShop");
                break;
            case PanelType.Gacha:
                Dialog.Create("DlgGachaShop");
                break;
            case PanelType.SuperEvolution:
                OnBtnSuperEvolution();
                break;
            case PanelType.SpecialPackage:
                Dialog.Create("DlgPackageShop");
                break;
            case PanelType.CostumeShop:
                OnBtnCostumeShop();
                break;
            case PanelType.Mission:
                OnMissionDialogByExternal();
                break;
        }
    }

    public void OnBtnCostumeShop()
    {
        Dialog.Create("DlgCostumeShop_Collection");
    }

    public void OnBtnForge()
    {
        Dialog.Create("DlgForge");
    }

    public void OnBtnSuperEvolution()
    {
        Dialog.Create("DlgMonsterSuperEvolution");
    }

    public void OnMissionDialogByExternal()
    {
        DlgMission dlg = (DlgMission)Dialog.Create("DlgMission");
        Protocol.MsgUserQuest mission = UserDataManager.instance.UserMission;
        if (mission != null)
        {
            dlg.SetData(mission.quest_uid);
        }
    }

    public void OnBtnUserProfileByExternal()
    {
        Dialog.Create("DlgUserInfo");
    }

    /// <summary>Makes the lobby ship again and refreshes the user's amounts, e.g. after the ship was changed.</summary>
    public void OnReloadLobbySceneByExternal()
    {
        Destroy(LobbyShip);
        MakeLobbyShip();
        RefreshBadges(BadgeRefresh.All);
    }

    private void MakeLobbyShip()
    {
        LobbyShip = NGUITools.AddChild(GlobalGOHolder.ThreeDRoot, Resources.Load("Lobby/Lobby(Ship)") as GameObject);
        MonsterSpawnRoot = LobbyShip.transform.Find("MonsterSpawnRoot").gameObject;
        // The ship's super evolution, forge and costume shop: each makes its tag at its tutorial step.
        mSuperEvolution = LobbyShip.transform.Find("LobbySuperEvolution").GetComponent<LobbySuperEvolution>();
        mSuperEvolution.CurrLobbyScene = this;
        LobbyShip.transform.Find("LobbyShipForge").GetComponent<LobbyShipForge>().CurrLobbyScene = this;
        mCostumeShop = LobbyShip.transform.Find("LobbyCostumeShop").GetComponent<LobbyCostumeShop>();
        mCostumeShop.CurrLobbyScene = this;
    }
}
