/*
 * Awake registers OnBtnClickDescLuckyItem, by name on this transform, as the handler for this
 * object's button; the handler returns at once while no item is held.
 */
using UnityEngine;
using TelnezoRpg;
using Protocol;

public class DescLuckyItem : MonoBehaviour
{
    [GetComponent]
    public UIButton m_btn;
    MsgUserItem item = null;
    
    private void Awake()
    {
        if (this.m_btn == null)
            return;

        this.m_btn.SetBtnHandler(this.transform, "OnBtnClickDescLuckyItem");
    }

    public void SetUserItem(MsgUserItem userItem)
    {
        
    }

    public void OnBtnClickDescLuckyItem()
    {
        if (item == null)
            return;
    }
}
