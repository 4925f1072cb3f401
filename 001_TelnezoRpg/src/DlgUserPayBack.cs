/*
 * Dialog for the payback event. It shows the event period and the user's monthly payment, and
 * hands the payback data to DescPayBackRewards to build the reward slots. SetData must run before
 * the dialog is shown, because OnDialogShow formats the period from mPDB. While the dialog is
 * shown, a coroutine checks once per real-time second and, once the payback data is gone, closes
 * the dialog with a toast. A successful reward response rebuilds the slots from the stored data
 * and toasts the received monster or item.
 */
using UnityEngine;

using Protocol;
using System.Collections;
using TelnezoRpg;

public class DlgUserPayBack : Dialog
{
    #region Path
    public static string Path = "UI/Lobby/PayBack/DlgUserPayBack";
    #endregion

    #region UI
    UILabel uPeriodTxt;
    UILabel uMonthlyPay;

    [GetComponentInChildren(true)]
    public DescPayBackRewards desc_rewards = null;
    #endregion
    MsgPayBackData mPDB;
    MsgUserPaymentData mPUD;

    protected override void OnDialogInit() {
        uMonthlyPay = GetDialogChild("Payment/Txt")?.GetComponent<UILabel>();
        uPeriodTxt = GetDialogChild("Period/Txt")?.GetComponent<UILabel>();

        SetDialogBtnHandler("BtnClose", "OnBtnClose");
        SetDialogBtnHandler("Warning/Contract/BtnLinkTerms", "OnBtnContract");
    }

    protected override void OnDialogShow()
    {
        Refresh();
        StartCoroutine(IsAbleToReceive());
    }

    IEnumerator IsAbleToReceive()
    {
        // Loops without end, checking once per unscaled second, so a zero Time.timeScale does not
        // pause the check.
        while ( true ) {
            if (GameDataManager.instance.PayBackData.GetPayBackData() == null ) {
                Toast.Show(StringTable.Get("ustr.payback.not.exist"), Toast.ToastTimeType.Normal);
                OnBtnClose();
            }

            yield return new WaitForSecondsRealtime(1);
        } 
    }

    public void SetData( MsgPayBackData pbd )
    {
        mPDB = pbd;
        mPUD = UserDataManager.instance.UserPaymentData;

        if (desc_rewards == null)
        {
            return;
        }
        desc_rewards.IfDo((p) =>
        {
            p.MakePayBackRewards(mPDB);
        });
    }


    void Refresh()
    {
        Refresh_Period();
        Refresh_Payment();
    }

    private void Refresh_Payment()
    {
        uMonthlyPay.text = string.Format(StringTable.Get("ustr.payback.month"), UserDataManager.instance.UserPaymentData.GetPaymentByCurrencyCode());
    }

    private void Refresh_Period()
    {
        System.DateTime open = GameTime.GetDateTimeFromUnixTime(mPDB.open_date);
        System.DateTime close = GameTime.GetDateTimeFromUnixTime(mPDB.close_date);
        // Passes month, day, hour and minute as two-digit strings, {0}-{3} for the opening and
        // {4}-{7} for the close. An opening at 3 May 09:05 gives "05", "03", "09", "05".
        uPeriodTxt.text = string.Format(StringTable.Get("ustr.gacha.festival.period"),
            open.Month.ToString("00"),
            open.Day.ToString("00"),
            open.Hour.ToString("00"),
            open.Minute.ToString("00"),
            close.Month.ToString("00"),
            close.Day.ToString("00"),
            close.Hour.ToString("00"),
            close.Minute.ToString("00"));
    }

    private void OnBtnContract()
    {
        Application.OpenURL(UDWManager.instance.CancelUrl);
    }

    public void OnPacketRspGetPayBackReward(Clover.HttpResponseCode httpCode, Result resCode, RspGetPayBackReward rsp)
    {
        if (resCode == Result.Success)
        {
            if (desc_rewards != null)
            {
                // Rebuilds every slot from the stored mPDB so each slot reads its state again.
                desc_rewards.IfDo((p) =>
                {
                    p.MakePayBackRewards(mPDB);
                });
            }

            // reward is a monster uid when is_monster is set and an item uid otherwise, and only
            // the item toast includes the count.
            if ( rsp.payback_data.is_monster)
            {
                MsgMonster msgmonster = GameDataManager.instance.GetMonster(rsp.payback_data.reward);
                string monster_name = StringTable.Get(msgmonster.name);
                Toast.Show(string.Format(StringTable.Get("ustr.toast.receive.gift.system.instant_monster"),
                                     monster_name),
                           Toast.ToastTimeType.Normal);
            }
            else
            {
                MsgItem item = GameDataManager.instance.GetItem(rsp.payback_data.reward);
                string item_name = StringTable.Get(item.name);
                Toast.Show(string.Format(StringTable.Get("ustr.toast.receive.gift.friend"),
                                     rsp.payback_data.count, 
                                     item_name ),
                           Toast.ToastTimeType.Normal);
            }

        }
        else
        {
            Utils.ShowCommonErrorDialog(resCode);
        }
    }
}
