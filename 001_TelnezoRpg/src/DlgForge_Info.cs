/*
 * Dialog that lists the monsters in a star essence item's random table, each shown at the maximum
 * level for its born grade. SetData must supply the item before a refresh; with no item the list
 * is left untouched. Each cell's select button opens a 3D info dialog for that monster with the
 * rune button hidden.
 */
using System.Collections.Generic;
using UnityEngine;

public class DlgForge_Info : Dialog
{
    public static new string Path = "UI/Lobby/Forge/DlgForge_Info";

    UIInfiniteTableView mITVList;

    Protocol.MsgItem mStarEssence;

    protected override void OnDialogInit()
    {
        mITVList = GetDialogChild("List/ScrollView").GetComponent<UIInfiniteTableView>();

        SetDialogBtnHandler("BtnClose", "OnBtnClose");
    }

    protected override void OnDialogShow()
    {
    }

    protected override void OnDialogRefresh()
    {
        Refresh();
    }

    public void SetData(Protocol.MsgItem item)
    {
        mStarEssence = item;
    }

    void Refresh()
    {
        UpdateEssenceMonsterList();
    }

    void UpdateEssenceMonsterList()
    {
        if (null == mStarEssence)
        {
            return;
        }

        Protocol.MsgRandom rand_item = TelnezoRpg.GameDataManager.instance.GetRandom(mStarEssence.random_uid);
        // Cells are filled on demand by index, and indexes at or past the table's item count are
        // ignored.
        mITVList.InitOrRefresh(rand_item.items.Count, delegate (UIInfiniteTableCellItem item, int index)
        {
            if (rand_item.items.Count <= index)
            {
                return;
            }

            GameObject go = item.Target;
            MonsterItem mi = go.GetComponent<MonsterItem>();

            Protocol.MsgMonster monster = TelnezoRpg.GameDataManager.instance.GetMonster(rand_item.items[index].uid, true);
            uint maxLv = TelnezoRpg.GameDataManager.instance.GetMonsterMaxLevel(monster.born_grade);

            // The monster is turned into a display user monster at its max level, and the 3D
            // dialog receives that same object.
            Protocol.MsgUserMonster user_monster = TelnezoRpg.GameDataManager.instance.ConvertToDisplayMonster(monster, maxLv);

            mi.SetData(user_monster, false, false, false, true);
            mi.SetOnBtnSelect = delegate (MonsterItem selectedItem, Protocol.MsgUserMonster userMonster)
            {
                DlgMonster3DInfo dlg = Dialog.Create<DlgMonster3DInfo>(false);
                dlg.IsUserMonter = false;
                dlg.SetBtnRune(false);

                dlg.UserMonster = user_monster;
                dlg.Refresh();
                return true;
            };
        }, null);
    }
}
