/*
 * Dialog that lists the capture festival's event monsters in an infinite scrolling table. On
 * refresh it takes the cached monster list and sizes the table to it. Each visible cell is filled
 * in OnChangeIndex with a display monster at the max level for its born grade, and tapping a cell
 * opens DlgMonster3DInfo for it. Refresh also shrinks up to four gift description labels to fit
 * mContentHeight.
 */
using UnityEngine;
using System.Collections.Generic;
using Protocol;
using TelnezoRpg;

public class DlgCaptureFestival_Info : Dialog
{
    public static string Path = "UI/Lobby/CaptureFestival/DlgCaptureFestival_Info";

    List<MsgMonster> mEventMonsters = null;

    UIInfiniteTableView mITVList;

    /// <summary>
    /// Height handed to ShrinkContentWithHeight for each gift description label.
    /// </summary>
    float mContentHeight = 120f;

    protected override void OnDialogInit()
    {
        mITVList = GetDialogChild("List/ScrollView").GetComponent<UIInfiniteTableView>();

        SetDialogBtnHandler("BtnClose", "OnBtnClose");
    }

    protected override void OnDialogRefresh()
    {
        SetData(GameDataManager.instance.GetCachedCaptureFestivalMonsters());
        Refresh();
    }

    /// <summary>
    /// A null list leaves the table untouched, because UpdateEventMonsterList returns early.
    /// </summary>
    public void SetData(List<MsgMonster> eventMonsters = null)
    {
        mEventMonsters = eventMonsters;
    }

    void Refresh()
    {
        UpdateEventMonsterList();
        UpdateContentHeight();
    }

    void UpdateEventMonsterList()
    {
        if (mEventMonsters == null || mITVList == null)
            return;

        mITVList.InitOrRefresh(mEventMonsters.Count, OnChangeIndex);
    }

    void OnChangeIndex(UIInfiniteTableCellItem item, int index)
    {
        // Ignores indices outside the current list that the table may pass while recycling cells.
        if (index >= mEventMonsters.Count || index < 0)
            return;

        GameObject monsterItemObj = item.Target;

        MonsterItem monsterItem = monsterItemObj.GetComponent<MonsterItem>();
        MsgMonster msgMonster = mEventMonsters[index];
        if (msgMonster != null)
        {
            // Monsters are previewed at the maximum level for their born grade.
            uint startLv = GameDataManager.instance.GetMonsterMaxLevel(msgMonster.born_grade);
            MsgUserMonster umDisplay = GameDataManager.instance.ConvertToDisplayMonster(msgMonster, startLv, msgMonster.born_grade);
            monsterItem.SetData(umDisplay, false, false, false, true);
            // Each cell's handler captures that cell's umDisplay, so the 3D info dialog opens with
            // the monster the cell shows.
            monsterItem.SetOnBtnSelect = (selectedItem, userMonster) =>
            {
                DlgMonster3DInfo dlgUi = Dialog.Create<DlgMonster3DInfo>();
                dlgUi.IsUserMonter = false;
                dlgUi.SetBtnRune(false);
                dlgUi.UserMonster = umDisplay;
                dlgUi.Refresh();
                return true;
            };
        }
    }

    void UpdateContentHeight()
    {
        Transform giftsRoot = GetDialogChild("Main/Gifts");
        if (giftsRoot != null)
        {
            // Gift children are looked up by the names "1" to "4"; missing ones are skipped.
            for (int i = 0; i < 4; ++i)
            {
                Transform child = giftsRoot.Find((i + 1).ToString());
                if (child != null)
                {
                    UILabel label = child.Find("Desc").GetComponent<UILabel>();
                    if (label != null)
                    {
                        // The text is written back after ShrinkContentWithHeight, so the label
                        // ends with the same string it had before the call.
                        string strBackup = label.text;
                        label.ShrinkContentWithHeight(mContentHeight);
                        label.text = strBackup;
                    }
                }
            }
        }
    }
}
