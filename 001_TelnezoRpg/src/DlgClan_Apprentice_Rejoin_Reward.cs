/*
 * Shows the reward a graduated apprentice gets for rejoining a clan and, in request mode, asks the
 * server to grant it. SetData picks the mode before the dialog refreshes. Refresh then sets which
 * button is visible and fills the amount label from the reward setting. Confirm sends the claim
 * request. The response handler builds a message band from the same setting's amount and currency
 * name, then closes this dialog whether the claim succeeded or failed.
 */
using UnityEngine;

public class DlgClan_Apprentice_Rejoin_Reward : Dialog
{
    public static string Path = "UI/Clan/Lobby/DlgClan_Apprentice_Rejoin_Reward";

    public enum Type
    {
        View,
        Request
    }

    UILabel mLblDesc;
    UILabel mLblAmount;
    Transform mTrBtnClose;
    Transform mTrBtnConfirm;

    /// <summary>
    /// Defaults to Request, so a dialog whose SetData is never called still shows the confirm
    /// button and can claim.
    /// </summary>
    Type mType = Type.Request;

    protected override void OnDialogInit()
    {
        mTrBtnClose = GetDialogChild("BtnClose");
        mTrBtnConfirm = GetDialogChild("BtnConfirm");
        mLblAmount = GetDialogChild("Rewards/TxtAmount").GetComponent<UILabel>();

        // Handlers are named by string, so renaming the methods below must be matched here.
        SetDialogBtnHandler("BtnConfirm", "OnBtnConfirm");
        SetDialogBtnHandler("BtnClose", "OnBtnClose");
    }

    protected override void OnDialogRefresh()
    {
        Refresh();
    }

    /// <summary>
    /// Only stores the mode; the buttons change on the next refresh, which runs through
    /// OnDialogRefresh.
    /// </summary>
    public void SetData(Type type = Type.Request)
    {
        mType = type;
    }

    void Refresh()
    {
        UpdateConfirm();
        UpdateRewards();
    }

    void UpdateConfirm()
    {
        // Exactly one of the two buttons is shown: Request shows confirm only, View shows close
        // only.
        if (mType == Type.Request)
        {
            NGUITools.SetActive(mTrBtnClose.gameObject, false);
            NGUITools.SetActive(mTrBtnConfirm.gameObject, true);
        }
        else if (mType == Type.View)
        {
            NGUITools.SetActive(mTrBtnClose.gameObject, true);
            NGUITools.SetActive(mTrBtnConfirm.gameObject, false);
        }
    }

    void UpdateRewards()
    {
        Protocol.MsgPrice msgPrice = TelnezoRpg.GameDataManager.GetSetting("clan.apprentice.graduate.rejoin.reward", false).v_price;
        // If the setting carries no price, the label keeps whatever text it already had.
        if (mLblAmount != null && msgPrice != null)
        {
            mLblAmount.text = Utils.ToCurrency(msgPrice.price);            
        }
    }

    void OnBtnConfirm()
    {
        // Confirm is hidden in View mode, and this check also keeps a click in that mode from
        // sending a claim.
        if(mType == Type.Request)
            TelnezoRpg.Client.instance.RequestGetRejoinClanReward();
    }

    public void OnPacketRspGetRejoinClanReward(Clover.HttpResponseCode httpCode, Protocol.Result resCode, Protocol.RspGetRejoinClanReward rsp)
    {
        if (Clover.Check.IsRspOk(httpCode, resCode))
        {
            DlgMessageBand dlg = Dialog.Create<DlgMessageBand>();
            GameObject rewardPrefab = TelnezoRpg.ResourceManager.instance.Load("UI/Clan/Lobby/DlgClan_Apprentice_Rejoin_Reward_Icon") as GameObject;
            GameObject rewardIcon = GameObject.Instantiate(rewardPrefab);

            if (dlg != null && rewardIcon != null)
            {
                SoundManager.instance.PlaySound(SoundManager.SoundType.simple_congratulation);

                // The amount shown is read again from the local setting, not taken from the
                // response.
                Protocol.MsgPrice msgRewardPrice = TelnezoRpg.GameDataManager.GetSetting("clan.apprentice.graduate.rejoin.reward", false).v_price;
                string titleMsg = TelnezoRpg.StringTable.Get("ustr.clan.rejoin.title");

                string amount = string.Empty;
                string unit = string.Empty;

                // With no price the format receives two empty strings; the unit also stays empty
                // for any price type other than gold or gem.
                if (msgRewardPrice != null)
                {
                    amount = Utils.ToCurrency(msgRewardPrice.price);

                    if (msgRewardPrice.type == Protocol.PriceType.PT_GOLD)
                        unit = TelnezoRpg.StringTable.Get("ustr.gold");
                    else if (msgRewardPrice.type == Protocol.PriceType.PT_GEM)
                        unit = TelnezoRpg.StringTable.Get("ustr.gem");
                }

                string descFormat = TelnezoRpg.StringTable.Get("ustr.toast.receive.gift.friend");
                string rewardMsg = string.Format(descFormat, amount, unit);

                dlg.SetData(titleMsg, rewardMsg, rewardIcon, false);
            }
            // Closes on success even when the band or the icon could not be created.
            OnBtnClose();
        }
        else
        {
            Utils.ShowCommonErrorDialog(resCode);
            OnBtnClose();
        }
    }
}
