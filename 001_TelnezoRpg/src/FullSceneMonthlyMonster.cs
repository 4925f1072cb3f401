using UnityEngine;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using TelnezoRpg;

public class FullSceneMonthlyMonster : FullSceneMonsterRelated
{
    private const int  SEQUENCER_COUNT                = 2;
    private const int  MAX_MONSTER_STARS               = 6;
    private const int  SUPEREVOLUTION_GRADE  = 6;
    private const float MONSTER_ICON_MARGIN      = 10f;
    private const float SELECTION_THUMBNAIL_ANIMATION_DURATION       = 0.4f;
    private const float SELECTION_INFO_ANIMATION_DURATION        = 10f;
    private const float MOVE_PIXEL_STAR_ANIMATION           = 15f;
    private const float MOVE_PIXEL_NAME_ANIMATION          = 10f;
    private const float MOVE_STORY_ANIMATION                      = 20f;
    private const float STANDARD_HEIGHT_FOR_STORY          = 200f;

    //Transform
    private Transform mTrScrollView = null;
    private Transform mTrPosMonInit     = null;
    private Transform mTrShortcut    = null;
    private Transform mTrArenaBuff     = null;

    //Components
    private TextBadge mMissiontBadge	= null;

    // UI
    private UILabel mLblTitle = null;
    private UILabel mLblMonsterName = null;
    private UILabel mLblShortCut = null;
    private UILabel mLblArenaBuff = null;
    private UILabel mLblMissionCnt = null;
    private UILabel[] mLblStoryItem = null;
    private UIScrollView mSvStory = null;

    //Animations
    private List<UITweener> mTwList = null;
    private List<Transform> mTrStars = null;

    //Seqeuencer
    private Dictionary<SEQUENCER_TYPE, List<WellFired.USSequencer>> mSequencers = null;

    private int mSelectedIdx = -1;

    private FullSceneMonthlyMonster_Interactive mInteractiveObj = null;

    public delegate void OnDeleClose(Protocol.MsgUIShortcut.Place targetPlace);
    public static OnDeleClose SetOnClose = null;

    private Protocol.MsgMonthlyMonsterSeasonData mSeason = null;
    private List<MonthlyMonster_Icon_Item> mItemMonsters = null;
    private List<MonthlyMonsterInfo> mMonthlyMonsterList = null;
    private Protocol.MsgMonster mCurrMonster = null;
    private TelnezoRpg.EncProto<Protocol.MsgUserMonster> mCurrUserMonster = null;
    private float mPrevStoryScrollAmont = 0f;

    public class MonthlyMonsterInfo
    {
        private Protocol.MsgMonthlyMonsterData mMonthlyMonsterData = null;
        private bool mSelected = false;
        private bool mIsNew = false;
        private bool mIsSpecial = false;

        public MonthlyMonsterInfo(Protocol.MsgMonthlyMonsterData data)
        {
            mMonthlyMonsterData = data;
            mSelected =false;
        }

        public Protocol.MsgMonthlyMonsterData MonthlyMonsterData
        {
            get{ return mMonthlyMonsterData;}
            set{ mMonthlyMonsterData = value;}
        }

        public bool Selected
        {
            get{ return mSelected;}
            set{ mSelected = value;}
        }

        public bool IsNew
        {
            get{ return mIsNew;}
            set{ mIsNew = value;}
        }

        public bool IsSpecial
        {
            get {return mIsSpecial; }
            set {mIsSpecial = value; }
        }

    }

    public enum SEQUENCER_TYPE {
        None    = 0,
        Small = 1,
        Big    = 2,
    }

    public static SEQUENCER_TYPE SequenceType { get; set; }

    protected override void Start() {
        base.Start();

        mSequencers    = new Dictionary<SEQUENCER_TYPE, List<WellFired.USSequencer>>();
        mItemMonsters = new List<MonthlyMonster_Icon_Item>();
        mMonthlyMonsterList = new List<MonthlyMonsterInfo>();

        // UI Root
        if (mTrUIRoot != null) {
            // UI Root 정보 복사
            UIRoot ui_root = null;
            UIRoot trUIRoot = mTrUIRoot.GetComponent<UIRoot>();
            if(GlobalGOHolder.UIRoot != null)
            {
                ui_root = GlobalGOHolder.UIRoot.GetComponent<UIRoot>();
            }
            if( trUIRoot != null && ui_root != null )
            {
                trUIRoot.manualHeight = ui_root.manualHeight;
                trUIRoot.minimumHeight = ui_root.minimumHeight;
                trUIRoot.maximumHeight = ui_root.maximumHeight;
            }

            // UI Container
            if (mTrUIContainer != null) {
                mTrStars = new List<Transform>();

                mLblTitle            = mTrUIContainer.transform.Find("Top/TopLeft/Title").                     GetComponent<UILabel>();
                mLblMonsterName = mTrUIContainer.transform.Find("Top/TopRight/MonsterInfo/Name"). GetComponent<UILabel>();
                mLblShortCut         = mTrUIContainer.transform.Find("Bottom/BottomRight/MoveShortCut/Txt"). GetComponent<UILabel>();
                mLblArenaBuff        = mTrUIContainer.transform.Find("Bottom/BottomRight/ArenaBuffInfo/Txt").GetComponent<UILabel>();
                mLblMissionCnt        = mTrUIContainer.transform.Find("Bottom/BottomRight/Mission/Count").GetComponent<UILabel>();
                mMissiontBadge        = mTrUIContainer.transform.Find("Bottom/BottomRight/Mission/TextBadge").GetComponent<TextBadge>();
                mTrShortcut = mTrUIContainer.transform.Find("Bottom/BottomRight/MoveShortCut");
                mTrArenaBuff = mTrUIContainer.transform.Find("Bottom/BottomRight/ArenaBuffInfo");

                //Animations 1
                mTwList = new List<UITweener>();
                Transform trStars = mTrUIContainer.transform.Find("Top/TopRight/MonsterInfo/Stars");

                if(trStars != null)
                {
                    UITweener[] twAnis = trStars.GetComponents<UITweener>();
                    if(twAnis != null)
                    {
                        foreach(UITweener tw in twAnis){
                            mTwList.Add(tw);
                        }
                    }

                    for(int i=0; i<trStars.childCount; i++)
                    {
                        mTrStars.Add(trStars.GetChild(i));
                    }
                }

                Transform trName = mTrUIContainer.transform.Find("Top/TopRight/MonsterInfo/Name");
                if(trName != null)
                {

                    UITweener[] twAnis =trName.GetComponents<UITweener>();
                    if(twAnis != null)
                    {
                        foreach(UITweener tw in twAnis){
                            mTwList.Add(tw);
                        }
                    }
                }

                Transform trStory = mTrUIContainer.transform.Find("Top/TopRight/Story/ScrollView");
                if(trStory != null)
                {
                    mSvStory = trStory.GetComponent<UIScrollView>();

                    mLblStoryItem = new UILabel[2];
                    for(int i=0; i<mLblStoryItem.Length; i++)
                    {
                        string szPath = "StoryItem" + (i+1).ToString();
                        mLblStoryItem[i] = trStory.Find(szPath).GetComponent<UILabel>();
                    }
                }

                mTrScrollView = mTrUIContainer.transform.Find("Left/MonsterList/ScrollView");
                if(mTrScrollView != null)
                {
                    mTrPosMonInit = mTrScrollView.Find("InitPos");
                }
                this.SetBtnHandler(mTrUIContainer.transform.Find("Top/TopLeft/BtnClose"), "OnBtnClose");
                this.SetBtnHandler(mTrUIContainer.transform.Find("Top/TopRight/Story"), "OnBtnStory");
                this.SetBtnHandler(mTrUIContainer.transform.Find("Bottom/BottomRight/MoveShortCut"), "OnBtnMoveShortCut");
                this.SetBtnHandler(mTrUIContainer.transform.Find("Bottom/BottomRight/ArenaBuffInfo"), "OnBtnArenaBuffInfo");
                this.SetBtnHandler(mTrUIContainer.transform.Find("Bottom/BottomRight/Mission"), "OnBtnMission");
            }
        }

        // Seqeunces
        if (mTrSceneRoot != null) {
            Transform trSeqs = mTrSceneRoot.Find("Sequences");
            if(trSeqs != null) {
                SEQUENCER_TYPE seq_type = SEQUENCER_TYPE.Small;
                int seq_type_count = 0;

                for (int i = 0; i < trSeqs.childCount; ++i) {
                    if (++seq_type_count > SEQUENCER_COUNT) {
                        seq_type = seq_type + 1;
                        seq_type_count = 0;
                    }

                    List<WellFired.USSequencer> seq = null;
                    if (!mSequencers.ContainsKey(seq_type)) {
                        mSequencers.Add(seq_type, new List<WellFired.USSequencer>());
                    }
                    mSequencers[seq_type].Add(trSeqs.GetChild(i).GetComponent<WellFired.USSequencer>());
                }

                mInteractiveObj = trSeqs.GetComponent<FullSceneMonthlyMonster_Interactive>();
            }
        }

        #if UNITY_ANDROID || UNITY_PHONE
        SceneManager.PushBackBtnHandler(OnBtnClose);
        #endif
        SetData();
        SelectMonster(mSelectedIdx);
        InitAnimation();
        OnEnableInternal();
    }

    void OnEnable() {
        OnEnableInternal();
    }

    void OnDisable() {
        OnDisableInternal();
    }

    private void OnEnableInternal() {
        TelnezoRpg.Client.instance.RegisterPacketHandler(this, 100);
    }

    private void OnDisableInternal() {
        TelnezoRpg.Client.instance.UnregisterPacketHandler(this);
    }

    protected override void OnDestroy() {
        #if UNITY_ANDROID || UNITY_PHONE
        SceneManager.PopBackBtnHandler(OnBtnClose);
        #endif
        LeanTween.cancelAll();
        OnDisableInternal();
        base.OnDestroy();
    }

    public void Refresh(){
        UpdateTitle();
        UpdateMonsterInfo();
        UpdateMonthlyMonsterList();
        UpdateStory();
        UpdateBottomButtons();
        StartStoryAnimation();
    }

    private void SetData(){

        // 월월몬 시즌 정보 처리
        long nLocalDateTime = TelnezoRpg.UserDataManager.instance.ConvertUtcToUserLocalTime(GameTime.ServerUtcNow);
        Protocol.MsgMonthlyMonsterSeasonData seasonData = TelnezoRpg.GameDataManager.instance.GetMonthlyMonsterSeasonData(nLocalDateTime);

        if(seasonData != null)
        {
            mSeason = seasonData;
        }else{
            OnBtnClose();
            return;
        }

        // 전체 월월몬 정보 리스트 구성
        List<Protocol.MsgMonthlyMonsterData> monthlyMonsterDataList = TelnezoRpg.GameDataManager.instance.GetAllMonthlyMonsterDatas(mSeason.monster_group_uid);
        for(int i=0; i<monthlyMonsterDataList.Count; i++)
        {
            mMonthlyMonsterList.Add(new MonthlyMonsterInfo(monthlyMonsterDataList[i]));

            if(i == monthlyMonsterDataList.Count -1)
            {
                mMonthlyMonsterList[i].IsSpecial = true;
            }
        }

        mSelectedIdx = FindNewMonster();

        UpdateMonthlyMonsterList();
    }

    private void StartSequencer() {
        // sequence type and loop
        List<WellFired.USSequencer> seqs = null;
        if (mSequencers.TryGetValue(SequenceType, out seqs)) {
            StartCoroutine(LoopSequences(seqs));
        }

        mSkipState = SkipState.Wait;
    }

    private void InitAnimation(){
        //Base Animation
        UITweener twMissionBtn = mTrUIContainer.transform.Find("Bottom/BottomRight/Mission").GetComponent<UITweener>();
        UITweener twStarAni = mTrUIContainer.transform.Find("Bottom/BottomRight/Mission/Deco").GetComponent<UITweener>();
        if(twMissionBtn != null && twStarAni != null)
        {
            twMissionBtn.enabled =true;
            twStarAni.enabled = false;
            twMissionBtn.AddOnFinished(delegate
                {
                    twStarAni.enabled = true;
                });
        }

        if (mSeason != null && TelnezoRpg.SettingDataManager.instance.LastShowMonthlyMonsterSeasonFullscene != mSeason.uid) {
            NPCTalkManager.instance.PlayNPCTalkSequence(TelnezoRpg.GameDataManager.instance.GetUidByString("npc.month.info.002"), null);

            TelnezoRpg.SettingDataManager.instance.LastShowMonthlyMonsterSeasonFullscene = mSeason.uid;
        }
    }

    private bool IsAvailableToMove(Protocol.MsgUIShortcut sc){
        bool isValid = false;
        if (   sc.place == Protocol.MsgUIShortcut.Place.Place_Lobby_Gallery
            || sc.place == Protocol.MsgUIShortcut.Place.Place_Lobby_Gacha
            || sc.place == Protocol.MsgUIShortcut.Place.Place_Lobby_Shop) {
            isValid = TutorialManager.instance.IsTutorialCompleted;
        } else if (sc.place == Protocol.MsgUIShortcut.Place.Place_Lobby_SuperEvolution) {
            uint cond_uid = TelnezoRpg.GameDataManager.GetSetting("super.evolution.unlock.condition").v_uid;
            if(cond_uid == 0){
                return false;
            }

            Protocol.StageDifficultyType difficulty_type = Protocol.StageDifficultyType.SDT_EASY;
            TelnezoRpg.GameDataManager.StageLinkItem stage_link_item = TelnezoRpg.GameDataManager.instance.GetStageLinkItem(cond_uid, difficulty_type);
            if(stage_link_item == null){
                return false;
            }

            isValid = (0 < stage_link_item.GetClearCount());

        }else if (sc.place == Protocol.MsgUIShortcut.Place.Place_Lobby_Revival){
            Protocol.MsgReviveMonster msgSpecialRevive = TelnezoRpg.GameDataManager.instance.GetSpecialReviveMonster(GameTime.DTUserNow);
            isValid = (null != msgSpecialRevive) && TutorialManager.instance.IsTutorialCompleted;
        } else if(sc.place == Protocol.MsgUIShortcut.Place.Place_Lobby_Festival){
            Protocol.MsgGachaShopEvent msgGachaShopEvent = TelnezoRpg.UserDataManager.instance.CurrGachaShopEvent;
            if(null != msgGachaShopEvent)
                isValid =  (msgGachaShopEvent.festival_type == Protocol.MsgGachaShopEvent.GachaShopEventType.POINT)
                 && TutorialManager.instance.IsTutorialCompleted;

        }else if (sc.place == Protocol.MsgUIShortcut.Place.Place_Lobby_CaptureFestival){
            TelnezoRpg.UserDataManager user_data = TelnezoRpg.UserDataManager.instance;
            if (null != user_data.CaptureFestivalSeasonData) {
                List<Protocol.MsgMonster> catchableMaster = TelnezoRpg.GameDataManager.instance.GetCachedCaptureFestivalMonsters();
                isValid = (catchableMaster.Count > 0);
            }
        } else if (sc.place == Protocol.MsgUIShortcut.Place.Place_Lobby_Stage) {
            isValid = TelnezoRpg.UserDataManager.instance.IsPlayableStage(sc.uid, sc.stage_difficulty_type);
        } else if (sc.place == Protocol.MsgUIShortcut.Place.Place_Lobby_StageDungeon) {
            isValid = TelnezoRpg.UserDataManager.instance.IsUnlockedFriendDungeonStage();
        } else if (sc.place == Protocol.MsgUIShortcut.Place.Place_Lobby_StageDungeonGM) {
            isValid = TelnezoRpg.UserDataManager.instance.IsUnlockedGMFriendDungeonStage();
        }

        return isValid;
    }

    private void ToMoveByShortcut(Protocol.MsgUIShortcut sc){
        if(sc.place == Protocol.MsgUIShortcut.Place.Place_Lobby_Stage ) {
            TelnezoRpg.GameDataManager.instance.UpdateUserStageDifficulty(sc.uid, sc.stage_difficulty_type);

            SelectStageScene.ShowDlgReadyGame_NextStageId = sc.uid;
            SelectStageScene.ShowDlgReadyGame_NextSubStageId = 0;
            SceneManager.switchScene("SelectStageScene");
        } else if (sc.place == Protocol.MsgUIShortcut.Place.Place_Lobby_StageDungeon) {
            SelectStageScene.ShowPanel = SelectStageScene.PanelType.Dungeon;
            SelectStageScene.ShowDungeonSubStagePanel = DlgDungeon.PanelType.Guardian;
			SceneManager.switchScene("SelectStageScene");
        } else if (sc.place == Protocol.MsgUIShortcut.Place.Place_Lobby_StageDungeonGM) {
            SelectStageScene.ShowPanel = SelectStageScene.PanelType.Dungeon;
            SelectStageScene.ShowDungeonSubStagePanel = DlgDungeon.PanelType.SpecialGuardian;
			SceneManager.switchScene("SelectStageScene");
        } else {
            if (sc.place == Protocol.MsgUIShortcut.Place.Place_Lobby_Gacha
                || sc.place == Protocol.MsgUIShortcut.Place.Place_Lobby_Festival) {
                LobbyScene.ShowPanel = LobbyScene.PanelType.Gacha;
            }else if(sc.place == Protocol.MsgUIShortcut.Place.Place_Lobby_SuperEvolution){
                LobbyScene.ShowPanel = LobbyScene.PanelType.SuperEvolution;
            }else if(sc.place == Protocol.MsgUIShortcut.Place.Place_Lobby_Shop){
                if(sc.shop_place == Protocol.MsgUIShortcut.ShopPlace.Shop_Place_SpecialPackage){
                    LobbyScene.ShowPanel = LobbyScene.PanelType.SpecialPackage;
                }else if(sc.shop_place == Protocol.MsgUIShortcut.ShopPlace.Shop_Place_CashShop){
                    LobbyScene.ShowPanel = LobbyScene.PanelType.CostumeShop;
                }
                else{
                    LobbyScene.ShowPanel = LobbyScene.PanelType.Shop;
                }
            }
            OnBtnClose();
            if(SetOnClose != null)
                SetOnClose(sc.place);
        }
    }

    //////////////////////////////////////////////////////////
    // 버튼 처리
    //////////////////////////////////////////////////////////

    private void OnBtnClose()
    {
        UnloadFullScene();
    }

    private void OnBtnStory(){
        if( mSelectedIdx > -1 && mSelectedIdx < mMonthlyMonsterList.Count &&
            mCurrUserMonster != null && !mMonthlyMonsterList[mSelectedIdx].IsSpecial )
        {
            DlgMonsterDictionary_SpawnStage_Monster dlg = Dialog.Create<DlgMonsterDictionary_SpawnStage_Monster>(false);

            dlg.SetOnDialogPreRefresh = delegate() {
                Protocol.MsgUserMonster monster = mCurrUserMonster.RawObject;
                dlg.SetData(monster);
            };
        }
    }

    private void OnBtnMoveShortCut(){
        if(mSelectedIdx > -1 && mSelectedIdx < mMonthlyMonsterList.Count){
            Protocol.MsgMonthlyMonsterData data = mMonthlyMonsterList[mSelectedIdx].MonthlyMonsterData;
            Protocol.MsgUIShortcut sc = data.ui_shortcut;

            if(IsAvailableToMove(sc)){
                DlgMessageBox dlg = DlgMessageBox.Create(TelnezoRpg.StringTable.Get("ustr.dlg.quest.direct.link.desc.sub"), DlgMessageBox.MsgBoxType.OkCancel);
                dlg.setOkButtonTitle(TelnezoRpg.StringTable.Get("ustr.lobby.mission.direct.linked"));

                dlg.SetOnDialogMsg = delegate(string dlgMsg) {
                    if(DlgMessageBox.IsPositiveMsg(dlgMsg)){
                        ToMoveByShortcut(sc);
                    }
                };
            }else{
                DlgMessageBox.Create(TelnezoRpg.StringTable.Get("ustr.dlg.quest.direct.link.toastmsg"), DlgMessageBox.MsgBoxType.Confirm);
            }
        }
    }

    private void OnBtnArenaBuffInfo(){
        if(mSelectedIdx > -1 && mSelectedIdx < mMonthlyMonsterList.Count){
            DlgMonthlyMonster_BonusInfo dlg = Dialog.Create<DlgMonthlyMonster_BonusInfo>(false);

            dlg.SetOnDialogMsg = delegate(string dlgMsg) {
            };
        }
    }

    private void OnBtnMission(){
        if(mSelectedIdx > -1 && mSeason != null){
            DlgMonthlyMonster_Quest dlg = Dialog.Create<DlgMonthlyMonster_Quest>(false);
            dlg.SetData(mSeason);
            dlg.SetOnDialogMsg = delegate(string dlgMsg) {
                 UpdateBottomButtons();
            };
        }
    }

    private void SelectMonster(int index){
        if(mMonthlyMonsterList != null){
            ulong localDate = (ulong)TelnezoRpg.UserDataManager.instance.ConvertUtcToUserLocalTime(GameTime.ServerUtcNow);

            if(index < 0){
                for(int i=0; i<mMonthlyMonsterList.Count; i++){
                    Protocol.MsgMonthlyMonsterData data = mMonthlyMonsterList[i].MonthlyMonsterData;

                    if(null != data && localDate >= data.release_date){
                        index = i;
                        break;
                    }
                }
            }

            if(index > -1 && index < mMonthlyMonsterList.Count){
                Protocol.MsgMonthlyMonsterData selectedData = mMonthlyMonsterList[index].MonthlyMonsterData;
                if(localDate >= selectedData.release_date){
                    DestroyMonster1();
                    LeanTween.cancelAll();
                    mPrevStoryScrollAmont = 0f;

                    OnDeselect(mSelectedIdx);
                    UpdateSelectionAni(index, mSelectedIdx);
                    OnSelect(index);
                    LoadMonster();
                    Refresh();
                    UpdateMonsterPose();
                }
            }
        }
    }

    private void LoadMonster(){
        if(mSelectedIdx > -1 && mSelectedIdx < mMonthlyMonsterList.Count){
            Protocol.MsgMonthlyMonsterData data = mMonthlyMonsterList[mSelectedIdx].MonthlyMonsterData;

            if(null != data){
                mCurrMonster = TelnezoRpg.GameDataManager.instance.GetMonster(data.monster_uid);
                Protocol.MonsterGrade grade = mCurrMonster.evolution == Protocol.MonsterEvolution.SUPER ? (Protocol.MonsterGrade)SUPEREVOLUTION_GRADE : mCurrMonster.born_grade;

                // 만들기
                Protocol.MsgUserMonster userMonster = TelnezoRpg.GameDataManager.instance.ConvertToDisplayMonster(
                    mCurrMonster,
                    0u, grade,
                    Protocol.MonsterStatWeightType.BALANCE, 0, 0, 0u, 0);

                //코스튬 정보 추가
                if(mMonthlyMonsterList[mSelectedIdx].MonthlyMonsterData.costume_uid != 0)
                {
                    userMonster.costume_uid = mMonthlyMonsterList[mSelectedIdx].MonthlyMonsterData.costume_uid;
                }
                mCurrUserMonster = new TelnezoRpg.EncProto<Protocol.MsgUserMonster>(userMonster, false);

                Monster1 = mCurrUserMonster.RawObject;
                LoadMonster1();
            }
        }
    }

    private void OnDeselect(int index){
        if(mItemMonsters != null && index > -1 && index < mItemMonsters.Count && index < mMonthlyMonsterList.Count){
            mMonthlyMonsterList[index].Selected = false;
            mItemMonsters[index].SetSelectItem(false);
        }
    }
    private void OnSelect(int index){
        if(mItemMonsters != null && index > -1 && index < mItemMonsters.Count && index < mMonthlyMonsterList.Count){
            mMonthlyMonsterList[index].Selected = true;
            mItemMonsters[index].SetSelectItem(true);
            mSelectedIdx = index;
        }
    }

    // 신규 월월몬 업데이트
    private int FindNewMonster(){
        ulong release_date = (ulong)TelnezoRpg.UserDataManager.instance.ConvertUtcToUserLocalTime(GameTime.ServerUtcNow);
        ulong last_access_date = (ulong)TelnezoRpg.SettingDataManager.instance.LastCheckDayMonthlyMonster;
        int newMonsterIdx = -1;

        for(int i=0; i<mMonthlyMonsterList.Count; i++)
        {
            if(release_date >= mMonthlyMonsterList[i].MonthlyMonsterData.release_date &&
                last_access_date < mMonthlyMonsterList[i].MonthlyMonsterData.release_date)
            {
                mMonthlyMonsterList[i].IsNew = true;

                if(newMonsterIdx < 0)
                {
                    newMonsterIdx = i;
                    TelnezoRpg.SettingDataManager.instance.LastCheckDayMonthlyMonster = (long)release_date;
                }
            }else{
                mMonthlyMonsterList[i].IsNew = false;
            }
        }
        return newMonsterIdx;
    }

    private void UpdateSelectionAni(int currIndex, int prevIndex){
        foreach(UITweener twAni in mTwList){
            twAni.enabled =true;
            twAni.ResetToBeginning();
            twAni.PlayForward();
        }
    }

    private void UpdateMonsterPose(){
        if(goMonster1 != null && mCurrUserMonster != null){
            MonsterSettingData msData = goMonster1.GetComponent<MonsterSettingData>();
            if(msData != null)
                msData.SetUserMonster(mCurrUserMonster);
            StartCoroutine(coSyncMonsterPose());
        }
    }

    private void UpdateTitle(){
        if(mLblTitle != null){
            mLblTitle.text = TelnezoRpg.StringTable.Get(mSeason.title);
        }
    }

    private void UpdateMonsterInfo(){
        if(mSelectedIdx > -1 && mSelectedIdx < mMonthlyMonsterList.Count &&
            mCurrMonster != null && mCurrUserMonster != null
            && mLblMonsterName != null && mTrStars != null && mTrStars.Count >= MAX_MONSTER_STARS)
        {

            int monsterGrade    = 0;
            if(mMonthlyMonsterList[mSelectedIdx].IsSpecial)
            {
                mLblMonsterName.text = TelnezoRpg.StringTable.Get("str.mon.name.merlin.1");
            }else{
                mLblMonsterName.text = TelnezoRpg.StringTable.Get(mCurrMonster.name);
                monsterGrade    = (int)mCurrUserMonster.RawObject.grade;
            }

            for(int i=0; i<mTrStars.Count; i++)
            {
                NGUITools.SetActive(mTrStars[i].gameObject, i < monsterGrade);
            }
        }
    }

    private void UpdateMonthlyMonsterList(){

        if(mSeason != null){
            int i;
            GameObject goItemPrefab = TelnezoRpg.ResourceManager.instance.Load("UI/Lobby/MonthlyMonster/MonthlyMonster_Icon_Item") as GameObject;
            Vector3   vecStartPos = mTrPosMonInit.transform.localPosition;

            UIWidget widgetPoi = goItemPrefab.GetComponent<UIWidget>();
            if(widgetPoi == null){
                return;
            }

            for(i=0; i<mMonthlyMonsterList.Count; i++)
            {
                MonthlyMonster_Icon_Item itemMonster    = null;
                if(i >= mItemMonsters.Count){
                    GameObject goMonsterIcon = GameObject.Instantiate(goItemPrefab) as GameObject;
    #if UNITY_EDITOR || UNITY_STANDALONE_WIN || UNITY_STANDALONE_OSX
                    UIDragCamera dragCamera = goMonsterIcon.GetComponent<UIDragCamera>();
                    if(dragCamera != null)
                    {
                        dragCamera.sceneDragCamera = mMainCam;
                    }
    #endif

                    itemMonster = goMonsterIcon.GetComponent<MonthlyMonster_Icon_Item>();
                    itemMonster.transform.SetParent(mTrScrollView.transform);

                    itemMonster.transform.localPosition     = vecStartPos;
                    itemMonster.transform.localRotation     = Quaternion.identity;
                    itemMonster.transform.localScale      = goItemPrefab.transform.localScale;

                    mItemMonsters.Add(itemMonster);
                }else{
                    itemMonster =  mItemMonsters[i];
                }

                if(itemMonster != null){
                    itemMonster.SetData(i, mMonthlyMonsterList[i], vecStartPos);
                    itemMonster.SetOnBtnSelect = delegate (int index, MonthlyMonsterInfo monthly_monster) {
                        if(index < 0 || index >= mMonthlyMonsterList.Count)
                        {
                            return;
                        }
                        SelectMonster(index);
                    };
                }
                vecStartPos.y -= (widgetPoi.height + MONSTER_ICON_MARGIN);
            }
        }
    }

    private void UpdateStory(){
        if(mSelectedIdx > -1 && mSelectedIdx < mMonthlyMonsterList.Count)
        {
            bool isMerlin = mMonthlyMonsterList[mSelectedIdx].IsSpecial;
            if(mCurrMonster != null && mLblStoryItem != null)
            {
                int i;

                int labelCount = 0;
                int heightAdd = 0;
                Vector3 pos = Vector3.zero;

                float drag_distance = mSvStory.panel.height*0.5f;

                // 스토리 설정
                if (!isMerlin)
                {
                    string desc = string.Empty;
                    StringBuilder sbDesc = new StringBuilder();
                    List<uint> monsterStory = mCurrMonster.story_desc;

                    // 스토리 텍스트 조합
                    for (i=0; i<monsterStory.Count; i++)
                    {
                        sbDesc.Append(TelnezoRpg.StringTable.Get(monsterStory[i]));
                    }

                    // 라벨 길이에 따른 스크롤 길이(Height) 조절, 꺼매짐 현상 방지
                    for (i = 0; i < mLblStoryItem.Length; i++)
                    {
                        if (i > 0)
                        {
                            pos = mLblStoryItem[i].transform.localPosition;
                            pos.y = heightAdd - drag_distance;
                            mLblStoryItem[i].transform.localPosition = pos;
                        }
                        mLblStoryItem[i].text = sbDesc.ToString();

                        heightAdd -= mLblStoryItem[i].height;
                    }
                }
                else
                {
                    // Story Label
                    for (i = 0; i < mLblStoryItem.Length; i++)
                    {
                        // 라벨 길이에 따른 스크롤 길이(Height) 조절, 꺼매짐 현상 방지
                        if (i > 0)
                        {
                            pos = mLblStoryItem[i].transform.localPosition;
                            pos.y = heightAdd - drag_distance;
                            mLblStoryItem[i].transform.localPosition = pos;
                        }
                        mLblStoryItem[i].text = TelnezoRpg.StringTable.Get("ustr.monthly.monster.merlin");

                        heightAdd -= mLblStoryItem[i].height;
                    }
                }
            }
        }
    }

    private void UpdateBottomButtons(){
        if(mSelectedIdx > -1 && mSelectedIdx < mMonthlyMonsterList.Count){
            Protocol.MsgMonthlyMonsterData data = mMonthlyMonsterList[mSelectedIdx].MonthlyMonsterData;
            bool isMerlin = mMonthlyMonsterList[mSelectedIdx].IsSpecial;

            if(null != data){
                //++Space Shortcut
                if(null != mLblShortCut){
                    if(null != mTrShortcut)
                    {
                        NGUITools.SetActive(mTrShortcut.gameObject, (false == isMerlin));
                    }

                    if(!isMerlin)
                    {
                        string shortcutStr = TelnezoRpg.StringTable.Get(data.ui_shortcut_str);
                        shortcutStr = shortcutStr.Replace('\n', ' ');
                        mLblShortCut.text = shortcutStr;
                    }
                }

                //++Space Arena Buff
                if(null != mLblArenaBuff){
                    if(null != mTrArenaBuff)
                    {
                        NGUITools.SetActive(mTrArenaBuff.gameObject, (false == isMerlin));
                    }

                    if(!isMerlin)
                    {
                        mLblArenaBuff.text = data.ToLeagueBuffFormattedString();
                    }
                }

                // 미션 카운트 표시
                if(mLblMissionCnt != null)
                {
                    TelnezoRpg.UserDataManager userDataMgr = TelnezoRpg.UserDataManager.instance;
                    Protocol.MsgUserMonthlyMonster userMonthlyMonsterData = userDataMgr.UserMonthlyMonster;
                    List<Protocol.MsgUserMonthlyMonsterQuest> quests = userDataMgr.GetValidUserMonthlyMonsterQuests();
                    List<Protocol.MsgMonthlyMonsterReward> rewards = TelnezoRpg.GameDataManager.instance.GetMonthlyMonsterRewardData(mSeason.reward_uid);

                    if(userMonthlyMonsterData != null && quests.Count > 0){

                        uint max_complete_count = rewards[rewards.Count -1].complete_cnt;

                        mLblMissionCnt.text
                            = string.Format(TelnezoRpg.StringTable.Get("ustr.friend.common.numb.of.friend")
                                            , userMonthlyMonsterData.completed_quest_count, max_complete_count);
                    }else{
                        mLblMissionCnt.text = "-";
                    }

                    if (mMissiontBadge != null && userMonthlyMonsterData != null)
                    {
                        int nValidMissionCount = 0;
                        foreach( Protocol.MsgMonthlyMonsterReward reward in rewards )
                        {
                            if( (userMonthlyMonsterData.rewarded_quest_count < reward.complete_cnt)
                            &&  (userMonthlyMonsterData.completed_quest_count >= reward.complete_cnt) )
                            {
                                ++nValidMissionCount;
                            }
                        }

                        mMissiontBadge.SetData(nValidMissionCount > 0, nValidMissionCount.ToString());
                    }
                }
            }
        }
    }

    private void StartStoryAnimation(){
        // 스토리 오토 애니메이션 설정
        if(mSvStory != null && mLblStoryItem != null && mLblStoryItem.Length > 0)
        {
            float drag_distance = mSvStory.panel.height*0.5f;
            float drag_reset_point = mLblStoryItem[0].height * 2 + drag_distance;
            Vector3 pos = Vector3.zero;
            Vector3 vecPos = Vector3.zero;
            float duration = (MOVE_STORY_ANIMATION * drag_reset_point) / STANDARD_HEIGHT_FOR_STORY;
            float turnPoint = (mLblStoryItem[0].height + drag_distance) / drag_reset_point;
            LTDescr lt = null;

            mSvStory.ResetPosition();
            lt = LeanTween.value(mPrevStoryScrollAmont, 1f, duration).setEaseLinear().setOnUpdate( delegate( float val ){
                mSvStory.SetDragAmount(0, val);
                mPrevStoryScrollAmont = val;

                if(val >= turnPoint){
                    mPrevStoryScrollAmont = val - turnPoint;
                    LeanTween.cancel(lt.id);
                    StartStoryAnimation();
                }
            });

        }
    }

    // 몬스터의 스케일 값을 적용

    void ApplyMonsterScale(GameObject goMonster) {
        if (goMonster != null && mSelectedIdx > -1 && mSelectedIdx < mMonthlyMonsterList.Count )
        {
            Protocol.MsgMonthlyMonsterData data = mMonthlyMonsterList[mSelectedIdx].MonthlyMonsterData;
            float scale_value;

            if (data.size_factor > 0.00001f )
            {
                scale_value = data.size_factor;
            }
            else
            {
                // 고속 성장 이벤트 스케일 값이 0으로 내려있을때 몬스터가 크기가 0이 되면서 선택이 되지 않는 버그가 있습니다.
                // 방지를 위해 사이즈가 0일 경우 1로 리셋해줍니다.

                scale_value = 1.0f;
            }

            goMonster.transform.localScale = new Vector3(scale_value, scale_value, scale_value);
        }
    }

    // 시퀀스를 순차적으로 실행

    IEnumerator LoopSequences(List<WellFired.USSequencer> seqs) {

        if(seqs != null) {

            int idx = 0;
            float duration = 0.0f;

            while(idx < seqs.Count) {

                if(!seqs[idx].IsPlaying) {
                    seqs[idx].PlaybackFinished = delegate(WellFired.USSequencer sequencer) {

                        // next sequencer?
                        if(idx + 1 < seqs.Count)
                            ++idx;
                    };
                    //Sequencer에서 Block Input시 Start Stage 버튼 클릭(따닥) and Ready Game 팝업 뜨는 듯 사용자 컴플레인 있음. 약간의 Delay 추가.
                    duration = seqs[idx].Duration - 1f;
                    seqs[idx].SetPlaybackTime(0.1f);
                    seqs[idx].Play();

                    if(idx + 1 >= seqs.Count)
                        break;

                } else if(duration > 0.0f) {

                    duration = 0.0f;
                    yield return new WaitForSeconds(duration);

                } else {
                    yield return null;
                }
            }
        }

        yield break;
    }

    // 몬스터의 포즈를 카메라에 시점에 맞추고 시퀀스(씬 연출)를 실행

    IEnumerator coSyncMonsterPose() {

        MonsterActor ma = null;
        Vector3 posChar = Vector3.zero;

        // 카메라 정보 초기화
        mInteractiveObj.InitMainCamera();

        // 포즈 변경이 보이지 않게 위치 이동
        posChar = goMonster1.transform.localPosition;
        goMonster1.transform.localPosition = new Vector3(0, 0, 100.0f);

        // 로딩 기다림
        yield return null;

        // 포즈 변경
        do {
            ma = goMonster1.GetComponent<MonsterActor>();

            if(ma != null && ma.PlayAnimation("PhotoPose", true) < 0.0f) {
                ma.PlayAnimation("Idle", true);
            }

            // 설정이 끝날때쯤 포즈 원래 위치로 이동
            yield return null;

        } while(ma == null);

        // 원래 자리로 복귀
        goMonster1.transform.localPosition = posChar;

        Protocol.MsgUserMonster monster = mCurrUserMonster.RawObject;

        mInteractiveObj.CorrectPathes(goMonster1, monster);

        // 스케일 값을 적용
        ApplyMonsterScale(goMonster1);

        // 씬 연출 시작
        mInteractiveObj.StartSequence(goMonster1, monster);
    }

    public void OnPacketRspMonthlyMonsterReward(Clover.HttpResponseCode httpCode, Protocol.Result resCode, Protocol.RspMonthlyMonsterReward rsp) {

        if (resCode == Protocol.Result.MONTHLY_MONSTER_NOT_FOUND_SEASON) {
            Toast.Show(TelnezoRpg.StringTable.Get("ustr.festival.capture.seeyoulater"), Toast.ToastTimeType.Normal);
        }
        else if (resCode == Protocol.Result.MONTHLY_MONSTER_TOO_EARLY_TO_REQUEST_REWARD ) {
            DlgMessageBox dlg = DlgMessageBox.Create(TelnezoRpg.StringTable.Get("ustr.err.gacha.festival"), DlgMessageBox.MsgBoxType.Confirm);
            dlg.SetOnDialogMsg = delegate(string dlgMsg) {
                Invoke("OnBtnClose", 0);
            };
        }
    }
}
