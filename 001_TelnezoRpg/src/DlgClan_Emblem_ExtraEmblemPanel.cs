/*
 * Lists the purchasable emblems and handles clicks on them. For an owned emblem, a manage-mode
 * click on a different emblem asks for confirmation and sends a clan data change; any other click
 * only selects it. For an unowned emblem, four checks run in order: master grade, season state,
 * clan coin and a purchase limit. Each failed check shows a toast and stops. After that a confirm
 * box sends the purchase request. The purchase response redraws the requested cell, or maps known
 * error codes to toasts.
 */
using UnityEngine;

public class DlgClan_Emblem_ExtraEmblemPanel : DlgClan_Emblem_BasePanel
{
    protected override void Awake()
    {
        base.Awake();

        // Loaded once in Awake with false, where the free panel passes true; later Refresh calls
        // reuse this list.
        mClanEmblems = TelnezoRpg.GameDataManager.instance.GetAllClanEmblems(false);

    }

     

    protected override void OnEnable()
    {
        base.OnEnable();
    }

    public override void Refresh()
    {
        base.Refresh();

        // Each cell the table fills gets its data and a new click callback bound to the emblem at
        // that index.
        mITVList.InitOrRefresh(mClanEmblems.Count,
        (UIInfiniteTableCellItem cellItem, int index) =>
        {
            Protocol.MsgClanEmblemData eachClanEmblem = mClanEmblems[index];

            DlgClan_Emblem_BaseItem script = cellItem.Target.GetComponent<DlgClan_Emblem_BaseItem>();
            script.SetData(index, eachClanEmblem);

            // Selected
            script.SetOnBtnSelect = (DlgClan_Emblem_BaseItem item, Protocol.MsgClanEmblemData clanEmblem) =>
             {

                 if (TelnezoRpg.UserDataManager.instance.IsPurchasedClanEmblem(clanEmblem.uid))
                 {
                     // In manage mode, picking the emblem already in use, or any emblem when none
                     // was given, falls through to a plain selection.
                     if (mDialogType == DlgClan_Emblem.DialogType.DT_Manage && mSelectedClanEmblem != null && mSelectedClanEmblem.uid != clanEmblem.uid)
                     {
                         // A null member record passes this check, so only a member known not to
                         // be master is turned away.
                         if (TelnezoRpg.UserDataManager.instance.ClanMyMember != null && TelnezoRpg.UserDataManager.instance.ClanMyMember.member_grade != Protocol.ClanMemberGrade.CMG_MASTER)
                         {
                             Toast.Show(TelnezoRpg.StringTable.Get("ustr.clan.manage.only.by.master"), Toast.ToastTimeType.Normal, false);
                             return;
                         }

                         DlgMessageBox dialogMsg = DlgMessageBox.Create(TelnezoRpg.StringTable.Get("ustr.clan.manage.emblem.change.desc"), string.Empty, DlgMessageBox.MsgBoxType.OkCancel)
                              .setOkButtonTitle(TelnezoRpg.StringTable.Get("ustr.ok"))
                              .setCancelButtonTitle(TelnezoRpg.StringTable.Get("ustr.cancel"));
                         dialogMsg.SetOnDialogMsg = (dlgMsg) =>
                         {
                             if (DlgMessageBox.IsPositiveMsg(dlgMsg))
                             {
                                 // The cell is stored only on OK, so the change response selects
                                 // the cell the user confirmed.
                                 mRequestClanEmblemItem = item;
                                 TelnezoRpg.Client.instance.RequestChangeClanData(clanEmblem.uid, string.Empty, string.Empty, string.Empty);
                             }
                         };
                     }
                     else
                     {
                         SelectEmblem(item, clanEmblem);
                     }
                 }
                 else
                 {
                     if (TelnezoRpg.UserDataManager.instance.ClanMyMember != null && TelnezoRpg.UserDataManager.instance.ClanMyMember.member_grade != Protocol.ClanMemberGrade.CMG_MASTER)
                     {
                         Toast.Show(TelnezoRpg.StringTable.Get("ustr.clan.manage.only.by.master"), Toast.ToastTimeType.Normal, false);
                         return;
                     }

                     if (TelnezoRpg.UserDataManager.instance.GetClanBattleSeasonState == Protocol.ClanBattleSeasonState.CBSS_CALC)
                     {
                         Toast.Show(TelnezoRpg.StringTable.Get("ustr.clan.season.calculating"), Toast.ToastTimeType.Normal, false);
                         return;
                     }

                     // Compares clan coin with the emblem price before asking; for example, 400
                     // coins against a price of 500 stops here with the buy-fail toast.
                     if (TelnezoRpg.UserDataManager.instance.Clan.coin < clanEmblem.price.price)
                     {
                         Toast.Show(TelnezoRpg.StringTable.Get("ustr.clan.emblem.buyfail"), Toast.ToastTimeType.Normal, false);
                         return;
                     }

                     if (!TelnezoRpg.UserDataManager.instance.IsPurchasableClanEmblem())
                     {
                         Toast.Show(TelnezoRpg.StringTable.Get("ustr.clan.emblem.buyfail3"), Toast.ToastTimeType.Normal, false);
                         return;
                     }

                     DlgMessageBox dialogMsg = DlgMessageBox.Create(TelnezoRpg.StringTable.Get("ustr.clan.emblem.buycaution"), TelnezoRpg.StringTable.Get("ustr.notice"), DlgMessageBox.MsgBoxType.OkCancel)
                             .setOkButtonTitle(TelnezoRpg.StringTable.Get("ustr.ok"))
                             .setCancelButtonTitle(TelnezoRpg.StringTable.Get("ustr.cancel"));
                     dialogMsg.SetOnDialogMsg = (dlgMsg) =>
                     {
                         if (DlgMessageBox.IsPositiveMsg(dlgMsg))
                         {
                             mRequestClanEmblemItem = item;
                             TelnezoRpg.Client.instance.RequestReqGetClanEmblem(clanEmblem.uid);
                         }
                     };
                 }
             };

            // While no cell is selected yet, filling the cell whose uid matches the current emblem
            // clicks it, which runs the callback just assigned.
            if (mSelectedClanEmblemItem == null && mSelectedClanEmblem != null && mSelectedClanEmblem.uid == eachClanEmblem.uid)
            {
                script.OnBtnClick();
            }
            
        },null);

        // Returns the list to its start after each refresh.
        mITVList.ResetPosition();
    }    
    
    public void OnPacketRspGetClanEmblem(Clover.HttpResponseCode httpCode, Protocol.Result resCode, Protocol.RspGetClanEmblem rsp)
    {
        // Does nothing when the panel's own object is inactive or the response is missing.
        if (!gameObject.activeSelf || rsp == null)
            return;

        if (Clover.Check.IsRspOk(httpCode, resCode))
        {
            // On success the requested cell redraws, so it switches from showing its price to the
            // owned state.
            Toast.Show(TelnezoRpg.StringTable.Get("str.special.shop.soldout"), Toast.ToastTimeType.Normal, false);
            mRequestClanEmblemItem.Refresh();
        }
        else if(resCode == Protocol.Result.CLAN_EMBLEM_CHANGE_INVALID_KICK)         //860
        {
            Toast.Show(TelnezoRpg.StringTable.Get("ustr.clan.manage.only.by.master"), Toast.ToastTimeType.Normal, false);
        }
        else if(resCode == Protocol.Result.CANT_CHANGE_CLAN_STATE)                  //867
        {
            Toast.Show(TelnezoRpg.StringTable.Get("ustr.clan.season.end"), Toast.ToastTimeType.Normal, false);
        }
        else if(resCode == Protocol.Result.INSUFFICIENT_COIN )                      //540
        {
            Toast.Show(TelnezoRpg.StringTable.Get("ustr.clan.emblem.buyfail2"), Toast.ToastTimeType.Normal, false);
        }
        else if (resCode == Protocol.Result.CLAN_EMBLEM_BUY_INVALID_BEFOR_RANK)     //541
        {
            Toast.Show(TelnezoRpg.StringTable.Get("ustr.clan.emblem.buyfail"), Toast.ToastTimeType.Normal, false);
        }
        else
        {
            // Any code not handled above falls back to the common error dialog.
            Utils.ShowCommonErrorDialog(resCode);
        }
    }
}
