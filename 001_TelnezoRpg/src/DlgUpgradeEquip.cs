/*
 * Lets the player choose up to ten material items and equips to feed into one equip and raises its
 * tier, with an animated gauge showing the result. SetUserEquip stores the target and calls
 * Refresh, which rebuilds the material lists, resets the tier and exp trackers, redraws every
 * panel and starts UpdateGauge, a coroutine that moves the progress bar each frame toward
 * targetTier and targetExp. Tapping a material toggles its list position in a selection set,
 * Calculate rebuilds the predicted tier, exp and gold price from all selections, and
 * RefreshSelectAct redraws the labels while the running gauge follows the new targets.
 * OnbtnUpgrade sends the request, and a successful reply runs CoReward, which replays the gauge
 * from the pre-upgrade state with effects and then reloads the equip. Selections are positions
 * into mMaterialUserItems and mMaterialUserEquips, so UpdateData clears them whenever it rebuilds
 * those lists.
 */
using Protocol;
using System;
using System.Collections;
using System.Collections.Generic;
using TelnezoRpg;
using UnityEngine;

public class DlgUpgradeEquip : Dialog
{
    /// <summary>
    /// Equip being upgraded; UpdateGauge writes its tier while animating, so stats and icon follow
    /// the gauge.
    /// </summary>
    MsgUserEquip mUserEquip;
    /// <summary>
    /// Static data for the target equip; its grade and rare select every tier setting looked up
    /// here.
    /// </summary>
    MsgEquip mEquip;

    // UI
    [SerializeField] CommonInvenItem _cIIEquip = null;

    /// <summary>
    /// Material list whose rows hold all unit items first, then all equips.
    /// </summary>
    [SerializeField] UIInfiniteTableView _iTVMaterialList = null;

    [SerializeField] Transform _trMaxTierPanel = null;
    [SerializeField] Transform _trTierPanel = null;
    [SerializeField] Transform _trAddOption = null;
    /// <summary>
    /// Parent of the ten selection slots built in OnDialogInit.
    /// </summary>
    [SerializeField] Transform _trSelectedParent = null;
    /// <summary>
    /// Moved along the bar by UpdateFillAmount to mark the current fill.
    /// </summary>
    [SerializeField] Transform _trProgressEffect = null;
    [SerializeField] Transform _trStats = null;
    /// <summary>
    /// Visible only when not animating, which is what lets OnBtnClose close the dialog.
    /// </summary>
    [SerializeField] Transform _trClose = null;
    /// <summary>
    /// Shown only while the reward animation runs.
    /// </summary>
    [SerializeField] Transform _trCover = null;
    [SerializeField] Transform _trCircle = null;


    [SerializeField] UISprite _sprProgress = null;

    [SerializeField] UIButton _btnUpgrade = null;

    [SerializeField] UILabel _lbCurrTier = null;
    [SerializeField] UILabel _lbNextTier = null;
    [SerializeField] UILabel _lbExpState = null;
    [SerializeField] UILabel _lbDeltaLevel = null;

    [SerializeField] TweenPosition _tpState = null;
    [SerializeField] TweenPosition _tpEquip = null;
    [SerializeField] TweenAlpha _taState = null;

    /// <summary>
    /// These three lists are indexed together in UpdateStat, which loops over _lbStatNames.Count,
    /// so the other two need at least that many entries.
    /// </summary>
    [SerializeField] List<Transform> _trStatNexs = null;
    [SerializeField] List<UILabel> _lbStatNames = null;
    [SerializeField] List<UILabel> _lbStatValues = null;


    // UPDATE
    List<MsgUserEquip> mMaterialUserEquips = new List<MsgUserEquip>();
    /// <summary>
    /// One entry per single unit; a stack of three becomes three entries with item_count 1.
    /// </summary>
    List<MsgUserItem> mMaterialUserItems = new List<MsgUserItem>();
    /// <summary>
    /// Positions in mMaterialUserEquips, not equip ids; the set keeps each position at most once.
    /// </summary>
    HashSet<ulong> mSelectedMaterialEquipIndices = new HashSet<ulong>();
    /// <summary>
    /// Positions in mMaterialUserItems; an item position and an equip position with the same number
    /// are separate selections.
    /// </summary>
    HashSet<ulong> mSelectedMaterialItemIndices = new HashSet<ulong>();
    /// <summary>
    /// Selection order as (type, list position) pairs; UpdateSelecteds fills the slots in this
    /// order, and SwitchSelectItem and SwitchSelectEquip keep it matched to the two sets.
    /// </summary>
    List<UniRx.Tuple<CommonInvenItem.InvenItemType, int>> mSelectedsTypeAndIndex = new List<UniRx.Tuple<CommonInvenItem.InvenItemType, int>>();
    /// <summary>
    /// Gold cost of the current selection; Calculate rebuilds only its price, so the type stays
    /// GOLD from UpdateData.
    /// </summary>
    MsgPrice total_price = new MsgPrice();

    List<CommonInvenItem> mCommonInvenItems = new List<CommonInvenItem>();

    /// <summary>
    /// target is the tier and exp predicted by Calculate, curr is the tier the gauge shows now, and
    /// origin is the state at the last Refresh, which CoReward uses to replay the climb.
    /// </summary>
    uint targetTier, targetExp, currTier, currExp, originTier, originExp;
    bool animating = false;
    /// <summary>
    /// Running UpdateGauge, kept so Refresh and CoReward can stop it and never have two coroutines
    /// moving the bar.
    /// </summary>
    Coroutine coAnimation;

    public static string Path = "UI/Lobby/MonsterInven/DlgUpgradeEquip";
    /// <summary>
    /// Created on first use in CoSuccessEfeect and reused for every tier-up until the dialog
    /// closes.
    /// </summary>
    GameObject mGoSuccEffect;
    GameObject mGoSuccEffect2;

    /// <summary>
    /// Builds 2 rows of 5 slots, matching the limit of ten in CheckIsFullSelected; x runs -145,
    /// -69, 7, 83, 159 and y is 33 then -42, and SetParent with false keeps these numbers as local
    /// positions under _trSelectedParent.
    /// </summary>
    protected override void OnDialogInit()
    {
        var prefInvenitem = TelnezoRpg.ResourceManager.instance.Load("UI/Common/CommonInvenItem") as GameObject;
        for (int j = 0; j < 2; j++)
        {
            for (int i = 0; i < 5; i++)
            {
                var tmpObj = GameObject.Instantiate(prefInvenitem, new Vector3(-145 + (76 * i), 33 - (75 * j), 0), Quaternion.identity) as GameObject;
                if (tmpObj != null)
                {
                    mCommonInvenItems.Add(tmpObj.GetComponent<CommonInvenItem>());
                    tmpObj.transform.localScale = new Vector3(0.73f, 0.73f, 0.73f);
                    tmpObj.transform.SetParent(_trSelectedParent, false);
                }
            }
        }
        SetDialogBtnHandler("BtnUpgrade", "OnbtnUpgrade");
        SetDialogBtnHandler("BtnClose", "OnBtnClose");

    }

    /// <summary>
    /// Ignored while the animation hides the close control; otherwise destroys the success effects
    /// before closing.
    /// </summary>
    protected override void OnBtnClose()
    {
        if (this._trClose.gameObject.activeSelf)
        {
            if (mGoSuccEffect != null)
            {
                GameObject.Destroy(mGoSuccEffect);
            }
            mGoSuccEffect = null;
            if (mGoSuccEffect2 != null)
            {
                GameObject.Destroy(mGoSuccEffect2);
            }
            mGoSuccEffect2 = null;
            base.OnBtnClose();
        }
    }

    /// <summary>
    /// Entry point, also used by CoReward to reload the equip after an upgrade.
    /// </summary>
    public void SetUserEquip(MsgUserEquip user_equip)
    {
        mUserEquip = user_equip;
        mEquip = GameDataManager.instance.GetEquip(user_equip.equip_uid);
        Refresh();
    }

    /// <summary>
    /// Does nothing until both the user equip and its static data exist.
    /// </summary>
    private void Refresh()
    {
        if (mUserEquip == null || mEquip == null)
        {
            return;
        }

        // UpdateData must run first, because every later step reads the targets, lists and
        // selections it resets.
        UpdateData();
        UpdateEquip();
        UpdateTier();
        UpdateExpState();
        UpdateStat(false);
        UpdateDeltaLevel();
        UpdateSelecteds();
        UpdateMaterials();
        UpdateUpgradeButton();

        UpdateUiForAnimation(false);

        // Stops the previous gauge so only one coroutine writes the fill amount.
        if (coAnimation != null)
        {
            StopCoroutine(coAnimation);
        }
        coAnimation = StartCoroutine(UpdateGauge());
    }

    /// <summary>
    /// Redraws after a selection toggle without rebuilding the lists or restarting the gauge; the
    /// running UpdateGauge picks up the new targets on its next frame.
    /// </summary>
    private void RefreshSelectAct()
    {
        UpdateSelecteds();
        UpdateTier();
        // True shows the next-stat markers when the prediction is above the current tier.
        UpdateStat(true);
        UpdateExpState();
        UpdateDeltaLevel();
        UpdateUpgradeButton();
    }

    #region Update

    /// <summary>
    /// Selections are cleared before the lists are rebuilt, since the positions they hold would
    /// point at other entries afterwards.
    /// </summary>
    private void UpdateData()
    {
        mSelectedMaterialItemIndices.Clear();
        mSelectedMaterialEquipIndices.Clear();
        mSelectedsTypeAndIndex.Clear();

        mMaterialUserItems.Clear();
        mMaterialUserEquips.Clear();
        mMaterialUserEquips = UserDataManager.instance.AvailableUserEquips;
        mMaterialUserEquips.Sort(Utils.CompareUserEquipByUnLocked);
        // Removes the target equip so it can't be offered as its own material.
        mMaterialUserEquips.Remove(this.mUserEquip);

        List<MsgUserItem> materialItems = UserDataManager.instance.GetUserItemByType(MsgItem.ItemType.EQUIP_EXP);
        // Expands each stack into single units so each unit can be selected and counted on its
        // own; OnbtnUpgrade groups them back by uid.
        foreach (MsgUserItem userItem in materialItems)
        {
            for (int i = 0; i < (int)userItem.item_count; i++)
            {
                MsgUserItem tmp = new MsgUserItem();
                tmp.item_uid = userItem.item_uid;
                tmp.item_count = 1;
                mMaterialUserItems.Add(tmp);
            }
        }

        // All three pairs start equal, so the gauge sits still until something is selected.
        targetTier = mUserEquip.tier;
        targetExp = mUserEquip.exp;
        currTier = mUserEquip.tier;
        currExp = mUserEquip.exp;
        originTier = mUserEquip.tier;
        originExp = mUserEquip.exp;
        total_price.type = PriceType.GOLD;
        total_price.price = 0;
    }

    private void UpdateEquip()
    {
        _cIIEquip.SetEquipData(mUserEquip, false);
    }

    /// <summary>
    /// Without isAnimating the loop never ends and follows targets as they change until stopped;
    /// with it, the coroutine sets the bar for currTier, waits 1.5 s, climbs tier by tier with
    /// effects, and ends one second after reaching the target.
    /// </summary>
    IEnumerator UpdateGauge(bool isAnimating = false)
    {
        // Waits one frame before touching the bar.
        yield return null;

        if (isAnimating)
        {
            // Shows the pre-upgrade tier's stats before the climb starts.
            mUserEquip.tier = currTier;
            UpdateStat(false);
        }
        // Starting fill is currExp over the exp needed for the next tier; at max tier no setting
        // exists and the bar keeps its old fill.
        var nextEquipSetting = GameDataManager.instance.GetEquipSetting(mEquip.grade, mEquip.rare, mUserEquip.tier + 1);
        if (nextEquipSetting != null && nextEquipSetting.upgrade_need_exp > 0)
        {
            float fillAmount = (float)currExp / (float)nextEquipSetting.upgrade_need_exp;
            UpdateFillAmount(fillAmount);
        }

        if (isAnimating)
        {
            yield return new WaitForSeconds(1.5f);
        }

        bool animationEnd = false;
        while (true)
        {
            yield return null;

            uint tier = targetTier;
            uint exp = targetExp;

            // Speed in fill per second grows with the tier gap: from tier 3 toward 6 it is 1.2 +
            // (6-3-1)*0.7 = 2.6, so a full bar takes about 0.38 s, while equal tiers give 1.2.
            float scale1 = 1.2f + (float)(currTier >= tier ? currTier - tier : (tier - currTier - 1)) * 0.7f;

            if (currTier < tier)
            {
                // Unscaled time keeps the bar moving when the time scale is changed.
                UpdateFillAmount(Mathf.Clamp01(_sprProgress.fillAmount + (scale1 * Time.unscaledDeltaTime)));

                if (_sprProgress.fillAmount >= 1.0f)
                {
                    // On a full bar the shown tier steps up; a new tier where (tier-1)%5 == 0,
                    // such as 6 or 11, gets the larger effect flag.
                    currTier += 1;

                    if (isAnimating)
                    {
                        StartCoroutine(CoSuccessEfeect((currTier - 1) % 5 == 0));

                        yield return new WaitForSeconds(0.2f);
                        // The equip icon and stats switch to the new tier 0.2 s into the effect.
                        mUserEquip.tier = currTier;
                        UpdateEquip();
                        UpdateStat(false);

                        yield return new WaitForSeconds(0.4f);
                    }

                    // At max tier the bar stays full, since there is no next step to fill.
                    if (!CheckIsMaxTier(currTier, false))
                    {
                        UpdateFillAmount(0.0f);
                    }
                }
            }
            else if (currTier > tier)
            {
                // Drains when the selection was reduced below the shown tier; at empty it drops a
                // tier and refills to full.
                UpdateFillAmount(Mathf.Clamp01(_sprProgress.fillAmount - (scale1 * Time.unscaledDeltaTime)));

                if (_sprProgress.fillAmount <= 0.0f)
                {
                    currTier -= 1;
                    UpdateFillAmount(1.0f);
                }

                // The full bar kept at max tier belongs to the last step, so as soon as it starts
                // draining the shown tier drops once more.
                if (CheckIsMaxTier(currTier, false) && _sprProgress.fillAmount < 1.0f)
                {
                    currTier -= 1;
                }
            }
            else
            {
                var setting = GameDataManager.instance.GetEquipSetting(mEquip.grade, mEquip.rare, currTier + 1);
                if (setting != null && setting.upgrade_need_exp > 0)
                {
                    // Target fill is exp over the next tier's need, for example 50 of 200 gives
                    // 0.25, and both clamps stop the bar on the target without passing it.
                    float targetFillAmount = Mathf.Clamp01((float)exp / (float)setting.upgrade_need_exp);
                    if (_sprProgress.fillAmount <= targetFillAmount)
                    {
                        UpdateFillAmount(Mathf.Clamp(_sprProgress.fillAmount + (scale1 * Time.unscaledDeltaTime), 0, targetFillAmount));
                    }
                    else
                    {
                        UpdateFillAmount(Mathf.Clamp(_sprProgress.fillAmount - (scale1 * Time.unscaledDeltaTime), targetFillAmount, 1));
                    }

                    // Ending only when the fill reaches the target lets the last tier's bar settle
                    // before the coroutine finishes.
                    if (isAnimating && Utils.IsEqual(_sprProgress.fillAmount, targetFillAmount))
                    {
                        animationEnd = true;
                    }
                }
                else if (isAnimating)
                {
                    // At max tier no next setting exists, so the animated run ends here.
                    animationEnd = true;
                }
            }

            if (animationEnd)
            {
                yield return new WaitForSeconds(1.0f);
                yield break;
            }
        }
    }

    /// <summary>
    /// The max panel reflects the real tier, while the next label reflects the prediction.
    /// </summary>
    private void UpdateTier()
    {
        bool isMax = CheckIsMaxTier(mUserEquip.tier, false);
        NGUITools.SetActive(_trMaxTierPanel.gameObject, isMax);
        NGUITools.SetActive(_trTierPanel.gameObject, !isMax);

        if (CheckIsMaxTier(targetTier, false))
        {
            _lbNextTier.text = StringTable.Get("ustr.do.rune.upgrade.end");
        }
        else
        {
            // Labels show tier minus one, so tier 4 reads as step 3 and tier 1 uses the begin
            // text.
            _lbNextTier.text = string.Format(StringTable.Get("ustr.upgrade.step"), (targetTier - 1).ToString());
        }

        if (mUserEquip.tier == 1)
        {
            _lbCurrTier.text = StringTable.Get("ustr.do.rune.upgrade.begin");
        }
        else
        {
            _lbCurrTier.text = string.Format(StringTable.Get("ustr.upgrade.step"), (mUserEquip.tier - 1).ToString());
        }


        // Uses the same (tier-1)%5 == 0 rule as the larger success effect; a prediction of tier 6
        // from a lower tier shows the option marker.
        bool isStarNode = targetTier > mUserEquip.tier && (targetTier - 1) % 5 == 0;
        NGUITools.SetActive(_trAddOption.gameObject, isStarNode);
    }

    private void UpdateExpState()
    {
        // Shows the exp needed for the next step, or at max tier the final step's need, which
        // Calculate also pins targetExp to.
        uint tier = CheckIsMaxTier(targetTier, false) ? targetTier : targetTier + 1;
        var setting = GameDataManager.instance.GetEquipSetting(mEquip.grade, mEquip.rare, tier);
        if (setting != null)
        {
            _lbExpState.text = string.Format(StringTable.Get("ustr.equipmake.equip.upgrade.expnotice"), Mathf.Clamp(targetExp, 0, setting.upgrade_need_exp), setting.upgrade_need_exp);
        }
        else
        {
            _lbExpState.text = string.Empty;
        }
    }

    private void UpdateDeltaLevel()
    {
        // Calculate starts targetTier from the equip's tier and only raises it, so during
        // selection the difference is zero or more.
        _lbDeltaLevel.text = string.Format("+ {0}", targetTier - mUserEquip.tier);
    }

    private void UpdateUpgradeButton()
    {
        // Enabled only when at least one material is selected; no toast here.
        _btnUpgrade.isEnabled = CheckIsSelected(false);
        UIHelper.SetPriceUI(_btnUpgrade.transform, string.Empty, total_price);
    }

    /// <summary>
    /// Stats come from mUserEquip as it stands, so during the animation they follow the tier
    /// UpdateGauge writes into it.
    /// </summary>
    private void UpdateStat(bool showNext = false)
    {
        List<EquipHelper.EquipEffectStat> equipStats = null;
        bool isValid = EquipHelper.MakeEquipStat(ref equipStats, mUserEquip);
        if (isValid)
        {
            NGUITools.SetActive(_trStats.gameObject, true);

            int statCount = equipStats.Count;
            for (int i = 0; i < _lbStatNames.Count; i++)
            {
                NGUITools.SetActive(_trStatNexs[i].gameObject, statCount > i && mUserEquip.tier < targetTier && showNext);
                NGUITools.SetActive(_lbStatNames[i].gameObject, statCount > i);

                if (statCount > i)
                {
                    _lbStatNames[i].text = equipStats[i].GetStringName();
                    _lbStatValues[i].text = equipStats[i].GetStringValue();
                }
                else
                {
                    _lbStatNames[i].text = string.Empty;
                    _lbStatValues[i].text = string.Empty;
                }
            }
        }
        else
        {
            NGUITools.SetActive(_trStats.gameObject, false);
        }
    }

    /// <summary>
    /// Slot i shows the i-th selection in pick order and the rest are reset; the cap of ten keeps
    /// every selection inside the ten slots.
    /// </summary>
    private void UpdateSelecteds()
    {
        for (int i = 0; i < mCommonInvenItems.Count; i++)
        {
            if (i < mSelectedsTypeAndIndex.Count)
            {
                var selectdIndex = mSelectedsTypeAndIndex[i];
                if (selectdIndex.Item1 == CommonInvenItem.InvenItemType.UserItem) 
                {
                    mCommonInvenItems[i].SetItemData(mMaterialUserItems[mSelectedsTypeAndIndex[i].Item2], false);
                }
                else if (selectdIndex.Item1 == CommonInvenItem.InvenItemType.UserEquip)
                {
                    mCommonInvenItems[i].SetEquipData(mMaterialUserEquips[mSelectedsTypeAndIndex[i].Item2], false);
                }
            }
            else
            {
                mCommonInvenItems[i].SetInit();
            }
        }
    }

    private void UpdateMaterials()
    {
        // One list position maps to both kinds: with 4 items and 3 equips the count is 7, and
        // index 5 is equip position 5-4 = 1.
        _iTVMaterialList.InitOrRefresh(mMaterialUserItems.Count + mMaterialUserEquips.Count, (item, index) =>
        {
            if (index < 0 || index >= mMaterialUserItems.Count + mMaterialUserEquips.Count)
            {
                return;
            }

            CommonInvenItem cii = item.Target.GetComponent<CommonInvenItem>();
            if (index < mMaterialUserItems.Count)
            {
                cii.SetItemData(mMaterialUserItems[index], false);
                // Id holds the position within its own list, which is what the selection sets
                // store.
                cii.Id = (ulong)index;

                cii.SetCheck(IsContainSelectedItems(cii.Id));
                cii.SetOnBtnSelect = (self) =>
                {
                    // Deselecting is always allowed; a new pick is refused when ten are chosen,
                    // or, with a toast, when the prediction is already at max tier.
                    if (!IsContainSelectedItems(self.Id) && (CheckIsFullSelected() || CheckIsMaxTier(targetTier, true)))
                        return;

                    bool isIncrease = SwitchSelectItem(self.Id);
                    Calculate(CommonInvenItem.InvenItemType.UserItem, self.Id, isIncrease);
                    cii.SetCheck(IsContainSelectedItems(self.Id));
                    RefreshSelectAct();
                };
            }
            else
            {
                cii.SetEquipData(mMaterialUserEquips[index - mMaterialUserItems.Count], true);
                cii.Id = (ulong)(index - mMaterialUserItems.Count);

                cii.SetCheck(IsContainSelectedEquips(cii.Id));
                cii.SetOnBtnSelect = (self) =>
                {
                    // The locked check runs first, so a locked equip shows its toast and can never
                    // be toggled.
                    if (CheckLockedEquips(self.Id) || (!IsContainSelectedEquips(self.Id) && (CheckIsFullSelected() || CheckIsMaxTier(targetTier, true))))
                        return;

                    bool isIncrease = SwitchSelectEquip(self.Id);
                    Calculate(CommonInvenItem.InvenItemType.UserEquip, self.Id, isIncrease);
                    cii.SetCheck(IsContainSelectedEquips(self.Id));
                    RefreshSelectAct();
                };
            }
        });

        _iTVMaterialList.ResetPosition();
    }

    #endregion Update

    #region UI Box

    /// <summary>
    /// id is a position in mMaterialUserEquips.
    /// </summary>
    private bool CheckLockedEquips(ulong id)
    {
        bool lockd = mMaterialUserEquips[(int)id].locked;
        if (lockd)
        {
            Toast.Show(StringTable.Get("ustr.dlg.monster.equip.unavailable.equip.locked"), Toast.ToastTimeType.Normal);
        }
        return lockd;
    }

    /// <summary>
    /// A tier counts as max when no setting exists for the tier after it; most callers pass false
    /// to skip the toast.
    /// </summary>
    private bool CheckIsMaxTier(uint tier, bool showToast = true)
    {
        bool ismax = GameDataManager.instance.GetEquipSetting(mEquip.grade, mEquip.rare, tier + 1) == null;
        if (ismax)
        {
            if (showToast)
            {
                Toast.Show(StringTable.Get("ustr.equipmake.equip.upgrade.maxexp.desc"), Toast.ToastTimeType.Normal);
            }
        }
        return ismax;
    }

    /// <summary>
    /// Returns true when at least one material is selected; only the false case shows the toast.
    /// </summary>
    private bool CheckIsSelected(bool showToast = true)
    {
        bool isnotSelect = mSelectedMaterialItemIndices.Count + mSelectedMaterialEquipIndices.Count > 0;
        if (!isnotSelect)
        {
            if (showToast)
            {
                Toast.Show(StringTable.Get("ustr.equipmake.equip.manage.desc"), Toast.ToastTimeType.Normal);
            }
        }
        return isnotSelect;
    }

    private bool CheckIsFullSelected()
    {
        // Ten equals the number of slots built in OnDialogInit.
        bool isFull = mSelectedMaterialItemIndices.Count + mSelectedMaterialEquipIndices.Count >= 10;
        return isFull;
    }

    #endregion UI Box

    #region Select

    private bool IsContainSelectedItems(ulong id)
    {
        return mSelectedMaterialItemIndices.Contains(id);
    }

    private bool IsContainSelectedEquips(ulong id)
    {
        return mSelectedMaterialEquipIndices.Contains(id);
    }

    /// <summary>
    /// HashSet.Add fails for an existing id, so that branch deselects by removing the id from the
    /// set and its pair from the order list; returns true only when added.
    /// </summary>
    private bool SwitchSelectItem(ulong id)
    {
        if (!mSelectedMaterialItemIndices.Add(id))
        {
            mSelectedsTypeAndIndex.RemoveAll(item => item.Item1 == CommonInvenItem.InvenItemType.UserItem && item.Item2 == (int)id);
            mSelectedMaterialItemIndices.Remove(id);
            return false;
        }
        mSelectedsTypeAndIndex.Add(new UniRx.Tuple<CommonInvenItem.InvenItemType, int>(CommonInvenItem.InvenItemType.UserItem, (int)id));
        return true;
    }

    private bool SwitchSelectEquip(ulong id) 
    {
        if (!mSelectedMaterialEquipIndices.Add(id))
        {
            mSelectedsTypeAndIndex.RemoveAll(item => item.Item1 == CommonInvenItem.InvenItemType.UserEquip && item.Item2 == (int)id);
            mSelectedMaterialEquipIndices.Remove(id);
            return false;
        }
        mSelectedsTypeAndIndex.Add(new UniRx.Tuple<CommonInvenItem.InvenItemType, int>(CommonInvenItem.InvenItemType.UserEquip, (int)id));
        return true;
    }

    /// <summary>
    /// Rebuilds the prediction from every current selection, starting from the equip's own tier and
    /// exp, then carries exp into tiers.
    /// </summary>
    private void Calculate(CommonInvenItem.InvenItemType type, ulong selectedIndex, bool isIncrease = true)
    {
        targetTier = mUserEquip.tier;
        targetExp = mUserEquip.exp;
        total_price.price = 0;

        foreach (var selectedItemIndex in mSelectedMaterialItemIndices)
        {
            MsgItem item = GameDataManager.instance.GetItem(mMaterialUserItems[(int)selectedItemIndex].item_uid);
            // Exp stones are valued by item grade; equip materials use their grade, rare and own
            // tier.
            MsgEquipSetting setting = GameDataManager.instance.GetEquipExpStoneSetting(item.grade);

            targetExp += setting.upgrade_growup_exp;
            total_price.price += setting.upgrade_price.price;
        }
        foreach (var selectedEquipIndex in mSelectedMaterialEquipIndices)
        {
            MsgEquip equip = GameDataManager.instance.GetEquip(mMaterialUserEquips[(int)selectedEquipIndex].equip_uid);
            MsgEquipSetting setting = GameDataManager.instance.GetEquipSetting(equip.grade, equip.rare, mMaterialUserEquips[(int)selectedEquipIndex].tier);
            targetExp += setting.upgrade_growup_exp;
            total_price.price += setting.upgrade_price.price;
        }
        // Example: tier 2 with 30 exp plus 250 gives 280; needing 100 for tier 3 leaves 180 at
        // tier 3, and needing 200 for tier 4 stops there.
        while (true)
        {
            MsgEquipSetting afterSetting = GameDataManager.instance.GetEquipSetting(mEquip.grade, mEquip.rare, targetTier + 1);
            if (afterSetting == null)
            {
                break;
            }

            if (targetExp >= afterSetting.upgrade_need_exp)
            {
                ++targetTier;

                if (CheckIsMaxTier(targetTier, false))
                {
                    // On reaching max tier exp is pinned to that step's need and any excess is
                    // dropped.
                    targetExp = afterSetting.upgrade_need_exp;
                }
                else
                {
                    targetExp -= afterSetting.upgrade_need_exp;
                }
            }
            else
            {
                break;
            }
        }
    }

    /// <summary>
    /// Checks run in order: max tier and empty selection each show a toast, then gold decides
    /// between buying and sending.
    /// </summary>
    private void OnbtnUpgrade()
    {
        if (CheckIsMaxTier(mUserEquip.tier))
            return;

        if (!CheckIsSelected())
            return;

        if (!UserDataManager.instance.IsAvailableToBuy(total_price))
        {
            // The shortfall in gold is handed to the instant-buy or shop flow instead of sending
            // the request.
            uint lackGold = total_price.price - UserDataManager.instance.User.Gold;
            Utils.GoldInstantBuyOrShop("", lackGold);
        }
        else
        {
            List<ulong> materialEquipUserEquipIds = new List<ulong>();
            List<MsgUidAndAmount> materialItemUidAndCounts = new List<MsgUidAndAmount>();

            // Positions become server ids, and positions outside the lists are skipped.
            foreach (var selectedIndex in mSelectedMaterialEquipIndices)
            {
                if ((int)selectedIndex >= mMaterialUserEquips.Count)
                    continue;
                materialEquipUserEquipIds.Add(mMaterialUserEquips[(int)selectedIndex].id);
            }
            // Units are grouped back by uid, so three selected units of the same stone become one
            // entry with amount 3.
            foreach (var selectedIndex in mSelectedMaterialItemIndices)
            {
                if ((int)selectedIndex >= mMaterialUserItems.Count)
                    continue;

                var itemUid = mMaterialUserItems[(int)selectedIndex].item_uid;
                MsgUidAndAmount materialItem = materialItemUidAndCounts.Find(x => x.uid == itemUid);
                if (materialItem == null)
                {
                    MsgUidAndAmount newMaterualItem = new MsgUidAndAmount();
                    newMaterualItem.uid = itemUid;
                    newMaterualItem.amount = 1;
                    materialItemUidAndCounts.Add(newMaterualItem);
                }
                else
                {
                    materialItem.amount += 1;
                }
            }

            TelnezoRpg.Client.instance.RequestUpgradeEquip(
                mUserEquip.id,
                materialEquipUserEquipIds,
                materialItemUidAndCounts);
        }
    }

    #endregion Select

    #region Animation

    /// <summary>
    /// Loads the effect once, moves it onto the equip icon and turns it off and on so its
    /// enable-time behaviour runs again; takes 0.6 s in total.
    /// </summary>
    IEnumerator CoSuccessEfeect(bool isEffect2 = false)
    {
        if (mGoSuccEffect == null)
        {
            var eff = TelnezoRpg.ResourceManager.instance.Load("Effect_Common/UI_Roonupgrade_01A", typeof(GameObject)) as GameObject;
            mGoSuccEffect = UtilsMonoBehavior.Instantiate3dEffect(eff as GameObject, Utils.UIEffectRoot(), Vector3.one);
        }
        StartCoroutine(Utils.CorrectPosition(mGoSuccEffect, Utils.FindUICam(), _cIIEquip.transform.position));

        if (mGoSuccEffect.activeSelf == true)
        {
            mGoSuccEffect.SetActive(false);
        }
        mGoSuccEffect.SetActive(true);
        SoundManager.instance.PlaySound(SoundManager.SoundType.monster_gem_powerupsuccess, 0);

        _trCircle.gameObject.SetActive(true);

        yield return new WaitForSeconds(0.4f);
        _trCircle.gameObject.SetActive(false);
        yield return new WaitForSeconds(0.2f);
    }

    /// <summary>
    /// The gauge is replayed from the origin values toward targetTier and targetExp as last set by
    /// Calculate, and only after it finishes is the equip reloaded and the dialog rebuilt through
    /// SetUserEquip.
    /// </summary>
    IEnumerator CoReward(RspUpgradeEquip rsp)
    {
        UpdateUiForAnimation(true);
        UpdateDataForAnimation(rsp.user_equip);

        if (coAnimation != null)
        {
            StopCoroutine(coAnimation);
        }
        // The idle gauge was stopped just above, so this animated run is the only one moving the
        // bar.
        yield return StartCoroutine(UpdateGauge(true));

        SetUserEquip(UserDataManager.instance.GetUserEquip(rsp.user_equip.id, false, false));
        UpdateUiForAnimation(false);
    }

    #endregion Animation

    #region Update UI

    /// <summary>
    /// Moves the marker to width times fill; a 400-wide bar at 0.25 puts it at x 100.
    /// </summary>
    private void UpdateFillAmount(float amount)
    {
        _sprProgress.fillAmount = Mathf.Clamp01(amount);
        _trProgressEffect.transform.localPosition = new Vector3(_sprProgress.width * _sprProgress.fillAmount, _sprProgress.transform.localPosition.y, 0);
    }

    /// <summary>
    /// True shows the cover, hides the controls and plays the tweens from their start; false stops
    /// them with the alpha at its end value; both hide the circle and option marker.
    /// </summary>
    private void UpdateUiForAnimation(bool isAminating)
    {
        _trCover.gameObject.SetActive(isAminating);
        _trClose.gameObject.SetActive(!isAminating);
        _lbDeltaLevel.gameObject.SetActive(!isAminating);
        _lbExpState.gameObject.SetActive(!isAminating);
        _btnUpgrade.gameObject.SetActive(!isAminating);

        _trCircle.gameObject.SetActive(false);
        _trAddOption.gameObject.SetActive(false);

        _tpState.ResetToBeginning();
        _tpEquip.ResetToBeginning();
        _taState.ResetToBeginning();

        _taState.value = isAminating ? _taState.from : _taState.to;

        _tpState.enabled = isAminating;
        _tpEquip.enabled = isAminating;
        _taState.enabled = isAminating;

    }

    /// <summary>
    /// Resets the shown tier and exp to the values from before the upgrade so the replay starts
    /// there.
    /// </summary>
    private void UpdateDataForAnimation(MsgUserEquip userEquip)
    {
        mUserEquip = userEquip;
        currTier = originTier;
        currExp = originExp;
    }

    #endregion Update UI

    #region Network

    /// <summary>
    /// Success plays the reward; RUNE_NOT_ENOUGH rebuilds the lists and clears the selection
    /// through Refresh; other results show the common error dialog.
    /// </summary>
    public void OnPacketRspUpgradeRune(Clover.HttpResponseCode httpCode, Result resCode, RspUpgradeEquip rsp)
    {
        if (Clover.Check.IsRspOk(httpCode, resCode))
        {
            StartCoroutine(CoReward(rsp));
        }
        else
        {
            if (resCode == Result.RUNE_NOT_ENOUGH)
            {
                Refresh();
            }
            else
            {
                Utils.ShowCommonErrorDialog(resCode);
            }
        }
    }

    #endregion Network
}
