/*
 * Shared base for the emblem list panels. It holds the emblem list, the selected and pending
 * cells, and the dialog type given by SetData, and it listens for server responses only while
 * enabled. SelectEmblem moves the highlight and reports the choice to the parent object. A
 * successful clan data change selects the cell stored in mRequestClanEmblemItem, using the emblem
 * id the server returned.
 */
using System.Collections.Generic;
using UnityEngine;

public class DlgClan_Emblem_BasePanel : MonoBehaviour
{
    protected GameObject mParent;

    protected List<Protocol.MsgClanEmblemData> mClanEmblems;
    protected DlgClan_Emblem_BaseItem          mSelectedClanEmblemItem;
    /// <summary>
    /// Set by a subclass just before it sends a change or purchase request, so the response handler
    /// knows which cell to update.
    /// </summary>
    protected DlgClan_Emblem_BaseItem          mRequestClanEmblemItem;
    protected UIInfiniteTableView              mITVList;
    protected Protocol.MsgClanEmblemData       mSelectedClanEmblem;

    protected DlgClan_Emblem.DialogType        mDialogType;


    protected virtual void Awake()
    {
        mITVList = transform.Find("List/ScrollView").GetComponent<UIInfiniteTableView>();
    }

    protected virtual void OnEnable()
    {
        // OnDisable undoes this registration, so a hidden panel does not get responses.
        TelnezoRpg.Client.instance.RegisterPacketHandler(this, 10);
    }

    protected virtual void OnDisable()
    {
        TelnezoRpg.Client.instance.UnregisterPacketHandler(this);
    }

    public virtual void Show(bool show)
    {
        gameObject.SetActive(show);
    }

    public virtual void SetData(GameObject parent, Protocol.MsgClanEmblemData clanEmblem, DlgClan_Emblem.DialogType dialogType)
    {
        mParent              = parent;
        // Clearing the cell lets the next Refresh find the cell whose uid matches clanEmblem and
        // click it again.
        mSelectedClanEmblemItem    = null;
        mSelectedClanEmblem  = clanEmblem;

        mDialogType          = dialogType;        
    }

    public virtual void Refresh()
    {        

    }

    protected virtual void SelectEmblem(DlgClan_Emblem_BaseItem item, Protocol.MsgClanEmblemData clanEmblem)
    {
        if (mSelectedClanEmblemItem != null)
        {
            mSelectedClanEmblemItem.SetSelect(false);
        }

        // item must not be null here; the old highlight is cleared first so only one cell shows as
        // selected.
        item.SetSelect(true);
        mSelectedClanEmblemItem = item;
        mSelectedClanEmblem = clanEmblem;
        // The parent needs an OnSelectEmblem method that takes the emblem, because SendMessage
        // calls it by name.
        mParent.SendMessage("OnSelectEmblem", clanEmblem);   
    }

      
    public void OnPacketRspChangeClanData(Clover.HttpResponseCode httpCode, Protocol.Result resCode, Protocol.RspChangeClanData rsp)
    {
        if (Clover.Check.IsRspOk(httpCode, resCode))
        {
            SelectEmblem(mRequestClanEmblemItem, TelnezoRpg.GameDataManager.instance.GetClanEmblem(rsp.clan_data.emblem_id));
        }        
    }
}
