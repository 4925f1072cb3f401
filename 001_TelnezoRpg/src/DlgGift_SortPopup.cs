/*
 * Provides a collapsible sort selector for the gift dialog, and the parent panel owns the current
 * sort type. Awake finds the child objects and binds button handlers by child name. Start loads
 * the localized captions and collapses the popup. Tapping the top button expands it, and tapping
 * the background collapses it. Picking one of Btn_0 to Btn_4 writes the matching SortBy into the
 * parent and makes the parent reload its items, then updates the top caption, recolors the labels
 * and collapses again.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using TelnezoRpg;
using TelnezoRpg.MonsterInfo;
using UnityEngine;

public class DlgGift_SortPopup : PopupInDialog
{
    /// <summary>
    /// Each value's int cast indexes mArrayBtnName, the caption labels and the Btn_N child names,
    /// so this order must stay aligned with them.
    /// </summary>
    public enum SortBy
    {
        AllType,
        StarGem,
        Gold,
        Energy,
        Etc,
    }

    /// <summary>
    /// String-table keys, one per SortBy value in the same order; Start resolves them into
    /// mArrayBtnString.
    /// </summary>
    private string[] mArrayBtnName =
        new string[]
        {
            "ustr.show.all",
            "ustr.gem",
            "ustr.gold",
            "ustr.energy",
            "ustr.gift.option.etc",
        };

    private UIButton[] mBtnSortTypes;
    private List<UILabel> mLblSortTypes;

    private DlgGift_SystemPanel mParentDlg;

    private Transform mTrPopupTop;
    private Transform mTrBg;
    private UILabel mLblPopupTop;

    private string[] mArrayBtnString;
    private string mOrderDown;
    private string mOrderUp;

    private void Awake()
    {
        mTrPopupTop = transform.Find("Btn_Top");
        mTrBg = transform.Find("Bg");
        mLblPopupTop = transform.Find("Btn_Top/Txt").GetComponent<UILabel>();
        // All UIButtons below this object; OnOpen and OnClose toggle only those from index 2
        // onward, leaving the first two found as they are.
        mBtnSortTypes = GetComponentsInChildren<UIButton>();
        mLblSortTypes = new List<UILabel>();
        mArrayBtnString = new string[mArrayBtnName.Length];
        // The popup must sit directly under a DlgGift_SystemPanel, whose mGiftSortType is the
        // selection state read and written here.
        mParentDlg = transform.parent.GetComponent<DlgGift_SystemPanel>();

        SetBtnHandler("Btn_Top", "OnOpen");
        SetBtnHandler("Bg", "OnCancel");
        SetBtnHandler("Btn_0", "OnBtnSelect");
        SetBtnHandler("Btn_1", "OnBtnSelect");
        SetBtnHandler("Btn_2", "OnBtnSelect");
        SetBtnHandler("Btn_3", "OnBtnSelect");
        SetBtnHandler("Btn_4", "OnBtnSelect");
    }

    private void Start()
    {
        for (int i = 0; i < mArrayBtnName.Length; i++)
        {
            mArrayBtnString[i] = StringTable.Get(mArrayBtnName[i]);
            // Label i is found at Btn_i/Txt, so the child names must run from Btn_0 to Btn_4 to
            // match the keys.
            mLblSortTypes.Add(transform.Find(string.Format("Btn_{0}/Txt", i)).GetComponent<UILabel>());
            mLblSortTypes[i].text = mArrayBtnString[i];
        }

        mOrderUp = StringTable.Get("ustr.dlg.monster.rune.order.upper");
        mOrderDown = StringTable.Get("ustr.dlg.monster.rune.order.down");

        // SetTop reads the captions and order text loaded above, so it must run after them.
        SetTop();

        // Starts collapsed, with only the top button showing.
        OnClose();
    }

    private void SetTop()
    {
        // Builds the caption from the current sort type; for example, Gold (2) gives
        // mArrayBtnString[2], then a space, then the order text.
        StringBuilder sb = new StringBuilder(mArrayBtnString[(int)(mParentDlg.mGiftSortType)]);
        sb.Append(" ");
        sb.Append(mOrderDown);
        mLblPopupTop.text = sb.ToString();
    }

    private void ChangeColorByActive(UILabel lbl, bool isActive)
    {
        Color currentColor = isActive ? ColorHelper._2 : ColorHelper._3;
        // Skips reassigning when the label already has the target color.
        if (lbl.color.Equals(currentColor))
        {
            return;
        }

        lbl.color = currentColor;
    }

    private void RefreshLblColor()
    {
        for (int i = 0; i < mLblSortTypes.Count; i++)
        {
            if (i == (int)mParentDlg.mGiftSortType)
            {
                ChangeColorByActive(mLblSortTypes[i], true);
            }
            else
            {
                ChangeColorByActive(mLblSortTypes[i], false);
            }
        }
    }

    private void Refresh()
    {
        SetTop();
        RefreshLblColor();
        OnClose();
    }

    private void OnCancel()
    {
        OnClose();
    }

    private void ParentRefresh()
    {
        mParentDlg.InitmReverseSort();
        mParentDlg.RefreshBtnRefresh();
        mParentDlg.ReloadItems(true);
    }


    private void OnBtnSelect(GameObject go)
    {
        // A name matching none of the buttons leaves the sort type unchanged, but the parent is
        // still refreshed below.
        if (go.name.Equals("Btn_0"))
        {
            mParentDlg.mGiftSortType = SortBy.AllType;
        }
        else if (go.name.Equals("Btn_1"))
        {
            mParentDlg.mGiftSortType = SortBy.StarGem;
        }
        else if (go.name.Equals("Btn_2"))
        {
            mParentDlg.mGiftSortType = SortBy.Gold;
        }
        else if (go.name.Equals("Btn_3"))
        {
            mParentDlg.mGiftSortType = SortBy.Energy;
        }
        else if (go.name.Equals("Btn_4"))
        {
            mParentDlg.mGiftSortType = SortBy.Etc;
        }
        // The parent reloads first with the new sort type, then this popup updates its caption and
        // colors and collapses.
        ParentRefresh();
        Refresh();
    }

    private void OnOpen()
    {
        for (int i = 2; i < mBtnSortTypes.Length; i++)
        {
            NGUITools.SetActive(mBtnSortTypes[i].gameObject, true);
        }
        // Hides the top button while the list is open; the background shown here calls OnCancel
        // when tapped, which collapses the popup.
        NGUITools.SetActive(mTrPopupTop.gameObject, false);
        NGUITools.SetActive(mTrBg.gameObject, true);
    }

    private void OnClose()
    {
        for (int i = 2; i < mBtnSortTypes.Length; i++)
        {
            NGUITools.SetActive(mBtnSortTypes[i].gameObject, false);
        }
        NGUITools.SetActive(mTrPopupTop.gameObject, true);
        NGUITools.SetActive(mTrBg.gameObject, false);
    }
}
