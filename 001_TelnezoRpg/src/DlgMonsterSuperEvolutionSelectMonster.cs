/*
 * Lets the player pick a base monster for super evolution from two tables: owned candidate
 * monsters and a preview list. SetData must run before the dialog is shown. It stores the
 * candidates, drops preview entries that share a base resource name with an earlier entry, and
 * records any preselected monster. OnDialogShow binds both tables and adds a trailing null entry
 * to the preview list, which becomes a placeholder cell. Tapping any real cell stores that monster
 * as the selection and redraws both tables so the check mark follows it. The confirm button sends
 * a confirm dialog message carrying no data, while the choice stays readable through
 * SelectedUserMonster.
 */
using System.Collections.Generic;
using Protocol;
using TelnezoRpg;
using UnityEngine;

/// <summary>
/// 究極進化　ベースモンスター選択ダイアログ
/// </summary>
public class DlgMonsterSuperEvolutionSelectMonster : Dialog
{
    public static string Path = "UI/Lobby/SuperEvolution/DlgMonsterSuperEvolutionSelectMonster";

    public DlgMonsterSuperEvolutionSelectMonster()
    {
    }

    /// 候補モンスター
    private List<MsgUserMonster> mCandidateUserMonsters;

    /// プレビュー中のモンスター
    private List<MsgUserMonster> mPreviewUserMonsters;

    /// <summary>
    /// Compared by reference in each cell to decide its check mark, so only the same object
    /// instance shows as checked.
    /// </summary>
    private MsgUserMonster mSelectedUserMonster;

    /// <summary>
    /// Read-only access to the current choice, which SetData sets and any cell tap replaces.
    /// </summary>
    public MsgUserMonster SelectedUserMonster
    {
        get
        {
            return mSelectedUserMonster;
        }
    }

    private UIInfiniteTableView mUserMonsterTbl;
    private UIInfiniteTableView mPreviewMonsterTbl;

    /// <summary>
    /// Binds buttons to handler method names; the close handler is not defined in this class.
    /// </summary>
    protected override void OnDialogInit()
    {
        SetDialogBtnHandler("BtnConfirm", "OnBtnConfirm");
        SetDialogBtnHandler("BtnClose", "OnBtnClose");
    }

    /// <summary>
    /// Fills one table from a list whose null entries become placeholder cells; isRealMonster
    /// decides whether cells open a detail popup on long press.
    /// </summary>
    private void InitTable(List<MsgUserMonster> monsterList, UIInfiniteTableView tblView, bool isRealMonster)
    {
        tblView.Init(
            monsterList.Count,
            (cellItem, index) =>
            {
                // The table may ask for indices outside the list, so such calls are ignored.
                if (index < 0 || index >= monsterList.Count)
                    return;
                var go = cellItem.Target.gameObject;
                var monsterItem = go.GetComponent<MonsterItem>();
                var userMonster = monsterList[index]; // nullの場合は「次は君に決めた!」セル
                var nameObject = go.transform.Find("Name");

                // Placeholder cell: random-style border and a fixed label, and tapping it only
                // shows a not-available toast instead of selecting.
                if (userMonster == null)
                {
                    monsterItem.SetData(null, false, false, false, true);
                    monsterItem.SetRandomBorder(true);
                    if (nameObject != null)
                    {
                        var nameLabel = nameObject.GetComponent<UILabel>();
                        if (nameLabel != null)
                        {
                            nameLabel.text = StringTable.Get("ustr.super.evolution.who.is.next");
                        }
                    }
                    monsterItem.SetOnBtnSelect = (self, um) => {
                        // 使用不可メッセージ表示
                        Toast.Show(StringTable.Get("ustr.dlg.user.info.setting.user.script.edit.not.available"), Toast.ToastTimeType.Normal);
                        return true;
                    };
                }
                else
                {
                    // The check mark is recomputed on every cell refresh, which is why a selection
                    // change must refresh all cells.
                    monsterItem.SetData(userMonster, false, true, false, true);
                    monsterItem.SetCheck(mSelectedUserMonster == userMonster);
                    var monsterMaster = GameDataManager.instance.GetMonster(userMonster.monster_uid, true);
                    if (nameObject != null)
                    {
                        var nameLabel = nameObject.GetComponent<UILabel>();
                        if (nameLabel != null)
                        {
                            nameLabel.text = StringTable.Get(monsterMaster.name);
                        }
                    }

                    // Stores the tapped monster and redraws both tables, so a check set in one
                    // table is cleared from the other.
                    monsterItem.SetOnBtnSelect = (clickedItem, um) =>
                    {
                        mSelectedUserMonster = um;

                        if (mUserMonsterTbl != null)
                            mUserMonsterTbl.RefreshAllCells();

                        if (mPreviewMonsterTbl != null)
                            mPreviewMonsterTbl.RefreshAllCells();
                        
                        return true;
                    };
                }

                // プレビュー以外のリアルモンスターは長押し表示可能
                if (isRealMonster)
                {
                    // Long press opens a 3D info popup for the pressed monster; preview cells
                    // never get this handler.
                    monsterItem.SetOnBtnLongTouch = (selectedItem, um) =>
                    {
                        // モンスター詳細ポップアップ表示
                        var pop = Create<DlgMonster3DInfo>();
                        pop.IsUserMonter = true;
                        pop.UserMonster = um;
                        pop.Refresh();
                        return true;
                    };
                }
            });

        // Scrolls the table back to its start each time it is filled.
        tblView.ResetPosition();
    }

    protected override void OnDialogShow()
    {
        mUserMonsterTbl = GetDialogChild("Content/UserMonsters/ScrollView").GetComponent<UIInfiniteTableView>();
        mPreviewMonsterTbl = GetDialogChild("Content/PreviewMonsters/ScrollView").GetComponent<UIInfiniteTableView>();

        // プレビューテーブルは先にnull要素を1つ追加してから処理に渡す
        var previewTblMonsterList = new List<MsgUserMonster>();
        // Copying into a new list leaves the stored preview list without the placeholder; this
        // throws if SetData has not run.
        previewTblMonsterList.AddRange(mPreviewUserMonsters);
        // With two preview monsters the preview table gets three cells, the last being the
        // placeholder.
        previewTblMonsterList.Add(null);

        // The candidate table allows long press, the preview table does not.
        InitTable(mCandidateUserMonsters, mUserMonsterTbl, true);
        InitTable(previewTblMonsterList, mPreviewMonsterTbl, false);

        // The NoMonster notice is shown only when there are no candidates.
        var isEmpty = mCandidateUserMonsters == null || mCandidateUserMonsters.Count == 0;
        NGUITools.SetActive(GetDialogChild("Content/UserMonsters/NoMonster").gameObject, isEmpty);
    }

    public void SetData(
        List<MsgUserMonster> umList,
        List<MsgUserMonster> previewList,
        MsgUserMonster selected)
    {
        mCandidateUserMonsters = umList;

        // プレビュー対象は正規化（進化前の同モンスターは除外）
        mPreviewUserMonsters = new List<MsgUserMonster>();
        // Keeps the first monster for each base resource name, e.g. three previews where two share
        // a base name leave two; entries with no master data are dropped.
        var checkedHash = new HashSet<string>();
        foreach (var um in previewList)
        {
            var m = GameDataManager.instance.GetMonster(um.monster_uid, true);

            if (m != null && !checkedHash.Contains(m.base_resource_name))
            {
                checkedHash.Add(m.base_resource_name);
                mPreviewUserMonsters.Add(um);
            }
        }

        // The preselected monster is stored as given, even if it appears in neither list.
        mSelectedUserMonster = selected;
    }

    /// <summary>
    /// Only sends the confirm message; the caller reads SelectedUserMonster afterwards.
    /// </summary>
    private void OnBtnConfirm()
    {
        SendDialogMsg(DlgMsgConfirm);
    }
}
