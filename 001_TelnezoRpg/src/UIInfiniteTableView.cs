using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A scrolling list of cells made from one template: Init/InitOrRefresh take the number of data rows
/// and a callback that binds a cell to its row index (and, optionally, one giving each row's height).
/// The cells are children of the table's object, named "Cell_" and their index.
/// </summary>
public class UIInfiniteTableView : MonoBehaviour
{
    public delegate void ChangeIndexDelegate(UIInfiniteTableCellItem item, int index);

    public delegate float CellHeightDelegate(int index);

    public UIWidget.Pivot contentPivot;

    private const float DefaultCellHeight = 100f;

    private GameObject mTemplatePrefab;

    private readonly List<UIInfiniteTableCellItem> mList = new List<UIInfiniteTableCellItem>();

    private ChangeIndexDelegate mOnChangeIndex;

    private CellHeightDelegate mOnCellHeight;

    /// <summary>The cell template (the prefab's child "Template", kept hidden beside the table).</summary>
    public GameObject TemplatePrefab
    {
        get
        {
            if (mTemplatePrefab == null)
            {
                Transform t = transform.Find("Template");
                if (t != null)
                {
                    mTemplatePrefab = t.gameObject;
                    mTemplatePrefab.SetActive(false);
                    // Kept beside the table, not among its cells: a walk over the table's rows meets cells only.
                    t.parent = transform.parent;
                }
            }
            return mTemplatePrefab;
        }
        set { mTemplatePrefab = value; }
    }

    /// <summary>The cells now made, in row order.</summary>
    public List<UIInfiniteTableCellItem> List
    {
        get { return mList; }
    }

    /// <summary>Makes the cells for count rows anew and binds each to its row.</summary>
    public void Init(int count, ChangeIndexDelegate onChangeIndex, CellHeightDelegate onCellHeight = null)
    {
        foreach (UIInfiniteTableCellItem item in mList)
        {
            if (item.Target != null)
            {
                Destroy(item.Target.gameObject);
            }
        }
        mList.Clear();
        Bind(count, onChangeIndex, onCellHeight);
    }

    /// <summary>Keeps the cells already made, adds or drops cells to match count, and binds every cell again.</summary>
    public void InitOrRefresh(int count, ChangeIndexDelegate onChangeIndex, CellHeightDelegate onCellHeight = null)
    {
        while (mList.Count > count)
        {
            UIInfiniteTableCellItem last = mList[mList.Count - 1];
            mList.RemoveAt(mList.Count - 1);
            if (last.Target != null)
            {
                Destroy(last.Target.gameObject);
            }
        }
        Bind(count, onChangeIndex, onCellHeight);
    }

    /// <summary>Binds every cell to its row again.</summary>
    public void RefreshAllCells()
    {
        if (mOnChangeIndex == null)
        {
            return;
        }
        foreach (UIInfiniteTableCellItem item in mList)
        {
            mOnChangeIndex(item, item.Index);
        }
    }

    public float GetCellHeightForIndex(int index)
    {
        return mOnCellHeight != null ? mOnCellHeight(index) : DefaultCellHeight;
    }

    /// <summary>Scrolls back to the first row.</summary>
    public void ResetPosition()
    {
        UIScrollView scrollView = GetComponent<UIScrollView>();
        if (scrollView != null)
        {
            scrollView.ResetPosition();
        }
    }

    /// <summary>Makes one more cell, for the row after the last; the caller binds it. Null without a template.</summary>
    public UIInfiniteTableCellItem AddItemBack()
    {
        if (TemplatePrefab == null)
        {
            return null;
        }
        GameObject go = NGUITools.AddChild(gameObject, TemplatePrefab);
        go.name = "Cell_" + mList.Count;
        go.SetActive(true);
        UIInfiniteTableCellItem item = new UIInfiniteTableCellItem { Target = go, Index = mList.Count };
        mList.Add(item);
        return item;
    }

    /// <summary>Drops the last row's cell.</summary>
    public void RemoveTailItem()
    {
        if (mList.Count == 0)
        {
            return;
        }
        UIInfiniteTableCellItem last = mList[mList.Count - 1];
        mList.RemoveAt(mList.Count - 1);
        if (last.Target != null)
        {
            Destroy(last.Target);
        }
    }

    /// <summary>Drops the first row's cell; the cells after it move up one row.</summary>
    public void RemoveFirstDynamicItem()
    {
        if (mList.Count == 0)
        {
            return;
        }
        if (mList[0].Target != null)
        {
            Destroy(mList[0].Target);
        }
        mList.RemoveAt(0);
        foreach (UIInfiniteTableCellItem item in mList)
        {
            item.Index--;
        }
    }

    /// <summary>Scrolls so that the row of that index shows.</summary>
    public void ScrollToNearByIndex(int index, bool animated)
    {
        UIScrollView scrollView = GetComponent<UIScrollView>();
        if (scrollView != null && mList.Count > 1)
        {
            scrollView.SetDragAmount(0f, Mathf.Clamp01((float)index / (mList.Count - 1)));
        }
    }

    /// <summary>Scrolls to the last row.</summary>
    public void ScrollToEnd(bool animated)
    {
        UIScrollView scrollView = GetComponent<UIScrollView>();
        if (scrollView != null)
        {
            scrollView.SetDragAmount(0f, 1f);
        }
    }

    private void Bind(int count, ChangeIndexDelegate onChangeIndex, CellHeightDelegate onCellHeight)
    {
        mOnChangeIndex = onChangeIndex;
        mOnCellHeight = onCellHeight;
        while (mList.Count < count && TemplatePrefab != null)
        {
            GameObject go = NGUITools.AddChild(gameObject, TemplatePrefab);
            go.name = "Cell_" + mList.Count;
            go.SetActive(true);
            mList.Add(new UIInfiniteTableCellItem { Target = go, Index = mList.Count });
        }
        RefreshAllCells();
    }
}
