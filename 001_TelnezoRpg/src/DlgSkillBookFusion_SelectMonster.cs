/*
 * Lets the player pick monsters for one skill book fusion grade from a random table and saves the
 * pick to the server. SetData must be called after creation with the table uid and grade. It reads
 * the required count, then binds list cells that add or remove uids in mSelectedMonsterUIDs and
 * update the counter label. The select button sends the list once it holds enough uids, and a
 * successful save response closes the dialog.
 */
using System;
using System.Collections.Generic;

using UnityEngine;
using TelnezoRpg;
using Protocol;
using Clover;

public class DlgSkillBookFusion_SelectMonster : Dialog
{
    UILabel mLblCount;

    /// <summary>
    /// Format string read in OnDialogInit and filled with the selected count and the required
    /// count.
    /// </summary>
    string mStrCount = string.Empty;

    public static string Path = "UI/Lobby/MonsterInven/DlgSkillBookFusion_SelectMonster";

    int mGrade = 0;
    int mSelectionRequireCount;

    /// <summary>
    /// Cleared on enable and on destroy, so each opening starts with no monsters chosen; it is not
    /// preloaded with the saved selection.
    /// </summary>
    List<uint> mSelectedMonsterUIDs = new List<uint>();
    UIInfiniteTableView mITVMonsterList;

    protected override void OnDialogInit()
    {
        base.OnDialogInit();

        mStrCount = StringTable.Get("ustr.select.summon.desc2");
        mLblCount = GetDialogChild("TxtCount").GetComponent<UILabel>();
        mITVMonsterList = GetDialogChild("MonsterList/ScrollView").GetComponent<UIInfiniteTableView>();

        SetDialogBtnHandler("BtnClose", "OnBtnClose");
        SetDialogBtnHandler("BtnSelectMonster", "OnBtnSelectMonster");
    }

    protected override void OnEnableDialog()
    {
        base.OnEnableDialog();

        Client.instance.RegisterPacketHandler(this);

        mSelectedMonsterUIDs.Clear();
    }

    protected override void OnDestroyDialog()
    {
        base.OnDestroyDialog();

        Client.instance.UnregisterPacketHandler(this);

        mSelectedMonsterUIDs.Clear();
    }

    public void SetData(uint random_uid, int grade)
    {
        // A grade of 0 leaves the list unbound, as do a missing random table or an empty item
        // list; the last two are logged.
        if (grade == 0)
            return;

        var random = GameDataManager.instance.GetRandom(random_uid);
        if (random == null)
        {
            CloverLog.LogError("MsgRandom is null");
            return;
        }

        var randomItemList = random.items;
        if ((randomItemList == null) || (randomItemList.Count == 0))
        {
            CloverLog.LogError("MsgRandomItem List is null or Count is zero");
            return;
        }

        var skillBookFusion = GameDataManager.instance.GetSkillBookFusionByGrade(grade);
        mSelectionRequireCount = (int)skillBookFusion.count;

        mGrade = grade;

        // The counter starts at the current selection size over the required count; for example,
        // the format gets 0 and 3.
        mLblCount.text = string.Format(mStrCount, mSelectedMonsterUIDs.Count, mSelectionRequireCount);

        if (mITVMonsterList)
        {
            mITVMonsterList.InitOrRefresh(randomItemList.Count, (cellItem, index) =>
            {
                var go = cellItem.Target.gameObject;

                if (index >= randomItemList.Count || index < 0)
                    return;

                var item = go.GetComponent<MonsterItem>();
                if (item != null)
                {
                    var monsterRandomItem = randomItemList[index];

                    var baseMonster = GameDataManager.instance.GetMonster(monsterRandomItem.uid);
                    if (baseMonster == null)
                    {
                        CloverLog.LogError("MsgMonster is null");
                        return;
                    }

                    // The second argument here is 0.
                    var userMonster = GameDataManager.instance.ConvertToDisplayMonster(baseMonster, 0, baseMonster.born_grade, MonsterStatWeightType.Base);
                    if (userMonster == null)
                    {
                        CloverLog.LogError("MsgUserMonster is null");
                        return;
                    }

                    item.SetData(userMonster, false, false, false, false);

                    // CheckMark가 Depth설정에 관련된 Material을 사용하고 있어서 Depth를 앞쪽으로 당긴다.
                    item.ChangeCheckDepthToFront();
                    
                    // Restores the check mark from mSelectedMonsterUIDs each time a cell is bound
                    // to a monster.
                    if (mSelectedMonsterUIDs.Count > 0)
                    {
                        bool bCheck = false;
                        foreach (var uid in mSelectedMonsterUIDs)
                        {
                            bCheck = item.UserMonster.monster_uid == uid;
                            if (bCheck)
                                break;
                        }
                        item.SetCheck(bCheck);
                    }

                    // A uid is added only while fewer than the required count are chosen, so with
                    // 3 required a fourth tap does nothing. Removing always runs, and the label
                    // updates in both cases.
                    item.SetOnBtnSelect = (MonsterItem self, MsgUserMonster monster) =>
                   {
                       if (!self.Check)
                       {
                           if (mSelectedMonsterUIDs.Count < mSelectionRequireCount)
                           {
                               mSelectedMonsterUIDs.Add(monster.monster_uid);
                               self.SetCheck(true);
                           }
                       }
                       else
                       {
                           mSelectedMonsterUIDs.Remove(monster.monster_uid);
                           self.SetCheck(false);
                       }

                       mLblCount.text = string.Format(mStrCount, mSelectedMonsterUIDs.Count, mSelectionRequireCount);
                       return true;
                   };

                    // A long touch opens a 3D info view of the monster with skill levels hidden.
                    item.SetOnBtnLongTouch = (MonsterItem self, MsgUserMonster monster) =>
                   {
                       var dlg = Dialog.Create<DlgMonster3DInfo>();
                       dlg.ShowSkillLevel = false;
                       dlg.UserMonster = monster;
                       dlg.Refresh();
                       return true;
                   };
                }
            });

            mITVMonsterList.ResetPosition();
        }
    }

    void OnBtnSelectMonster()
    {
        // Because adding stops at the required count, passing this check means exactly that many
        // uids are sent.
        if (mSelectedMonsterUIDs.Count < mSelectionRequireCount)
        {
            Toast.Show(StringTable.Get("ustr.fusion.select.skillbook.toast"));
            return;
        }

        Client.instance.RequestSaveSkillBookSelections(mSelectedMonsterUIDs, mGrade);
    }

    public void OnPacketRspSaveSkillBookSelections(HttpResponseCode httpCode, Result resCode, RspSaveSkillBookSelections rsp)
    {
        if (Check.IsRspOk(httpCode, resCode))
        {
            // Close is scheduled by name with zero delay instead of being called inside this
            // handler.
            if (rsp.skill_book_selection_slot_list != null)
                Invoke("OnBtnClose", 0);
        }
        else if (resCode == Result.FUSION_SKILLBOOK_SELECTION_COUNT_MISMATHCH)
        {
            Toast.Show(StringTable.Get("ustr.fusion.select.skillbook.toast"));
        }
        else
        {
            Utils.ShowCommonErrorDialog(resCode);
        }
    }
}
