/*
 * Drives the popup for raising a monster's grade ("beyond"). Each Refresh recomputes a shared
 * BeyondCheckResult in stages, starting from CheckBeyondable and then letting the base-monster and
 * beyond-stone updates lower it, so the first failing condition wins. It then fills the current
 * and next-grade monster previews, the two skill icons, the three stone slots, the price button
 * and the blocking dark overlay. Pressing the button checks gold, asks for confirmation and sends
 * the beyond request. OnPacketRspMonsterBeyond plays the full-scene effect, refreshes once it
 * closes and announces any skill the new grade unlocks.
 */
using System;
using System.Collections.Generic;
using Protocol;
using Clover;
using TelnezoRpg;
using UnityEngine;

public class DlgMonsterInven_Popup_Beyond : DlgMonsterInven_BasePopup
{
    #region Constants
    /// <summary>
    /// Number of stone slots in the panel. Awake looks up Stone0 to Stone(n-1), and
    /// UpdateBeyondStone walks exactly this many slots, so the prefab must contain that many
    /// children.
    /// </summary>
    private const int MAX_REQUIRED_BEYOND_STONE = 3;
    #endregion

    #region Enums
    /// <summary>
    /// Why the beyond action is blocked, or Available. Only NotBeyondable and AlreadyMaxGrade show
    /// the dark overlay. Every other value except Available only disables the button.
    /// </summary>
    private enum BeyondCheckResult
    {
        NotMaxLevel,
        AlreadyMaxGrade,
        NotEnoughMoney,
        NotEnoughBeyondStones,
        Available,
        NotBeyondable,
    }
    #endregion

    #region Variables
    /// <summary>
    /// Shared between the Update methods during Refresh. CheckBeyondable resets it, and later steps
    /// only change it while it is still Available, which keeps the earliest failure.
    /// </summary>
    private BeyondCheckResult mBeyondCheckResult = BeyondCheckResult.Available;
    #endregion

    #region Member Variables
    #region Transforms
    private Transform mTrDark;
    private Transform mTrResultDesc;
    private Transform mTrSkillDesc;

    private Transform mTrSkillIconDesc0;
    private Transform mTrSkillIconDesc1;

    private Transform mTrGradeEffect;
    #endregion

    #region UI Components
    private UILabel mLblDarkMsg;
    private UILabel mLblBaseDesc;
    private UILabel mLblResultDesc;

    private UILabel mLblSkillName;
    private UILabel mLbTxtDesc;
    #endregion

    /// <summary>
    /// The beyond recipe (price and required items) for the current monster. It is null when the
    /// monster cannot go beyond.
    /// </summary>
    private MsgMonsterBeyond mBeyond;

    private MonsterItem mBaseMonterItem;
    private MonsterItem mResultMonterItem;

    private DlgMonsterSkillIcon mSkillIcon0;
    private DlgMonsterSkillIcon mSkillIcon1;

    private Transform mTrDefaultSkillOpen;
    private Transform mTrActiveSkillOpen;

    private DlgMonsterInven_PriceBtn mBtnBeyond;

    /// <summary>
    /// Filled in Awake with one slot per MAX_REQUIRED_BEYOND_STONE, indexed in the same order as
    /// mBeyond.required_items.
    /// </summary>
    private List<DlgMonsterInven_BeyondStone> mBeyondStones = new List<DlgMonsterInven_BeyondStone>();

    /// <summary>
    /// The handlers are built once in Awake and reassigned to the icons and stones on every
    /// Refresh.
    /// </summary>
    private DlgMonsterSkillIcon.OnDeleBtnSelect mDeleSkillIcon;
    private DlgMonsterInven_BeyondStone.OnDeleBtnClick mDeleBeyondStone;
    #endregion

    #region Unity-related
    /// <summary>
    /// Caches every child transform and component by hierarchy path. A renamed or moved child makes
    /// Find return null, and the GetComponent call on it then fails.
    /// </summary>
    void Awake()
    {
        mTrDark = transform.Find("Panel/Dark");
        mTrResultDesc = transform.Find("Panel/Info/Result/Content/Desc");
        mTrSkillDesc = transform.Find("Panel/Info/SkillDesc");

        mTrSkillIconDesc0 = transform.Find("Panel/Info/Skill0/Desc");
        mTrSkillIconDesc1 = transform.Find("Panel/Info/Skill1/Desc");

        mLblDarkMsg = transform.Find("Panel/Dark/TxtMsg").GetComponent<UILabel>();
        mLblBaseDesc = transform.Find("Panel/Info/Base/Txt").GetComponent<UILabel>();
        mLblResultDesc = transform.Find("Panel/Info/Result/Content/Txt").GetComponent<UILabel>();

        mLblSkillName = transform.Find("Panel/Info/SkillDesc/TxtSkillName").GetComponent<UILabel>();

        mLbTxtDesc = transform.Find("Panel/TxtDesc").GetComponent<UILabel>();

        mBaseMonterItem = transform.Find("Panel/Info/Base/MonsterItem").GetComponent<MonsterItem>();
        mResultMonterItem = transform.Find("Panel/Info/Result").GetComponent<MonsterItem>();

        mSkillIcon0 = transform.Find("Panel/Info/Skill0/SkillIcon").GetComponent<DlgMonsterSkillIcon>();
        mSkillIcon1 = transform.Find("Panel/Info/Skill1/SkillIcon").GetComponent<DlgMonsterSkillIcon>();

        mTrDefaultSkillOpen = transform.Find("Panel/Info/Skill0/WillOpen");
        mTrActiveSkillOpen = transform.Find("Panel/Info/Skill1/WillOpen");

        mTrGradeEffect = transform.Find("Panel/Info/Result/Content/SmallStar_Normal");

        mBtnBeyond = transform.Find("Panel/BtnBeyond").GetComponent<DlgMonsterInven_PriceBtn>();

        mBeyondStones = new List<DlgMonsterInven_BeyondStone>();
        for (int i = 0; i < MAX_REQUIRED_BEYOND_STONE; i++)
        {
            mBeyondStones.Add(transform.Find("Panel/BeyondStone/Stone" + i).GetComponent<DlgMonsterInven_BeyondStone>());
        }

        // Opens the skill detail dialog for the whole user monster, whichever icon was tapped. It
        // does nothing when there is no user monster yet.
        mDeleSkillIcon = delegate (DlgMonsterSkillIcon self)
        {
            if (mUserMonster == null)
            {
                return true;
            }

            DlgSkillDetail dlg = Dialog.Create<DlgSkillDetail>();
            dlg.SetData(mUserMonster);
            return true;
        };

        // Handles a tap on a stone slot by steering the player toward the dungeon that drops this
        // stone. It checks, in order, whether the slot is empty, whether the dungeon has open
        // days, whether it is open today and whether it is unlocked. Only after all of these does
        // it offer a scene switch.
        mDeleBeyondStone = delegate (DlgMonsterInven_BeyondStone self, MsgItem item, MsgUserItem userItem)
        {
            if (item == null)
            {
                return true;
            }

            // The stone's beyond_stone_data selects the matching magic dungeon stage.
            MsgDungeonStage ds = GameDataManager.instance.GetMagicDungeonStageByElement(item.beyond_stone_data);
            // With no open days configured there is nothing to link to, so the tap is ignored.
            if (ds.generalDungeonStageInfo.open_days == null || ds.generalDungeonStageInfo.open_days.Count == 0)
            {
                return true;
            }

            MsgGeneralDungeonStageInfo.OpenDay today = GameTime.GetDayOfWeekAsOpenDay(false);
            List<MsgGeneralDungeonStageInfo.OpenDay> dayList = new List<MsgGeneralDungeonStageInfo.OpenDay>();
            dayList.AddRange(ds.generalDungeonStageInfo.open_days);

            // Only the first entry is checked. A leading Weekend is expanded into Saturday and
            // Sunday so that Contains can match today's value.
            if (dayList[0] == MsgGeneralDungeonStageInfo.OpenDay.Weekend)
            {
                dayList.Clear();
                dayList.Add(MsgGeneralDungeonStageInfo.OpenDay.Saturday);
                dayList.Add(MsgGeneralDungeonStageInfo.OpenDay.Sunday);
            }

            string name = Utils.ReplaceNewLine(StringTable.Get(ds.name), " ");
            // A first entry of All marks a dungeon that is open every day, which skips the day
            // check.
            bool isNotDailyDungeon = dayList[0] != MsgGeneralDungeonStageInfo.OpenDay.All;
            bool isNotWeekendAndToday = !dayList.Contains(today);

            // Example: open days are Monday and Wednesday and today is Friday. The dungeon is not
            // daily and Friday is not in the list, so the not-opened message names both the
            // dungeon and the item.
            if (isNotDailyDungeon && isNotWeekendAndToday)
            {
                string msg = string.Format(StringTable.Get("ustr.dlg.monster.beyond.not.opened"), name, StringTable.Get(item.name));
                DlgMessageBox.Create(msg, DlgMessageBox.MsgBoxType.Confirm);
                return true;
            }

            // A locked dungeon gets a toast naming the sub-stage that unlocks it, built from the
            // stage name plus the number at the end of the sub-stage name.
            if (UserDataManager.instance.IsUnlockedDungeonStage(ds.uid) == false)
            {
                MsgSubStage subStage = GameDataManager.instance.GetSubStage(ds.generalDungeonStageInfo.unlockConditionClearSubStage.substage_uid);
                MsgStage stage = GameDataManager.instance.GetStage(subStage.stage);

                string subStageName = GameDataManager.instance.GetStrByUid(subStage.name);
                // Expects the sub-stage name to end in two digits. For example, a name ending in
                // "07" gives int.Parse 7, so the toast reads the stage name followed by " 7".
                string lastFontOfsubStageName = subStageName.Substring(subStageName.Length - 2);
                string stageName = StringTable.Get(stage.name) + " " + int.Parse(lastFontOfsubStageName).ToString();

                string msg = string.Format(StringTable.Get("ustr.dlg.monster.beyond.not.allowed"), stageName);
                Toast.Show(msg);
                return true;
            }

            string msgConfirm = string.Format(StringTable.Get("ustr.dlg.monster.beyond.dungeon.link.confirm.desc"), name);
            // For an open, unlocked dungeon, a positive answer sets the static fields that
            // SelectStageScene reads, then switches to that scene on the dungeon panel for the
            // stage's battle type.
            DlgMessageBox dlgBox = DlgMessageBox.Create(msgConfirm, string.Empty, DlgMessageBox.MsgBoxType.CancelableConfirm);
            dlgBox.SetOnDialogMsg = (string dlgMsg) =>
            {
                if (DlgMessageBox.IsPositiveMsg(dlgMsg))
                {
                    SelectStageScene.ShowPanel = SelectStageScene.PanelType.Dungeon;
                    SelectStageScene.ShowDungeonSubStagePanel = DlgDungeon.ConvertBattleTypeToDungeonPanel(ds.battle_type);
                    SceneManager.switchScene("SelectStageScene");
                }
            };

            return true;
        };
    }

    /// <summary>
    /// base.Start runs first, then the button label and info text are set. The info label is shrunk
    /// to fit a height of 46.
    /// </summary>
    protected override void Start()
    {
        base.Start();

        mBtnBeyond.SetText(StringTable.Get("ustr.do.beyond"));
        mLbTxtDesc.text = StringTable.Get("ustr.dlg.monster.beyond.info");
        mLbTxtDesc.ShrinkContentWithHeight(46);

        // Binds the button at that path to OnBtnBeyond by method name, so renaming the method
        // breaks the binding.
        this.SetBtnHandler("Panel/BtnBeyond", "OnBtnBeyond");
    }
    #endregion

    #region Virtual Functions
    /// <summary>
    /// The order matters. CheckBeyondable must run first to reset the result. UpdateBaseMonster and
    /// UpdateBeyondStone may lower it. UpdateBtnBeyond and UpdateDark then read the final value.
    /// </summary>
    public override void Refresh(bool isForce = false)
    {
        CheckBeyondable();

        UpdateBaseMonster();
        UpdateResultMonster();
        UpdateSkill();
        UpdateBeyondStone();
        UpdateBtnBeyond();

        UpdateDark();
    }
    #endregion

    #region Member Functions
    /// <summary>
    /// Sets the starting state for this Refresh. A special evolution monster has no recipe and is
    /// NotBeyondable; anything else loads its recipe and starts as Available.
    /// </summary>
    private void CheckBeyondable()
    {
        // 메타몬은 초월 불가
        if (GameDataManager.instance.IsEvolutionSpecialeMonster(mMonster.uid))
        {
            mBeyond = null;
            mBeyondCheckResult = BeyondCheckResult.NotBeyondable;
            return;
        }

        mBeyond = GameDataManager.instance.GetMonsterBeyond(mUserMonster);
        mBeyondCheckResult = BeyondCheckResult.Available;
    }

    private void UpdateBaseMonster()
    {
        // Shows the current monster and a condition line such as "lev/max", with the level
        // coloured _7 at the grade's level cap and _9 below it.
        mBaseMonterItem.SetData(mUserMonster, false, true);

        int maxMonsterGrade = GameDataManager.GetSetting("max.monster.grade").v_int;
        int maxLevelOfMonsterGrade = (int)GameDataManager.instance.GetMonsterMaxLevel(mUserMonster.grade);
        bool reachedMaxLevelOfMonsterGrade = mUserMonster.lev == maxLevelOfMonsterGrade;

        string desc = string.Empty;
        string colorOfDescription = reachedMaxLevelOfMonsterGrade ? ColorHelper.ColorToHex(ColorHelper._7) : ColorHelper.ColorToHex(ColorHelper._9);
        desc = StringTable.Get("ustr.monster.beyond.mon.lev.condition") + " " +
            StringHelper.GetColoredString(colorOfDescription, mUserMonster.lev.ToString()) +
            "/" + GameDataManager.instance.GetMonsterMaxLevel(mUserMonster.grade).ToString();
        mLblBaseDesc.text = desc;

        // The max-grade check comes before the level check. A monster at max grade reports
        // AlreadyMaxGrade even if it is below its level cap.
        if (mBeyondCheckResult == BeyondCheckResult.Available && (int)mUserMonster.grade == maxMonsterGrade)
        {
            mBeyondCheckResult = BeyondCheckResult.AlreadyMaxGrade;
        }
        else if (mBeyondCheckResult == BeyondCheckResult.Available && !reachedMaxLevelOfMonsterGrade)
        {
            mBeyondCheckResult = BeyondCheckResult.NotMaxLevel;
        }
    }

    /// <summary>
    /// Previews the monster after beyond. It is the same monster at grade + 1 and level 1, keeping
    /// its stat weight type and pasted count. The text shows the old and new level caps, for
    /// example grade 3's cap followed by grade 4's. At max grade the preview is cleared and its
    /// texts and star effect are hidden.
    /// </summary>
    private void UpdateResultMonster()
    {
        int maxMonsterGrade = GameDataManager.GetSetting("max.monster.grade").v_int;
        bool isPossibleGraduationMonster = (int)mUserMonster.grade < maxMonsterGrade;

        if (isPossibleGraduationMonster)
        {
            MsgUserMonster resMonter = GameDataManager.instance.ConvertToDisplayMonster(mMonster, 1, mUserMonster.grade + 1, mUserMonster.stat_weight_type, mUserMonster.pasted_count);
            mResultMonterItem.SetData(resMonter, false, true);
            mLblResultDesc.text = string.Format(StringTable.Get("ustr.dlg.monster.beyond.max.level")
                                    , GameDataManager.instance.GetMonsterMaxLevel(mUserMonster.grade).ToString()
                                    , GameDataManager.instance.GetMonsterMaxLevel(resMonter.grade).ToString());
        }
        else
        {
            mResultMonterItem.SetData(null, false, true);
        }

        NGUITools.SetActive(mLblResultDesc.gameObject, isPossibleGraduationMonster);
        NGUITools.SetActive(mTrResultDesc.gameObject, isPossibleGraduationMonster);
        NGUITools.SetActive(mTrGradeEffect.gameObject, isPossibleGraduationMonster);
    }

    /// <summary>
    /// Shows which skill the next grades unlock, using two grade settings. Say the default target
    /// is 4 and the active target is 5. At grade 3, icon0 is Level40, icon1 is Level50 and the
    /// description names the default beyond skill. At grade 4, only icon1 is limited and the
    /// description names the active skill. At grade 5 both are Available and the description is
    /// hidden.
    /// </summary>
    private void UpdateSkill()
    {
        int defaultSkillChangeTargetGrade = GameDataManager.GetSetting("monster.default.skill.beyond.grade").v_int;
        int activeSkillChangeTargetGrade = GameDataManager.GetSetting("monster.active.skill.beyond.grade").v_int;

        SkillLimitFilter first = SkillLimitFilter.Available;
        SkillLimitFilter second = SkillLimitFilter.Available;
        MsgStatusEffect skill = null;

        MsgStatusEffect statusEffect = GameDataManager.instance.GetStatusEffect(mMonster.default_skill_status_effect_beyond);
        MsgStatusEffect activeSkill = GameDataManager.instance.GetStatusEffect(mMonster.active_skill_status_effect_beyond);

        if ((int)mUserMonster.grade < defaultSkillChangeTargetGrade)
        {
            first = SkillLimitFilter.Level40;
            second = SkillLimitFilter.Level50;
            skill = statusEffect;
        }
        else if ((int)mUserMonster.grade < activeSkillChangeTargetGrade)
        {
            second = SkillLimitFilter.Level50;
            skill = activeSkill;
        }

        // True when exactly one beyond remains before the skill changes. At grade 3 with target 4
        // this is 4 - 3 = 1.
        bool soonChangeFirstSkill = defaultSkillChangeTargetGrade - (int)mUserMonster.grade == 1;
        bool soonChangeSecondSkill = activeSkillChangeTargetGrade - (int)mUserMonster.grade == 1;

        // An icon one grade away is drawn as Available, but its limit description stays visible
        // because that test uses the unmodified first and second. The WillOpen marker is shown as
        // well.
        mSkillIcon0.SetData(soonChangeFirstSkill ? SkillLimitFilter.Available : first, statusEffect);
        mSkillIcon1.SetData(soonChangeSecondSkill ? SkillLimitFilter.Available : second, activeSkill);

        mSkillIcon0.SetOnBtnSelect = mDeleSkillIcon;
        mSkillIcon1.SetOnBtnSelect = mDeleSkillIcon;

        NGUITools.SetActive(mTrSkillIconDesc0.gameObject, first != SkillLimitFilter.Available);
        NGUITools.SetActive(mTrSkillIconDesc1.gameObject, second != SkillLimitFilter.Available);

        NGUITools.SetActive(mTrDefaultSkillOpen.gameObject, soonChangeFirstSkill);
        NGUITools.SetActive(mTrActiveSkillOpen.gameObject, soonChangeSecondSkill);

        if (skill != null)
        {
            mLblSkillName.text = string.Format(StringTable.Get("ustr.monsterinven.beyondpanel.skill.desc"), StringTable.Get(skill.name));
        }
        NGUITools.SetActive(mTrSkillDesc.gameObject, skill != null);
    }

    /// <summary>
    /// Fills each slot from mBeyond.required_items by index. Slots past the list length, or every
    /// slot when mBeyond is null, are cleared with (null, 0). One owned count below its
    /// requirement, or a missing user item, makes the check fail through &amp;=.
    /// </summary>
    private void UpdateBeyondStone()
    {
        bool hasEnoughBeyondStones = true;
        for (int i = 0; i < MAX_REQUIRED_BEYOND_STONE; i++)
        {
            if (mBeyond != null && i < mBeyond.required_items.Count)
            {
                MsgUidAndAmount uidAndAmount = mBeyond.required_items[i];
                MsgItem item = GameDataManager.instance.GetItem(uidAndAmount.uid);
                mBeyondStones[i].SetData(item, uidAndAmount.amount);
                mBeyondStones[i].SetOnBtnClick = mDeleBeyondStone;

                MsgUserItem beyondStone = UserDataManager.instance.GetUserItemByUid(uidAndAmount.uid);
                hasEnoughBeyondStones &= (beyondStone != null) && (beyondStone.item_count >= uidAndAmount.amount);
            }
            else
            {
                mBeyondStones[i].SetData(null, 0);
                mBeyondStones[i].SetOnBtnClick = mDeleBeyondStone;
            }
        }

        // A null recipe leaves hasEnoughBeyondStones true. Only a state that is still Available is
        // downgraded here.
        if (hasEnoughBeyondStones == false && mBeyondCheckResult == BeyondCheckResult.Available)
        {
            mBeyondCheckResult = BeyondCheckResult.NotEnoughBeyondStones;
        }
    }

    private void UpdateBtnBeyond()
    {
        if (mBeyond != null)
        {
            // The price is set only when a recipe exists. Otherwise the button keeps its previous
            // price, and only its enabled state changes.
            mBtnBeyond.SetPrice(mBeyond.price, 1);
        }
        mBtnBeyond.SetState(mBeyondCheckResult == BeyondCheckResult.Available);
    }

    /// <summary>
    /// Only the two states that no resource could fix cover the panel with the dark message.
    /// Missing level or stones just leave the button disabled.
    /// </summary>
    private void UpdateDark()
    {
        if (mBeyondCheckResult == BeyondCheckResult.NotBeyondable)
        {
            ShowDisableMessage(StringTable.Get("ustr.dlg.monster.beyond.metamon"));
        }
        else if (mBeyondCheckResult == BeyondCheckResult.AlreadyMaxGrade)
        {
            ShowDisableMessage(StringTable.Get("ustr.dlg.monster.beyond.reached.max.count"));
        }
        else
        {
            HideDisableMessageBox();
        }
    }

    private void HideDisableMessageBox()
    {
        NGUITools.SetActive(mTrDark.gameObject, false);
    }

    private void ShowDisableMessage(string msg)
    {
        mLblDarkMsg.text = msg;
        NGUITools.SetActive(mTrDark.gameObject, true);
    }
    #endregion

    #region Button Handler
    /// <summary>
    /// Checks the gold shortfall before the check result. A gold-priced recipe the user cannot
    /// afford opens the instant gold purchase in every state. For example, a price of 5000 with
    /// 3200 gold passes 1800.
    /// </summary>
    private void OnBtnBeyond()
    {
        CloverLog.Log("{0}/{1}", TelnezoRpg.UserDataManager.instance.User.Gold, mBeyond.price.price);

        if (mBeyond.price.type == PriceType.CurrencyOfGold
            && mBeyond.price.price > UserDataManager.instance.User.Gold)
        {
            // The subtraction runs only when the price is higher than gold, so the unsigned result
            // is always positive.
            uint needGemCount = mBeyond.price.price - UserDataManager.instance.User.Gold;
            Utils.GoldInstantBuyOrShop(StringTable.Get("ustr.beyond"), needGemCount, null);
            return;
        }

        if (mBeyondCheckResult != BeyondCheckResult.Available)
        {
            return;
        }

        Dialog dialog = DlgMessageBox.CreateBuyBox(
            StringTable.Get("ustr.dlg.monster.beyond.confirm")
            , StringTable.Get("ustr.monster.beyond.desc.warning")
            , StringTable.Get("ustr.beyond")
            , mBeyond.price
            , DlgMessageBox.MsgBoxType.CancelableBuy).setOkButtonTitle(StringTable.Get("ustr.do.beyond"));

        // On confirmation the button is disabled before sending, so it cannot be pressed again
        // while the request is pending. The next Refresh sets its state again.
        dialog.SetOnDialogMsg = (string dlgMsg) =>
        {
            if (DlgMessageBox.IsPositiveMsg(dlgMsg))
            {
                mBtnBeyond.SetState(false);
                Client.instance.RequestMonsterBeyond(mUserMonster.id);
            }
        };
    }
    #endregion

    #region Packet Handler
    /// <summary>
    /// On success, the full-scene callback is set before Beyond is started. When the scene reports
    /// show == false, the popup refreshes and opens the 3D info for the returned monster. Known
    /// server errors map to their own message boxes, and anything else falls back to the common
    /// error dialog.
    /// </summary>
    public void OnPacketRspMonsterBeyond(HttpResponseCode httpCode, Result resCode, RspMonsterBeyond rsp)
    {
        if (Check.IsRspOk(httpCode, resCode))
        {
            FullSceneManager.instance.SetOnShowFullScene = (bool show) =>
            {
                if (show == false)
                {
                    Refresh();

                    DlgMonster3DInfo dlgMonster3DInfo = Dialog.Create<DlgMonster3DInfo>();
                    dlgMonster3DInfo.IsUserMonter = true;
                    dlgMonster3DInfo.UserMonster = rsp.user_monster;
                    dlgMonster3DInfo.Refresh();

                    int defaultSkillChangeTargetGrade = GameDataManager.GetSetting("monster.default.skill.beyond.grade").v_int;
                    int activeSkillChangeTargetGrade = GameDataManager.GetSetting("monster.active.skill.beyond.grade").v_int;

                    // Reaching exactly the default-skill grade or the active-skill grade announces
                    // that skill through a message band. Any other grade shows a plain success
                    // toast. Both branches use the same title and description strings and differ
                    // only in the skill looked up.
                    if ((int)rsp.user_monster.grade == defaultSkillChangeTargetGrade)
                    {
                        MsgMonster monster = GameDataManager.instance.GetMonster(rsp.user_monster.monster_uid, false);

                        MsgStatusEffect statusEffect = GameDataManager.instance.GetStatusEffect(monster.default_skill_status_effect_beyond);

                        string title = StringTable.Get("ustr.monster.beyond.passive.learn.alarm");
                        string desc = string.Format(StringTable.Get("ustr.dlg.monster.beyond.passive.learn.alarm.desc"), StringTable.Get(statusEffect.name));

                        DlgMessageBand.Create(title, desc, statusEffect);
                    }
                    else if ((int)rsp.user_monster.grade == activeSkillChangeTargetGrade)
                    {
                        MsgMonster monster = GameDataManager.instance.GetMonster(rsp.user_monster.monster_uid, false);

                        MsgStatusEffect statusEffect = GameDataManager.instance.GetStatusEffect(monster.active_skill_status_effect_beyond);

                        string title = StringTable.Get("ustr.monster.beyond.passive.learn.alarm");
                        string desc = string.Format(StringTable.Get("ustr.dlg.monster.beyond.passive.learn.alarm.desc"), StringTable.Get(statusEffect.name));

                        DlgMessageBand.Create(title, desc, statusEffect);
                    }
                    else
                    {
                        Toast.Show(StringTable.Get("ustr.dlg.monster.beyond.succ"));
                    }
                }
            };
            FullSceneManager.instance.Beyond(rsp.user_monster);
        }
        else if (resCode == Result.ERR_MONSTER_BEYOND_HAS_NOT_MAX_LEVEL)
        {
            DlgMessageBox.Create(StringTable.Get("ustr.dlg.monster.beyond.unreached.max.lev"), DlgMessageBox.MsgBoxType.Confirm);
        }
        else if (resCode == Result.ERR_MONSTER_BEYOND_NOT_ENOUGH_ITEM)
        {
            DlgMessageBox.Create(StringTable.Get("ustr.dlg.monster.beyond.condtion.lack.stone"), DlgMessageBox.MsgBoxType.Confirm);
        }
        else if (resCode == Result.ERR_MONSTER_TEAM_EIDT_LOCKED)
        {
            DlgMessageBox.Create(StringTable.Get("ustr.dlg.monster.summon.err.locked"), DlgMessageBox.MsgBoxType.Confirm);
        }
        else if (resCode == Result.ERR_MONSTER_TEAM_EIDT_REPRESENTATION_LOCKED)
        {
            DlgMessageBox.Create(StringTable.Get("ustr.dlg.monster.summon.err.representationlocked"), DlgMessageBox.MsgBoxType.Confirm);
        }
        else if (mBeyondCheckResult == BeyondCheckResult.NotEnoughMoney)
        {
            uint needGemCount = mBeyond.price.price - UserDataManager.instance.User.Gold;
            Utils.GoldInstantBuyOrShop(StringTable.Get("ustr.beyond"), needGemCount, null);
        }
        else
        {
            Utils.ShowCommonErrorDialog(resCode);
        }
    }
    #endregion
}
