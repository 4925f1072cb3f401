/*
 * Lists every monster the star essence item can hatch. SetData only stores the item, and the list
 * is built when OnDialogRefresh runs; nothing is drawn while the item is null. Each cell shows a
 * display copy of the monster at the maximum level for its born grade, and selecting one opens
 * DlgMonster3DInfo for that copy.
 */
using System.Collections.Generic;
using Protocol;
using TelnezoRpg;
using UnityEngine;

public class DlgStarEssenceHatchery_Info : Dialog
{
    public static string Path = "UI/Lobby/StarEssenceHatchery/DlgStarEssenceHatchery_Info";

    /// <summary>
    /// Set by SetData; read only when the list is built.
    /// </summary>
    private MsgItem mStarEssence;

    private UIInfiniteTableView mITVList;

    protected override void OnDialogInit()
    {
        this.mITVList = GetDialogChild("List/ScrollView").GetComponent<UIInfiniteTableView>();
        SetDialogBtnHandler("BtnClose", "OnBtnClose");
    }

    protected override void OnDialogShow()
    {
    }

    protected override void OnDialogRefresh()
    {
        Refresh();
    }

    public void SetData(MsgItem item)
    {
        this.mStarEssence = item;
    }

    private void Refresh()
    {
        UpdateEssenceMonsterList();
    }

    private void UpdateEssenceMonsterList()
    {
        if(this.mStarEssence == null)
        {
            return;
        }

        // The random table is looked up by the item's random_uid, and its entries are the
        // hatchable monsters.
        MsgRandom rand_item = GameDataManager.instance.GetRandom(this.mStarEssence.random_uid);

        // The cell count equals the table's item count, and any index at or beyond it is skipped.
        this.mITVList.InitOrRefresh(rand_item.items.Count,
                                    (UIInfiniteTableCellItem item, int index) => {
                                        if(rand_item.items.Count <= index)
                                        {
                                            return;
                                        }

                                        GameObject obj = item.Target;
                                        var cell = obj.GetComponent<MonsterItem>();

                                        var monster = GameDataManager.instance.GetMonster(rand_item.items[index].uid);
                                        // The level comes from the born grade, so each preview
                                        // shows the monster fully levelled.
                                        uint maxlevel = GameDataManager.instance.GetMonsterMaxLevel(monster.born_grade);
                                        var user_monster = GameDataManager.instance.ConvertToDisplayMonster(monster, maxlevel, monster.born_grade, MonsterStatWeightType.HP, 0, 0, 0, 0);
                                        cell.SetData(user_monster, false, false, false, true);
                                        // The 3D info opens flagged as not a user monster, with
                                        // the rune button hidden, and it shows the same display
                                        // copy built for this cell.
                                        cell.SetOnBtnSelect = (MonsterItem selectedItem, MsgUserMonster userMonster) =>
                                        {
                                            var dlgIfno = Dialog.Create<DlgMonster3DInfo>();
                                            dlgIfno.IsUserMonter = false;
                                            dlgIfno.SetBtnRune(false);
                                            dlgIfno.UserMonster = user_monster;
                                            dlgIfno.Refresh();
                                            return true;
                                        };
                                    });
    }
}
