/*
 * A sort popup with one open button, a cancel button and two option buttons, used to choose
 * between expire date and grade ordering. Awake builds the label for each sort type and links the
 * option buttons to the enum by index. Choosing an option stores the sort, calls the SetOnDeleSort
 * delegate and collapses the popup. The owner reads SortBy when it rebuilds its list.
 */
using System.Collections.Generic;
using UnityEngine;

using TelnezoRpg;
using Protocol;


public class DlgGift_MonsterPanel_SortPopup : MonoBehaviour
{
    public delegate bool OnDeleSort(DlgGift_MonsterPanel_SortPopup self, SortByType sortby);
    /// <summary>
    /// Button Btn{i} is mapped to (SortByType)i, so the order of these values must match the option
    /// button names.
    /// </summary>
    public enum SortByType
    {
        ExpireDate = 0,
        Grade
    }

    private SortByType mSortBy = SortByType.ExpireDate;
    public SortByType SortBy
    {
        get
        {
            return mSortBy;
        }
    }


    private const int BUTTON_COUNT = 2;
    Transform mTrBtnOpen;
    Transform mTrBtnCancel;

    Common_Button_Tab mCBTOpen;
    Common_Button_Tab[] mCommonButtonTabs = new Common_Button_Tab[BUTTON_COUNT];
    Dictionary<SortByType, string> mDicSortByToName = new Dictionary<SortByType, string>();
    
    /// <summary>
    /// By default the callback does nothing and returns false; the monster panel replaces it in its
    /// own Awake.
    /// </summary>
    public OnDeleSort SetOnDeleSort = (DlgGift_MonsterPanel_SortPopup self, SortByType sortby) => { return false; };
    
    private void Awake()
    {
        // Each label joins the name of a sort key with a direction word, one label for each enum
        // value.
        mDicSortByToName.Add(SortByType.ExpireDate, StringTable.Get("ustr.sort.option.remain.time") + " " + StringTable.Get("ustr.dlg.monster.rune.order.upper"));
        mDicSortByToName.Add(SortByType.Grade, StringTable.Get("ustr.dlg_ready.sortrule.grade") + " " + StringTable.Get("ustr.dlg.monster.rune.order.down"));

        mTrBtnOpen = this.transform.Find("BtnOpen");
        mTrBtnCancel = this.transform.Find("BtnCancel");

        mCBTOpen = transform.Find("BtnOpen").GetComponent<Common_Button_Tab>();
        mCBTOpen.SetStringTable(mDicSortByToName[mSortBy]);
        mCBTOpen.SetBadge(string.Empty, false);

        for (int i = 0; i < BUTTON_COUNT; i++)
        {
            mCommonButtonTabs[i] = transform.Find(string.Format("Btn{0}", i)).GetComponent<Common_Button_Tab>();
            mCommonButtonTabs[i].SetStringTable(mDicSortByToName[(SortByType)i]);
            mCommonButtonTabs[i].SetBadge(string.Empty, false);
        }

        this.SetBtnHandler("BtnOpen", "OnBtnOpen");
        this.SetBtnHandler("BtnCancel", "OnBtnCancel");
        this.SetBtnHandler("Btn0", "OnBtnSelect");
        this.SetBtnHandler("Btn1", "OnBtnSelect");
    }

    /// <summary>
    /// The popup always opens collapsed when it is enabled, but the sort chosen before is kept.
    /// </summary>
    private void OnEnable()
    {
        UpdateBtns(false);
    }

    /// <summary>
    /// When isShow is true, the option buttons and cancel are shown and open is hidden; when false,
    /// the reverse. In both cases the open button's label is updated to the current sort.
    /// </summary>
    private void UpdateBtns(bool isShow)
    {
        for (int i = 0; i < BUTTON_COUNT; i++)
        {
            NGUITools.SetActive(mCommonButtonTabs[i].gameObject, isShow);
        }

        mCBTOpen.SetStringTable(mDicSortByToName[mSortBy]);

        NGUITools.SetActive(mTrBtnOpen.gameObject, !isShow);
        NGUITools.SetActive(mTrBtnCancel.gameObject, isShow);
    }

    /// <summary>
    /// If the name matches neither button, mSortBy stays the same, but the callback still fires and
    /// the popup still collapses.
    /// </summary>
    private void OnBtnSelect(GameObject go)
    {
        if (go.name.Equals("Btn0"))
        {
            mSortBy = SortByType.ExpireDate;
        }
        else if (go.name.Equals("Btn1"))
        {
            mSortBy = SortByType.Grade;
        }

        SetOnDeleSort(this, mSortBy);
        UpdateBtns(false);
    }

    private void OnBtnCancel()
    {
        UpdateBtns(false);
    }

    private void OnBtnOpen()
    {
        UpdateBtns(true);
    }
}
