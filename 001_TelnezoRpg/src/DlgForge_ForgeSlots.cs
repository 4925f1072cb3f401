/*
 * Holds the player's picks for the forge's four input slots (material, grade stone, grade-up item
 * and lucky stone). It shows required counts, the resulting grade range, the success rate and the
 * gold price, and sends the make-equip request. Each slot setter stores its item and calls
 * Refresh, which recomputes everything from the recipe matched by material and grade stone.
 * OnBtnForge checks selection, counts and gold before calling RequestMakeEquip. A successful reply
 * stores the new equip and sets mIsForgeClicked; Update then reveals the used inputs as the radial
 * fill rises and, once it is full, opens the result dialog and unblocks buttons.
 */
using UnityEngine;

public class DlgForge_ForgeSlots : MonoBehaviour
{
    [HideInInspector]
    public DlgForge_ForgeEquipPanel mParent;

    /// <summary>
    /// Slot icon sprites. Each input icon is visible only while its slot holds an item; the equip
    /// icon is visible only while a recipe is resolved.
    /// </summary>
    UISprite mSpEquipSlot;
    UISprite mSpMaterialSlot;
    UISprite mSpGradeStoneSlot;
    UISprite mSpGradeUpSlot;
    UISprite mSpLuckySlot;

    /// <summary>
    /// Children of Base/Success that Update reveals one by one during the forge animation, timed by
    /// the fill of mRadial.
    /// </summary>
    GameObject mGoSuccess;
    GameObject mGoMaterial;
    GameObject mGoGradeStone;
    GameObject mGoStarStone;
    GameObject mGoLuckyStone;
    GameObject mGoWeapon;

    UITexture mRadial;

    UILabel mLbGradeLeft;
    UILabel mLbGradeRight;
    UILabel mLbForgeProb;
    UILabel mLbForgePrice;
    UILabel mLbMaterialTxt;
    UILabel mLbGradeStoneTxt;

    /// <summary>
    /// Current slot picks, where null means empty. Material and grade stone are both needed for any
    /// recipe lookup; grade-up and lucky stone are optional extras.
    /// </summary>
    Protocol.MsgUserItem mMaterial = null;
    Protocol.MsgUserItem mGradeStone = null;
    Protocol.MsgUserItem mGradeUp = null;
    Protocol.MsgUserItem mLuckyStone = null;
    /// <summary>
    /// Filled from a successful make-equip reply and read by Update when the animation finishes.
    /// </summary>
    Protocol.MsgEquip mRspEquip = null;
    Protocol.MsgUserEquip mRspUserEquip = null;

    /// <summary>
    /// The success rate is in percent and starts at a base of 5. The price is replaced by the
    /// recipe price in SetMaterialCount.
    /// </summary>
    uint mForgeProb = 5;
    uint mForgePrice = 5000;

    /// <summary>
    /// Set by SetMaterialCount and checked by OnBtnForge, so they reflect the most recent Refresh.
    /// </summary>
    bool mIsEnoughMaterial = false;
    bool mIsEnoughGradeStone = false;
    
    /// <summary>
    /// True from a successful reply until the radial fill reaches 1. It is the only thing that
    /// makes Update act.
    /// </summary>
    bool mIsForgeClicked = false;

    DlgShop_NewRuneRecved mNewRuneEffect;

    void Awake()
    {
        mSpEquipSlot = transform.Find("Base/EquipSlot/Icon").GetComponent<UISprite>();
        mSpMaterialSlot = transform.Find("Base/MaterialSlot/Icon").GetComponent<UISprite>();
        mSpGradeStoneSlot = transform.Find("Base/GradeStoneSlot/Icon").GetComponent<UISprite>();
        mSpGradeUpSlot = transform.Find("Base/GradeUpSlot/Icon").GetComponent<UISprite>();
        mSpLuckySlot = transform.Find("Base/LuckySlot/Icon").GetComponent<UISprite>();

        mLbGradeLeft = transform.Find("ForgeProb/Left/Txt").GetComponent<UILabel>();
        mLbGradeRight = transform.Find("ForgeProb/Right/Txt").GetComponent<UILabel>();
        mLbForgeProb = transform.Find("ForgeProb/TxtProb").GetComponent<UILabel>();
        mLbForgePrice = transform.Find("BtnForge/Price").GetComponent<UILabel>();
        mLbMaterialTxt = transform.Find("Base/MaterialSlot/Txt").GetComponent<UILabel>();
        mLbGradeStoneTxt = transform.Find("Base/GradeStoneSlot/Txt").GetComponent<UILabel>();

        mGoSuccess = transform.Find("Base/Success").gameObject;
        mRadial = transform.Find("Base/Success/RadialEquip").GetComponent<UITexture>();
        mGoMaterial = transform.Find("Base/Success/Material").gameObject;
        mGoGradeStone = transform.Find("Base/Success/GradeStone").gameObject;
        mGoStarStone = transform.Find("Base/Success/StarStone").gameObject;
        mGoLuckyStone = transform.Find("Base/Success/LuckyStone").gameObject;
        mGoWeapon = transform.Find("Base/Success/Weapon").gameObject;

        // Shows the base rate of 5 before any slot is filled.
        SetForgeProb(5);

        // The click handler is given as a method name string, so OnBtnForge must keep that name.
        this.SetBtnHandler("BtnForge", "OnBtnForge");
    }

    private void OnEnable()
    {
        // Make-equip replies are registered for this object only while it is enabled. OnDisable
        // removes the registration.
        TelnezoRpg.Client.instance.RegisterPacketHandler(this, Define.ECode.E_CODE_MAKE_EQUIP);
    }

    private void OnDisable()
    {
        TelnezoRpg.Client.instance.UnregisterPacketHandler(this);
    }

    void Reset()
    {
        // Placeholder state used whenever the recipe or grade item cannot be resolved. The equip
        // icon is hidden, grades and price are zeroed and counts read 00/00. The success-rate
        // label is left unchanged.
        NGUITools.SetActive(mSpEquipSlot.gameObject, false);
        mLbGradeLeft.text = "0";
        mLbGradeRight.text = "0";
        mLbMaterialTxt.text = "00/00";
        mLbGradeStoneTxt.text = "00/00";
        mLbForgePrice.text = "0";
    }

    void Update()
    {
        if(mIsForgeClicked)
        {
            // Bands are tested from the highest threshold down, so each frame falls into exactly
            // one band. For example, a fill of 0.65 only considers the material piece. The order
            // of reveal is lucky stone at 0.1, grade stone at 0.3, material at 0.6, star stone at
            // 0.8 and weapon at 0.9. Each piece is shown once and only if its slot is filled,
            // except the weapon, which always shows.
            if(1 > mRadial.fillAmount)
            {
                if (0.9f <= (mRadial.fillAmount))
                {
                    if (false == mGoWeapon.activeSelf)
                    {
                        NGUITools.SetActive(mGoWeapon, true);
                    }
                }
                else if (0.8f <= (mRadial.fillAmount))
                {
                    if (false == mGoStarStone.activeSelf && null != mGradeUp)
                    {
                        NGUITools.SetActive(mGoStarStone, true);
                    }
                }
                else if (0.6f <= (mRadial.fillAmount))
                {
                    if (false == mGoMaterial.activeSelf && null != mMaterial)
                    {
                        NGUITools.SetActive(mGoMaterial, true);
                    }
                }
                else if (0.3f <= (mRadial.fillAmount))
                {
                    if (false == mGoGradeStone.activeSelf && null != mGradeStone)
                    {
                        NGUITools.SetActive(mGoGradeStone, true);
                    }
                }
                else if (0.1f <= (mRadial.fillAmount))
                {
                    if (false == mGoLuckyStone.activeSelf && null != mLuckyStone)
                    {
                        NGUITools.SetActive(mGoLuckyStone, true);
                    }
                }
            }
            else
            {
                // At a fill of 1 or more the sequence ends. The flag and fill are reset and
                // buttons are unblocked before the result dialog opens.
                mIsForgeClicked = false;
                mRadial.fillAmount = 0;
                BlockButtons(false);

                DlgShop_NewRuneRecved dlg = Dialog.Create<DlgShop_NewRuneRecved>(false);
                if (null != dlg)
                {
                    // The grade shown in the result comes from the grade-stone item and is passed
                    // together with whether a grade-up item was used.
                    Protocol.MsgItem item = TelnezoRpg.GameDataManager.instance.GetItem(mGradeStone.item_uid);
                    if (null == item)
                        return;

                    bool isRare = TelnezoRpg.GameDataManager.instance.IsRareEquip(mRspEquip);

                    dlg.SetUserEquipDetail(mRspUserEquip, mRspEquip.icon, item.grade, null != mGradeUp);
                    // The blacksmith smiles only when the result dialog reports its end. isRare is
                    // taken from the newly made equip.
                    dlg.SetOnReceiveEnd = () =>
                    {
                        mParent.SetBlackSmithSmile(isRare);
                    };

                    // Background music is lowered to 0.2 while a rare or a normal success sound
                    // plays.
                    TelnezoRpg.MonoBehaviourSingleton<SoundManager>.instance.SetPlayingBGMVolume(0.2f);
                    if (isRare)
                        TelnezoRpg.MonoBehaviourSingleton<SoundManager>.instance.PlaySound(SoundManager.SoundType.monster_gem_powerupsuccess);
                    else
                        TelnezoRpg.MonoBehaviourSingleton<SoundManager>.instance.PlaySound(SoundManager.SoundType.notice_congratulation);
                }
            }
        }
    }

    public void Refresh()
    {
        SetMaterialCount();
        SetStarGrade();
    }

    void SetMaterialCount()
    {
        if (null == mMaterial || null == mGradeStone)
        {
            Reset();
            return;
        }

        uint matName = 0;
        uint grName = 0;
        string matTxt = null;
        string grTxt = null;

        // The recipe is keyed by the material and grade-stone uids. It supplies the required
        // amounts, the equip part used for the thumbnail and the gold price.
        Protocol.MsgEquipRecipe recipe = TelnezoRpg.GameDataManager.instance.GetEquipRecipeWithMatGrade(mMaterial.item_uid, mGradeStone.item_uid);
        if (null == recipe)
        {
            Reset();
            return;
        }

        matName = recipe.material.amount;
        grName = recipe.grade_stone.amount;

        matTxt = matName.ToString();
        grTxt = grName.ToString();

        // The owned count is compared with the recipe amount. For example, 3 owned of 5 needed
        // shows a red "3" followed by "/5" and sets mIsEnoughMaterial to false. The grade stone
        // below follows the same rule.
        if (mMaterial.item_count < matName)
        {
            mIsEnoughMaterial = false;
            matTxt = StringHelper.GetColoredString(Color.red, mMaterial.item_count.ToString());
        }
        else
        {
            mIsEnoughMaterial = true;
            matTxt = mMaterial.item_count.ToString();
        }

        matTxt += "/" + matName.ToString();

        if (mGradeStone.item_count < grName)
        {
            mIsEnoughGradeStone = false;
            grTxt = StringHelper.GetColoredString(Color.red, mGradeStone.item_count.ToString());
        }
        else
        {
            mIsEnoughGradeStone = true;
            grTxt = mGradeStone.item_count.ToString();
        }

        grTxt += "/" + grName.ToString();

        mLbMaterialTxt.text = matTxt;
        mLbGradeStoneTxt.text = grTxt;

        // The equip slot icon appears only once a recipe exists and is chosen from the recipe's
        // part.
        mSpEquipSlot.spriteName = EquipHelper.MakeEquipThumnailNmae(recipe.part);
        NGUITools.SetActive(mSpEquipSlot.gameObject, true);

        // mForgePrice and its label follow the recipe price, formatted as currency.
        mForgePrice = recipe.price.price;
        mLbForgePrice.text = Utils.ToCurrency(mForgePrice);
    }

    void SetStarGrade()
    {
        if (null == mMaterial || null == mGradeStone)
        {
            Reset();
            return;
        }

        Protocol.MsgItem item = TelnezoRpg.GameDataManager.instance.GetItem(mGradeStone.item_uid);
        if (null == item)
        {
            Reset();
            return;
        }

        // The range runs from the grade stone's grade to two above it, and shifts up one when a
        // grade-up item is set. For example, grade 3 shows 3 and 5, or 4 and 6 with a grade-up
        // item.
        uint gradeLeft = item.grade;
        uint gradeRight = gradeLeft + 2;

        if(null != mGradeUp)
        {
            gradeLeft++;
            gradeRight++;
        }

        mLbGradeLeft.text = gradeLeft.ToString();
        mLbGradeRight.text = gradeRight.ToString();

        // The rate is rebuilt from 5 on every call, so repeated refreshes never stack bonuses. A
        // lucky stone adds v_float times 100, truncated: a v_float of 0.25 gives 5 + 25 = 30.
        mForgeProb = 5;

        if (null != mLuckyStone)
        {
            Protocol.MsgItem itemLucky = TelnezoRpg.GameDataManager.instance.GetItem(mLuckyStone.item_uid);
            if (null == itemLucky)
            {
                Reset();
                return;
            }

            mForgeProb += (uint)(itemLucky.v_float * 100);
        }

        SetForgeProb(mForgeProb);
    }

    void SetForgeProb(uint prob)
    {
        // The localized template receives the rate as its format argument. A missing or empty
        // template clears the label.
        string txt = TelnezoRpg.StringTable.Get("ustr.equipmake.equip.rare.prob");

        if (string.IsNullOrEmpty(txt))
        {
            mLbForgeProb.text = string.Empty;
        }
        else
        {
            mLbForgeProb.text = string.Format(txt, prob);
        }
    }

    /// <summary>
    /// Null empties the slot and hides its piece in the success animation; otherwise the slot shows
    /// the item's icon from game data. Either way the pick is stored and Refresh recalculates. The
    /// other three setters follow the same pattern.
    /// </summary>
    public void OnClickEquipMaterialItem(Protocol.MsgUserItem ui)
    {
        if (null == ui)
        {
            NGUITools.SetActive(mSpMaterialSlot.gameObject, false);
            NGUITools.SetActive(mGoMaterial, false);
        }
        else
        {
            NGUITools.SetActive(mSpMaterialSlot.gameObject, true);
            Protocol.MsgItem item = TelnezoRpg.GameDataManager.instance.GetItem(ui.item_uid);
            mSpMaterialSlot.spriteName = item.icon;
        }
        mMaterial = ui;

        Refresh();
    }

    public void OnClickEquipGradeStoneItem(Protocol.MsgUserItem ui)
    {
        if (null == ui)
        {
            NGUITools.SetActive(mSpGradeStoneSlot.gameObject, false);
            NGUITools.SetActive(mGoGradeStone, false);
        }
        else
        {
            NGUITools.SetActive(mSpGradeStoneSlot.gameObject, true);
            Protocol.MsgItem item = TelnezoRpg.GameDataManager.instance.GetItem(ui.item_uid);
            mSpGradeStoneSlot.spriteName = item.icon;
        }
        mGradeStone = ui;

        Refresh();
    }

    /// <summary>
    /// The grade-up and lucky setters default to null, so calling them with no argument clears the
    /// slot.
    /// </summary>
    public void OnClickEquipGradeUpItem(Protocol.MsgUserItem ui = null)
    {
        if (null == ui)
        {
            NGUITools.SetActive(mSpGradeUpSlot.gameObject, false);
            NGUITools.SetActive(mGoStarStone, false);
        }
        else
        {
            NGUITools.SetActive(mSpGradeUpSlot.gameObject, true);
            Protocol.MsgItem item = TelnezoRpg.GameDataManager.instance.GetItem(ui.item_uid);
            mSpGradeUpSlot.spriteName = item.icon;
        }
        mGradeUp = ui;

        Refresh();
    }

    public void OnClickEquipLuckyItem(Protocol.MsgUserItem ui = null)
    {
        if (null == ui)
        {
            NGUITools.SetActive(mSpLuckySlot.gameObject, false);
            NGUITools.SetActive(mGoLuckyStone, false);
        }
        else
        {
            NGUITools.SetActive(mSpLuckySlot.gameObject, true);
            Protocol.MsgItem item = TelnezoRpg.GameDataManager.instance.GetItem(ui.item_uid);
            mSpLuckySlot.spriteName = item.icon;
        }
        mLuckyStone = ui;

        Refresh();
    }

    void OnBtnForge()
    {
        // Checks run in a fixed order: both required slots picked, then enough of each (according
        // to the last Refresh), then gold. If items are lacking, the player is offered a jump to
        // the exploration scene.
        if (null == mMaterial || null == mGradeStone)
        {
            DlgMessageBox.Create(TelnezoRpg.StringTable.Get("ustr.equipmake.equipmaterial.notselectedpop"), DlgMessageBox.MsgBoxType.Confirm);
            return;
        }

        if (false == mIsEnoughMaterial || false == mIsEnoughGradeStone)
        {
            DlgMessageBox msgBox = DlgMessageBox.Create(TelnezoRpg.StringTable.Get("ustr.equipmake.equipmaterial.lackpop"), DlgMessageBox.MsgBoxType.OkCancel);
            msgBox.setOkButtonTitle(TelnezoRpg.StringTable.Get("ustr.lobby.mission.direct.linked")).SetOnDialogMsg = delegate (string msg)
            {
                if (DlgMessageBox.IsPositiveMsg(msg))
                {
                    MoveToExplore();
                }
            };
            return;
        }

        // Pieces of any earlier success animation are hidden and the blacksmith is reset before a
        // new request.
        NGUITools.SetActive(mGoMaterial, false);
        NGUITools.SetActive(mGoGradeStone, false);
        NGUITools.SetActive(mGoStarStone, false);
        NGUITools.SetActive(mGoLuckyStone, false);
        NGUITools.SetActive(mGoWeapon, false);
        NGUITools.SetActive(mGoSuccess, false);
        mParent.SetBlackSmithNormal();

        Protocol.MsgEquipRecipe recipe = TelnezoRpg.GameDataManager.instance.GetEquipRecipeWithMatGrade(mMaterial.item_uid, mGradeStone.item_uid);
        if (null == recipe)
        {
            return;
        }

        uint cost = recipe.price.price;
        // Gold counts as 0 when no user is loaded. For example, a price of 5000 with 3200 gold
        // offers to buy the 1800 difference instead of sending the request.
        uint playerGold = TelnezoRpg.UserDataManager.instance.IsExistUser() ? TelnezoRpg.UserDataManager.instance.User.Gold : 0;

        bool showBuyGoldPopup = (cost > playerGold);
        
        if (showBuyGoldPopup)
        {
            Utils.GoldInstantBuyOrShop(TelnezoRpg.StringTable.Get("ustr.common.ui.instant.gold.buy.title"), cost - playerGold);
        }
        else
        {
            // The lucky stone's grade value is sent as the lucky id, and 0 is sent when no lucky
            // stone is set.
            uint luckyRandomId = 0;
            if (null != mLuckyStone)
            {
                Protocol.MsgItem item = TelnezoRpg.GameDataManager.instance.GetItem(mLuckyStone.item_uid);
                if (null == item)
                    return;

                luckyRandomId = item.grade;
            }

            TelnezoRpg.Client.instance.RequestMakeEquip((uint)recipe.part, recipe.grade, null != mGradeUp, luckyRandomId);
        }
    }

    /// <summary>
    /// On success the new equip is looked up by uid and, if found, kept for Update. The parent
    /// panel is then refreshed, which also refreshes these slots. Finally the animation restarts
    /// from zero with buttons blocked until Update ends it.
    /// </summary>
    public void OnPacketRspMakeEquip(Clover.HttpResponseCode httpCode, Protocol.Result resCode, Protocol.RspMakeEquip rsp)
    {
        if (Clover.Check.IsRspOk(httpCode, resCode))
        {
            Protocol.MsgEquip equip = TelnezoRpg.GameDataManager.instance.GetEquip(rsp.user_equip.equip_uid);
            if (null == equip)
                return;

            TelnezoRpg.MonoBehaviourSingleton<SoundManager>.instance.SetPlayingBGMVolume(0.2f);
            TelnezoRpg.MonoBehaviourSingleton<SoundManager>.instance.PlaySound(SoundManager.SoundType.monster_equip_maketry);

            mRspEquip = equip;
            mRspUserEquip = rsp.user_equip;

            mParent.Refresh();

            NGUITools.SetActive(mGoSuccess, true);
            mRadial.fillAmount = 0;
            mIsForgeClicked = true;
            BlockButtons(true);
            return;
        }
        else if (Protocol.Result.EQUIP_CRAFTING_UNAVAILABLE == resCode)
        {
            DlgMessageBox.Create(TelnezoRpg.StringTable.Get("ustr.equipmake.equip.inavailable.forge"),
                                string.Empty,
                                DlgMessageBox.MsgBoxType.Confirm);
        }
        else if (Protocol.Result.EQUIP_COST_NOT_ENOUGH == resCode)
        {
            Protocol.MsgEquipRecipe recipe = TelnezoRpg.GameDataManager.instance.GetEquipRecipeWithMatGrade(mMaterial.item_uid, mGradeStone.item_uid);
            uint cost = recipe.price.price;
            uint playerGold = TelnezoRpg.UserDataManager.instance.IsExistUser() ? TelnezoRpg.UserDataManager.instance.User.Gold : 0;
            Utils.GoldInstantBuyOrShop(TelnezoRpg.StringTable.Get("ustr.common.ui.instant.gold.buy.title"), cost - playerGold);
        }
        else if(Protocol.Result.ITEM_NOT_ENOUGH == resCode)
        {
            DlgMessageBox msgBox = DlgMessageBox.Create(TelnezoRpg.StringTable.Get("ustr.equipmake.equipmaterial.lackpop"), DlgMessageBox.MsgBoxType.OkCancel);
            msgBox.setOkButtonTitle(TelnezoRpg.StringTable.Get("ustr.lobby.mission.direct.linked")).SetOnDialogMsg = delegate (string msg)
            {
                if (DlgMessageBox.IsPositiveMsg(msg))
                {
                    MoveToExplore();
                }
            };
        }
        else
        {
            Utils.ShowCommonErrorDialog(resCode);
        }
    }

    /// <summary>
    /// Same scene switch as the panel's MoveToExplore, used by the lack-of-items prompts in this
    /// class.
    /// </summary>
    public void MoveToExplore()
    {
        SelectStageScene.ShowPanel = SelectStageScene.PanelType.StarmonLab;
        SelectStageScene.ShowDlgReadyGame_NextStageId = 0;
        SelectStageScene.ShowDlgReadyGame_NextSubStageId = 0;
        SelectStageScene.ShowDlgReadyGame_FriendDungeonFindHistoryId = 0;
        TelnezoRpg.SceneManager.switchScene("SelectStageScene");
    }

    /// <summary>
    /// Passed up through the panel to its dialog. The forge sequence blocks buttons on a successful
    /// reply and unblocks them in Update.
    /// </summary>
    public void BlockButtons(bool isBlock)
    {
        mParent.BlockButtons(isBlock);
    }
}
