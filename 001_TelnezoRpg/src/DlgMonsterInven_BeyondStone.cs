using Protocol;
using TelnezoRpg;
using UnityEngine;

/// <summary>
/// One stone that a beyond needs: its icon, and the count held over the count needed (in red while
/// short). A slot with no item is hidden; a tap goes to SetOnBtnClick with the item and the held stack.
/// </summary>
public class DlgMonsterInven_BeyondStone : MonoBehaviour
{
    public delegate bool OnDeleBtnClick(DlgMonsterInven_BeyondStone self, MsgItem item, MsgUserItem userItem);
    public OnDeleBtnClick SetOnBtnClick = (self, item, userItem) => { return true; };

    private MsgItem mItem;
    private MsgUserItem mUserItem;

    void Awake()
    {
        this.SetBtnHandler(transform, "OnBtnClick");
    }

    public void SetData(MsgItem item, uint amount)
    {
        mItem = item;
        mUserItem = item == null ? null : UserDataManager.instance.GetUserItemByUid(item.uid);
        NGUITools.SetActive(transform.Find("Icon").gameObject, item != null);
        NGUITools.SetActive(transform.Find("Count").gameObject, item != null);
        if (item == null)
        {
            return;
        }
        uint held = mUserItem == null ? 0 : mUserItem.item_count;
        transform.Find("Icon").GetComponent<UISprite>().spriteName = item.icon;
        UILabel count = transform.Find("Count").GetComponent<UILabel>();
        count.text = string.Format("{0}/{1}", held, amount);
        count.color = held >= amount ? Color.white : ColorHelper._9;
    }

    private void OnBtnClick()
    {
        SetOnBtnClick(this, mItem, mUserItem);
    }
}
