/*
 * Shows a popup for an item that lists eight dungeons (six element dungeons plus a Saturday and a
 * Sunday normal dungeon), picks one for the item, and reports whether it is open today.
 * OnDialogInit fills three lookup maps and binds the buttons. SetData must follow it, because the
 * list build reads mItem and the maps. Picking a dungeon in the list changes mSelectedDungeonType
 * and redraws the label and button. The shortcut button switches to the stage scene only when the
 * chosen dungeon is open today and unlocked, and shows a toast otherwise.
 */
using System.Collections.Generic;
using System;
using System.IO;
using UnityEngine;
using Protocol;
using TelnezoRpg;

public class DlgMonsterInven_Popup_Beyond_ShortCut : Dialog
{
    public static string Path = "UI/Lobby/MonsterInven/DlgMonsterInven_Popup_Beyond_ShortCut";

    private UIInfiniteTableView mInfiniteTabView;
    private MsgItem mItem;
    /// <summary>
    /// The list is built from this map's keys in the map's enumeration order, so the position of
    /// each dungeon in the list comes from here.
    /// </summary>
    private Dictionary<DlgDungeon_Panel_Base.DungeonType, MsgDungeonStage> mDungeonMap
        = new Dictionary<DlgDungeon_Panel_Base.DungeonType, MsgDungeonStage>();
    /// <summary>
    /// Magic is the fallback selection. It stays chosen when no entry in UpdateDungeonList matches
    /// the item.
    /// </summary>
    private DlgDungeon_Panel_Base.DungeonType mSelectedDungeonType = DlgDungeon_Panel_Base.DungeonType.Magic;

    /// <summary>
    /// Holds only the six element dungeons. UpdateInfo treats a missing key (Sat or Sun) as a
    /// weekend dungeon.
    /// </summary>
    private Dictionary<DlgDungeon_Panel_Base.DungeonType, MonsterElementType> mTypeMap
        = new Dictionary<DlgDungeon_Panel_Base.DungeonType, MonsterElementType>();

    private Dictionary<MonsterElementType, string> mStrUidBeyondNameMap
        = new Dictionary<MonsterElementType, string>();

    protected override void OnDialogInit()
    {
        mInfiniteTabView = GetDialogChild("List/ScrollView").GetComponent<UIInfiniteTableView>();

        // Dictionary.Add throws on a duplicate key, so this setup can run only once per dialog
        // instance.
        mDungeonMap.Add(DlgDungeon_Panel_Base.DungeonType.Magic, GameDataManager.instance.GetMagicDungeonStageByElement(MonsterElementType.ELEMENT_TYPE_MAGIC));
        mDungeonMap.Add(DlgDungeon_Panel_Base.DungeonType.Dark, GameDataManager.instance.GetMagicDungeonStageByElement(MonsterElementType.ELEMENT_TYPE_DARK));
        mDungeonMap.Add(DlgDungeon_Panel_Base.DungeonType.Fire, GameDataManager.instance.GetMagicDungeonStageByElement(MonsterElementType.ELEMENT_TYPE_FIRE));
        mDungeonMap.Add(DlgDungeon_Panel_Base.DungeonType.Water, GameDataManager.instance.GetMagicDungeonStageByElement(MonsterElementType.ELEMENT_TYPE_WATER));
        mDungeonMap.Add(DlgDungeon_Panel_Base.DungeonType.Tree, GameDataManager.instance.GetMagicDungeonStageByElement(MonsterElementType.ELEMENT_TYPE_TREE));
        mDungeonMap.Add(DlgDungeon_Panel_Base.DungeonType.Light, GameDataManager.instance.GetMagicDungeonStageByElement(MonsterElementType.ELEMENT_TYPE_LIGHT));
        // The two weekend entries are looked up by battle type and open day, not by element.
        mDungeonMap.Add(DlgDungeon_Panel_Base.DungeonType.Sat, GameDataManager.instance.GetDungeonStageByOpenDay(BattleType.BATTLE_TYPE_NORMAL, Protocol.MsgGeneralDungeonStageInfo.OpenDay.OPEN_DAY_SAT));
        mDungeonMap.Add(DlgDungeon_Panel_Base.DungeonType.Sun, GameDataManager.instance.GetDungeonStageByOpenDay(BattleType.BATTLE_TYPE_NORMAL, Protocol.MsgGeneralDungeonStageInfo.OpenDay.OPEN_DAY_SUN));

        // 신수 속성 맵핑
        mTypeMap.Add(DlgDungeon_Panel_Base.DungeonType.Magic, MonsterElementType.ELEMENT_TYPE_MAGIC);
        mTypeMap.Add(DlgDungeon_Panel_Base.DungeonType.Dark, MonsterElementType.ELEMENT_TYPE_DARK);
        mTypeMap.Add(DlgDungeon_Panel_Base.DungeonType.Fire, MonsterElementType.ELEMENT_TYPE_FIRE);
        mTypeMap.Add(DlgDungeon_Panel_Base.DungeonType.Water, MonsterElementType.ELEMENT_TYPE_WATER);
        mTypeMap.Add(DlgDungeon_Panel_Base.DungeonType.Tree, MonsterElementType.ELEMENT_TYPE_TREE);
        mTypeMap.Add(DlgDungeon_Panel_Base.DungeonType.Light, MonsterElementType.ELEMENT_TYPE_LIGHT);

        mStrUidBeyondNameMap.Add(MonsterElementType.ELEMENT_TYPE_MAGIC, "ustr.dlg.dungeon.reward.beyond.stone");
        mStrUidBeyondNameMap.Add(MonsterElementType.ELEMENT_TYPE_DARK, "ustr.dlg.dungeon.reward.beyond.stone.dark");
        mStrUidBeyondNameMap.Add(MonsterElementType.ELEMENT_TYPE_FIRE, "ustr.dlg.dungeon.reward.beyond.stone.fire");
        mStrUidBeyondNameMap.Add(MonsterElementType.ELEMENT_TYPE_WATER, "ustr.dlg.dungeon.reward.beyond.stone.water");
        mStrUidBeyondNameMap.Add(MonsterElementType.ELEMENT_TYPE_TREE, "ustr.dlg.dungeon.reward.beyond.stone.tree");
        mStrUidBeyondNameMap.Add(MonsterElementType.ELEMENT_TYPE_LIGHT, "ustr.dlg.dungeon.reward.beyond.stone.light");

        SetDialogBtnHandler("BtnClose", "OnBtnClose");
        SetDialogBtnHandler("BtnShortCut", "OnBtnShortCut");
    }

    public void SetData(MsgItem item)
    {
        // A null item is ignored, so the previous item and the previous display stay as they were.
        if (item == null) return;

        mItem = item;

        Refresh();
    }

    private void Refresh()
    {
        UpdateDungeonList();
        RefreshUI();
    }

    private void RefreshUI()
    {
        UpdateSelected();
        UpdateInfo();
        UpdateBtnShorCut();
    }

    private void UpdateDungeonList()
    {
        List<DlgDungeon_Panel_Base.DungeonType> dungeonList = new List<DlgDungeon_Panel_Base.DungeonType>();
        dungeonList.AddRange(mDungeonMap.Keys);

        // dungeonList is never null, and it is empty only if mDungeonMap has no entries yet.
        if (dungeonList == null || dungeonList.Count < 1) return;

        // Each visible cell is bound by index, highlighted if it is the current selection, and
        // given a click handler. The handler stores the cell's dungeon and calls only RefreshUI,
        // without rebuilding the list.
        mInfiniteTabView.InitOrRefresh(dungeonList.Count,
            (cellItem, index) =>
            {
                if (index < 0 || index >= dungeonList.Count) return;

                var go = cellItem.Target.gameObject;
                var dlgItem = go.GetComponent<DlgDungeon_Item_Info>();
                dlgItem.SetData(dungeonList[index], index);
                dlgItem.SetSelected(dungeonList[index] == mSelectedDungeonType);
                dlgItem.SetOnBtnClick = () =>
                {
                    mSelectedDungeonType = dlgItem.DungeonType;
                    RefreshUI();
                    return true;
                };
            }
            , null);

        mInfiniteTabView.ResetPosition();

        var openDay = GameTime.GetDayOfWeekAsOpenDay();
        // The selection is not reset first, so a later matching pair overwrites an earlier one and
        // no match keeps the previous choice. For example, a fire stone item on a Saturday first
        // selects Fire. Any later entry whose stage has normal battle type and lists Saturday in
        // open_days then replaces it.
        foreach (KeyValuePair<DlgDungeon_Panel_Base.DungeonType, MsgDungeonStage> pair in mDungeonMap)
        {
            if (mTypeMap.ContainsKey(pair.Key) &&
                mTypeMap[pair.Key] == mItem.beyond_stone_data)
            {
                mSelectedDungeonType = pair.Key;
            }

            if (openDay == MsgGeneralDungeonStageInfo.OpenDay.OPEN_DAY_SAT ||
                openDay == MsgGeneralDungeonStageInfo.OpenDay.OPEN_DAY_SUN)
            {
                if (mItem.beyond_stone_data != MonsterElementType.ELEMENT_TYPE_MAGIC &&
                    mItem.beyond_stone_data != MonsterElementType.ELEMENT_TYPE_DARK &&
                    mItem.beyond_stone_data != MonsterElementType.ELEMENT_TYPE_LIGHT &&
                    pair.Value.battle_type == BattleType.BATTLE_TYPE_NORMAL &&
                    pair.Value.generalDungeonStageInfo.open_days.Contains(openDay))
                {
                    mSelectedDungeonType = pair.Key;
                }
            }
        }

        // 열린 던젼의 인덱스 값으로 이동
        for (int i = 0; i < dungeonList.Count; i++)
        {
            if (dungeonList[i] == mSelectedDungeonType)
            {
                mInfiniteTabView.ScrollToNearByIndex(i, true);
                break;
            }
        }
    }

    private void UpdateSelected()
    {
        // Only the cells the table view currently holds are updated. Cells bound later get their
        // highlight from the bind callback in UpdateDungeonList.
        var l = mInfiniteTabView.List;
        foreach(var item in l)
        {
            var dlgItem = item.Target.GetComponent<DlgDungeon_Item_Info>();
            dlgItem.SetSelected(dlgItem.DungeonType == mSelectedDungeonType);
        }
    }

    private void UpdateInfo()
    {
        var label = GetDialogChild("Label").GetComponent<UILabel>();
        var labelString = string.Empty;

        // If the dungeon is open, the confirm text names it. If it is closed, element dungeons get
        // a text naming the dungeon, its stone and its day, and weekend dungeons get a text naming
        // the dungeon and its day.
        if (CheckOpenDungeonToday())
        {
            labelString = string.Format(
                StringTable.Get("ustr.dlg.monster.beyond.dungeon.link.confirm.desc"),
                Utils.ReplaceNewLine(StringTable.Get(mDungeonMap[mSelectedDungeonType].name), " "));
        }
        else
        {
            string dungeonName = Utils.ReplaceNewLine(StringTable.Get(mDungeonMap[mSelectedDungeonType].name), " ");
            // The day shown comes only from the first entry of open_days.
            string day = StringHelper.GetWeekdayString(mDungeonMap[mSelectedDungeonType].generalDungeonStageInfo.open_days[0]);

            if (mTypeMap.ContainsKey(mSelectedDungeonType))
            {
                var eType = mTypeMap[mSelectedDungeonType];
                // If this key were missing, labelString would stay empty. Both maps hold the same
                // six elements.
                if(mStrUidBeyondNameMap.ContainsKey(eType))
                {
                    string beyondItemName = Utils.ReplaceNewLine(StringTable.Get(mStrUidBeyondNameMap[eType]), " ");
                    labelString = string.Format(
                        StringTable.Get("ustr.dlg.monster.beyond.not.opened"),
                        dungeonName, beyondItemName, day);
                }
            }
            else
            {
                labelString =
                    string.Format(
                        StringTable.Get("ustr.dlg.monster.beyond.weekend.not.opened"),
                        dungeonName, day);
            }
        }

        label.text = labelString;
    }

    private void UpdateBtnShorCut()
    {
        var btn = GetDialogChild("BtnShortCut").GetComponent<UIButton>();
        // The button reflects only whether the dungeon is open today. OnBtnShortCut checks the
        // unlock separately.
        btn.isEnabled = CheckOpenDungeonToday();
    }

    /// <summary>
    /// Checks in order: an empty or null day list means closed; ANYTIME first means open; WEEKEND
    /// first on Saturday or Sunday means open; otherwise today must appear in the list. For
    /// example, [WEEKEND] on a Monday falls through to Contains(Monday) and returns false.
    /// </summary>
    private bool CheckOpenDungeonToday()
    {
        List<MsgGeneralDungeonStageInfo.OpenDay> openDays = mDungeonMap[mSelectedDungeonType].generalDungeonStageInfo.open_days;
        if (openDays == null || openDays.Count <= 0) { return false; }

        //항상 오픈되는 던전
        if (openDays[0] == MsgGeneralDungeonStageInfo.OpenDay.OPEN_DAY_ANYTIME)
        {
            return true;
        }

        MsgGeneralDungeonStageInfo.OpenDay openDay = GameTime.GetDayOfWeekAsOpenDay();

        //주말에 항상 오픈되는 던전
        if(openDays[0] == MsgGeneralDungeonStageInfo.OpenDay.OPEN_DAY_WEEKEND)
        {
            if (openDay == MsgGeneralDungeonStageInfo.OpenDay.OPEN_DAY_SAT ||
                openDay == MsgGeneralDungeonStageInfo.OpenDay.OPEN_DAY_SUN)
            {
                return true;
            }
        }

        //요일별로 오픈하는 던전
        return mDungeonMap[mSelectedDungeonType].generalDungeonStageInfo.open_days.Contains(openDay);
    }

    private bool CheckIsUnlockDungeon()
    {
        return UserDataManager.instance.IsUnlockedDungeonStage(mDungeonMap[mSelectedDungeonType].uid);
    }

    public void OnBtnShortCut()
    {
        if (CheckOpenDungeonToday() && CheckIsUnlockDungeon())
        {
            // The panel to show is stored in a static field on SelectStageScene before the scene
            // switch.
            SelectStageScene.ShowDungeonSubStagePanel =
                DlgDungeon.ConvertBattleTypeToDungeonPanel(mDungeonMap[mSelectedDungeonType].battle_type);

            SceneManager.switchScene("SelectStageScene");
        }
        else
        {
            Toast.Show(StringTable.Get("ustr.dlg.quest.direct.link.toastmsg"));
        }
    }
}
