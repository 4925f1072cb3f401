/*
 * Provides the base that each gift panel subclasses. It holds the owning DlgGift and toggles the
 * GameObject's active state. It keeps the panel registered with Client as a packet handler only
 * while that GameObject is enabled. It also offers helpers for the empty-list label and a toast
 * that names a received gift.
 */
using UnityEngine;
using Protocol;
using Clover;
using TelnezoRpg;

public class DlgGift_BasePanel : MonoBehaviour
{
    protected DlgGift mParentDlg;
    public DlgGift   ParentDlg { get { return mParentDlg; } set { mParentDlg = value; } }
    
    public void Show(bool b) { NGUITools.SetActive(gameObject, b); }
    protected virtual void Start() { }

    protected virtual void OnDestroy() { }
    /// <summary>
    /// Registration follows the active state, so Show(true) registers and Show(false) unregisters.
    /// </summary>
    private void OnEnable() { Client.instance.RegisterPacketHandler(this, 10); }
    private void OnDisable() { Client.instance.UnregisterPacketHandler(this); }

	public virtual void Refresh() 
    {
    }

    protected void ShowEmptyListMsg(bool b)
    {
        // Finds the TxtMsg child twice; it must exist, or the lookup result is null and the call
        // throws.
        NGUITools.SetActive(transform.Find("TxtMsg").gameObject, b);
        transform.Find("TxtMsg").GetComponent<UILabel>().text = StringTable.Get("ustr.err.gift.empty");
    }	

    protected void ShowReceivedToast(uint giftType, uint amount)
    {
        string format = StringTable.Get("ustr.toast.receive.gift.friend");
        string label = string.Empty; 

        // Fixed gift ids map to currency string keys. Any other id is looked up as an item, and
        // its name is used.
        if (giftType == 100007)
            label = "ustr.energy";
        else if (giftType == 100004 || giftType == 100013 || giftType == 100014)
            label = "ustr.gem";
        else if (giftType == 100001)
            label = "ustr.gold";
        else if (giftType == 100012)
            label = "ustr.dungeon.ticket";
        else if (giftType == 100009)
            label = "ustr.arena.point";
        else if (giftType == 100008)
            label = "ustr.arena.ticket";
        else
        {
            MsgItem item = GameDataManager.instance.GetItem(giftType);

            if (item != null)
                label = StringTable.Get(item.name);
        }

        // No toast appears when no label was found, for example for an unknown id with no matching
        // item.
        if (!string.IsNullOrEmpty(label))
        {
            // The format receives the currency-formatted amount as argument 0 and the label text
            // as argument 1.
            string values = string.Format(format, Utils.ToCurrency(amount), StringTable.Get(label));
            Toast.Show(values, Toast.ToastTimeType.Normal, false);
        }
    }
}
