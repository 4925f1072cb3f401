using Protocol;
using TelnezoRpg;
using UnityEngine;

/// <summary>
/// An egg in the hatchery list: its name, how many the user holds, and the price of hatching one.
/// A touch passes the item to SetOnBtnSelect.
/// </summary>
public class DlgMonsterSummon_HatcheryItem : MonoBehaviour
{
    public delegate bool OnDeleBtnSelect(DlgMonsterSummon_HatcheryItem selectedItem);

    public OnDeleBtnSelect SetOnBtnSelect;

    private MsgItem mItem;
    private MsgUserItem mUserItem;

    public MsgItem Item { get { return mItem; } }

    public MsgUserItem UserItem { get { return mUserItem; } }

    public MsgPrice Price { get { return mItem.use_price; } }

    /// <summary>Whether the user holds one of the egg to hatch.</summary>
    public bool IsSummonable { get { return mUserItem != null && mUserItem.item_count > 0; } }

    public void SetData(MsgItem egg)
    {
        mItem = egg;
        mUserItem = UserDataManager.instance.GetUserItemByUid(egg.uid);
        UIHelper.SetLabelText(transform, "Name", StringTable.Get(egg.name));
        UIHelper.SetLabelText(transform, "Count", mUserItem.item_count.ToString());
    }

    public void Select(bool select)
    {
        NGUITools.SetActive(transform.Find("Select").gameObject, select);
    }

    private void OnClick()
    {
        if (SetOnBtnSelect != null)
        {
            SetOnBtnSelect(this);
        }
    }
}
