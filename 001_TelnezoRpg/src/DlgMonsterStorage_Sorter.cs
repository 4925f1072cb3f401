/*
 * Drives the storage dialog's five sort options. Each Check_i button under grid sets the parent
 * DlgMonsterStorage's SortRule, moves the single visible check mark, and makes the parent deselect
 * and refresh. Start registers the buttons and collects their check sprites, then InitSort marks
 * whichever option matches the parent's current rule.
 */
using System.Collections.Generic;
using UnityEngine;

public class DlgMonsterStorage_Sorter : MonoBehaviour
{
    DlgMonsterStorage mParentDlg;
    /// <summary>
    /// Index of the check mark currently shown; it starts at 0, so the first Switching call hides
    /// Check_0's mark before showing the new one.
    /// </summary>
    int mBeforeIndex;

    List<UISprite> mCheckSprites = new List<UISprite>();

    void Start()
    {
        mParentDlg = this.GetComponentInParent<DlgMonsterStorage>();

        for (int i = 0; i < 5; i++)
        {
            mCheckSprites.Add(transform.Find("grid/Check_" + i + "/Check").GetComponent<UISprite>());
            this.SetBtnHandler("grid/Check_" + i, "OnBtnSelect");
        }

        InitSort();
    }

    void OnBtnSelect(GameObject go)
    {
        if (mParentDlg != null)
        {
            if (go.name.Equals("Check_0"))
            {
                mParentDlg.SortRule = DlgMonsterStorage.SortBy.Grade;
            }
            else if (go.name.Equals("Check_1"))
            {
                mParentDlg.SortRule = DlgMonsterStorage.SortBy.Atk;
            }
            else if (go.name.Equals("Check_2"))
            {
                mParentDlg.SortRule = DlgMonsterStorage.SortBy.Element;
            }
            else if (go.name.Equals("Check_3"))
            {
                mParentDlg.SortRule = DlgMonsterStorage.SortBy.Evolution;
            }
            else if (go.name.Equals("Check_4"))
            {
                mParentDlg.SortRule = DlgMonsterStorage.SortBy.Recently;
            }

            // The mark is chosen by sibling position rather than by name, so Check_0 to Check_4
            // must sit in that order under grid.
            int index = go.transform.GetSiblingIndex();
            Switching(index);
        }
    }

    void InitSort()
    {
        // A rule outside the five cases leaves the mark on index 0.
        int defaultSortIndex = 0;

        switch (mParentDlg.SortRule)
        {
            case DlgMonsterStorage.SortBy.Grade:
                defaultSortIndex = 0;
                break;
            case DlgMonsterStorage.SortBy.Atk:
                defaultSortIndex = 1;
                break;
            case DlgMonsterStorage.SortBy.Element:
                defaultSortIndex = 2;
                break;
            case DlgMonsterStorage.SortBy.Evolution:
                defaultSortIndex = 3;
                break;
            case DlgMonsterStorage.SortBy.Recently:
                defaultSortIndex = 4;
                break;
        }

        Switching(defaultSortIndex);
    }

    void Switching(int current)
    {
        int currentIndex = current;

        NGUITools.SetActive(mCheckSprites[mBeforeIndex].gameObject, false);
        NGUITools.SetActive(mCheckSprites[currentIndex].gameObject, true);

        mBeforeIndex = currentIndex;

        // Every switch, including the first one from Start, clears the parent's selection and
        // refreshes it.
        mParentDlg.DeselectAll();
        mParentDlg.Refresh();
    }
}
