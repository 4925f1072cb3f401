/*
 * Runs a super-evolution panel: the player picks a source monster, sees its two possible evolved
 * forms side by side, chooses one, and spends a super stone plus a price to evolve it. Assigning
 * SelectedUserMonster looks up both target forms and builds display records for them. Refresh
 * redraws counts, buttons, stats and names from those fields, and SetSelectedTarget switches the
 * left/right choice with its camera tweens and fades. A confirmed evolution starts a
 * FullSceneManager sequence whose callback sends the server request, and
 * OnPacketRspMonsterSuperEvolution reloads the lists, reselects and redraws. Awake must cache the
 * item views before any monster is assigned, since the setter does nothing while mMonsterItem is
 * null.
 */
using System;
using System.Collections.Generic;
using Clover;
using Protocol;
using TelnezoRpg;
using UnityEngine;

/// <summary>
/// Registers itself as a packet handler from Awake to OnDestroy, so the server's super-evolution
/// response reaches OnPacketRspMonsterSuperEvolution on this instance.
/// </summary>
public class DlgMonsterSuperEvolutionSE : DlgMonsterSuperEvolutionBasePanel
{
    private Transform mTrElementBtns;
    /// <summary>
    /// Keyed by each child's GameObject name under BtnElement. HighlightElementBtn matches these
    /// keys against names built from an element type, so the child names must equal the strings
    /// used in OnBtnElement.
    /// </summary>
    private Dictionary<string, UIButton> mDicElementBtn = new Dictionary<string, UIButton>();

    /// <summary>
    /// Changed only through SetSelectedTarget and read through TargetEvolutionUserMonster to pick
    /// which evolved form is the target.
    /// </summary>
    private bool mLeftSelected = true;               // else right selected
    /// <summary>
    /// Candidates come from user data and can really be evolved. Previews come from game data and
    /// are used when nothing owned is selected. Both are loaded in Awake and reloaded only after a
    /// successful evolution.
    /// </summary>
    private List<MsgUserMonster> mCandidateUserMonsters;
    private List<MsgUserMonster> mPreviewUserMonsters;
    /// <summary>
    /// A null value, or an entry whose id is 0, puts the panel in preview mode.
    /// </summary>
    private MsgUserMonster mSelectedUserMonster = null;
    private MonsterItem    mMonsterItem;
    private MonsterItem    mLeftMonsterItem;
    private MonsterItem    mRightMonsterItem;
    /// <summary>
    /// The stone requirement and price for the selected monster. It is set by the
    /// SelectedUserMonster setter and read by UpdateSuperStone, UpdateSuperEvolutionBtn and
    /// OnBtnSuperEvolution.
    /// </summary>
    private MsgSuperEvolutionMonster mSuperEvolutionMonster = null;

    private MsgUserMonster mLeftTargetUserMonster = null;
    private MsgMonster     mLeftTargetMonster = null;
    private MsgUserMonster mRightTargetUserMonster = null;
    private MsgMonster     mRightTargetMonster = null;

    /// <summary>
    /// The target records each preview texture last showed. UpdateMonsterPreviewMonster compares
    /// them by reference to choose between reloading the 3D model and only tweening the camera.
    /// </summary>
    private MsgUserMonster mPrevLeftTargetUserMonster = null;
    private MsgUserMonster mPrevRightTargetUserMonster = null;

    /// <summary>
    /// Guards the one-time work at the end of the first Refresh: the tutorial talk, the preview
    /// backgrounds and the initial left selection.
    /// </summary>
    private bool mInitCompleted = false;

    private DlgMonsterInven_PriceBtn mBtnSuperEvolution;

    /// <summary>
    /// In preview mode evolution is refused, the evolve button is darkened and the element buttons
    /// are shown.
    /// </summary>
    private bool IsPreviewMode { get { return mSelectedUserMonster == null || mSelectedUserMonster.id == 0; } }

    /// <summary>
    /// These look up game data on every read and dereference the selected or target record, so they
    /// must not be read before a monster with two evolution results has been assigned.
    /// </summary>
    private MsgUserMonster TargetEvolutionUserMonster { get { return mLeftSelected ? mLeftTargetUserMonster : mRightTargetUserMonster; } }
    private MsgMonster TargetEvolutionMonster { get { return GameDataManager.instance.GetMonster(TargetEvolutionUserMonster.monster_uid); } }
    private MsgMonster SelectedMonster { get { return GameDataManager.instance.GetMonster(SelectedUserMonster.monster_uid); } }
    /// <summary>
    /// Assigning a monster recomputes everything tied to it: the cost record, the centre item, and
    /// both target forms with their items. The target part runs only when game data lists exactly
    /// two evolution results. With any other count, the previous targets stay as they were.
    /// Assigning null stores it and changes nothing else.
    /// </summary>
    private MsgUserMonster SelectedUserMonster
    {
        get { return mSelectedUserMonster; }
        set
        {
            mSelectedUserMonster = value;
            if (mSelectedUserMonster != null && mMonsterItem != null)
            {
                MsgMonster selectedMonsterData = SelectedMonster;
                mSuperEvolutionMonster = GameDataManager.instance.GetSuperEvolutionMonster(selectedMonsterData.uid);

                mMonsterItem.SetData(mSelectedUserMonster, false, true, false, true);
                mMonsterItem.SetCheck(false);

                List<uint> evoMonUids = GameDataManager.instance.GetSuperEvolutionToMonster(selectedMonsterData.uid);
                if (evoMonUids.Count == 2)
                {
                    // Evolved forms are always displayed at GRD_4_P1 and at that grade's max
                    // level, whatever the source's own level.
                    MonsterGrade evolutionMonsterGrade = MonsterGrade.GRD_4_P1;
                    uint maxLevel = GameDataManager.instance.GetMonsterMaxLevel(evolutionMonsterGrade);

                    mLeftTargetMonster = GameDataManager.instance.GetMonster(evoMonUids[0]);
                    mRightTargetMonster = GameDataManager.instance.GetMonster(evoMonUids[1]);

                    // Preview targets use MSWT_1 and the converter's defaults for the remaining
                    // values, not the stat weight of the selected preview entry.
                    if (IsPreviewMode)
                    {
                        mLeftTargetUserMonster = GameDataManager.instance.ConvertToDisplayMonster(mLeftTargetMonster, maxLevel, evolutionMonsterGrade, MonsterStatWeightType.MSWT_1);
                        mRightTargetUserMonster = GameDataManager.instance.ConvertToDisplayMonster(mRightTargetMonster, maxLevel, evolutionMonsterGrade, MonsterStatWeightType.MSWT_1);
                    }
                    else
                    {
                        // For an owned monster, its stat weight, paste count and skill levels
                        // carry into both targets, so the after-stats reflect this particular
                        // monster.
                        MonsterStatWeightType mstt = mSelectedUserMonster.stat_weight_type;
                        uint psratedCnt = mSelectedUserMonster.pasted_count;
                        uint skillLevel = mSelectedUserMonster.default_skill_level;
                        uint activeSkillLevel = mSelectedUserMonster.active_skill_level;
                        mLeftTargetUserMonster = GameDataManager.instance.ConvertToDisplayMonster(mLeftTargetMonster, maxLevel, evolutionMonsterGrade, mstt, psratedCnt, skillLevel, activeSkillLevel);
                        mRightTargetUserMonster = GameDataManager.instance.ConvertToDisplayMonster(mRightTargetMonster, maxLevel, evolutionMonsterGrade, mstt, psratedCnt, skillLevel, activeSkillLevel);

                        // Both targets take the source's id and its three rune slot ids and
                        // shapes, so the evolved previews show the same id and rune layout as the
                        // source.
                        mRightTargetUserMonster.id = mSelectedUserMonster.id;
                        mRightTargetUserMonster.rune_slot_id1 = mSelectedUserMonster.rune_slot_id1;
                        mRightTargetUserMonster.rune_slot_id2 = mSelectedUserMonster.rune_slot_id2;
                        mRightTargetUserMonster.rune_slot_id3 = mSelectedUserMonster.rune_slot_id3;
                        mRightTargetUserMonster.rune_slot_shape1 = mSelectedUserMonster.rune_slot_shape1;
                        mRightTargetUserMonster.rune_slot_shape2 = mSelectedUserMonster.rune_slot_shape2;
                        mRightTargetUserMonster.rune_slot_shape3 = mSelectedUserMonster.rune_slot_shape3;

                        mLeftTargetUserMonster.id = mSelectedUserMonster.id;
                        mLeftTargetUserMonster.rune_slot_id1 = mSelectedUserMonster.rune_slot_id1;
                        mLeftTargetUserMonster.rune_slot_id2 = mSelectedUserMonster.rune_slot_id2;
                        mLeftTargetUserMonster.rune_slot_id3 = mSelectedUserMonster.rune_slot_id3;
                        mLeftTargetUserMonster.rune_slot_shape1 = mSelectedUserMonster.rune_slot_shape1;
                        mLeftTargetUserMonster.rune_slot_shape2 = mSelectedUserMonster.rune_slot_shape2;
                        mLeftTargetUserMonster.rune_slot_shape3 = mSelectedUserMonster.rune_slot_shape3;
                    }

                    // The side items are set here rather than in Refresh, so a new selection shows
                    // in them at once.
                    mLeftMonsterItem.SetData(mLeftTargetUserMonster, false, true, false, true);
                    mLeftMonsterItem.SetCheck(false);

                    mRightMonsterItem.SetData(mRightTargetUserMonster, false, true, false, true);
                    mRightMonsterItem.SetCheck(false);
                }
            }
        }
    }

    /// <summary>
    /// Binds the buttons, caches the three item views and the price button, loads both monster
    /// lists and picks an initial monster. The item views must be cached before SelectFirstMonster,
    /// because the SelectedUserMonster setter skips all work while mMonsterItem is null.
    /// </summary>
    private void Awake()
    {
        Client.instance.RegisterPacketHandler(this);

        Transform trElementBtns = transform.Find("BtnElement");
        if (trElementBtns != null)
        {
            mTrElementBtns = trElementBtns;
            for (int i = 0; i < trElementBtns.childCount; ++i)
            {
                UIButton btn = trElementBtns.GetChild(i).GetComponent<UIButton>();
                // Add throws if two element buttons share a name.
                mDicElementBtn.Add(btn.gameObject.name, btn);
                this.SetBtnHandler(btn.transform, "OnBtnElement");
            }
        }

        this.SetBtnHandler("Center/BtnCombine", "OnBtnCombine");
        this.SetBtnHandler("Center/BtnSelectMonster", "OnBtnSelectMonster");
        this.SetBtnHandler("Center/BtnSuperEvolution", "OnBtnSuperEvolution");
        this.SetBtnHandler("Center/MonsterStat/SuperSkill", "OnBtnSuperSkill");

        this.SetBtnHandler("Center/LeftMonsterItem/BtnTransparent", "OnBtnLeftMonster");
        this.SetBtnHandler("Center/RightMonsterItem/BtnTransparent", "OnBtnRightMonster");

        mMonsterItem = transform.Find("Center/MonsterItem").GetComponent<MonsterItem>();
        mLeftMonsterItem = transform.Find("Center/LeftMonsterItem").GetComponent<MonsterItem>();
        mRightMonsterItem = transform.Find("Center/RightMonsterItem").GetComponent<MonsterItem>();

        mBtnSuperEvolution = transform.Find("Center/BtnSuperEvolution").GetComponent<DlgMonsterInven_PriceBtn>();

        mCandidateUserMonsters = UserDataManager.instance.GetSuperEvolutionCandidateMonsters();
        mPreviewUserMonsters = GameDataManager.instance.GetSuperEvolutionPreviewMonsters();

        SelectFirstMonster();
    }

    /// <summary>
    /// Pairs with the registration in Awake, so the destroyed panel stops receiving responses.
    /// </summary>
    void OnDestroy()
    {
        Client.instance.UnregisterPacketHandler(this);
    }

    /// <summary>
    /// Prefers the first owned candidate and falls back to the first preview entry. While the
    /// tutorial flag is still false, the preview entry is forced over any candidate. If the preview
    /// list is then empty, null is assigned, which the setter stores without touching the targets.
    /// Example: two candidates and a false flag end with the first preview entry selected.
    /// </summary>
    private void SelectFirstMonster()
    {
        MsgUserMonster firstMon = null;
        MsgUserMonster firstPreviewMon = null;

        if (mCandidateUserMonsters != null && mCandidateUserMonsters.Count > 0)
        {
            firstMon = mCandidateUserMonsters[0];
        }

        if (mPreviewUserMonsters != null && mPreviewUserMonsters.Count > 0)
        {
            firstPreviewMon = mPreviewUserMonsters[0];
        }

        if (firstMon != null)
        {
            SelectedUserMonster = firstMon;
        }
        else if (firstPreviewMon != null)
        {
            SelectedUserMonster = firstPreviewMon;
        }

        if (!SettingDataManager.instance.ShowTutorialSuperEvolution)
        {
            SelectedUserMonster = firstPreviewMon;
        }
    }

    private void Update()
    {
    }

    /// <summary>
    /// The badge shows the candidate count, such as "3" for three owned candidates, and hides when
    /// the list is null or empty.
    /// </summary>
    private void UpdateSelectMonsterBtn()
    {
        bool hasBadge = false;
        int cntAvailableMonster = 0;
        if (mCandidateUserMonsters != null)
        {
            cntAvailableMonster = mCandidateUserMonsters.Count;
            if (cntAvailableMonster > 0)
            {
                hasBadge = true;
            }
        }

        TextBadge tb = transform.Find("Center/BtnSelectMonster/TextBadge").GetComponent<TextBadge>();
        if (tb != null)
        {
            if (hasBadge)
            {
                tb.SetData(true, cntAvailableMonster.ToString());
            }
            else
            {
                tb.Hide();
            }
        }
    }

    /// <summary>
    /// Before shows the source and After shows the chosen target, both limited to HP, attack,
    /// defence and heal in increase display. The skill icon shows the target's cond_active_skill
    /// and is left as it was if that skill isn't found.
    /// </summary>
    private void UpdateMonsterStat()
    {
        MonsterStats beforeStats = transform.Find("Center/MonsterStat/Before").GetComponent<MonsterStats>();
        if (beforeStats != null)
        {
            beforeStats.SetData(MonsterStats.StatDispMode.SHOW_INC_WITH_VALUE, SelectedMonster, SelectedUserMonster, MonsterStats.Type.UserMonster, MonsterStats.Filter.HP | MonsterStats.Filter.Attack | MonsterStats.Filter.Defence | MonsterStats.Filter.Heal);
        }

        MonsterStats afterStats = transform.Find("Center/MonsterStat/After").GetComponent<MonsterStats>();
        if (afterStats != null)
        {
            afterStats.SetData(MonsterStats.StatDispMode.SHOW_INC_WITH_VALUE, TargetEvolutionMonster, TargetEvolutionUserMonster, MonsterStats.Type.UserMonster, MonsterStats.Filter.HP | MonsterStats.Filter.Attack | MonsterStats.Filter.Defence | MonsterStats.Filter.Heal);
        }

        DlgMonsterSkillIcon skillIcon = transform.Find("Center/MonsterStat/SuperSkill").GetComponent<DlgMonsterSkillIcon>();
        if (skillIcon != null)
        {
            SkillLimitFilter filter = SkillLimitFilter.Available;
            MsgMonsterSkill skill = GameDataManager.instance.GetMonsterSkill(TargetEvolutionMonster.cond_active_skill);
            if (skill != null)
            {
                skillIcon.SetData(filter, skill);
            }
        }
    }

    /// <summary>
    /// Shows one side lit or darkened. When the model is kept, the camera moves 0.1 on local z over
    /// 0.5 s (plus for the shown side, minus for the other), and the side's tap button toggles only
    /// when that tween completes. When the model is reloaded with its costume and stat weight, no
    /// tween runs and the button toggles at once.
    /// </summary>
    private void ShowMonsterPreview(Transform trRoot, MsgUserMonster um, MsgMonster m, bool show, bool loadMonster)
    {
        UIButton btn = trRoot.Find("BtnTransparent").GetComponent<UIButton>();

        LTDescr lteViewDistanceDown = null;
        MonsterPreviewTexture mpt = trRoot.Find("MonsterPreviewTexture").GetComponent<MonsterPreviewTexture>();
        if (mpt != null)
        {
            if (show)
            {
                mpt.SetDarkPreviewMode(false);

                if (!loadMonster)
                {
                    Vector3 localPos = mpt.CurrentCamera.transform.localPosition;
                    localPos.z = localPos.z + 0.1f;
                    lteViewDistanceDown = LeanTween.moveLocal(mpt.CurrentCamera.gameObject, localPos, 0.5f).setLoopOnce().setEaseOutSine();
                }
            }
            else
            {
                mpt.SetDarkPreviewMode(true);

                if (!loadMonster)
                {
                    Vector3 localPos = mpt.CurrentCamera.transform.localPosition;
                    localPos.z = localPos.z - 0.1f;
                    lteViewDistanceDown = LeanTween.moveLocal(mpt.CurrentCamera.gameObject, localPos, 0.5f).setLoopOnce().setEaseOutSine();
                }
            }
			
			if (loadMonster)
			{
		        MsgMonsterCostume costume = um.Costume();
		        mpt.EnableFirstHappy = false;
                mpt.LoadMonster(m, um.stat_weight_type, costume, true, false, true);
		    }
        }

        if (btn != null)
        {
            if (lteViewDistanceDown != null)
            {
                lteViewDistanceDown.setOnComplete(
                    () =>
                    {
                        SetBtn(btn, show);
                    }
                );
            }
            else
            {
                SetBtn(btn, show);
            }
        }
    }

    /// <summary>
    /// The chosen side's transparent button and collider are turned off, so only the other side can
    /// be tapped to switch.
    /// </summary>
    private void SetBtn(UIButton btn, bool show)
    {
        btn.enabled = !show;
        btn.GetComponent<BoxCollider>().enabled = !show;
    }

    /// <summary>
    /// Updates one side's name label and rebinds its tap button. The side is decided by whether the
    /// root's name contains "Left".
    /// </summary>
    private void RefreshMonsterPreviewEach(Transform trRoot, MsgUserMonster um, MsgMonster m)
    {
        MonsterPreviewTexture mpt = trRoot.Find("MonsterPreviewTexture").GetComponent<MonsterPreviewTexture>();

        DlgMonsterDictionary_MonsterInfo_Name dmin = trRoot.Find("Name").GetComponent<DlgMonsterDictionary_MonsterInfo_Name>();
        if (dmin != null)
        {
            dmin.SetData(m, um);
        }

        UIButton btn = trRoot.Find("BtnTransparent").GetComponent<UIButton>();
        if (btn != null)
        {
            if (trRoot.name.Contains("Left"))
            {
                this.SetBtnHandler(btn.transform, "OnBtnLeftMonster");
            }
            else
            {
                this.SetBtnHandler(btn.transform, "OnBtnRightMonster");
            }
        }
    }

    /// <summary>
    /// A tap on the side already chosen does nothing, so the camera tween isn't repeated.
    /// </summary>
    private void OnBtnLeftMonster()
    {
        if (!mLeftSelected)
        {
            SetSelectedTarget(true);
        }
    }

    private void OnBtnRightMonster()
    {
        if (mLeftSelected)
        {
            SetSelectedTarget(false);
        }
    }

    /// <summary>
    /// Places the foot-panel prefab, rotated -90 on x and scaled 0.6, and the particle prefab in
    /// both preview textures with FOV 50. If either prefab fails to load, neither preview gets
    /// anything. It runs once from the first Refresh, before the first SetSelectedTarget loads the
    /// models.
    /// </summary>
    private void InitMonsterPreview()
    {
        GameObject bgStuff = ResourceManager.instance.Load("UI/Lobby/SuperEvolution/FootPanel/SuperEvolutionFootPanel") as GameObject;
        if (bgStuff == null)
        {
            return;
        }

        GameObject fixedBgStuff = ResourceManager.instance.Load("UI/Lobby/SuperEvolution/FootPanel/SuperEvolutionParticle") as GameObject;
        if (fixedBgStuff == null)
        {
            return;
        }

        Quaternion q = Quaternion.Euler(new Vector3(-90f, 0f, 0f));
        Vector3 v = new Vector3(0.6f, 0.6f, 0.6f);

        List<Transform> lstTransform = new List<Transform>();

	    Transform trLeftTxPreview = transform.Find("MonsterInfoLeft/MonsterPreviewTexture");
	    Transform trRightTxPreview = transform.Find("MonsterInfoRight/MonsterPreviewTexture");
        lstTransform.Add(trLeftTxPreview);
        lstTransform.Add(trRightTxPreview);

	    foreach (Transform trTxPreview in lstTransform)
	    {
	        MonsterPreviewTexture mp = trTxPreview.GetComponent<MonsterPreviewTexture>();
            if (mp != null)
            {
                mp.CustomFOV = 50;
                mp.LoadStuff(bgStuff, Vector3.zero, q, v, 0);
                mp.LoadFixedLayerStuff(fixedBgStuff, Vector3.zero, Quaternion.identity, Vector3.one, "DlgPreview");

                mp.SetOnMonsterLoadCompleted = (firstTime) =>
                {
                }; 
            }
	    }
    }

    /// <summary>
    /// Redraws the names and tap bindings for both sides without loading models, which
    /// UpdateMonsterPreviewMonster handles.
    /// </summary>
    private void UpdateMonsterPreview()
    {
        Transform trLeft = transform.Find("MonsterInfoLeft");
        if (trLeft != null)
        {
            RefreshMonsterPreviewEach(trLeft, mLeftTargetUserMonster, mLeftTargetMonster);
        }

        Transform trRight = transform.Find("MonsterInfoRight");
        if (trRight != null)
        {
            RefreshMonsterPreviewEach(trRight, mRightTargetUserMonster, mRightTargetMonster);
        }
    }

    /// <summary>
    /// Each side reloads its model only if its target record changed since the last call, and it is
    /// lit when it is the chosen side. Example: on the first call both previous fields are null, so
    /// both models load; a later switch of sides reloads nothing and only tweens the cameras.
    /// </summary>
    private void UpdateMonsterPreviewMonster(bool left)
    {
        Transform trLeft = transform.Find("MonsterInfoLeft");
        Transform trRight = transform.Find("MonsterInfoRight");

        bool loadLeftMonster = mPrevLeftTargetUserMonster != mLeftTargetUserMonster;
        mPrevLeftTargetUserMonster = mLeftTargetUserMonster;
        ShowMonsterPreview(trLeft, mLeftTargetUserMonster, mLeftTargetMonster, left, loadLeftMonster);

        bool loadRightMonster = mPrevRightTargetUserMonster != mRightTargetUserMonster;
        mPrevRightTargetUserMonster = mRightTargetUserMonster;
        ShowMonsterPreview(trRight, mRightTargetUserMonster, mRightTargetMonster, (!left), loadRightMonster);
    }

    /// <summary>
    /// mLeftSelected must be set first, because UpdateMonsterStat reads it through
    /// TargetEvolutionUserMonster.
    /// </summary>
    private void SetSelectedTarget(bool left)
    {
        mLeftSelected = left;
        UpdateMonsterStat();
        UpdateMonsterPreviewMonster(left);
        UpdateMonsterSelectUI(left);
        ParentDlg.ShowBg(left, !left, false);
    }

    /// <summary>
    /// The chosen side gets alpha 1 on its arrow and name, and the other side gets 0.2 plus its
    /// item's Dark overlay. The recommendation text is shown, and faded in from alpha 0, only on
    /// the side not chosen.
    /// </summary>
    private void UpdateMonsterSelectUI(bool left)
    {
        float a1 = 1f;
        float a2 = 0.2f;

        transform.Find("Center/LeftArrow").GetComponent<UIWidget>().alpha = (left) ? a1 : a2;
        transform.Find("MonsterInfoLeft/Name").GetComponent<UIWidget>().alpha = (left) ? a1 : a2;
        transform.Find("Center/LeftMonsterItem/Dark").gameObject.SetActive(!left);

        transform.Find("Center/RightArrow").GetComponent<UIWidget>().alpha = (!left) ? a1 : a2;
        transform.Find("MonsterInfoRight/Name").GetComponent<UIWidget>().alpha = (!left) ? a1 : a2;
        transform.Find("Center/RightMonsterItem/Dark").gameObject.SetActive(left);

        TweenAlpha taLeft = transform.Find("MonsterInfoLeft/RecommendTxt").GetComponent<TweenAlpha>();
        TweenAlpha taRight = transform.Find("MonsterInfoRight/RecommendTxt").GetComponent<TweenAlpha>();
        if (taLeft != null && taRight != null)
        {
            if (left)
            {
                taLeft.gameObject.SetActive(false);
                taRight.gameObject.SetActive(true);
                taRight.ResetToBeginning();
                transform.Find("MonsterInfoRight/RecommendTxt").GetComponent<UIWidget>().alpha = 0f;                
            }
	        else
	        {
		        taRight.gameObject.SetActive(false);
		        taLeft.gameObject.SetActive(true);
		        taLeft.ResetToBeginning();
                transform.Find("MonsterInfoLeft/RecommendTxt").GetComponent<UIWidget>().alpha = 0f;                
	        }
        }
    }

    /// <summary>
    /// Puts both Dark overlays one depth above the parent panel so they draw over the items. For
    /// example, a parent at depth 5 gives the overlays depth 6. The overlays are left alone if the
    /// parent has no UIPanel.
    /// </summary>
    private void InitMonsterItemDepth()
    {
	    int? parentDepth = null;
	    UIPanel pt = transform.parent.GetComponent<UIPanel>();
	    
	    if (pt != null)
	    {
		    parentDepth = pt.depth;
	    }
		
		if (parentDepth.HasValue)
		{
			transform.Find("Center/LeftMonsterItem/Dark").GetComponent<UIPanel>().depth = parentDepth.Value + 1;
			transform.Find("Center/RightMonsterItem/Dark").GetComponent<UIPanel>().depth = parentDepth.Value + 1;
		}
        transform.Find("Center/LeftMonsterItem").GetComponent<UIWidget>().alpha = 1f;
        transform.Find("Center/RightMonsterItem").GetComponent<UIWidget>().alpha = 1f;
    }	   

    /// <summary>
    /// Redraws everything from the current selection. The element buttons show only in preview
    /// mode, with the current element highlighted. The first call also marks the tutorial as seen,
    /// sets up the preview backgrounds and selects the left target, which loads both models.
    /// </summary>
    public override void Refresh()
    {
        base.Refresh();

        InitMonsterItemDepth();

        UpdateSelectMonsterBtn();
        UpdateSuperEvolutionBtn();
        UpdateSuperStone();
        UpdateBtnCombine();
        UpdateMonsterStat();
        UpdateMonsterPreview();
        if (IsPreviewMode)
        {
            NGUITools.SetActive(mTrElementBtns.gameObject, true);
            HighlightElementBtn(SelectedMonster.element);
        }
        else
        {
            NGUITools.SetActive(mTrElementBtns.gameObject, false);
        }

        if (!mInitCompleted)
        {
            mInitCompleted = true;

            // Awake ran SelectFirstMonster while this flag was still false, so the first opening
            // of the panel shows a preview entry. Later openings start with an owned candidate
            // when one exists.
            bool tutorial = SettingDataManager.instance.ShowTutorialSuperEvolution;
            if (!tutorial)
            {
                SettingDataManager.instance.ShowTutorialSuperEvolution = true;
                NPCTalkManager.instance.PlayNPCTalkSequence(GameDataManager.instance.GetUidByString("npc.tseq.superlaboratory.info.01"), () =>
                {
                });
            }

            InitMonsterPreview();
            SetSelectedTarget(true);
        }
    }

    /// <summary>
    /// Shows the needed stone's icon and a "have / need" count, coloring the owned count by whether
    /// it meets the amount. Example: owning 3 of 5 gives the first color around "3", then " / 5";
    /// with no such item the owned count is 0. It does nothing while no cost record is set.
    /// </summary>
    private void UpdateSuperStone()
    {
        if (mSuperEvolutionMonster == null)
        {
            return;
        }

        MsgUidAndAmount superStoneInfo = mSuperEvolutionMonster.need_super_stone;
        MsgItem superStoneData = GameDataManager.instance.GetItem(superStoneInfo.uid);

        Transform combineTr = transform.Find("Center/Combine");
        if (combineTr != null)
        {
            UISprite icon = combineTr.Find("Item").GetComponent<UISprite>();
            if (icon != null)
            {
                icon.spriteName = superStoneData.icon;
            }

            UILabel tCnt = combineTr.Find("Cnt").GetComponent<UILabel>();
            if (tCnt != null)
            {
                uint haveCnt = 0;
                MsgUserItem userItem = UserDataManager.instance.GetUserItemByUid(superStoneInfo.uid);
                if (userItem != null)
                {
                    haveCnt = userItem.item_count;
                }
                
                string color = "FE0007FF";
                if (haveCnt >= superStoneInfo.amount)
                {
                    color = "FFD428FF";
                }

                // Square brackets around a hex value, closed by [-], are NGUI color markup.
                tCnt.text = string.Format("[{0}]{1}[-]" + " / " + "{2}", color, haveCnt.ToString(), superStoneInfo.amount.ToString());
            }
        }
    }

    /// <summary>
    /// The New marker shows when a started stone combine has passed its cool-down. The badge shows
    /// when any of the first six recipes can be combined now.
    /// </summary>
    private void UpdateBtnCombine()
    {
        Transform combineTr = transform.Find("Center/BtnCombine");
        Transform badge = combineTr.Find("Badge");
        Transform newTr = combineTr.Find("New");

        bool notify = false;
        bool usnAvail = false;

        MsgUserMeta userMeta = UserDataManager.instance.GetUserMeta(UserMetaType.CONTENTS_SUPER_STONE);
        List<MsgSuperStoneRecipe> recipeList = GameDataManager.instance.GetAllSuperStoneRecipes();

        if (userMeta != null)
        {
            JSONObject jsonInfo = new JSONObject(userMeta.v_json);
            // Only a combine that has a start date and a stone uid but no finished_date counts.
            // Example: with a cool_time of 3600, the marker appears once server UTC reaches one
            // hour after utc_start_date.
            if (jsonInfo.HasField("utc_start_date") && jsonInfo.HasField("super_stone_uid") && !jsonInfo.HasField("finished_date"))
            {
                string strDateTime = jsonInfo.GetField("utc_start_date").str;
                DateTime utcStartDate = DateTime.ParseExact(strDateTime, "yyyyMMddHHmmss", null);
                uint superStoneUid = (uint)int.Parse(jsonInfo.GetField("super_stone_uid").str);
                uint combineCoolTimeSec = GameDataManager.instance.GetSuperStoneRecipes(superStoneUid).cool_time;
                long utcStartDateSec = GameTime.GetUnixTimeFromDateTime(utcStartDate.AddSeconds(combineCoolTimeSec));
                long remainedTime = utcStartDateSec - GameTime.ServerUtcNow;
                notify = remainedTime <= 0;
            }
        }

        // Reads recipe indexes 0 to 5 and stops at the first one that can be combined.
        for (int i = 0; i < 6; ++i)
        {
            MsgSuperStoneRecipe recipe = recipeList[i];
            usnAvail = DlgSuperStoneCombine.AvailCombineSuperStone(recipe);
            if (usnAvail) break;
        }

        NGUITools.SetActive(newTr.gameObject, notify);
        NGUITools.SetActive(badge.gameObject, usnAvail);
    }

    /// <summary>
    /// Shows the price and darkens the button in preview mode. OnBtnSuperEvolution separately
    /// returns early in that mode.
    /// </summary>
    private void UpdateSuperEvolutionBtn()
    {
        if (mBtnSuperEvolution == null)
        {
            return;
        }

        mBtnSuperEvolution.SetPrice(mSuperEvolutionMonster.price);

        if (IsPreviewMode)
        {
            mBtnSuperEvolution.SetDark(true);
        }
        else
        {
            mBtnSuperEvolution.SetDark(false);
        }
    }

    /// <summary>
    /// Maps the tapped button's name to an element, asks DlgMonsterTalk.GetMonsterUID for the same
    /// monster in that element, and switches to the preview entry with that uid. An unknown name
    /// leaves ME_None, and if no monster or preview entry matches, nothing changes.
    /// </summary>
    private void OnBtnElement(GameObject go)
    {
        MonsterElementType met = MonsterElementType.ME_None;
        switch (go.name)
        {
            case "BtnElementFire":
                met = MonsterElementType.ELEMENT_TYPE_FIRE;
                break;
            case "BtnElementWater":
                met = MonsterElementType.ELEMENT_TYPE_WATER;
                break;
            case "BtnElementTree":
                met = MonsterElementType.ELEMENT_TYPE_TREE;
                break;
            case "BtnElementLight":
                met = MonsterElementType.ELEMENT_TYPE_LIGHT;
                break;
            case "BtnElementDark":
                met = MonsterElementType.ELEMENT_TYPE_DARK;
                break;
        }

        MsgMonster selectedMonster = GameDataManager.instance.GetMonster(DlgMonsterTalk.GetMonsterUID(SelectedMonster.uid, met));
        if (selectedMonster != null)
        {
            MsgUserMonster selectedUserMonster = mPreviewUserMonsters.Find((x) => x.monster_uid == selectedMonster.uid);
            if (selectedUserMonster != null)
            {
                SelectedUserMonster = selectedUserMonster;
                Refresh();
                // Needed after Refresh because Refresh loads models only on its first run.
                UpdateMonsterPreviewMonster(mLeftSelected);
            }
        }
    }

    private void HighlightElementBtn(MonsterElementType met)
    {
        // Button names follow "BtnElement" plus the element word, matching OnBtnElement, such as
        // ELEMENT_TYPE_FIRE to "BtnElementFire". The chosen button is drawn normal and all others
        // disabled.
        string btnName = string.Empty;
        switch (met)
        {
            case MonsterElementType.ELEMENT_TYPE_FIRE:
                btnName = "BtnElementFire";
                break;
            case MonsterElementType.ELEMENT_TYPE_WATER:
                btnName = "BtnElementWater";
                break;
            case MonsterElementType.ELEMENT_TYPE_TREE:
                btnName = "BtnElementTree";
                break;
            case MonsterElementType.ELEMENT_TYPE_LIGHT:
                btnName = "BtnElementLight";
                break;
            case MonsterElementType.ELEMENT_TYPE_DARK:
                btnName = "BtnElementDark";
                break;
        }
        foreach (string key in mDicElementBtn.Keys)
        {
            UIButton item = mDicElementBtn[key];
            if (key == btnName)
            {
                item.SetNormalMode();
            }
            else
            {
                item.SetDisabledMode();
            }

            item.UpdateColor(true);
        }
    }

    /// <summary>
    /// Opens a picker seeded with both lists and the current choice. A positive close adopts its
    /// choice, redraws, and reloads any side model whose target changed.
    /// </summary>
    private void OnBtnSelectMonster()
    {
        DlgMonsterSuperEvolutionSelectMonster dlg = Dialog.Create<DlgMonsterSuperEvolutionSelectMonster>();
        if (dlg != null)
        {
            dlg.SetData(mCandidateUserMonsters, mPreviewUserMonsters, mSelectedUserMonster);
            dlg.SetOnDialogMsg = (dlgMsg) =>
            {
                if (DlgMessageBox.IsPositiveMsg(dlgMsg))
                {
                    SelectedUserMonster = dlg.SelectedUserMonster;
                    Refresh();
                    UpdateMonsterPreviewMonster(mLeftSelected);
                }
            };
        }
    } 

    /// <summary>
    /// Any message from the combine dialog redraws the stone count and combine markers, since a
    /// combine may have changed them.
    /// </summary>
    private void OnBtnCombine()
    {
        DlgSuperStoneCombine dlg = Dialog.Create<DlgSuperStoneCombine>();

        dlg.SetOnDialogMsg = (dlgMsg) =>
        {
            UpdateSuperStone();
            UpdateBtnCombine();
        };
    }

    /// <summary>
    /// Checks the stones first; the price is checked only when the stones suffice. Too few stones
    /// shows a toast, and too little currency shows an error or buy flow chosen by price type. When
    /// both pass, a buy box confirms, FullSceneManager starts the sequence, and the server request
    /// is sent from its callback.
    /// </summary>
    private void OnBtnSuperEvolution()
    {
        if (IsPreviewMode)
        {
            return;
        }

        bool superStoneEnough = false, priceEnough = false;
        MsgUidAndAmount superStoneInfo = mSuperEvolutionMonster.need_super_stone;
        MsgUserItem userItem = UserDataManager.instance.GetUserItemByUid(superStoneInfo.uid);
        if (userItem != null && userItem.item_count >= superStoneInfo.amount)
        {
            superStoneEnough = true;

            MsgPrice price = mSuperEvolutionMonster.price;
            bool priceAvail = UserDataManager.instance.IsAvailableToBuy(price);
            if (priceAvail)
            {
                priceEnough = true;
            }
        }

        if (!superStoneEnough)
        {
            Toast.Show(StringTable.Get("ustr.super.evolution.super.stone.lack"));
            return;
        }

        if (!priceEnough)
        {
            MsgPrice priceInfo = mSuperEvolutionMonster.price;
            if (priceInfo.type == PriceType.PRT_2 ||
                priceInfo.type == PriceType.PRT_5 ||
                priceInfo.type == PriceType.PRT_6)
            {
                Utils.ShowCommonErrorDialog(Result.USER_RECEIPT_LACK_TOTAL_GACHA_STONE);
            }
            else if (priceInfo.type == PriceType.PRT_4)
            {
                Utils.ShowCommonErrorDialog(Result.USER_RECEIPT_NOT_ENOUGH_PREMIUM_E_CASH);
            }
            else if (priceInfo.type == PriceType.PRT_1)
            {
                // For gold, the shortfall is passed on: a price of 1000 with 600 held passes 400.
                // Price types not listed here return without any message.
                Utils.GoldInstantBuyOrShop(string.Empty, priceInfo.price - UserDataManager.instance.User.Gold);
            }
            else if (priceInfo.type == PriceType.PRT_7)
            {
                Utils.ShowCommonErrorDialog(Result.USER_RECEIPT_NOT_ENOUGH_MONSTER_COIN);
            }

            return;
        }

        if (superStoneEnough && priceEnough)
        {
            string message = string.Format(StringTable.Get("ustr.super.evolution.desc"), StringTable.Get(SelectedMonster.name));
            string message2 = StringTable.Get("ustr.super.evolution.desc.sub");
            string okStr = StringTable.Get("ustr.super.evolution");

            DlgMessageBox dlg = DlgMessageBox.CreateBuyBox(message, message2, string.Empty, mSuperEvolutionMonster.price);
            dlg.setOkButtonTitle(okStr);

            dlg.SetOnDialogMsg = (msg) =>
            {
                if (DlgMessageBox.IsPositiveMsg(msg))
                {
                    FullSceneManager.instance.SuperEvolution(SelectedUserMonster.id, TargetEvolutionUserMonster.monster_uid);
                    FullSceneManager.instance.SetOnMessageFullScene = (code, data) =>
                    {
                        // Code 1 triggers the request. The ids default to the current selection
                        // but are replaced by data of the form "id_uid" when it has at least two
                        // parts, so "12345_678" gives id 12345 and uid 678. A part that fails to
                        // parse is logged and, per TryParse, left as 0.
                        if (code == 1)
                        {
                            ulong selectedMonsterId = SelectedUserMonster.id;
                            uint targetMonsterUid = TargetEvolutionUserMonster.monster_uid;

                            if (!string.IsNullOrEmpty(data))
                            {
                                string[] datas = data.Split('_');
                                if (datas.Length >= 2)
                                {
                                    if (!ulong.TryParse(datas[0], out selectedMonsterId))
                                    {
                                        CloverLog.Log("SuperEvo. FullScene callback error!! selectedMonsterId is invalid");
                                    }

                                    if (!uint.TryParse(datas[1], out targetMonsterUid))
                                    {
                                        CloverLog.Log("SuperEvo. FullScene callback error!! targetMonsterUid is invalid");
                                    }
                                }
                            }

                            Client c = Client.instance;
                            c.RequestMonsterSuperEvolution(selectedMonsterId, targetMonsterUid);

                            CloverLog.Log("New Requset SuperEvo." + selectedMonsterId + "/" + targetMonsterUid);
                        }
                    };
                }
            };
        }
    }

    /// <summary>
    /// Shows the skill detail for the chosen target form, not the source.
    /// </summary>
    private void OnBtnSuperSkill()
    {
        DlgSkillDetail dlg = Dialog.Create<DlgSkillDetail>();
        dlg.SetData(TargetEvolutionMonster);
    }
    
    /// <summary>
    /// On success, reloads both lists and reselects; the tutorial flag was set by the first
    /// Refresh, so an owned candidate wins. It then redraws and opens a 3D info dialog for the new
    /// monster. When the full scene hides, a band announces the new form's active skill and a
    /// success toast shows. Stone shortage and a missing monster get their own messages, and other
    /// results use the common error dialog.
    /// </summary>
    public void OnPacketRspMonsterSuperEvolution(HttpResponseCode httpCode, Result resCode, RspMonsterSuperEvolution rsp)
    {
	    if (Check.IsRspOk(httpCode, resCode))
	    {
		    mCandidateUserMonsters = UserDataManager.instance.GetSuperEvolutionCandidateMonsters();
		    mPreviewUserMonsters = GameDataManager.instance.GetSuperEvolutionPreviewMonsters();
		    SelectFirstMonster();

		    Refresh();
		    // Refresh does its one-time setup only once, so this call reloads the changed models
		    // and resets the choice to the left side.
		    SetSelectedTarget(true);

		    DlgMonster3DInfo dlg = Dialog.Create<DlgMonster3DInfo>();
		    dlg.IsUserMonter = true;
		    dlg.UserMonster = rsp.user_monster;
		    dlg.Refresh();
		    FullSceneManager.instance.SetOnShowFullScene = (show) =>
		    {
			    if (!show)
			    {
				    MsgMonster m = GameDataManager.instance.GetMonster(rsp.user_monster.monster_uid);
				    MsgMonsterSkill skill = GameDataManager.instance.GetMonsterSkill(m.cond_active_skill);

				    string msg1 = StringTable.Get("ustr.monster.evolution.super.skill.learn.alarm");
				    string skillName = StringTable.Get(skill.name);
				    DlgMessageBand band = Dialog.Create<DlgMessageBand>();
				    band.SetData(msg1, skillName, skill, false);

				    Toast.Show(StringTable.Get("ustr.super.evolution.succeed"));
			    }
		    };
	    }
	    else if (resCode == Result.LACK_SUPER_STONE)
	    {
		    DlgMessageBox.Create(StringTable.Get("ustr.super.evolution.super.stone.lack"), DlgMessageBox.MsgBoxType.Confirm);
	    }
	    else if (resCode == Result.MONSTER_NOT_FOUND)
	    {
		    DlgMessageBox.Create(StringTable.Get("ustr.err.user.monster.not.exist"), DlgMessageBox.MsgBoxType.Confirm);
	    }
	    else
	    {
		    Utils.ShowCommonErrorDialog(resCode);
	    }
    }
}
