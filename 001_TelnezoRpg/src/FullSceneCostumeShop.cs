/*
 * Runs a full-screen costume shop. It builds a filtered list of costumes from the current
 * collection and shows the selected costume's bundle as a group of 3D monsters. From there the
 * player can buy a costume, put an owned one on a monster with a staged animation, zoom in, or
 * share to Facebook. Awake resolves UI references and loads data, Start wires buttons and the
 * previewer, and Refresh rebuilds data, buttons, monsters and list in that order from the static
 * collection uid. mSceneState (Root, Detail, Wearing, Wear) decides what the back button does, and
 * server replies are handled while the object is registered as a packet handler.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

using Protocol;
using TelnezoRpg;
using Facebook.Unity;

public class FullSceneCostumeShop : FullSceneBase
{
    /// <summary>
    /// 의상 컬렉션 테이블 UID
    /// </summary>
    public static uint MonsterCostumeCollectionUid = 1178133338;

    /// <summary>
    /// 몬스터 꾸미기 상태
    /// </summary>
    private enum CostumeShopState
    {
        /// <summary>
        /// 다른 TAB Animation 이 필요하지 않는 상태
        /// </summary>
        Root,             

        /// <summary>
        /// 가까이 보기 Tween Animtation 상태
        /// </summary>
        Detail,

        /// <summary>
        /// UI를 옆으로 옮기고 본을 드는 중의 상태
        /// </summary>
        Wear,

        /// <summary>
        ///  이펙트 동안 체인지 상태
        /// </summary>
        Wearing, 
    }
    
    /// <summary>
    /// Shared duration in seconds for UI slides, the detail zoom and the preview slide.
    /// </summary>
    private const float UI_TWEEN_DURATION = 0.2f;

    private const int PREVIEW_LEFTFRONT = 0;
    private const int PREVIEW_CENTER = 1;
    private const int PREVIEW_RIGHTFRONT = 2;
    private const int PREVIEW_LEFTBEHIND = 3;
    private const int PREVIEW_RIGHTBEHIND = 4;

    /// <summary>
    /// Parent of the multi-monster previewer, found in Start under Main/Previewer.
    /// </summary>
    private Transform mTrPreviewParent; //연출용
    private MonsterCostumePreview mPreviewer;  //의상 착탈용
    private MonsterCostumePreviewController mPreviewController;
    /// <summary>
    /// Second preview that only WearEvent uses, to show one monster during the costume change;
    /// Start hides it.
    /// </summary>
    private MonsterPreviewTexture mSinglePreview; //의상 착탈 연출용

    private UILabel mLbTitle;
    private PanelTopControl mPanelTopControl;
    private UIInfiniteTableView mITVList;

    /// <summary>
    /// 의상 구매하기 버튼
    /// </summary>
    private Transform mTrBtnBuy;

    /// <summary>
    /// 의상 구매 타이머
    /// </summary>
    private Transform mTrBuyTimer;

    /// <summary>
    /// 의상 구매 설명
    /// </summary>
    private Transform mTrBuyDesc;

    /// <summary>
    /// 의상 착용하기 버튼
    /// </summary>
    private Transform mTrBtnWear;

    private UILabel mLbBuyTimer;
    private UILabel mLbBuyPrice;
    private UILabel mLbBuyDesc;

    /// <summary>
    /// Share button; shown after a detail zoom-in finishes or a wear animation ends, and hidden on
    /// zoom-out, on leaving Wear and after a successful share.
    /// </summary>
    private GameObject mGoFaceBook;
    /// <summary>
    /// End-of-wear effect instance, kept so that leaving the Wear state can destroy it.
    /// </summary>
    private GameObject mGoEndEffect;
    /// <summary>
    /// Shows how many owned monsters wear the selected costume; see RefreshTextBadge.
    /// </summary>
    private TextBadge mTbWear;

    /// <summary>
    /// 전체화면일때 가려야하는 오브젝트들
    /// </summary>
    private List<GameObject> mFullScreenHideList;

    /// <summary>
    /// 마운트 될 위치 - 몬스터의 이펜으로 커버가능
    /// </summary>
    private readonly Vector3[] PREDEFINED_POS = new Vector3[]
    {
        new Vector3( 0, 0, 0.83f),
        new Vector3(-0.64f, 0, 0.2f),
        new Vector3( 0.64f, 0, 0.2f),
        new Vector3(-0.8f,  0, -0.4f),
        new Vector3( 0.8f,  0, -0.4f),
    };

    /// <summary>
    /// The previewer's starting local position, captured in Start so that Detail(false) can slide
    /// it back.
    /// </summary>
    private Vector3 mPreviewLocalPostion = Vector3.zero;
    /// <summary>
    /// Holds the Right, Bottom and Top/TopRight anchors, filled in Start. HideUI slides only these,
    /// so Top/TopLeft moves only through HideUI_Top.
    /// </summary>
    private List<UIAnchorTranslate> mAnchorTranslate = new List<UIAnchorTranslate>();
   

    private MsgMonsterCostumeCollection mMsgMonsterCostumeCollection;
    /// <summary>
    /// Costumes from every bundle of the current collection that passed RefreshData's filters; list
    /// rows and mSelectedCostumeIdx index into it.
    /// </summary>
    private List<MsgMonsterCostume> mCostumeList = new List<MsgMonsterCostume>();

    /// <summary>
    /// Indexes into mCostumeList in the order the selected bundle's monsters were loaded, so
    /// preview slot n maps to list row mCostumeIdxListInBundle[n].
    /// </summary>
    private List<int> mCostumeIdxListInBundle = new List<int>();
    /// <summary>
    /// Row in mCostumeList; RefreshData resets it to 0.
    /// </summary>
    private int mSelectedCostumeIdx;
    /// <summary>
    /// Bundle of the selected costume; ShareCostume reads its deep link.
    /// </summary>
    private uint mSelectedUserMonsterCostumeBundleUid;
    private uint mSelectedMonsterCostumeUid;

    /// <summary>
    /// Sale end time for the countdown; while it is 0, UpdateSaleRemainTime does nothing.
    /// </summary>
    private ulong mBundleSaleCloseTime;

    /// <summary>
    /// Read by OnBtnClose; starts at Root, the enum's default value.
    /// </summary>
    private CostumeShopState mSceneState;

    /// <summary>
    /// True while a Detail zoom tween runs; it blocks further detail toggles until the previewer's
    /// move completes.
    /// </summary>
    private bool mIsTweenPlaying;

    /// <summary>
    /// The materials of these two renderers are tinted to darken the background and fade the dim
    /// overlay around the wear animation.
    /// </summary>
    private Renderer mRendererDimmed;
    private Renderer mRendererBG;

    protected override void Awake()
    {
        base.Awake();

        PreviewTextureRenderer.ResetIndexes();

        // Lookups use fixed hierarchy paths. If a child is renamed, Find returns null and the
        // GetComponent call after it throws.
        mLbTitle = mTrUIContainer.Find("Top/TopLeft/Title").GetComponent<UILabel>();
        mITVList = mTrUIContainer.Find("Right/List/ScrollView").GetComponent<UIInfiniteTableView>();
        mPanelTopControl = mTrUIContainer.Find("Top/TopRight/PanelTopControl").GetComponent<PanelTopControl>();

        mTrBtnBuy = mTrUIContainer.Find("Bottom/BtnBuy");
        mLbBuyPrice = mTrBtnBuy.Find("Price/Price").GetComponent<UILabel>();

        mTrBuyTimer = mTrBtnBuy.Find("Timer");
        mTrBuyDesc = mTrBtnBuy.Find("Desc");
        mLbBuyTimer = mTrBuyTimer.Find("TxtTimer").GetComponent<UILabel>();
        mLbBuyDesc = mTrBuyDesc.Find("Txt").GetComponent<UILabel>();


        mTrBtnWear = mTrUIContainer.Find("Bottom/BtnWear");
        // The wear button's label joins the wear and undress strings as "wear / undress".
        mTrBtnWear.Find("Txt").GetComponent<UILabel>().text = string.Format("{0} / {1}", StringTable.Get("ustr.costume.wear"), StringTable.Get("ustr.costume.undress"));


        mGoFaceBook = mTrUIContainer.Find("Main/Facebook").gameObject;
        mTbWear = mTrBtnWear.Find("TextBadge").GetComponent<TextBadge>();

        mFullScreenHideList = MakeFullScreenHideList();

        Transform trRoot = transform.Find("FullSceneCameraRoot");
        mRendererBG = trRoot.Find("FullSceneBGCamera/Size/Quad").GetComponent<Renderer>();
        mRendererDimmed = trRoot.Find("FullSceneDimmedCamera/Dimmed").GetComponent<Renderer>();

        // Loads costume data now so the list and selection exist before Start calls Refresh, which
        // loads them again.
        RefreshData();
    }

    /// <summary>
    /// Rebuilds mCostumeList from the collection named by MonsterCostumeCollectionUid, walking
    /// bundles in order and each bundle's costumes in order. Costumes whose release_date is still
    /// in the future are dropped. RECENTLY_PURCHASED ones the user does not own are dropped too.
    /// The selection is reset to the first surviving costume, so calling this discards the previous
    /// choice.
    /// </summary>
    private void RefreshData()
    {
        this.mSelectedCostumeIdx = 0;

        this.mMsgMonsterCostumeCollection = GameDataManager.instance.GetCostumeCollection(MonsterCostumeCollectionUid);
        this.mCostumeList.Clear();

        for (int i = 0; i < this.mMsgMonsterCostumeCollection.monster_costume_bundle_uids.Count; i++)
        {
            MsgMonsterCostumeBundle bundle = GameDataManager.instance.GetCostumeBundle(this.mMsgMonsterCostumeCollection.monster_costume_bundle_uids[i]);

            for (int j = 0; j < bundle.costum_item_uids.Count; j++)
            {
                MsgMonsterCostume costume = GameDataManager.instance.GetMonsterCostume(bundle.costum_item_uids[j]);

                //출시기간 제외
                if( (long)costume.release_date > GameTime.ServerNow )
                {
                    continue;
                }

                MsgUserMonsterCostume userCostume = UserDataManager.instance.GetUserMonsterCostume(bundle.costum_item_uids[j]);

                // 보유한 경우. 안보이게 할 경우.
                if (costume.mark == MsgShopItem.MarkType.RECENTLY_PURCHASED && userCostume == null)
                {
                    continue;
                }
                
                this.mCostumeList.Add(costume);
            }
        }

        // The uid fields must agree with mSelectedCostumeIdx = 0: RefreshButton and buying read
        // the uid, while the list reads the index.
        this.mSelectedUserMonsterCostumeBundleUid = GameDataManager.instance.GetCostumeBundleUidFromCostumeUid(this.mCostumeList[0].uid);
        this.mSelectedMonsterCostumeUid = this.mCostumeList[0].uid;
    }

    /// <summary>
    /// Top-level UI groups that the collection dialog hides while it is open.
    /// </summary>
    private List<GameObject> MakeFullScreenHideList()
    {
        List<GameObject> list = new List<GameObject>();
        list.Add(mTrUIContainer.Find("Top").gameObject);
        list.Add(mTrUIContainer.Find("Bottom").gameObject);
        list.Add(mTrUIContainer.Find("Left").gameObject);
        list.Add(mTrUIContainer.Find("Right").gameObject);

        list.Add(mTrUIContainer.Find("Dynamic").gameObject);
        
        return list;
    }

    /// <summary>
    /// Appends a display monster wearing costume itemUid to mons and returns true. Returns false
    /// and leaves mons unchanged when the costume or its base monster is missing, not yet released,
    /// or marked RECENTLY_PURCHASED without being owned. The release and ownership checks match
    /// RefreshData's filters.
    /// </summary>
    private bool AddMonster(uint itemUid, List<MsgUserMonster> mons)
    {       
        MsgMonsterCostume costume = GameDataManager.instance.GetMonsterCostume(itemUid);
        if( costume == null )
        {
            return false;
        }

        //출시기간 제외
        if ((long)costume.release_date > GameTime.ServerNow)
        {
            return false;
        }
       
        // The base monster is looked up by the costume's base_resource_name.
        MsgMonster monster = GameDataManager.instance.GetMonster(costume.base_resource_name);
        if( monster == null )
        {
            return false;
        }

        MsgUserMonsterCostume userCostume = UserDataManager.instance.GetUserMonsterCostume(itemUid);

        // 보유한 경우. 안보이게 할 경우.
        if (costume.mark == MsgShopItem.MarkType.RECENTLY_PURCHASED && userCostume == null)
        {
            return false;
        }
        
        // The display monster is built at its born grade, then given the costume uid so the
        // previewer shows it dressed.
        MsgUserMonster userMonster = GameDataManager.instance.ConvertToDisplayMonster(monster, born_gradeflag: monster.born_grade);
        userMonster.costume_uid = costume.uid;
        mons.Add(userMonster);    
        
        return true;
    }

    /// <summary>
    /// Reloads the previewer with each usable costume of the selected costume's bundle, rotated so
    /// the selected one comes first. Example with bundle [A, B, C, D] and C selected: the first
    /// loop counts A and B (prevCount = 2) and adds C and D; the second loop adds A and B, giving
    /// C, D, A, B. mCostumeIdxListInBundle is filled in the same order for ChangePosition. Does
    /// nothing until Start has found mPreviewer.
    /// </summary>
    private void RefreshMonsters()
    {
        if (this.mPreviewer != null)
        {
            List<MsgUserMonster> mons = new List<MsgUserMonster>();

            uint costumeUid = this.mCostumeList[this.mSelectedCostumeIdx].uid;
            uint costumeBundleUid = GameDataManager.instance.GetCostumeBundleUidFromCostumeUid(costumeUid);

            MsgMonsterCostumeBundle bundle = GameDataManager.instance.GetCostumeBundle(costumeBundleUid);
            if( bundle != null )
            {
                List<uint> list = bundle.costum_item_uids;

                int prevCount = 0;
                // Stays false until the selected uid is reached, so items before it are only
                // counted.
                bool bPassedSelected = false;

                this.mCostumeIdxListInBundle.Clear();
                for (int i = 0; i < list.Count; i++)
                {
                    uint itemUid = list[i];
                    if (bPassedSelected == false && itemUid != costumeUid)
                    {
                        ++prevCount;
                        continue;
                    }

                    bPassedSelected = true;

                    // Items that AddMonster rejects get neither a slot nor an index entry, which
                    // keeps the two lists aligned.
                    if (AddMonster(itemUid, mons) == false)
                    {
                        continue;
                    }

                    // Index into mCostumeList for bundle item i, looked up by uid so items
                    // filtered out of mCostumeList do not shift later entries.
                    mCostumeIdxListInBundle.Add(this.mCostumeList.FindIndex(x => x.uid == itemUid));
                }

                // Wraps around: the items skipped before the selection go after it.
                for (int i = 0; i < prevCount; ++i)
                {
                    uint itemUid = list[i];
                    if (AddMonster(itemUid, mons) == false)
                    {
                        continue;
                    }

                    mCostumeIdxListInBundle.Add(this.mCostumeList.FindIndex(x => x.uid == itemUid));
                }
            }

            // The old monsters are cleared before the new set loads into PREDEFINED_POS.
            this.mPreviewer.CleanMonster();
            this.mPreviewer.LoadMonsters(mons, MonsterStatWeightType.BEST, this.PREDEFINED_POS);
        }
    }

    /// <summary>
    /// Binds the infinite table to mCostumeList. The callback runs for each visible row as it is
    /// filled: it sets the row's data, installs the select handler and restores the highlight.
    /// Passing resetPosition false keeps the scroll position, as after a purchase.
    /// </summary>
    private void RefreshList(bool resetPosition = true)
    {
        this.mITVList.InitOrRefresh( this.mCostumeList.Count, 
            (item, index) =>
            {
                // Recycled cells can be asked for indexes outside the list; those are left
                // untouched.
                if (index < 0 || index >= this.mCostumeList.Count)
                {
                    return;
                }

                FSCostumShop_Item fsCostumShop_Item = item.Target.GetComponent<FSCostumShop_Item>();
                fsCostumShop_Item.SetData(index, this.mCostumeList[index]);
                // Select handler. It returns false to refuse the click while the previewer is
                // still loading. It returns true when the row is already selected or once the new
                // selection has been applied.
                fsCostumShop_Item.SetOnBtnSelect = (selectedItem, costume) =>
                {
                    if (this.mPreviewer.IsFinishLoad == false)
                    {
                        return false;
                    }

                    if( this.mSelectedCostumeIdx == index )
                    {
                        return true;
                    }

                    // mITVList.List holds only visible rows, so a previously selected row that is
                    // off-screen is skipped here.
                    var beforeItem = this.mITVList.List.Find(x => x.Index == this.mSelectedCostumeIdx);
                    if( beforeItem != null )
                    {
                        beforeItem.Target.GetComponent<FSCostumShop_Item>().SetSelect(false);
                    }


                    uint costumeUid = this.mCostumeList[index].uid;
                    // The previous bundle must be read before the selection fields are overwritten
                    // below.
                    uint prevBundleUid = GameDataManager.instance.GetCostumeBundleUidFromCostumeUid(this.mSelectedMonsterCostumeUid);
                    uint currentBundleUid = GameDataManager.instance.GetCostumeBundleUidFromCostumeUid(costumeUid);

                    // Signed step between the old and new rows; moving from row 2 to row 4 gives
                    // 2. It is used only when both rows are in the same bundle.
                    int prevSelectedIdx = index - this.mSelectedCostumeIdx;

                    this.mSelectedCostumeIdx = index;
                    this.mSelectedUserMonsterCostumeBundleUid = GameDataManager.instance.GetCostumeBundleUidFromCostumeUid(costume.uid);
                    this.mSelectedMonsterCostumeUid = costumeUid;


                    this.RefreshButton(costume);

                    // Same bundle: the loaded monsters are kept and the controller shifts by the
                    // step. A different bundle needs a full reload.
                    if (prevBundleUid == currentBundleUid)
                    {
                        mPreviewController.SelectChanged(prevSelectedIdx);
                    }
                    else
                    {
                        this.RefreshMonsters();
                    }
                    
                    return true;
                };


                // Highlights only the selected row, and only if the item really holds this index
                // after SetData.
                if (this.mSelectedCostumeIdx == index && fsCostumShop_Item.Index == index)
                {
                    fsCostumShop_Item.SetSelect(true);
                }
            },
            null);


        if (resetPosition == true)
        {
            this.mITVList.ResetPosition();
        }
    }


    /// <summary>
    /// Callback from the preview controller with a slot index. It maps the slot through
    /// mCostumeIdxListInBundle to a list row and clicks that row, so a selection in the 3D view
    /// goes through the same handler as a list click. Out-of-range slots are ignored, and nothing
    /// happens while the target row is scrolled out of view.
    /// </summary>
    public void ChangePosition(int idx)
    {
        if( mCostumeIdxListInBundle == null || mCostumeIdxListInBundle.Count <= idx )
        {
            return;
        }

        var item = mITVList.List.Find(x => x.Index == mCostumeIdxListInBundle[idx]);
        if (item != null)
        {
            var fsCostumShop_Item = item.Target.GetComponent<FSCostumShop_Item>();
            fsCostumShop_Item.OnBtnClick();
        }
    }

    /// <summary>
    /// Runs after Awake: finds the previewers, matches the UI to the global UI root, wires buttons,
    /// loads the stage and monsters, then slides the UI in.
    /// </summary>
    protected override void Start()
    {
        base.Start();

        if (this.mTrUIContainer != null)
        {
            mTrPreviewParent = this.mTrUIContainer.Find("Main/Previewer");
            if (mTrPreviewParent != null)
            {
                mPreviewer = mTrPreviewParent.Find("MonsterCostumePreview").GetComponent<MonsterCostumePreview>();
                mPreviewController = mPreviewer.GetComponent<MonsterCostumePreviewController>();
                // Slot changes in the 3D view come back through ChangePosition.
                mPreviewController.mDeleOnChangePosition = ChangePosition;

                mPreviewLocalPostion = mPreviewer.transform.localPosition;
            }

            mSinglePreview = mTrUIContainer.Find("Main/SinglePreviewer/MonsterPreview").GetComponent<MonsterPreviewTexture>();
            if (mSinglePreview != null)
            {
                NGUITools.SetActive(mSinglePreview.gameObject, false);
            }
        }

        // Must follow the previewer lookups above, because SetUICamera resizes both previewer
        // textures.
        this.SetUICamera();

        if (this.mPanelTopControl != null)
        {
            this.mPanelTopControl.SetData(PanelTopControl.WhereType.CostumeShop);
            this.mPanelTopControl.ShowBackground(false);
        }

        this.SetBtnHandlerForGameObject("BtnCloseCollection", "OnBtnClose");
        this.SetBtnHandlerForGameObject("BtnNextCollection", "OnBtnNextCollection");
        this.SetBtnHandlerForGameObject("BtnBuy", "OnBtnBuy");
        this.SetBtnHandlerForGameObject("BtnWear", "OnBtnWear");

        this.SetBtnHandlerForGameObject("BtnDetail", "OnBtnDetail");
        this.SetBtnHandlerForGameObject("Facebook", "OnBtnFacebook");
        // The share button stays hidden until a detail zoom or a wear animation finishes.
        NGUITools.SetActive(mGoFaceBook, false);

        // Stage props load before Refresh loads the monsters into the same previewer.
        InitMonsters();
        Refresh();

        // Filled after Refresh; a HideUI call before this point would move nothing.
        this.mAnchorTranslate.Add(mTrUIContainer.Find("Right").GetComponent<UIAnchorTranslate>());
        this.mAnchorTranslate.Add(mTrUIContainer.Find("Bottom").GetComponent<UIAnchorTranslate>());
        this.mAnchorTranslate.Add(mTrUIContainer.Find("Top/TopRight").GetComponent<UIAnchorTranslate>());

        // The back button routes to OnBtnClose; OnDestroy pops this handler again.
        SceneManager.PushBackBtnHandler(OnBtnClose);

        // Snaps the UI off screen instantly, then slides it back in over 0.5 s as an intro.
        HideUI(true, 0f);
        HideUI_Top(true, 0f);
        this.OnEnableInternal();
        HideUI(false, 0.5f);
        HideUI_Top(false, 0.5f);
    }

    /// <summary>
    /// Copies the camera size and the UIRoot height limits from the global UI so this scene's UI
    /// root matches it. Sizes the container and both preview textures to the global container.
    /// Scales the background so it still covers screens wider than the background quad.
    /// </summary>
    private void SetUICamera()
    {
        if (this.mTrSceneRoot != null)
        {
            Camera camera = null;
            Camera uiCamera = null;

            Transform trCameraRoot = this.mTrUIRoot.Find("Camera");
            if (trCameraRoot != null)
            {
                camera = trCameraRoot.GetComponent<Camera>();
            }

            GameObject goUICamera = GlobalGOHolder.UICamera;
            if (goUICamera != null)
            {
                uiCamera = goUICamera.GetComponent<Camera>();
            }

            if (uiCamera != null && camera != null)
            {
                camera.orthographicSize = uiCamera.orthographicSize;
            }

            UIRoot uiRoot = null;
            UIRoot globalUIRoot = this.mTrUIRoot.GetComponent<UIRoot>();
            if (GlobalGOHolder.UIRoot != null)
            {
                uiRoot = GlobalGOHolder.UIRoot.GetComponent<UIRoot>();
            }

            if (globalUIRoot != null && uiRoot != null)
            {
                globalUIRoot.manualHeight = uiRoot.manualHeight;
                globalUIRoot.minimumHeight = uiRoot.minimumHeight;
                globalUIRoot.maximumHeight = uiRoot.maximumHeight;
            }
            
            UIWidget widget = GlobalGOHolder.UIRootContainer.GetComponent<UIWidget>();

            UIWidget containerWidget = this.mTrUIRoot.Find("RootContainer").GetComponent<UIWidget>();
            containerWidget.SetDimensions(widget.width, widget.height);
            

            UITexture uiTexture = mPreviewer.GetComponent<UITexture>();
            uiTexture.height = containerWidget.height;

            UITexture uiSingleTexture = mSinglePreview.GetComponent<UITexture>();
            uiSingleTexture.height = containerWidget.height;

            Vector3 scale = mRendererBG.transform.localScale;
            float preAspectRotio = scale.x / scale.y;

            // Example: a background quad scaled 16 by 9 gives about 1.78, and a 2340 by 1080
            // screen gives about 2.17, so the root grows by about 1.22 in x and y. On a screen no
            // wider than the quad, diffScale stays 1 and nothing shrinks.
            float aspectRotio = (float)Screen.width / Screen.height;
            float diffScale = 1;

            Transform trRoot = mRendererBG.transform.parent;

            CloverLog.Log (preAspectRotio.ToString () + " " + aspectRotio.ToString ());

            if (preAspectRotio < aspectRotio)
            {
                diffScale = aspectRotio / preAspectRotio;
            }

            trRoot.localScale = new Vector3 (diffScale, diffScale, 1);
            
        }       
    }

    private void OnEnable()
    {
        OnEnableInternal();
    }

    private void OnDisable()
    {
        OnDisableInternal();
    }

    /// <summary>
    /// Registers this object for server responses; OnDisable and OnDestroy unregister it.
    /// </summary>
    private void OnEnableInternal()
    {
        Client.instance.RegisterPacketHandler(this, 100);
    }

    private void OnDisableInternal()
    {
        Client.instance.UnregisterPacketHandler(this);
    }

    protected override void OnDestroy()
    {
        SceneManager.PopBackBtnHandler(OnBtnClose);
        this.OnDisableInternal();
        base.OnDestroy();
    }

    /// <summary>
    /// Loads the foot panel and particle prefabs into the multi-monster previewer, then sets its
    /// camera position and the scene light. If either prefab fails to load, it returns before
    /// touching the previewer.
    /// </summary>
    private void InitMonsters()
    {
        GameObject goMakeFootPanel = ResourceManager.instance.Load("UI/Lobby/CostumeShop/CostumeShop_FootPanel") as GameObject;
        if (goMakeFootPanel == null)
        {
            return;
        }

        GameObject goParticle = ResourceManager.instance.Load("UI/Lobby/CostumeShop/CostumeShop_Particle") as GameObject;
        if( goParticle == null )
        {
            return;
        }
        

        Vector3 localPos = new Vector3(0, -0.21f, 0.27f);
        Quaternion localRot = Quaternion.Euler(new Vector3(-90f, 0, 0));
        Vector3 localScale = new Vector3(1.4f, 1.4f, 1.4f);

        if (this.mPreviewer != null)
        {
            this.mPreviewer.CustomFOV = 50;
            this.mPreviewer.EnableFirstHappy = false;
            this.mPreviewer.Clean();

            this.mPreviewer.SetDarkPreviewMode (false);
            this.mPreviewer.LoadStuff(goMakeFootPanel, localPos, localRot, localScale, 1024);

            // The particle prefab reuses the same rotation and scale but sits higher and further
            // back than the foot panel.
            localPos = new Vector3(0, 0.04f, 0.68f);
            
            this.mPreviewer.LoadStuff (goParticle, localPos, localRot, localScale);
            // Resets the camera to the controller's origin position.
            this.mPreviewer.CurrentCamera.transform.localPosition = MonsterCostumePreviewController.CAMERA_LOCALPOSITION_ORIGIN;

            Transform trLight = GameObject.Find("MonsterPreviewDirectionalLight").transform;
            if( trLight != null )
            {
                trLight.localRotation = Quaternion.Euler(new Vector3(46, -160, -130));
            }
        }
    }

    /// <summary>
    /// Shows Wear when the user owns the selected costume and Buy otherwise. Ownership is checked
    /// by mSelectedMonsterCostumeUid; costume supplies only the price and sale data, and is
    /// reloaded from that uid when it is null. Returns early while no collection is loaded.
    /// </summary>
    private void RefreshButton( MsgMonsterCostume costume )
    {
        if (this.mMsgMonsterCostumeCollection == null)
        {
            return;
        }
        
        MsgUserMonsterCostume userCostume = UserDataManager.instance.GetUserMonsterCostume(mSelectedMonsterCostumeUid);
        NGUITools.SetActive(mTrBtnWear.gameObject, userCostume != null);
        // Buy is the inverse of Wear, so exactly one of the two is active.
        NGUITools.SetActive(mTrBtnBuy.gameObject, !mTrBtnWear.gameObject.activeSelf);
        
        if( userCostume == null )
        {
            if( costume == null )
            {
                costume = GameDataManager.instance.GetMonsterCostume(mSelectedMonsterCostumeUid);
            }

            mLbBuyPrice.text = costume.price.price.ToString();

            if (mTrBtnBuy.gameObject.activeSelf)
            {
                // Cleared first so that, for a costume without a sale, any countdown still
                // scheduled stops at its next tick.
                mBundleSaleCloseTime = 0;

                if ((costume.mark == MsgShopItem.MarkType.LIMIT_SALE || costume.mark == MsgShopItem.MarkType.BEST_VALUE)
                    && FSCostumShop_Item.IsValidBuyPeriod(costume))
                {
                    // The description appears only for BEST_VALUE with a desc3 string id;
                    // LIMIT_SALE shows just the timer.
                    bool bUsingDescription = (costume.mark == MsgShopItem.MarkType.BEST_VALUE && costume.desc3 != 0);

                    NGUITools.SetActive(mTrBuyDesc.gameObject, true);
                    NGUITools.SetActive(mTrBuyTimer.gameObject, true);

                    mBundleSaleCloseTime = costume.event_end_date;
                    // Writes the label at once; the method then keeps rescheduling itself.
                    UpdateSaleRemainTime();

                    if (bUsingDescription)
                    {
                        mLbBuyDesc.text = StringTable.Get(costume.desc3);
                    }
                    NGUITools.SetActive(mTrBuyDesc.gameObject, bUsingDescription);
                }
                else
                {
                    NGUITools.SetActive(mTrBuyDesc.gameObject, false);
                    NGUITools.SetActive(mTrBuyTimer.gameObject, false);
                }
            }
        }
        else
        {
            // Owned: the badge shows how many monsters already wear it.
            RefreshTextBadge();
        }
        
    }
    
    /// <summary>
    /// Counts the user's monsters whose costume_uid equals the selected costume and passes the
    /// count, plus whether it is above zero, to the wear badge.
    /// </summary>
    private void RefreshTextBadge()
    {
        List<MsgUserMonster> userMonsters = UserDataManager.instance.GetUserMonsterList(true);
        List<MsgUserMonster> costumeMonsters = userMonsters.FindAll(x => {

            // Monsters are matched against the selected costume uid.
            return x.costume_uid == this.mSelectedMonsterCostumeUid; 
        });

        this.mTbWear.SetData( costumeMonsters.Count > 0, string.Format(StringTable.Get("ustr.costume.wearing"), costumeMonsters.Count) );
    }

    /// <summary>
    /// Formats the time left until mBundleSaleCloseTime, measured against server UTC seconds, and
    /// reschedules itself every 0.1 s until it runs out, then hides the timer. Example: 90061
    /// seconds left gives d = 1 with 3661 left, h = 1 with 61 left, m = 1 and s = 1; the day format
    /// is used because d is not 0. LIMIT_SALE uses different strings from the other marks.
    /// </summary>
    private void UpdateSaleRemainTime()
    {
        if (mBundleSaleCloseTime > 0)
        {
            long now = GameTime.ServerUtcNow;
            long close_time = (long)mBundleSaleCloseTime;
            long remain_second = close_time - now;

            if (remain_second > 0)
            {
                NGUITools.SetActive(mTrBuyTimer.gameObject, true);

                int d = (int)(remain_second / 86400);
                remain_second = remain_second % 86400;

                int h = (int)(remain_second / 3600);
                remain_second = remain_second % 3600;
                int m = (int)(remain_second / 60);
                int s = (int)(remain_second % 60);

                string localKey = string.Empty;

                // Under one day, the format gets only hours, minutes and seconds.
                if ( d == 0 )
                {
                    if (mCostumeList[mSelectedCostumeIdx].mark == MsgShopItem.MarkType.LIMIT_SALE)
                    {
                        localKey = StringTable.Get("ustr.package.popup.golden.egg.limit.time");
                    }
                    else
                    {
                        localKey = StringTable.Get("ustr.costum.sale.time.2");
                    }
                    mLbBuyTimer.text = string.Format(localKey, h, m, s);
                }
                else
                {
                    if (mCostumeList[mSelectedCostumeIdx].mark == MsgShopItem.MarkType.LIMIT_SALE)
                    {
                        localKey = StringTable.Get("ustr.package.popup.golden.egg.limit.time.day");
                    }
                    else
                    {
                        localKey = StringTable.Get("ustr.costum.sale.time");
                    }
                    mLbBuyTimer.text = string.Format(localKey, d, h, m, s);
                }

                // Invoke takes the method by name, so renaming this method stops the countdown
                // without any compile error.
                Invoke("UpdateSaleRemainTime", 0.1f);
            }
            else
            {
                NGUITools.SetActive(mTrBuyTimer.gameObject, false);
            }
        }
    }

    //돌아왔을 때 다시 초기화 용
    public void Refresh()
    {
        // Order matters: RefreshData sets the index and uid, RefreshButton reloads the costume
        // from that uid, RefreshMonsters reads mSelectedCostumeIdx, and then the title and list
        // follow.
        this.RefreshData();


        RefreshButton(null);
        
        RefreshMonsters();

        this.mLbTitle.text = StringTable.Get(this.mMsgMonsterCostumeCollection.name);
        this.RefreshList();
    }

    /// <summary>
    /// Back handler whose effect depends on mSceneState: Root opens the collection dialog, Detail
    /// zooms back out, and Wear undoes the wear presentation. Wearing has no case, so back presses
    /// are ignored while the animation plays.
    /// </summary>
    private void OnBtnClose()
    {
        float tweenDuration = FullSceneCostumeShop.UI_TWEEN_DURATION;
        switch (mSceneState)
        {
            case CostumeShopState.Root:
                // The dialog hides mFullScreenHideList while open; its close callback unloads the
                // whole scene only when it passes true.
                DlgCostumeShop_Collection dlgCostumeShop_Collection = Dialog.Create<DlgCostumeShop_Collection>(true, this.mFullScreenHideList);
                dlgCostumeShop_Collection.SetOnBtnClose = (closeFullScene) => 
                {
                    if (closeFullScene == true) 
                    {
                        UnloadFullScene();
                    }
                };
                break;
            case CostumeShopState.Detail:
                // Ignored mid-tween or while monsters are loading, so the state and the camera
                // stay in step.
                if (mIsTweenPlaying == true || this.mPreviewer.IsFinishLoad == false)
                {
                    return;
                }

                Detail(false);
                this.mSceneState = CostumeShopState.Root;
                break;

                
            case CostumeShopState.Wear:             
                // Re-enables the multi-monster preview camera that WearEvent turned off.
                NGUITools.SetActive(this.mPreviewController.PreviewCamera.gameObject, true);

                SoundManager.instance.SetPlayingBGMVolume(1.0f);
                float duration = 0.3f;

                // NGUI
                HideUI(false, tweenDuration);
                HidePreview(false);
                NGUITools.SetActive(mGoFaceBook, false);

                if (mGoEndEffect != null)
                {
                    Destroy(mGoEndEffect);
                }               
                
                // The background brightens from its current red channel (128 after WearEvent) back
                // to white over 0.3 s; the float is truncated to a byte each frame.
                LeanTween.value(gameObject, (float f) =>
                {
                    byte bytevalue = (byte)f;
                    mRendererBG.material.SetColor("_Color", new Color32(bytevalue, bytevalue, bytevalue, 255));
                }, mRendererBG.material.GetColor("_Color").r, 255, duration);
                

                // The dim overlay stays black while its alpha fades from 255 to 0.
                LeanTween.value(gameObject, (float f) =>
                {
                    byte bytevalue = 0;
                    byte bytevalue2 = (byte)f;
                    mRendererDimmed.material.SetColor("_Color", new Color32(bytevalue, bytevalue, bytevalue, bytevalue2));
                }, 255, 0, duration);

                mSinglePreview.ShowMonster(false);
                mSceneState = CostumeShopState.Root;
                // Lets the 3D view change slots again after WearEvent disabled it.
                mPreviewController.CanChangePosition = true;
                

                break;
        }
    }

    /// <summary>
    /// Moves to the next collection that has an available costume and reloads the scene from it.
    /// The walk is capped at the number of collections, so a cycle with none available ends. When
    /// the cap is reached, it returns without changing anything.
    /// </summary>
    private void OnBtnNextCollection()
    {
        int max = GameDataManager.instance.GetCostumeCollections().Count;

        // 중복되므로 이동
        MsgMonsterCostumeCollection next = GameDataManager.instance.GetNextCostumeCollection(this.mMsgMonsterCostumeCollection.uid);
        if( next != null )
        {
            while( GameDataManager.instance.CheckAvailableCostumeInCollection( next ) == false && max > 0 )
            {
                next = GameDataManager.instance.GetNextCostumeCollection(next.uid);
                --max;
            }

            if( max == 0 )
            {
                return;
            }

            // Writes the static uid that RefreshData reads, so the choice outlasts this instance.
            MonsterCostumeCollectionUid = next.uid;
            this.mSelectedCostumeIdx = 0;

            this.Refresh();
        }
    }

    /// <summary>
    /// Opens the order popup for the selected costume once the buy period is confirmed. Confirming
    /// sends the purchase request, whose reply arrives in OnPacketRspBuyMonsterCostume. If the
    /// price cannot be paid, it offers the costume ticket shop instead.
    /// </summary>
    private void OnBtnBuy()
    {
        MsgMonsterCostume costume = GameDataManager.instance.GetMonsterCostume(mSelectedMonsterCostumeUid);
        if( costume == null )
        {
            return;
        }

        if( FSCostumShop_Item.IsValidBuyPeriod(costume) == false )
        {
            Toast.Show(StringTable.Get("str.package.shop.purchase.time.exceed"));
            return;
        }

        DlgCostumeShop_Popup_Order dlg = Dialog.Create<DlgCostumeShop_Popup_Order>(false);
        dlg.SetData(costume);
        dlg.SetOnBuyBtn = () =>
        {
            if (UserDataManager.instance.IsAvailableToBuy(costume.price))
            {
                Client.instance.RequestBuyMonsterCostume(costume.uid);
                // Closed through Invoke with zero delay, so the dialog closes on a later update
                // rather than inside its own callback.
                dlg.Invoke("OnBtnClose", 0.0f);
                return;
            }

            Utils.GoCostumeTicketShopWithConfirmDialog(StringTable.Get("ustr.costume.orderticket"), StringTable.Get("ustr.dlg.shop.instant.desc"), IngameShopType.COSTUME_TICKET);
        };
    }

    /// <summary>
    /// Opens the monster picker for the selected costume. When it lists at least one monster, the
    /// previewer slides out and the dialog's callbacks start WearEvent, refresh the badge or slide
    /// the previewer back. When it lists none, a toast is shown and the dialog is closed.
    /// </summary>
    private void OnBtnWear()
    {
        DlgCostumeShop_SelectMonster dlg = Dialog.Create<DlgCostumeShop_SelectMonster>(false);
        int monCount = dlg.SetData(mSelectedMonsterCostumeUid);

        if (monCount > 0)
        {
            dlg.mDeleHideUI = (userMonster, prevCostume, currentCostume) =>
            {
                // Wearing is set before the coroutine starts, so back presses are ignored until
                // WearEvent sets Wear.
                mSceneState = CostumeShopState.Wearing;
                StartCoroutine(WearEvent (userMonster, prevCostume, currentCostume));
            };

            dlg.mDeleChangeTextBadge = ()=> 
            {
                RefreshTextBadge();
            };

            dlg.mDeleShowPreview = () => 
            {
                HidePreview(false);
            };

            HidePreview(true);
        }
        else
        {
            Toast.Show(StringTable.Get("ustr.costume.wear.confirm.no.monster"));
            dlg.CloseDialog(false);
        }
    }

    /// <summary>
    /// Shares at once when logged in. Otherwise it initializes the SDK, logs in and shares on
    /// success, or shows the login message as a toast on failure.
    /// </summary>
    public void OnBtnFacebook()
    {
        bool isLogIn = SNSFacebook.instance.IsLoggedIn;

        if (isLogIn == true)
        {
            ShareCostume();
        }
        else
        {
            SNSFacebook.instance.Init(() =>
            {
                SNSFacebook.instance.Login((success, message) =>
                {
                    if (success)
                    {
                        ShareCostume();
                    }
                    else
                    {
                        Toast.Show(message);
                    }
                });
            });
        }
    }

    /// <summary>
    /// Shares the selected bundle's deep link. The description is that link with "img/" appended,
    /// and the picture and media are left empty.
    /// </summary>
    private void ShareCostume()
    {
        MsgMonsterCostumeBundle bundle = GameDataManager.instance.GetCostumeBundle(mSelectedUserMonsterCostumeBundleUid);
        
        string link = bundle.deep_link;
        string pictureUrl = string.Empty;
        string mediaSource = string.Empty;
                
        string description = string.Format("{0}{1}", bundle.deep_link, "img/");

        SNSFacebook.instance.FaceBookShare(link, pictureUrl, mediaSource, description, CallBackFBShare);
    }

    /// <summary>
    /// A cancel or any error shows a toast; success hides the share button.
    /// </summary>
    private void CallBackFBShare(IShareResult result)
    {
        if (result.Cancelled || !string.IsNullOrEmpty(result.Error))
        {
            Toast.Show(StringTable.Get("ustr.err.festival.capture.fb.cancelled"));
        }
        else
        {
            NGUITools.SetActive(mGoFaceBook, false);
        }
    }

    /// <summary>
    /// Plays the costume change on the single previewer. It hides the UI, darkens the background,
    /// spins the monster in its previous costume while pulling the camera back, spawns a start
    /// effect, swaps to the new costume, returns the camera, spins again, spawns the end effect and
    /// plays sounds. Timing after the first load: 1.7 s to the start effect, 1.7 s more to the
    /// swap, and after the new load 0.1 + 0.7 + 1.3 s before the state becomes Wear.
    /// </summary>
    IEnumerator WearEvent(MsgUserMonster userMonster, MsgMonsterCostume prevCostume, MsgMonsterCostume currentCostume)
    {
        // Blocks slot changes in the 3D view and hides its camera until OnBtnClose restores both.
        mPreviewController.CanChangePosition = false;
        NGUITools.SetActive(this.mPreviewController.PreviewCamera.gameObject, false);

        LeanTweenType startType = LeanTweenType.easeInCubic;
        LeanTweenType endType = LeanTweenType.easeOutQuart;
        LeanTweenType aRotateType = LeanTweenType.easeOutQuart;
        LeanTweenType bRotateType = LeanTweenType.easeInOutSine;

        Vector3 plusVector = new Vector3(0.0f, -0.12f, -0.22f);

        // 값 정의
        float startDuration = 2.0f;
        float endDuration = 2.0f;
        float duration = FullSceneCostumeShop.UI_TWEEN_DURATION;
        float waitTime = 1.7f;
     
        bool zoom = true;       
        // The first spin is 8 turns in 6 s; the second is 2 turns in 2 s after a 0.5 s delay.
        float bDuration = 6.0f;
        float bRotateCount = 8f;
        float effectStartTime = 1.7f;
        float aRotateCount = 2f;
        float aDuration = 2f;
        float aStartDelay = 0.5f;
        float inDelay = 0.3f;
        float outDelay = 0.0f;
        // Negative, so the camera moves one unit against its forward direction, away from the
        // monster.
        float forwardValue = -1f;
        float startDimmedDuration = 1.0f;
        float delaySound = 0.7f;
              
        // gray scale
        byte dark = 128;


        // NGUI
        HideUI(true, duration);

        // 몬스터 정의
        MsgMonster mon = GameDataManager.instance.GetMonster(userMonster.monster_uid);
        NGUITools.SetActive(mSinglePreview.gameObject, true);
        
        // 발판 정의
        GameObject goMakeFootPanel = ResourceManager.instance.Load("UI/Lobby/CostumeShop/CostumeShop_FootPanel") as GameObject;
        // If the prefab fails to load, the coroutine ends here with the UI hidden and mSceneState
        // still Wearing.
        if (goMakeFootPanel == null)
        {
            yield break;
        }


        // create checker. target monster.
        mSinglePreview.CustomFOV = 50.0f;
        mSinglePreview.Clean();

        Vector3 localPos = new Vector3(0, -0.15f, 0);
        Quaternion localRot = Quaternion.Euler(new Vector3(-90f, 0, 0));
        Vector3 localScale = new Vector3(1f, 1f, 1f);
               
        // shop 모델 0.8정도인데 여기도 맞춰서 가까이 오게.
        Vector3 cameraLocalPos = new Vector3(0.1f, -0.35f, 1.1f);
        Vector3 forward = Vector3.zero;
        Vector3 origin = Vector3.zero;

        mSinglePreview.LoadStuff(goMakeFootPanel, localPos, localRot, localScale, 720);
        // Renders straight to the screen and clears only depth, so the darkened background stays
        // visible behind the monster.
        mSinglePreview.CurrentCamera.targetTexture = null;
        mSinglePreview.CurrentCamera.clearFlags = CameraClearFlags.Depth;
        mSinglePreview.ShowMonster(false);
        // Loads the monster in its previous costume first; the code below waits for that load.
        mSinglePreview.LoadMonster(mon, userMonster.stat_weight_type, prevCostume, false, true);
        mSinglePreview.EnableFirstHappy = false;

        LTDescr ltDescrCameraMove = null;

        bool ready = false;
        // Loading completes through a callback; the loop yields once per frame until it fires,
        // with no timeout.
        mSinglePreview.SetOnMonsterLoadCompleted = (load) => { ready = true; };
        while (ready == false)
        {
            yield return null;
        }

        //rotation
        Transform trMonster = mSinglePreview.Monster.transform;
        LeanTween.value(mSinglePreview.Monster, (float f) =>
        {
            // f runs from 0 to 1, so the yaw goes from 0 to 360 * 8 = 2880 degrees.
            trMonster.localRotation = Quaternion.Euler(new Vector3(0, 360 * bRotateCount * f, 0));
        }, 0f, 1f, bDuration).setEase(bRotateType);
                
        SoundManager.instance.PlaySound(SoundManager.SoundType.skillbook_power, 0);      
        mSinglePreview.ShowMonster(true);


        // start camera
        mSinglePreview.CurrentCamera.transform.localPosition += plusVector;
        Transform trCamera = mSinglePreview.CurrentCamera.transform;
        forward = trCamera.forward;
        origin = trCamera.localPosition;
        // Kept so this move can be cancelled when the new costume loads.
        ltDescrCameraMove = LeanTween.moveLocal(trCamera.gameObject, origin + forward * forwardValue, startDuration).setDelay(inDelay).setEase(startType);
        // The background goes from white to gray 128 over 1 s.
        LeanTween.value(gameObject, (float f) =>
        {
            byte bytevalue = (byte)f;
            mRendererBG.material.SetColor("_Color", new Color32(bytevalue, bytevalue, bytevalue, 255));
        }, 255f, dark, startDimmedDuration
        );
                

        // Effect and end camera ready
        Transform tr = mSinglePreview.transform;
        yield return new WaitForSeconds(effectStartTime);
        GameObject go = MonoBehaviourSingleton<ResourceManager>.instance.Load("UI/Effect/UI_Transform_01A", typeof(GameObject)) as GameObject;       
        var goStart = GameObject.Instantiate(go);
        goStart.transform.SetParent(tr);
        goStart.transform.localPosition = Vector3.zero;


        // back camera
        yield return new WaitForSeconds(waitTime);
        // Clears the old monster and props and reloads them with the new costume.
        mSinglePreview.Clean();

        mSinglePreview.LoadStuff(goMakeFootPanel, localPos, localRot, localScale, 720);
        mSinglePreview.LoadMonster(mon, userMonster.stat_weight_type, currentCostume, true, true);
        mSinglePreview.EnableFirstHappy = true;

        ready = false;
        // When loading completes, the camera jumps to the end of its outward move, that move is
        // cancelled, and a 2 s move back to origin starts.
        mSinglePreview.SetOnMonsterLoadCompleted = (load) => 
        {
            ready = true;

            trCamera.localPosition = origin + forward * forwardValue;
            LeanTween.cancel(ltDescrCameraMove.id);
            LeanTween.moveLocal(trCamera.gameObject, origin, endDuration).setDelay(outDelay).setEase(endType);
        };

        // The second wait gives up after 5 s of wall-clock time; if the callback never fired, the
        // camera keeps its outward tween.
        int timeout = 5;
        DateTime expireTime = DateTime.Now.AddSeconds(timeout);
        while (expireTime > DateTime.Now && ready == false) 
        {
            yield return null;
        }

        // Takes the new monster's transform; if none loaded, the old reference is kept.
        if( mSinglePreview.Monster != null )
        {
            trMonster = mSinglePreview.Monster.transform;
        }

        // rotation
        LeanTween.value(mSinglePreview.Monster, (float f) =>
        {
            trMonster.localRotation = Quaternion.Euler(new Vector3(0, 360f * aRotateCount * f, 0));
        }, 0f, 1f, aDuration).setEase(aRotateType).setDelay(aStartDelay);


        // The end effect is stored in mGoEndEffect so that OnBtnClose can destroy it.
        go = MonoBehaviourSingleton<ResourceManager>.instance.Load("UI/Effect/UI_Transform_01B", typeof(GameObject)) as GameObject;
        mGoEndEffect = GameObject.Instantiate(go);

        yield return new WaitForSeconds(0.1f);
        NGUITools.SetActive(mGoFaceBook, true);

        // The start effect is removed once the end effect is placed under the same parent.
        Destroy(goStart);
        mGoEndEffect.transform.SetParent(tr);
        mGoEndEffect.transform.localPosition = Vector3.zero;


        // sound
        yield return new WaitForSeconds(delaySound);
        SoundManager.instance.PlaySound(SoundManager.SoundType.monster_congratulation, 0);
        yield return new WaitForSeconds(2.0f - delaySound);

        mSceneState = CostumeShopState.Wear;

        // Random.Range on ints excludes the upper bound, so seqNo runs from 1 to 7 and is
        // formatted as two digits for the talk key.
        int max_seq = 7;
        int seqNo = UnityEngine.Random.Range(1, max_seq + 1);
        NPCTalkManager.instance.PlayNPCTalkSequence(GameDataManager.instance.GetUidByString("npc.costume.preview." + seqNo.ToString("00")));
    }

    /// <summary>
    /// Enters Detail unless a zoom tween is running or monsters are still loading.
    /// </summary>
    private void OnBtnDetail()
    {
        if (mIsTweenPlaying || mPreviewer.IsFinishLoad == false)
        {
            return;
        }

        this.mSceneState = CostumeShopState.Detail;
        Detail(true);
    }


    /// <summary>
    /// Zooms the multi-monster preview in or out over 0.2 s. The controller moves its camera, the
    /// camera viewport width tweens between 68% and full width, and the previewer slides to zero or
    /// back to mPreviewLocalPostion. mIsTweenPlaying clears when the slide finishes. The share
    /// button appears only after zooming in and hides at once when zooming out, and the UI hides on
    /// zoom-in and returns on zoom-out.
    /// </summary>
    private void Detail( bool show )
    {
        float duration = FullSceneCostumeShop.UI_TWEEN_DURATION;
        mIsTweenPlaying = true;

        this.mPreviewController.CameraWork(show, duration);

        Camera camera = this.mPreviewController.PreviewCamera;
        float FROM = 0.68f;
       
        if (show)
        {
            LeanTween.value(camera.gameObject, (float f) => 
            {
                camera.rect = new Rect(0, 0, f, 1);
            }, FROM, 1f, duration);

            LeanTween.moveLocal(mPreviewer.gameObject, Vector3.zero, duration).setOnComplete(() =>
            {
                NGUITools.SetActive(mGoFaceBook, true);
                mIsTweenPlaying = false;
            });
        }
        else
        {
            NGUITools.SetActive(mGoFaceBook, false);
            LeanTween.value(camera.gameObject, (float f) => 
            {
                camera.rect = new Rect(0, 0, f, 1);
            }, 1f, FROM, duration);

            LeanTween.moveLocal(mPreviewer.gameObject, this.mPreviewLocalPostion, duration).setOnComplete(() => 
            {
                mIsTweenPlaying = false;
            }); ;
        }

        HideUI(show, duration);
    }

    private void HideUI(bool hide, float duration)
    {
        TranslateAnchor(hide, duration);
    }

    /// <summary>
    /// Moves only the top-left group, which is not in mAnchorTranslate; Start uses it for the intro
    /// slide.
    /// </summary>
    private void HideUI_Top(bool hide, float duration)
    {
        Transform trLeft = mTrUIContainer.Find("Top/TopLeft");
        if (trLeft != null)
        {
            UIAnchorTranslate uiAnchorTranslate = trLeft.GetComponent<UIAnchorTranslate>();
            uiAnchorTranslate.MoveAnchor(!hide, duration);
        }
    }

    /// <summary>
    /// Slides the previewer out to local x = 4, or back to 0, over the UI tween duration.
    /// </summary>
    private void HidePreview( bool hide )
    {
        float duration = FullSceneCostumeShop.UI_TWEEN_DURATION;

        // NGUI
        UITexture uiTexture = mPreviewer.GetComponent<UITexture>();

        if( hide )
        {
            LeanTween.moveLocalX(mPreviewer.Previewer, 4.0f, duration);
        }
        else
        {
            LeanTween.moveLocalX(mPreviewer.Previewer, 0f, duration);
        }
    }

    /// <summary>
    /// MoveAnchor takes a "show" flag, hence the negation.
    /// </summary>
    private void TranslateAnchor(bool hide, float duration)
    {
        for (int i = 0; i < mAnchorTranslate.Count; ++i)
        {
            mAnchorTranslate[i].MoveAnchor(!hide, duration);
        }
    }


    /// <summary>
    /// Static, so one delegate is built on the first successful purchase and reused by every later
    /// dialog, including in later instances of this scene.
    /// </summary>
    static Dialog.deleDialogMsg s_onDeleDialogMsg;
    /// <summary>
    /// Handles the purchase reply. On success it plays a sound, shows a message band with the
    /// costume name and a costume icon, and refreshes the button and list without scrolling. It
    /// returns silently when the reply holds no costume or the costume is not in game data. Errors
    /// map to toasts for NOT_ENOUGH_DATA, PURCHASE_TIME_EXCEED and ALREADY_PURCHASE, and to the
    /// common error dialog otherwise.
    /// </summary>
    public void OnPacketRspBuyMonsterCostume(Clover.HttpResponseCode httpCode, Result resCode, RspBuyMonsterCostume rsp)
    {
        if (Clover.Check.IsRspOk(httpCode, resCode))
        {
            if( rsp.monster_costume == null )
            {
                return;
            }

            // 데이터 갱신
            MsgMonsterCostume cachingCostume = GameDataManager.instance.GetMonsterCostume( rsp.monster_costume.uid );
            if( cachingCostume == null )
            {
                return;
            }

            SoundManager.instance.PlaySound(SoundManager.SoundType.simple_congratulation, 0);

            DlgMessageBand dlg = Dialog.Create<DlgMessageBand>(false);
            string title = StringTable.Get(cachingCostume.costume_name);
            string msg = string.Format(StringTable.Get("ustr.dlg.shop.purchase.succ"));
            
            // The icon object is built here and handed to the band dialog at scale 1.5.
            GameObject goIcon = new GameObject();
            UISprite uiSprite = goIcon.AddMissingComponent<UISprite>();
            uiSprite.atlas = ResourceManager.instance.LoadUIAtlas("UIAtlas/_lobby");
            uiSprite.spriteName = "lobby_icon_costume";
            uiSprite.MakePixelPerfect();

            dlg.SetData(title, msg, goIcon, new Vector3(1.5f, 1.5f, 1.5f));

            DlgMessageBand dialog = dlg;

            if (s_onDeleDialogMsg == null)
            {
                s_onDeleDialogMsg = (s) =>
                {
                    // A random talk, numbered 1 to 9, plays when the band closes.
                    if (s == "Close")
                    {
                        int max_seq = 9;
                        int seqNo = UnityEngine.Random.Range(1, max_seq + 1);
                        NPCTalkManager.instance.PlayNPCTalkSequence(GameDataManager.instance.GetUidByString("npc.costume.look." + seqNo.ToString("00")));
                    }
                };
            }
            
            dialog.SetOnDialogMsg = s_onDeleDialogMsg;

            // Now that the user owns the costume, RefreshButton switches to Wear and updates the
            // badge.
            this.RefreshButton(this.mCostumeList[this.mSelectedCostumeIdx]);

            this.RefreshList(false);

        }
        else
        {
            if( resCode == Result.NOT_ENOUGH_DATA ) //공용 오류
            {
                Toast.Show(StringTable.Get("ustr.err.common.error"));
            }
            else if (resCode == Result.PURCHASE_TIME_EXCEED)
            {
                Toast.Show(StringTable.Get("str.package.shop.purchase.time.exceed"));
            }
            else if (resCode == Result.ALREADY_PURCHASE)
            {
                Toast.Show(StringTable.Get("str.err.shop.purchase.already.completed"));
            }
            else
            {
                Utils.ShowCommonErrorDialog(resCode);
            }

        }
    }   

    /// <summary>
    /// Generic reply hook: it logs the type of each successful reply and, for RspShopPurchase,
    /// refreshes the buttons from the selected costume uid.
    /// </summary>
    public void OnPacketRspRecved(Clover.HttpResponseCode httpCode, Result resCode, object rsp)
    {
        if (Clover.Check.IsRspOk(httpCode, resCode))
        {
            System.Type type = rsp.GetType();
            CloverLog.LogWarning(type.ToString());

            if (type == typeof(RspShopPurchase))
            {
                RefreshButton (null);
            }
        }
    }
}
