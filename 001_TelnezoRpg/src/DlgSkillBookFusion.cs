/*
 * Runs the skill book fusion screen. A row of grade filters picks a fusion grade, and the saved
 * monster selection for that grade is laid out at the top. The player's skill books of that grade
 * fill a scrolling list, and two of them are picked into left and right slots. Refresh rebuilds
 * the screen from the saved filter, the fusion table entry for that grade and user data; the click
 * handlers that change state and the server responses end in Refresh or RefreshFusion. The
 * two-element mSkillBookData array is the selection state shared by the list cells, the slot
 * widgets and the fusion request. A companion selection dialog saves the monster choice, and its
 * server response also triggers a redraw here.
 */
using System;
using System.IO;
using System.Collections.Generic;
using TelnezoRpg;
using UnityEngine;

using Protocol;
using Clover;

public class DlgSkillBookFusion : Dialog
{
    [SerializeField]
    public UILabel mLblResultSkillBookName;

    [SerializeField]
    public UILabel mLblTxtCaution;

    [SerializeField]
    public UILabel mLblAvailableMonster;

    [SerializeField]
    public UIButton mBtnFusion;

    [SerializeField]
    public UIButton mBtnSelection;

    [SerializeField]
    public GameObject mGOTopMonsters;

    [SerializeField]
    public GameObject mGOSelectionCautionTxt;

    [SerializeField]
    public GameObject mGOLblNoData;

    [SerializeField]
    public UITexture mTexResultSkillBook;

    [SerializeField]
    public UILabel mLblPrice;

    /// <summary>
    /// The five monster item transforms and their MonsterItem components are filled in parallel by
    /// OnDialogInit, so the same index reaches both.
    /// </summary>
    List<Transform> mTrSelectionMonsters = new List<Transform>();
    List<MonsterItem> mSelectionMonsters = new List<MonsterItem>();
    /// <summary>
    /// Row n holds n+1 anchor transforms, and RefreshSelection uses row count-1 to place count
    /// monsters; for example, row 2 positions three monsters.
    /// </summary>
    List<List<Transform>> mSelectionAnchors = new List<List<Transform>>();
    /// <summary>
    /// Holds the UIDs of the saved selection for the current grade. It is refilled only when the
    /// saved count equals the required count, and RefreshFusion compares its size with
    /// mSelectionRequireCount.
    /// </summary>
    List<uint> mSelectionUIDs = new List<uint>();

    List<UIButton> mBtnChecks = new List<UIButton>();
    List<Transform> mTrChecks = new List<Transform>();
    /// <summary>
    /// Indexed directly by skill book grade in Refresh, and sized to six entries in OnDialogInit.
    /// </summary>
    List<bool> mIsSkillBookExist = new List<bool>();

    /// <summary>
    /// Holds the left (LEFT = 0) and right (RIGHT = 1) skill books chosen for fusion. Null means an
    /// empty slot, and both slots may hold the same book when it has two or more copies.
    /// </summary>
    MsgUserMonsterSkillBook[] mSkillBookData = new MsgUserMonsterSkillBook[2];

    bool mIsFusionable = false;

    MsgSkillBookFusion mSkillBookFusionData;
    /// <summary>
    /// Number of monsters the fusion table requires for the current grade, copied from
    /// mSkillBookFusionData.count in Refresh.
    /// </summary>
    int mSelectionRequireCount;

    List<MsgUserMonsterSkillBook> mMonsterSkillBooks;

    UIInfiniteTableView mITVSkillBooks;
    DlgSkillBookFusion_SkillBookItem mLeftSkillBook;
    DlgSkillBookFusion_SkillBookItem mRightSkillBook;

    const int LEFT = 0;
    const int RIGHT = 1;

    /// <summary>
    /// Number of grade filter buttons, selection monster items and anchor rows built in
    /// OnDialogInit.
    /// </summary>
    const int mFilterCount = 5;
    /// <summary>
    /// Grade used for the result name and icon and for the confirmation rule. OnBtnCheck sets it to
    /// the filter index plus one, and it stays 0 until a filter is clicked.
    /// </summary>
    int mCurrentSelectedGrade = 0;

    public static string Path = "UI/Lobby/MonsterInven/DlgSkillBookFusion";

    protected override void OnDialogInit()
    {
        base.OnDialogInit();

        for (int index = 0; index < mFilterCount; index++)
        {
            var path = "Main/SkillBook/Selection/Monsters/";
            var target = GetDialogChild(path + "MonsterItem_"+ index);
            mTrSelectionMonsters.Add(target);
            mSelectionMonsters.Add(target.GetComponent<MonsterItem>());
        }

        // Builds triangular anchor rows: Anchor_0 has only Anchor_0_0, while Anchor_4 has
        // Anchor_4_0 through Anchor_4_4.
        for (int index = 0; index < mFilterCount; index++)
        {
            mSelectionAnchors.Add(new List<Transform>());
            var rootPath = $"Main/SkillBook/Selection/Anchor_{index}";
            for (int i = 0; i <= index; i++)
            {
                mSelectionAnchors[index].Add(GetDialogChild(rootPath + $"/Anchor_{index}_{i}"));
            }
        }

        for (int index = 0; index < mFilterCount; index++)
        {
            var path = "Main/SkillBook/SkillBookList/BtnChecks/Check_" + index;
            mBtnChecks.Add(GetDialogChild(path).GetComponent<UIButton>());
            mTrChecks.Add(GetDialogChild(path + "/Check"));
            // Each check button is wired by method name, so OnBtnCheck0 to OnBtnCheck4 must keep
            // these exact names.
            this.SetBtnHandler(mBtnChecks[index].transform, "OnBtnCheck" + index);
        }

        mLeftSkillBook = GetDialogChild("Main/Fusion/LeftSkillBook").GetComponent<DlgSkillBookFusion_SkillBookItem>();
        mRightSkillBook = GetDialogChild("Main/Fusion/RightSkillBook").GetComponent<DlgSkillBookFusion_SkillBookItem>();

        mITVSkillBooks = GetDialogChild("Main/SkillBook/SkillBookList/ScrollView").GetComponent<UIInfiniteTableView>();

        // Six false entries, so grades 0 to 5 can index the list directly in Refresh.
        mIsSkillBookExist.AddRange(new bool[6]);

        // Picks one of two caution notices at random on each init, with roughly even odds.
        if (UnityEngine.Random.value > 0.5f)
        {
            mLblTxtCaution.text = StringTable.Get("ustr.skillbook.fusion.notice");
        }
        else
        {
            mLblTxtCaution.text = StringTable.Get("ustr.skillbook.fusion.notice2");
        }

        SetDialogBtnHandler("BtnClose", "OnBtnClose");
        SetDialogBtnHandler("BtnFusion", "OnBtnFusion");
        SetDialogBtnHandler("BtnSelectMonster", "OnBtnSelectMonster");
        // Two buttons open the monster selection dialog: one at the top level and one inside the
        // selection panel.
        SetDialogBtnHandler("Main/SkillBook/Selection/BtnSelectMonster", "OnBtnSelectMonster");
        SetDialogBtnHandler("Main/Fusion/LeftSkillBook/Img", "OnBtnLeftSkillBook");
        SetDialogBtnHandler("Main/Fusion/RightSkillBook/Img", "OnBtnRightSkillBook");
    }

    protected override void OnEnableDialog()
    {
        base.OnEnableDialog();

        // Registering on enable and unregistering on destroy brackets the period in which this
        // dialog is a packet handler for the OnPacketRsp methods below.
        Client.instance.RegisterPacketHandler(this);
    }

    protected override void OnDestroyDialog()
    {
        base.OnDestroyDialog();


        Client.instance.UnregisterPacketHandler(this);
    }

    /// <summary>
    /// Rebuilds the whole screen for the saved grade without touching mSkillBookData. Slot choices
    /// therefore survive a refresh unless a caller cleared them first, as OnBtnCheck does.
    /// </summary>
    void Refresh()
    {
        // The saved filter is zero-based while grades start at 1, so filter 2 reads grade 3.
        int grade = SettingDataManager.instance.LAST_SELECTED_SKILLBOOK_FUSION_FILTER + 1;

        // Fusion table entry for the grade. It supplies the required monster count, the price and
        // the data value passed to the selection dialog.
        mSkillBookFusionData = GameDataManager.instance.GetSkillBookFusionByGrade(grade);
        mSelectionRequireCount = (int)mSkillBookFusionData.count;

        // 존재하는 스킬북 체크.
        foreach (var userSkillBook in UserDataManager.instance.GetUserMonsterSkillBooks())
        {
            int bookGrade = (int)GameDataManager.instance.GetSkillBookGrade(userSkillBook.root_monster_uid);

            if (!mIsSkillBookExist[bookGrade] && userSkillBook.count > 0)
            {
                mIsSkillBookExist[bookGrade] = true;
            }
        }

        // RefreshSelection must fill mSelectionUIDs before RefreshFusion compares its count. The
        // skill book list is rebuilt last, from the current slot state.
        RefreshChecks();
        RefreshSelection(grade);
        RefreshFusion();
        RefreshSkillBooks(grade);

        // The first filter button stays enabled after a refresh, so grade 1 can be chosen again.
        mBtnChecks[0].isEnabled = true;
    }

    /// <summary>
    /// Shows the check mark only on the filter whose index equals the saved filter.
    /// </summary>
    void RefreshChecks()
    {
        for (int index = 0; index < mFilterCount; index++)
        {
            NGUITools.SetActive(mTrChecks[index].gameObject, index == SettingDataManager.instance.LAST_SELECTED_SKILLBOOK_FUSION_FILTER);
        }
    }

    /// <summary>
    /// Enables fusion only when the saved selection has exactly the required count and both slots
    /// are filled. For example, with 3 required, three saved monsters and one empty slot, the
    /// button stays disabled.
    /// </summary>
    void RefreshFusion()
    {
        if (mSelectionUIDs.Count == mSelectionRequireCount)
        {
            if (mSkillBookData[0] == null || mSkillBookData[1] == null)
                mBtnFusion.isEnabled = false;
            else
                mBtnFusion.isEnabled = true;
        }
        else
        {
            mBtnFusion.isEnabled = false;
        }

        // 결과 스킬북
        mLblResultSkillBookName.text = StringTable.Get("str.skill.book.grade." + mCurrentSelectedGrade);
        mLblPrice.text = Utils.ToCurrency(mSkillBookFusionData.price.price);

        // A null slot is passed through, and the slot widget then blanks itself.
        mLeftSkillBook.SetData(mSkillBookData[0]);
        mRightSkillBook.SetData(mSkillBookData[1]);

        // The result icon is loaded from UI/Shop under the shop icon name for the current grade,
        // with 0 as the first argument.
        string filePath = $"UI/Shop/{StringHelper.GetShopSkillBookIconName(0, (MonsterGrade)mCurrentSelectedGrade)}";
        mTexResultSkillBook.mainTexture = ResourceManager.instance.Load(filePath, typeof(Texture)) as Texture;
    }

    void RefreshSelection(int grade)
    {
        // Reads the saved monster selection slot for this grade from user data. The top row shows
        // only when its uid count equals the required count; otherwise the caution text shows
        // instead and mSelectionUIDs stays empty.
        var UnitSkillBook = UserDataManager.instance.GetUserSkillBookSelectionSlotByGrade(grade);
        mSelectionUIDs.Clear();

        if (UnitSkillBook.monster_uids.Count > 0)
        {
            if (UnitSkillBook.monster_uids.Count == mSelectionRequireCount)
            {
                NGUITools.SetActive(mGOTopMonsters, true);
                NGUITools.SetActive(mGOSelectionCautionTxt, false);

                foreach (var uid in UnitSkillBook.monster_uids)
                {
                    mSelectionUIDs.Add(uid);
                }

                // Items beyond the required count are hidden. The rest get the saved monsters and
                // positions from anchor row count-1, so the count must be between 1 and 5.
                for (int index = 0; index < mTrSelectionMonsters.Count; index++)
                {
                    if (index >= mSelectionRequireCount)
                    {
                        NGUITools.SetActive(mTrSelectionMonsters[index].gameObject, false);
                    }
                    else
                    {
                        NGUITools.SetActive(mTrSelectionMonsters[index].gameObject, true);
                        var monsterUID = UnitSkillBook.monster_uids[index];

                        var monster = GameDataManager.instance.GetMonster(monsterUID);
                        // The second argument is born_grade times ten; for example, 30 for born
                        // grade 3.
                        var userMonster = GameDataManager.instance.ConvertToDisplayMonster(monster, (uint)monster.born_grade * 10, monster.born_grade, MonsterStatWeightType.Base);
                        mSelectionMonsters[index].SetData(userMonster, false, false, false, true);

                        var targetTrans = mSelectionAnchors[mSelectionRequireCount - 1][index];
                        mTrSelectionMonsters[index].localPosition = targetTrans.localPosition;
                    }
                }
            }
            else
            {
                NGUITools.SetActive(mGOTopMonsters, false);
                NGUITools.SetActive(mGOSelectionCautionTxt, true);
            }
        }
        else
        {
            NGUITools.SetActive(mGOTopMonsters, false);
            NGUITools.SetActive(mGOSelectionCautionTxt, true);
        }
    }

    /// <summary>
    /// Shows the no-data label instead of the list when the user has no books of this grade.
    /// Otherwise it binds cells through InitOrRefresh with a callback per index.
    /// </summary>
    void RefreshSkillBooks(int grade, bool isForce = false)
    {
        GetMonsterSkillBookByRule(grade);

        if (mMonsterSkillBooks.Count == 0)
        {
            NGUITools.SetActive(mGOLblNoData, true);
            NGUITools.SetActive(mITVSkillBooks.gameObject, false);
        }
        else
        {
            NGUITools.SetActive(mGOLblNoData, false);
            NGUITools.SetActive(mITVSkillBooks.gameObject, true);
            mITVSkillBooks.InitOrRefresh(mMonsterSkillBooks.Count, (cellItem, index) =>
            {
                // Ignores callback indexes outside the current list.
                if (index >= mMonsterSkillBooks.Count || index < 0)
                    return;

                var go = cellItem.Target;
                var item = go.GetComponent<DlgUpgradeMonsterSkill_Inven_SkillBookItem>();
                item.SetData(mMonsterSkillBooks[index]);
                // The check is cleared first, then set when either slot holds a book with the same
                // root monster uid. A book placed in both slots therefore marks a single cell.
                item.SetCheck(false);

                if (mSkillBookData[0] != null && mSkillBookData[0].root_monster_uid == mMonsterSkillBooks[index].root_monster_uid)
                {
                    item.SetCheck(true);
                }
                else if (mSkillBookData[1] != null && mSkillBookData[1].root_monster_uid == mMonsterSkillBooks[index].root_monster_uid)
                {
                    item.SetCheck(true);
                }

                // On select, the left slot fills first; if the right slot is also empty and the
                // book has two or more copies, the same book goes into both slots. With the left
                // slot filled, a new book goes right when the right slot is empty or both slots
                // hold the same book; otherwise the unselect toast shows. For example, book A with
                // 3 copies fills both slots, and tapping book B then replaces the right copy of A.
                // On deselect, every slot whose root uid matches is cleared.
                item.SetOnBtnSelect = (DlgUpgradeMonsterSkill_Inven_SkillBookItem self, MsgUserMonsterSkillBook skillBook) =>
               {
                   if (!self.Check)
                   {
                       if (mSkillBookData[LEFT] == null)
                       {
                           mSkillBookData[LEFT] = skillBook;

                           if (mSkillBookData[RIGHT] == null)
                           {
                               if (skillBook.count >= 2)
                               {
                                   mSkillBookData[RIGHT] = skillBook;
                               }
                           }

                           self.SetCheck(true);
                       }
                       else
                       {
                           if (mSkillBookData[RIGHT] == null || mSkillBookData[LEFT].root_monster_uid == mSkillBookData[RIGHT].root_monster_uid)
                           {
                               mSkillBookData[RIGHT] = skillBook;
                               self.SetCheck(true);
                           }
                           else
                           {
                               Toast.Show(StringTable.Get("ustr.fusion.unselect.skillbook.toast"));
                           }
                       }
                   }
                   else
                   {
                       if (mSkillBookData[LEFT] != null && mSkillBookData[LEFT].root_monster_uid == skillBook.root_monster_uid)
                       {
                           mSkillBookData[LEFT] = null;
                       }
                       if (mSkillBookData[RIGHT] != null && mSkillBookData[RIGHT].root_monster_uid == skillBook.root_monster_uid)
                       {
                           mSkillBookData[RIGHT] = null;
                       }

                       self.SetCheck(false);
                   }

                   // Each tap ends in RefreshFusion, so the fusion button and slot widgets follow
                   // the new state while the list is not rebuilt.
                   RefreshFusion();
                   return;
               };
            });
        }
    }

    /// <summary>
    /// Stores the books of the grade in mMonsterSkillBooks, sorted by
    /// Utils.CompareMonsterSkillBookByOldly when there is at least one.
    /// </summary>
    void GetMonsterSkillBookByRule(int grade)
    {
        mMonsterSkillBooks = UserDataManager.instance.GetUserMonsterSkillBooksByGrade(grade);

        if (mMonsterSkillBooks.Count > 0)
        {
            mMonsterSkillBooks.Sort((a, b) =>
            {
                int result = (Utils.CompareMonsterSkillBookByOldly(a, b));
                if (result != 0) return result;
                result = 1;
                return result;
            });
        }
    }

    void OnBtnCheck0()
    {
        OnBtnCheck(0);
    }
    void OnBtnCheck1()
    {
        OnBtnCheck(1);
    }
    void OnBtnCheck2()
    {
        OnBtnCheck(2);
    }
    void OnBtnCheck3()
    {
        OnBtnCheck(3);
    }
    void OnBtnCheck4()
    {
        OnBtnCheck(4);
    }

    /// <summary>
    /// Ignores indexes outside the check lists and clicks on the grade already shown. Otherwise,
    /// for example, index 2 sets grade 3, saves filter 2, empties both slots (the list will now
    /// show a different grade) and refreshes.
    /// </summary>
    public void OnBtnCheck(int index)
    {
        if (index > -1 && index < mTrChecks.Count && mTrChecks.Count == mBtnChecks.Count)
        {
            if (index != mCurrentSelectedGrade - 1)
            {
                mCurrentSelectedGrade = index + 1;

                // setting save
                SettingDataManager.instance.LAST_SELECTED_SKILLBOOK_FUSION_FILTER = index;

                mSkillBookData[LEFT] = null;
                mSkillBookData[RIGHT] = null;
                Refresh();
            }
        }
    }

    /// <summary>
    /// Opens the selection dialog with the data field of the fusion entry and the current grade.
    /// The saved result comes back through OnPacketRspSaveSkillBookSelections.
    /// </summary>
    void OnBtnSelectMonster()
    {
        var dlg = Dialog.Create<DlgSkillBookFusion_SelectMonster>();
        dlg.SetData(mSkillBookFusionData.data, mCurrentSelectedGrade);
    }

    /// <summary>
    /// Tapping a filled slot empties it and redraws everything, which also unchecks that book in
    /// the list.
    /// </summary>
    void OnBtnLeftSkillBook()
    {
        if (mSkillBookData[0] != null)
        {
            mSkillBookData[0] = null;
            Refresh();
        }
    }

    void OnBtnRightSkillBook()
    {
        if (mSkillBookData[1] != null)
        {
            mSkillBookData[1] = null;
            Refresh();
        }
    }

    /// <summary>
    /// Checks run in order: both slots filled, each with a positive count, and at least two copies
    /// when both slots hold the same root monster. Only after all three pass is gold compared with
    /// the price.
    /// </summary>
    void OnBtnFusion()
    {
        if (mSkillBookData[0] == null || mSkillBookData[1] == null)
        {
            Toast.Show(StringTable.Get("ustr.fusion.select.skillbook.toast"));
        }
        else if (mSkillBookData[0].count <= 0 || mSkillBookData[1].count <= 0)
        {
            Toast.Show(StringTable.Get("ustr.fusion.lack.skillbook.count.toast"));
        }
        //스킬북의 루트몬스터가 같으면서 아이템 개수가 부족한 경우.(1개 이하)
        else if (mSkillBookData[0].root_monster_uid == mSkillBookData[1].root_monster_uid && mSkillBookData[0].count <= 1)
        {
            Toast.Show(StringTable.Get("ustr.fusion.lack.skillbook.count.toast"));
        }
        else
        {
            // When gold is short, the difference is passed on; for example, a price of 5000 with
            // 3200 gold gives 1800.
            bool isLackMoney = mSkillBookFusionData.price.price > UserDataManager.instance.User.Gold;
            if (isLackMoney)
            {
                var lackMoney = mSkillBookFusionData.price.price - UserDataManager.instance.User.Gold;
                Utils.GoldInstantBuyOrShop(StringTable.Get("ustr.skillbook.fusion"), lackMoney);
            }
            else
            {
                string title = StringTable.Get("ustr.skill.book.fusion.confirm");
                string mainDesc = StringTable.Get("ustr.skill.book.learn.conform.sub");
                string subDesc = string.Empty;
                string okOverride = StringTable.Get("ustr.skillbook.fusion");

                // Grades 5 and above need confirmation in a buy box before the request is sent;
                // lower grades send it at once.
                if (mCurrentSelectedGrade >= 5)
                {
                    var dlg = DlgMessageBox.CreateBuyBox(title, mainDesc, subDesc, mSkillBookFusionData.price, DlgMessageBox.MsgBoxType.CancelableBuy, false, 1);
                    dlg.setOkButtonTitle(okOverride);
                    dlg.SetOnDialogMsg = (dlgMsg) =>
                    {
                        if (DlgMessageBox.IsPositiveMsg(dlgMsg))
                        {
                            // The slots are read when the positive answer arrives, not when the
                            // box opens.
                            Client.instance.RequestSkillBookFusion(mSkillBookData[0], mSkillBookData[1]);
                        }
                    };
                }
                else
                {
                    Client.instance.RequestSkillBookFusion(mSkillBookData[0], mSkillBookData[1]);
                }
            }
        }
    }

    /// <summary>
    /// Redraws after a selection save succeeds with a slot list; choices made in the selection
    /// dialog reach this screen this way.
    /// </summary>
    public void OnPacketRspSaveSkillBookSelections(HttpResponseCode httpCode, Result resCode, RspSaveSkillBookSelections rsp)
    {
        if (Check.IsRspOk(httpCode, resCode) && rsp.skill_book_selection_slot_list != null)
        {
            Refresh();
        }
    }

    /// <summary>
    /// On success with a result book, shows the received book dialog when its root monster is
    /// known. It then clears each slot whose used book has no copies left, so the other slot keeps
    /// its choice, and refreshes.
    /// </summary>
    public void OnPacketRspSkillBookFusion(HttpResponseCode httpCode, Result resCode, RspSkillBookFusion rsp)
    {
        if (Check.IsRspOk(httpCode, resCode))
        {
            if (rsp.result_skill_book != null)
            {
                var userMonsterSkillBook = rsp.result_skill_book;

                if (userMonsterSkillBook != null)
                {
                    var monster = GameDataManager.instance.GetMonster(userMonsterSkillBook.root_monster_uid);
                    if (monster != null)
                    {
                        // 7등급 확률형 스킬북
                        var dlg = Dialog.Create<DlgShop_NewRandomSkillBookRecved>();
                        dlg.SetRandomMonsterSkillBookDetail(monster);
                    }
                }

                if (rsp.used_skill_book1.count == 0)
                {
                    mSkillBookData[LEFT] = null;
                }
                if (rsp.used_skill_book2.count == 0)
                {
                    mSkillBookData[RIGHT] = null;
                }
                Refresh();
            }
        }
        else if (resCode == Result.INVALID_RESOURCE_COUNT) // 서버로직에서 쓰는 메시지이나 동일 의미의 메세지로 표출
        {
            Toast.Show(StringTable.Get("ustr.fusion.select.skillbook.toast"));
        }
        else if (resCode == Result.INVENTORY_LACK_SKILL_BOOK)
        {
            // A lack of skill books has its own message, while a selection count mismatch reuses
            // the select toast.
            Toast.Show(StringTable.Get("ustr.dlg.skill.book.lack"));
        }
        else if (resCode == Result.FUSION_SKILLBOOK_SELECTION_COUNT_MISMATHCH)
        {
            Toast.Show(StringTable.Get("ustr.fusion.select.skillbook.toast"));
        }
        else
        {
            // Any other failure goes to the common error dialog.
            Utils.ShowCommonErrorDialog(resCode);
        }
    }
}
