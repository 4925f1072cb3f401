/*
 * Chat box where the player posts festival event messages, along with the count toward the next
 * festival-wide message reward. Submitting by button or by return key checks a 30 second cooldown,
 * sanitizes the text, sends it to the server and echoes it through mDeleSendMessageSelf. A
 * successful send response hands the reward ticket uids to RewardAndRefresh.
 */
using UnityEngine;
using TelnezoRpg;
using Protocol;
using Clover;

public class DlgCaptureFestival_EventMessage : DlgCaptureFestival_BaseBox
{
    [HideInInspector]
    public SendMessageSelf mDeleSendMessageSelf;
    public delegate void SendMessageSelf(string name, string message);

    UIInput mChatInput;
    int mRollingCnt = 1;
    /// <summary>
    /// Static, so every instance shares one cooldown end time and it survives reopening the box.
    /// </summary>
    public static System.DateTime ChatSubmitTime = System.DateTime.MinValue;

    protected override void Awake()
    {
        base.Awake();
        mChatInput = transform.Find("Contents/Input/TxtChat").GetComponent<UIInput>();
        mChatInput.onReturnKey = UIInput.OnReturnKey.Submit;

        EventDelegate.Add(mChatInput.onSubmit, new EventDelegate(this, "OnBtnSubmit"));

        this.SetBtnHandler("Contents/Input/BtnSubmit", "OnBtnSubmit");
    }

    protected override void Refresh()
    {
        MsgUserCaptureFestival userCaptureFestival = TelnezoRpg.UserDataManager.instance.UserCaptureFestival;
        if (userCaptureFestival == null) return;
        MsgCaptureFestival captureFestival = TelnezoRpg.UserDataManager.instance.CaptureFestival;
        if (captureFestival == null) return;

        UpdateNextReward(MsgCaptureFestivalTicketCondition.TicketConditionType.EventMessage_Count, userCaptureFestival.season_event_message_count, captureFestival.season_event_message_count);

        StartCoroutine(UpdateCounter((int)captureFestival.season_event_message_count, mRollingCnt));
        // Only the first Refresh passes a rolling count of 1.
        mRollingCnt = 0;
    }

    void OnBtnSubmit()
    {
        if (mChatInput == null || mChatInput.value.Length == 0) return;
        if (ChatSubmitTime > GameTime.DTUserNow)
        {
            Toast.Show(StringTable.Get("ustr.chat.submit.restricted"));
            return;
        }
        mChatInput.LoadValue();
        string text = mChatInput.value.Trim();

        if (false == string.IsNullOrEmpty(text))
        {
            // Square brackets become full-width 〔〕 because NGUI labels read [..] as markup, and
            // the chat already wraps names in 〔〕.
            text = text.Replace("[", "〔").Replace("]", "〕");
            text = StringTable.instance.ReplaceChatForbidden(text);
            Client.instance.RequestSendCaptureFestivalEventMessage(UserDataManager.instance.User.Name, text);
        }
        if (mDeleSendMessageSelf != null)
        {
            mDeleSendMessageSelf(UserDataManager.instance.User.Name, text);
        }

        mChatInput.value = string.Empty;

        mChatInput.SaveValue();
        ChatSubmitTime = GameTime.DTUserNow;
        // The cooldown starts even when nothing was sent; a submit at time T blocks further
        // submits until T plus 30 seconds.
        ChatSubmitTime = ChatSubmitTime.AddSeconds(30);
    }

    /// <summary>
    /// メッセージ送信要求レスポンス
    /// </summary>
    public void OnPacketRspSendCaptureFestivalEventMessage(HttpResponseCode httpCode, Result resCode, RspSendCaptureFestivalEventMessage rspSendCaptureFestivalEventMessage)
    {
        if (Check.IsRspOk(httpCode, resCode))
        {
            StartCoroutine(RewardAndRefresh(rspSendCaptureFestivalEventMessage.reward_ticket_uids));
        }
    }

}
