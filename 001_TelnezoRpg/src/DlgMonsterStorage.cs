/*
 * Keeps a filtered, sorted copy of the user's monsters and a set of selected ids that survives
 * refreshes. Each tap toggles one id and rebuilds the whole list. Confirming the filter clears the
 * selection before rebuilding.
 */
using System.Collections.Generic;
using Protocol;
using TelnezoRpg;

/// <summary>
/// The monster storage: the user's monsters in "List/ScrollView", kept to the grades and elements
/// chosen in the filter (BtnFilter opens DlgMonsterFilter) and ordered by the sorter's rule (the
/// DlgMonsterStorage_Sorter under "Sorter"); a tap selects or deselects a monster.
/// </summary>
public class DlgMonsterStorage : Dialog
{
    public static string Path = "UI/Lobby/MonsterStorage/DlgMonsterStorage";

    public enum SortBy
    {
        Grade,
        Atk,
        Element,
        Evolution,
        Recently,
    }

    /// <summary>
    /// Starts at Grade, the enum's first value; the new order shows only after the next Refresh.
    /// </summary>
    public SortBy SortRule { get; set; }

    private UIInfiniteTableView mList;
    private List<MsgUserMonster> mMonsters = new List<MsgUserMonster>();
    /// <summary>
    /// Selection is held by monster id, so it lasts across list reloads and re-sorts.
    /// </summary>
    private readonly HashSet<ulong> mSelected = new HashSet<ulong>();
    private readonly List<MonsterGrade> mFilterGrades = new List<MonsterGrade>();
    private readonly List<MonsterElementType> mFilterElements = new List<MonsterElementType>();

    protected override void OnDialogInit()
    {
        mList = GetDialogChild("List/ScrollView").GetComponent<UIInfiniteTableView>();
        GetDialogChild("Sorter").GetComponent<DlgMonsterStorage_Sorter>();
        SetDialogBtnHandler("BtnClose", "OnBtnClose");
        SetDialogBtnHandler("BtnFilter", "OnBtnFilter");
    }

    public void DeselectAll()
    {
        // Only clears the set; cells show the change after the next Refresh.
        mSelected.Clear();
    }

    public void Refresh()
    {
        mMonsters = UserDataManager.instance.GetUserMonsterList(true);
        // Filters mMonsters in place through ref, using the current grade and element choices.
        DlgMonsterFilter.Filter(ref mMonsters, mFilterGrades, mFilterElements);
        mMonsters.Sort(Compare);
        mList.InitOrRefresh(mMonsters.Count, (cell, index) =>
        {
            MonsterItem item = cell.Target.GetComponent<MonsterItem>();
            // Each cell reads its selection from the id set, so a reused cell still shows the
            // right state.
            item.SetData(mMonsters[index], mSelected.Contains(mMonsters[index].id), true);
            item.SetOnBtnSelect = (self, userMonster) =>
            {
                // Remove returns false when the id was not selected, so one tap adds the id and
                // the next tap removes it.
                if (!mSelected.Remove(userMonster.id))
                {
                    mSelected.Add(userMonster.id);
                }
                // Reloads and re-sorts from the user's data, so every cell's mark is redrawn.
                Refresh();
                return true;
            };
        });
    }

    /// <summary>The rule's order, highest first (the element's in element order, the newest first), then by id.</summary>
    private int Compare(MsgUserMonster a, MsgUserMonster b)
    {
        MsgMonster ma = GameDataManager.instance.GetMonster(a.monster_uid, true);
        MsgMonster mb = GameDataManager.instance.GetMonster(b.monster_uid, true);
        int order = 0;
        switch (SortRule)
        {
            case SortBy.Grade:
                // Higher grade first; within one grade, higher level first. For example, with
                // equal grades, a at level 30 and b at level 25 give 25.CompareTo(30) = -1, so a
                // comes first.
                order = b.grade != a.grade ? ((int)b.grade).CompareTo((int)a.grade) : b.lev.CompareTo(a.lev);
                break;
            case SortBy.Atk:
                order = b.attack.CompareTo(a.attack);
                break;
            case SortBy.Element:
                // Ascending element value, unlike the other rules, which put the highest first.
                order = ((int)ma.element).CompareTo((int)mb.element);
                break;
            case SortBy.Evolution:
                order = ((int)mb.evolution).CompareTo((int)ma.evolution);
                break;
            case SortBy.Recently:
                // The later create_date comes first.
                order = b.create_date.CompareTo(a.create_date);
                break;
        }
        // The id tie-break gives equal monsters one fixed order, so rows do not swap between
        // refreshes.
        return order != 0 ? order : a.id.CompareTo(b.id);
    }

    private void OnBtnFilter()
    {
        DlgMonsterFilter filter = Create<DlgMonsterFilter>();
        filter.SetBtnsState(mFilterGrades, mFilterElements);
        filter.SetOnDialogMsg = (msg) =>
        {
            if (msg == "OnBtnConfirm")
            {
                // ConfirmList is given the two lists that the next Refresh filters by; the
                // selection is dropped because the shown set may change.
                filter.ConfirmList(mFilterGrades, mFilterElements);
                DeselectAll();
                Refresh();
            }
        };
    }
}
