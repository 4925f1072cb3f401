/*
 * Runs a ship module upgrade screen. The player picks owned food and super-stone items as
 * materials, the dialog previews the level and fill that the combined experience would reach, and
 * the enhance button sends the picks to the server. SetData fills mUpgrades and mShipModule, which
 * Init, Refresh, SetEffect and the level lookups all read. Cell clicks go through AddMaterial or
 * RemoveMaterial, which update mMaterials, mAmountPrice and mExpAmountFromMaterials, then redraw
 * and animate the circles. Touch is disabled while a request is pending and is re-enabled on a
 * failed reply, at the end of the success animation, or when the dialog hides.
 */
using System.Collections;
using System.Collections.Generic;
using Protocol;
using TelnezoRpg;
using UnityEngine;

public class DlgShipEngineModule : Dialog {
    public static string Path = "UI/Lobby/Ship/DlgShipEngineModule";

    #region UI 2017.8.20
    private Transform mUpgradeEffectParent;
    private UITexture mSpCurrentCircle;
    private UITexture mSpPreviewCircle;
    private UILabel mLbPercentToLevelUp;
    private UILabel mLbMoney;
    private UIButton mBtnEnhance;
    private UILabel mLbPreviewOption;
    private UILabel mLbPreviewLv;
    private UILabel mLbBeforeOption;
    private UILabel mLbBeforeLv;
    private UIPanel mInfiniteScrollPanel;
    private UILabel mLbTitle;
    private UIInfiniteTableView mTableView;


    protected override void OnDialogInit() {
        base.OnDialogInit();

        // Each lookup needs the named child to exist in the prefab. If a node is renamed, Find
        // returns null and the GetComponent call on it throws.
        mUpgradeEffectParent = transform.Find("Dialog/Left/auto_code:mUpgradeEffectParent").GetComponent<Transform>();
        mSpCurrentCircle = transform.Find("Dialog/Left/Rune_PowerUp/auto_code:mSpCurrentCircle").GetComponent<UITexture>();
        mSpPreviewCircle = transform.Find("Dialog/Left/Rune_PowerUp/auto_code:mSpPreviewCircle").GetComponent<UITexture>();
        mLbPercentToLevelUp = transform.Find("Dialog/Left/Rune_PowerUp/auto_code:mLbPercentToLevelUp").GetComponent<UILabel>();
        mLbMoney = transform.Find("Dialog/Left/auto_code:mBtnEnhance/auto_code:mLbMoney").GetComponent<UILabel>();
        mBtnEnhance = transform.Find("Dialog/Left/auto_code:mBtnEnhance").GetComponent<UIButton>();
        mLbPreviewOption = transform.Find("Dialog/Left/preview/auto_code:mLbPreviewOption").GetComponent<UILabel>();
        mLbPreviewLv = transform.Find("Dialog/Left/preview/auto_code:mLbPreviewLv").GetComponent<UILabel>();
        mLbBeforeOption = transform.Find("Dialog/Left/before/auto_code:mLbBeforeOption").GetComponent<UILabel>();
        mLbBeforeLv = transform.Find("Dialog/Left/before/auto_code:mLbBeforeLv").GetComponent<UILabel>();
        mInfiniteScrollPanel = transform.Find("Dialog/Right/List/auto_code:mInfiniteScrollPanel").GetComponent<UIPanel>();
        mLbTitle = transform.Find("Dialog/title/auto_code:mLbTitle").GetComponent<UILabel>();
        // The effect is found here, under its prefab parent, because OnDialogShow later moves it
        // under the 3D root.
        mUpgradeEffect = mUpgradeEffectParent.Find("UI");
    }

    #endregion

    /// <summary>
    /// Upgrade rows for the module type, indexed by level minus one, so index 0 holds level 1.
    /// </summary>
    List<MsgShipModuleUpgrade> mUpgrades;
    ShipModuleType mModuleType;
    MsgUserShipModuleUpgrade mShipModule;
    /// <summary>
    /// Summed require_amount cost of every selected material, shown on the enhance button.
    /// </summary>
    uint mAmountPrice = 0;
    /// <summary>
    /// Experience the selected materials would add. It is fed to GetSimulateLevelUpData for every
    /// preview.
    /// </summary>
    uint mExpAmountFromMaterials = 0;
    /// <summary>
    /// Owned candidate items listed in the table, rebuilt by Init.
    /// </summary>
    List<MsgUserItem> mEngineEnhanceMaterials = new List<MsgUserItem>();
    /// <summary>
    /// Selection sent with the upgrade request. It holds one entry per added item uid.
    /// </summary>
    List<MsgUidAndAmount> mMaterials = new List<MsgUidAndAmount>();
    /// <summary>
    /// Upgrade effect, toggled at each level gained during PlayEffect_Enhance.
    /// </summary>
    Transform mUpgradeEffect = null;

    uint GetCurrentLevel { get { return mShipModule.level; } }

    /// <summary>
    /// Stops any running circle animation and snaps both circles to the simulated state. The
    /// current circle shows only while the simulated level still equals the real level. With no
    /// materials the preview fill is forced to 0.
    /// </summary>
    void SetEffect() {
        StopAllCoroutines();

        uint currentLevel;

        float toFillAmount;
        int remainExp;

        mShipModule.GetSimulateLevelUpData(mExpAmountFromMaterials, out currentLevel, out remainExp, out toFillAmount);

        var isShowCurrent = currentLevel == GetCurrentLevel;
        NGUITools.SetActive(mSpCurrentCircle.gameObject, isShowCurrent);

        if (isShowCurrent) {
            // Current fill is exp over the current level row's exp. For example, 30 of 120 gives
            // 0.25.
            float currentFillAmount = (float)mShipModule.exp / CurrentShipModuleUpgradeInfo.exp;
            mSpCurrentCircle.fillAmount = currentFillAmount;
        }
        mSpPreviewCircle.fillAmount = mExpAmountFromMaterials == 0 ? 0 : toFillAmount;
    }

    /// <summary>
    /// Runs the preview circle from the old fill to the new one, at (count_level_up + 1) units per
    /// second, so pending level-ups spin faster. Each time it reaches 1 with level-ups left, it
    /// wraps to 0, drops the count and hides the current circle. Only at count 0 does it clamp to
    /// to_fill_amount and stop. For example, count 1 from 0.5 to 0.3 rises to 1, wraps to 0, then
    /// stops at 0.3.
    /// </summary>
    IEnumerator PlayEffect_InputMaterial(uint count_level_up, float from_fill_amount, float to_fill_amount, bool isShowCurrent) {
        var preview_circle = mSpPreviewCircle;
        var current_circle = mSpCurrentCircle;

        preview_circle.fillAmount = from_fill_amount;

        NGUITools.SetActive(preview_circle.gameObject, true);
        NGUITools.SetActive(current_circle.gameObject, isShowCurrent);

        while (true) {
            preview_circle.fillAmount += Time.deltaTime * (count_level_up + 1);

            if (count_level_up == 0) {
                if (preview_circle.fillAmount >= to_fill_amount) {
                    preview_circle.fillAmount = to_fill_amount;
                    break;
                }
            }

            if (preview_circle.fillAmount >= 1) {
                if (count_level_up > 0) {
                    NGUITools.SetActive(current_circle.gameObject, false);
                    count_level_up--;
                    preview_circle.fillAmount = 0;
                }
            }

            yield return null;
        }

        yield return null;
    }

    /// <summary>
    /// Plays after a successful upgrade. The current circle fills at one unit per second from the
    /// old fill, wraps once per level gained and stops at the final fill. It then re-enables touch,
    /// reloads the module and resets the screen through Init and Refresh.
    /// </summary>
    IEnumerator PlayEffect_Enhance(uint count_level_up, float from_fill_amount, float to_fill_amount) {
        var preview_circle = mSpPreviewCircle;
        var current_circle = mSpCurrentCircle;

        preview_circle.fillAmount = 0;
        current_circle.fillAmount = from_fill_amount;

        NGUITools.SetActive(current_circle.gameObject, true);
        NGUITools.SetActive(preview_circle.gameObject, false);

        while (true) {
            current_circle.fillAmount += Time.deltaTime;

            if (count_level_up == 0) {
                if (current_circle.fillAmount >= to_fill_amount) {
                    current_circle.fillAmount = to_fill_amount;
                    break;
                }
            }

            if (current_circle.fillAmount >= 1) {
                if (count_level_up > 0) {
                    count_level_up--;
                    current_circle.fillAmount = 0;

                    // Turning the effect off then on restarts it, even when it is still active
                    // from the previous level.
                    NGUITools.SetActive(mUpgradeEffect.gameObject, false);
                    NGUITools.SetActive(mUpgradeEffect.gameObject, true);
                }
            }

            yield return null;
        }

        // The wait, hide and success toast happen only when the effect is active, which the wrap
        // above sets for each gained level.
        if (mUpgradeEffect.gameObject.activeInHierarchy) {
            yield return new WaitForSeconds(1);
            NGUITools.SetActive(mUpgradeEffect.gameObject, false);
            Toast.Show(StringTable.Get("ustr.airship.module.success"));
        }

        // Pairs with the touch disable in OnBtnEnhance, so the UI stays locked until the animation
        // ends.
        SceneManager.Scene.UITouchEnable(true);
        // Reads mShipModule again from user data so Init and Refresh work from the stored module,
        // not the copy taken before the request.
        mShipModule = UserDataManager.instance.GetUserShipModule(mModuleType);
        Init();
        Refresh();
    }


    /// <summary>
    /// Level N maps to index N-1. Level 0 has no row, so this returns null.
    /// </summary>
    MsgShipModuleUpgrade CurrentShipModuleUpgradeInfo {
        get {
            var index = (int)mShipModule.level - 1;
            if (index < 0) { // 0 레벨 mShipModule에 0레벨 정보 없음
                return null;
            } else {
                return mUpgrades[index];
            }
        }
    }

    /// <summary>
    /// The next level's row sits at index level. Once level reaches the row count this returns
    /// null, for example at level 5 with 5 rows.
    /// </summary>
    MsgShipModuleUpgrade NextShipModuleUpgradeInfo {
        get {
            var index = (int)mShipModule.level;
            if (mUpgrades.Count <= index) {
                return null;
            }
            return mUpgrades[index];
        }
    }

    /// <summary>
    /// Uses the same level-to-index mapping for any level. It returns null outside 1..Count, for
    /// example for level 0 or Count+1.
    /// </summary>
    MsgShipModuleUpgrade GetModuleUpgradeInfo(uint level) {
        var index = (int)level - 1;
        if (mUpgrades.Count <= index || index < 0) {
            return null;
        } else {
            return mUpgrades[index];
        }
    }


    protected virtual void OnEnable() {
        // Registration lasts from enable to OnDisable, which unregisters the dialog.
        Client.instance.RegisterPacketHandler(this, 10);
    }

    protected virtual void OnDisable() {
        Client.instance.UnregisterPacketHandler(this);
    }

    /// <summary>
    /// Resets the selection, then moves the upgrade effect under the 3D root with unit scale and
    /// zero local position. A coroutine then places it at the UI anchor's world position through
    /// the UI camera.
    /// </summary>
    protected override void OnDialogShow() {
        base.OnDialogShow();

        Init();

        // The anchor stays in the UI, and its position is the target for CorrectPosition after the
        // effect is moved away.
        var parent = mUpgradeEffectParent;

        if (GlobalGOHolder.ThreeDRoot.transform != null) {
            mUpgradeEffect.parent = GlobalGOHolder.ThreeDRoot.transform;
            mUpgradeEffect.localScale = Vector3.one;
            mUpgradeEffect.localPosition = Vector3.zero;
        }

        var uiCam = Utils.FindUICam();
        StartCoroutine(Utils.CorrectPosition(mUpgradeEffect.gameObject, uiCam, parent.position, Vector3.zero));
    }

    /// <summary>
    /// Clears the selection and totals, then rebuilds the candidates. These are whichever of the
    /// eighteen listed food keys the user owns, plus every super stone. It then sorts them, draws
    /// the table at the real level and binds the enhance button. This runs on show and after each
    /// successful upgrade.
    /// </summary>
    private void Init() {
        mMaterials.Clear();
        mAmountPrice = 0;
        mExpAmountFromMaterials = 0;

        var common_1 = "item.food.common.1";
        var common_2 = "item.food.common.2";
        var common_3 = "item.food.common.3";
        var fire_1 = "item.food.fire.1";
        var fire_2 = "item.food.fire.2";
        var fire_3 = "item.food.fire.3";
        var water_1 = "item.food.water.1";
        var water_2 = "item.food.water.2";
        var water_3 = "item.food.water.3";
        var tree_1 = "item.food.tree.1";
        var tree_2 = "item.food.tree.2";
        var tree_3 = "item.food.tree.3";
        var light_1 = "item.food.light.1";
        var light_2 = "item.food.light.2";
        var light_3 = "item.food.light.3";
        var dark_1 = "item.food.dark.1";
        var dark_2 = "item.food.dark.2";
        var dark_3 = "item.food.dark.3";

        string[] foods = {
            common_1, common_2, common_3,
            fire_1, fire_2, fire_3,
            water_1, water_2, water_3,
            tree_1, tree_2, tree_3,
            light_1, light_2, light_3,
            dark_1, dark_2, dark_3
        };

        mEngineEnhanceMaterials.Clear();

        AddUserItemToListFromUIDs(ref mEngineEnhanceMaterials, foods);

        var superStones = UserDataManager.instance.GetUserSuperStoneStuff();

        //list from user item
        foreach (var itemPair in superStones) {
            mEngineEnhanceMaterials.Add(itemPair.Value);
        }

        // After sorting, EXP items come before SUPER_EXP items, and items of the same type are
        // ordered by increase_exp, highest first.
        mEngineEnhanceMaterials.Sort(SortUserItem);

        UpdateItems(GetCurrentLevel);
        this.SetBtnHandler(mBtnEnhance.transform, "OnBtnEnhance");
    }


    /// <summary>
    /// Binds each visible table cell to an item in mEngineEnhanceMaterials. A cell's button stays
    /// enabled if its item is selected, so it can be removed, or if previewLevel is below the
    /// configured max level, so at max only deselection works. A click removes a selected item,
    /// adds a single item directly, or opens the amount dialog for a stack.
    /// </summary>
    void UpdateItems(uint previewLevel) {
        mTableView = mInfiniteScrollPanel.GetComponent<UIInfiniteTableView>();

        var buttonEnable = previewLevel < GameDataManager.GetSetting("airship.module.max.level").v_int;
        mTableView.InitOrRefresh(mEngineEnhanceMaterials.Count, (item, index) => {
            // check index
            if (index < 0 || index >= mEngineEnhanceMaterials.Count) {
                return;
            }
            var go = item.Target;

            // icon
            var icon = go.GetComponentInChildren<ItemIcon>(true);
            var user_item = mEngineEnhanceMaterials[index];
            icon.SetData(user_item, Vector3.one * 1.2f);

            // cell item
            var cell = go.GetComponent<ItemIconCell>();
            cell.transform.localScale = new Vector3(1.2f, 1.2f, 1);
            cell.trChecker.gameObject.SetActive(IsExistInMaterials(user_item));

            UIButton btn = go.GetComponent<UIButton>();
            btn.isEnabled = IsExistInMaterials(user_item) || buttonEnable;

            cell.SetOnBtnClick = () => { // 버튼을 클릭 했을 때
                if (IsExistInMaterials(user_item)) { // 이 아이템이 재료에 추가되어 있을 때
                    RemoveMaterial(user_item);
                    cell.trChecker.gameObject.SetActive(IsExistInMaterials(user_item));
                } else {
                    if (1 < user_item.item_count) { // 아이템 개수가 2개 이상
                        var maxCount = user_item.item_count;
                        var adjusted_count = user_item.item_count;
                        // Simulates using the whole stack without touching the labels. If that
                        // reaches max level, adjusted_count comes back lower and becomes the
                        // slider's upper bound.
                        SimulateMsgUserItem(ref adjusted_count, user_item, user_item.item_count, false);
                        var result = adjusted_count != maxCount;
                        if (result) {
                            maxCount = adjusted_count;
                        }

                        var dlg_engine_module_mm = Dialog.Create<DlgShipEngineModule_MaterialAmount>();

                        dlg_engine_module_mm.SetData(user_item, maxCount);
                        dlg_engine_module_mm.SetOnDialogMsg = (msg) => {
                            if (msg == "OnBtnConfirm") { // 슬라이더에서 확인 버튼 누르면
                                // Only a confirmed positive count is added; a count of zero leaves
                                // the selection as it was.
                                if (dlg_engine_module_mm.mControllerSlider.CurrentCount > 0) { // 슬라이더에 하나 이상 넣어놨을 때
                                    cell.trChecker.gameObject.SetActive(true); // Star in subItem Icon Activated
                                    AddMaterial(user_item, (uint)dlg_engine_module_mm.mControllerSlider.CurrentCount);
                                }
                            } else if (msg == DlgMsgClose) {
                                // On close, Refresh overwrites the labels that the slider previews
                                // changed.
                                Refresh();
                            }
                        };
                        // Each slider change previews that count on the level, option, percent and
                        // price labels, without changing the selection.
                        dlg_engine_module_mm.mControllerSlider.SetOnValidate = () => { //Refresh MM
                            SimulateMsgUserItem(ref adjusted_count, user_item, (uint)dlg_engine_module_mm.mControllerSlider.CurrentCount);
                        };
                    } else if (user_item.item_count == 1) {
                        cell.trChecker.gameObject.SetActive(true);  //Star in Item Icon Activated(amount = 1)
                        AddMaterial(user_item, 1);
                    }
                }
            };
        });
        mTableView.ResetPosition();
    }

    /// <summary>
    /// Comparer for the candidate list. EXP sorts before SUPER_EXP. Within one type, the higher
    /// increase_exp comes first. Any other pair of types compares as 0.
    /// </summary>
    int SortUserItem(MsgUserItem x, MsgUserItem y) {
        var xItem = x.GetItem();
        var yItem = y.GetItem();

        if (xItem.type == MsgItem.ItemType.EXP && yItem.type == MsgItem.ItemType.SUPER_EXP) {
            return -1;
        }

        if (yItem.type == MsgItem.ItemType.EXP && xItem.type == MsgItem.ItemType.SUPER_EXP) {
            return 1;
        }

        if (xItem.type == yItem.type) {
            if (xItem.increase_exp > yItem.increase_exp) {
                return -1;
            } else {
                return 1;
            }
        }

        return 0;
    }

    bool IsExistInMaterials(MsgUserItem user_item) {
        // An item counts as selected when any entry carries its item uid.
        var list = mMaterials.Find(target => target.uid == user_item.item_uid);
        return list != null;
    }

    /// <summary>
    /// Appends a uid and amount entry and adds price and exp for itemCount. It simulates the level
    /// before and after the added exp, so the preview can wrap newLevel - oldLevel times from the
    /// old fill to the new fill. For example, increase_exp 100 times 3 adds 300 exp.
    /// </summary>
    void AddMaterial(MsgUserItem user_item, uint itemCount) {
        MsgUidAndAmount uidAmount = new MsgUidAndAmount();

        uidAmount.amount = itemCount;
        uidAmount.uid = user_item.item_uid;
        mMaterials.Add(uidAmount);

        var item = GameDataManager.instance.GetItem(user_item.item_uid);
        mAmountPrice += item.require_amount.amount * itemCount;

        uint oldLevel = 0;

        float oldFillAmount = 0;
        float fillAmount = 0;

        uint newLevel = 0;
        int remainExp = 0;

        // The old state must be simulated before mExpAmountFromMaterials grows.
        ProtoMsgExtensions.GetSimulateLevelUpData(mShipModule, mExpAmountFromMaterials, out oldLevel, out remainExp, out oldFillAmount);
        mExpAmountFromMaterials += item.increase_exp * itemCount;
        ProtoMsgExtensions.GetSimulateLevelUpData(mShipModule, mExpAmountFromMaterials, out newLevel, out remainExp, out fillAmount);

        StopAllCoroutines();
        // The current circle stays visible only while the old simulated level is still the real
        // level.
        StartCoroutine(PlayEffect_InputMaterial(newLevel - oldLevel, oldFillAmount, fillAmount, GetCurrentLevel == oldLevel));

        Refresh();
    }

    /// <summary>
    /// Drops the item's entry and subtracts its price and exp using the stored amount. It then
    /// redraws and snaps the circles through SetEffect, with no animation.
    /// </summary>
    void RemoveMaterial(MsgUserItem user_item) {
        var material = mMaterials.Find(target => target.uid == user_item.item_uid);

        if (material != null) {
            mMaterials.Remove(material);
        }

        var item = GameDataManager.instance.GetItem(user_item.item_uid);
        mAmountPrice -= item.require_amount.amount * material.amount;
        mExpAmountFromMaterials -= item.increase_exp * material.amount;
        Refresh();
        SetEffect();
    }

    /// <summary>
    /// At max level it only shows a message box. Otherwise it locks touch until the reply and sends
    /// the selected materials.
    /// </summary>
    void OnBtnEnhance() {
        if (mShipModule.GetIsMax()) {
            DlgMessageBox.Create(StringTable.Get("ustr.dlg.monster.rune.max.upgraded"), DlgMessageBox.MsgBoxType.Confirm);
            return;
        }

        SceneManager.Scene.UITouchEnable(false);
        Client.instance.RequestUserShipModuleUpgrade(mModuleType, mMaterials);
    }

    /// <summary>
    /// Simulates the selected exp to get the preview level and fill. It redraws the table for that
    /// level and sets the labels: the level, the option text from that level's first reward amount,
    /// and the percent with two decimals (0.375 shows as "37.50%"). It also sets the price and
    /// enables enhance only when there is a selection and the module is below max.
    /// </summary>
    void Refresh() {
        string lvFormat = "Lv.{0}";
        string info = StringHelper.GetStringShipModuleDesc(mModuleType);

        uint nextLevel = 0;

        float toFillAmount;
        int remainExp;

        mShipModule.GetSimulateLevelUpData(mExpAmountFromMaterials, out nextLevel, out remainExp, out toFillAmount);

        UpdateItems(nextLevel);
        mLbPreviewLv.text = string.Format(lvFormat, nextLevel);
        mLbPreviewOption.text = string.Format(info, GetModuleUpgradeInfo(nextLevel).rewards[0].amount);
        mLbPercentToLevelUp.text = (toFillAmount * 100.0f).ToString("N2") + "%";
        mLbMoney.text = mAmountPrice != 0 ? Utils.ToCurrency((int)mAmountPrice) : "0";
        mBtnEnhance.isEnabled = mMaterials.Count != 0 && !mShipModule.GetIsMax();
    }

    /// <summary>
    /// Previews adding simulateCount of one item on top of the current selection, without changing
    /// the selection. When the result reaches the max level, it lowers adjusted_count by the whole
    /// items that remainExp covers. For example, count 10, increase_exp 50 and remainExp 120 give
    /// 2, so adjusted_count becomes 8. Below max, adjusted_count is left unchanged.
    /// </summary>
    void SimulateMsgUserItem(ref uint adjusted_count, MsgUserItem simulateItem, uint simulateCount, bool isRefreshLabel = true) {
        string lvFormat = "Lv.{0}";
        string info = StringHelper.GetStringShipModuleDesc(mModuleType);

        uint expFromSimulate = 0;
        uint amountPriceFromSimulate = 0;

        var item = GameDataManager.instance.GetItem(simulateItem.item_uid);
        amountPriceFromSimulate = item.require_amount.amount * simulateCount;
        expFromSimulate = item.increase_exp * simulateCount;

        uint nextLevel = 0;
        int remainExp = 0;
        float toFillAmount = 0f;

        mShipModule.GetSimulateLevelUpData(mExpAmountFromMaterials + expFromSimulate, out nextLevel, out remainExp, out toFillAmount);
        // Scaled to a percent here, whereas Refresh multiplies while formatting.
        toFillAmount *= 100;

        if (nextLevel >= GameDataManager.GetSetting("airship.module.max.level").v_int) {
            var labelCount = (uint)remainExp / item.increase_exp;
            adjusted_count = simulateCount - labelCount;
        }

        if (isRefreshLabel) {
            mLbPreviewLv.text = string.Format(lvFormat, nextLevel);
            mLbPreviewOption.text = string.Format(info, GetModuleUpgradeInfo(nextLevel).rewards[0].amount);
            mLbPercentToLevelUp.text = toFillAmount.ToString("N2") + "%";
            // The price shown is the current selection's cost plus the simulated item's cost.
            mLbMoney.text = mAmountPrice + amountPriceFromSimulate != 0 ? Utils.ToCurrency((int)(mAmountPrice + amountPriceFromSimulate)) : "0";
        }
    }

    /// <summary>
    /// Resolves each key to a uid and adds the user's item. Items the user doesn't hold come back
    /// null and are skipped, so only owned items are listed.
    /// </summary>
    void AddUserItemToListFromUIDs(ref List<MsgUserItem> list, string[] uids) {
        foreach (var uidStr in uids) {
            var uid = GameDataManager.instance.GetUidByString(uidStr);
            var user_item = UserDataManager.instance.GetUserItemByUid(uid, false);

            if (user_item == null) {
                continue;
            }

            list.Add(user_item);
        }
    }


    /// <summary>
    /// Selects the module type, loads its upgrade rows and the user's module, and sets the title
    /// for the four known types. Refresh and SetEffect then draw the first preview. It reads
    /// mLbTitle, so it needs OnDialogInit to have run.
    /// </summary>
    public void SetData(ShipModuleType smt) {
        mModuleType = smt;
        mUpgrades = GameDataManager.instance.GetShipModuleUpgrades(smt);
        mShipModule = UserDataManager.instance.GetUserShipModule(smt);

        var key = string.Empty;
        switch (mModuleType) {
            case ShipModuleType.OPTION: key = "ustr.airship.module.1.title"; break;
            case ShipModuleType.ATK: key = "ustr.airship.module.2.title"; break;
            case ShipModuleType.DEF: key = "ustr.airship.module.3.title"; break;
            case ShipModuleType.EXP: key = "ustr.airship.module.4.title"; break;
        }
        mLbTitle.text = StringTable.Get(key);

        Refresh();
        SetEffect();
    }

    public void OnPacketRspUserShipModuleUpgrade(Clover.HttpResponseCode httpCode, Result resCode, RspUserShipModuleUpgrade rsp) {
        if (resCode == Result.SUCCESS) {
            uint currentLevel = GetCurrentLevel;

            uint nextLevel;

            float fillAmount;
            int remainExp;
            // mShipModule is still the copy from before the request, so the simulation starts at
            // the old level. PlayEffect_Enhance reads the new module only after the animation.
            mShipModule.GetSimulateLevelUpData(mExpAmountFromMaterials, out nextLevel, out remainExp, out fillAmount);
            float currentFillAmount = (float)mShipModule.exp / CurrentShipModuleUpgradeInfo.exp;

            StopAllCoroutines();
            StartCoroutine(PlayEffect_Enhance(nextLevel - currentLevel, currentFillAmount, fillAmount));
        } else {
            SceneManager.Scene.UITouchEnable(true);
            Utils.ShowCommonErrorDialog(resCode);
        }
    }
    protected override void OnDialogHide(bool hideBySystem = false) {
        base.OnDialogHide(hideBySystem);

        // Releases the touch lock if the dialog is hidden while a request or an animation is in
        // progress.
        SceneManager.Scene.UITouchEnable(true);
    }
}
