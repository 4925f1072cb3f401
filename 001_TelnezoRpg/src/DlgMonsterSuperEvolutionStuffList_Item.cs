/*
 * Cell showing a super-evolution stone's icon and owned count, with a selection circle and a click
 * callback. The stuff list uses it as a table cell, and the sell dialog uses it as its item icon.
 */
using Protocol;
using TelnezoRpg;
using UnityEngine;

/// <summary>
/// 超進化アイテムのテーブルビュー
/// </summary>
public class DlgMonsterSuperEvolutionStuffList_Item : MonoBehaviour
{
    /// 選択中サークル部分
    private Transform mTrSelect;
    /// アイテムアイコン
    private UISprite mSpIcon;
    /// 個数表示部分
    private UILabel mLblCount;

    /// 選択アイテムのデータ
    private MsgItem mItem;
    /// アイテム保有個数
    private uint mCount;

    /// 押された処理
    public delegate void OnDeleClicked(DlgMonsterSuperEvolutionStuffList_Item selectedItem);

    /// <summary>
    /// Starts as an empty delegate so a click before any handler is assigned does nothing.
    /// </summary>
    public OnDeleClicked OnBtnClicked = delegate { };

    /// <summary>
    /// Finds child widgets and hides the selection circle so new cells start unselected.
    /// </summary>
    private void Awake()
    {
        var t = transform;
        mTrSelect = t.Find("Select");
        mSpIcon = t.Find("Icon").GetComponent<UISprite>();
        mLblCount = t.Find("TxtCount").GetComponent<UILabel>();
        SetSelect(false);
    }

    void Start()
    {
        // Makes the cell itself clickable, forwarding to OnClicked.
        this.SetBtnHandlerForSelf("OnClicked");
    }

    public void SetData(MsgItem item, uint item_count)
    {
        mItem = item;
        mCount = item_count;
        // Redraws at once so reused table cells show the new stone.
        Refresh();
    }

    public void SetSelect(bool bSelect)
    {
        if (mTrSelect != null)
        {
            NGUITools.SetActive(mTrSelect.gameObject, bSelect);
        }
    }

    //　クリック
    private void OnClicked()
    {
        OnBtnClicked(this);
    }

    /// <summary>
    /// Does nothing until an item is set.
    /// </summary>
    private void Refresh()
    {
        // 更新
        if (mItem != null)
        {
            if (mSpIcon != null)
            {
                mSpIcon.spriteName = mItem.icon;
            }
            if (mLblCount != null)
            {
                // Shows the raw owned count, including 0.
                mLblCount.text = mCount.ToString();
            }
        }
    }
}
