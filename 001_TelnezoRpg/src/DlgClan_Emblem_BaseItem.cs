/*
 * One selectable emblem cell. Awake finds the child widgets and hooks the cell's own button, and
 * SetData stores the index and emblem and redraws. A click passes the cell and its emblem to
 * whatever callback the owning panel assigned to SetOnBtnSelect. Subclasses extend Refresh to draw
 * more.
 */
using UnityEngine;

public class DlgClan_Emblem_BaseItem : MonoBehaviour
{
    public delegate void OnDeleBtnSelect(DlgClan_Emblem_BaseItem emblemItem, Protocol.MsgClanEmblemData clanEmblem);
    /// <summary>
    /// Assigned by the panel each time the cell is filled; a null value makes clicks do nothing.
    /// </summary>
    public OnDeleBtnSelect SetOnBtnSelect;

    protected Transform mTrSelect;
    protected UISprite mSpEmblem;
    protected Transform mTrLock;
    protected UIButton mBtnSelf;

    /// <summary>
    /// -1 means no data yet, so the first SetData with a real index always applies.
    /// </summary>
    private int mIndex = -1;
    protected Protocol.MsgClanEmblemData mClanEmblem;

    public int Index { get { return mIndex; } }

    protected virtual void Awake()
    {
        mTrSelect    = transform.Find("Select");
        mSpEmblem    = transform.Find("Emblem").GetComponent<UISprite>();
        mTrLock      = transform.Find("Lock");
        mBtnSelf     = GetComponent<UIButton>();
        

        if(mTrLock != null)
        {
            NGUITools.SetActive(mTrLock.gameObject, false);
        }

        this.SetBtnHandlerForSelf("OnBtnClick");
    }

    /// <summary>
    /// The highlight is cleared when the cell is disabled, so a reused cell does not come back
    /// marked as selected.
    /// </summary>
    void OnDisable()
    {
        if (mTrSelect != null && mTrSelect.gameObject.activeSelf)
        {
            NGUITools.SetActive(mTrSelect.gameObject, false);
        }
    }

    public virtual void SetData(int index, Protocol.MsgClanEmblemData clanEmblem)
    {
        // A repeat call with the same index returns early without storing the emblem or
        // refreshing.
        if (mIndex == index)
            return;

        mIndex = index;
        mClanEmblem = clanEmblem;
        Refresh();
    }

    public virtual void Refresh()
    {
        if (mClanEmblem == null)
            return;

        if (mSpEmblem != null)
        {
            mSpEmblem.spriteName = mClanEmblem.icon;
        }

        if(mTrLock != null)
        {
            // Disabled emblems show the lock and stop taking touches.
            NGUITools.SetActive(mTrLock.gameObject, !mClanEmblem.is_enable);
        }

        if (mBtnSelf != null)
        {
            mBtnSelf.isTouchEnabled = mClanEmblem.is_enable;
        }
    }

    public virtual void SetSelect(bool isSelect)
    {
        if (mTrSelect != null)
        {
            NGUITools.SetActive(mTrSelect.gameObject, isSelect);
        }
    }

    public virtual void OnBtnClick()
    {
        if (mClanEmblem == null)
            return;

        if (SetOnBtnSelect != null)
        {
            SetOnBtnSelect.Invoke(this, mClanEmblem);
        }            
    }
}
