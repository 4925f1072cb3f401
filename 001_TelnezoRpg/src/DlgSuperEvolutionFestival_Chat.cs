/*
 * Runs a scrolling wish-message ticker. While the component is enabled, the Show coroutine takes
 * messages from the front of the festival wish list every 3.5 seconds and slides each one across
 * the screen on one of ten pooled labels. When the list runs empty, it asks the server for more.
 * mIsLabelMoving and mMessageCount track which labels are in flight, and each tween's completion
 * callback releases its label. ShowMessageSelf shows the player's own message on a separate label.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Protocol;
using UnityEngine;

public class DlgSuperEvolutionFestival_Chat : MonoBehaviour
{
    private const uint MAX_MESSAGE_COUNT = 10;
    /// <summary>
    /// Counts the labels currently in flight. ShowMessage raises it and each tween's completion
    /// callback lowers it, and Show stops dequeuing while it is at ten.
    /// </summary>
    private uint mMessageCount;
    private bool mIsSendRequest;

    private UILabel[] mLblMessages = new UILabel[MAX_MESSAGE_COUNT];
    private bool[] mIsLabelMoving = new bool[MAX_MESSAGE_COUNT];
    private UILabel mLblMessageSelf;

    private List<MsgCaptureFestivalEventMessage> mFestivalEventMessages;
    private System.Random mRnd = new System.Random();

    private void Awake()
    {
        for (int i = 0; i < MAX_MESSAGE_COUNT; ++i)
        {
            this.mLblMessages[i] = this.transform.Find(string.Format("Chat/Txt_{0}", i)).GetComponent<UILabel>();
            NGUITools.SetActive(this.mLblMessages[i].gameObject, false);
        }
        this.mLblMessageSelf = this.transform.Find("Chat/Txt_Self").GetComponent<UILabel>();
        NGUITools.SetActive(this.mLblMessageSelf.gameObject, false);

        this.mFestivalEventMessages = SEFManager.instance.SuperEvolutionFestivalWishMessages;
    }

    protected virtual void OnEnable()
    {
        TelnezoRpg.Client.instance.RegisterPacketHandler(this, 10);
        this.mIsSendRequest = false;
        this.StartCoroutine(this.Show());
    }

    protected virtual void OnDisable()
    {
        TelnezoRpg.Client.instance.UnregisterPacketHandler(this);
    }

    private IEnumerator Show()
    {
        while (true)
        {
            // Requests more messages only when the queue is empty, no request is pending, the
            // stored expiry time has passed and a festival exists. This branch does not yield, so
            // the next pass runs at once and, with the flag now set, falls through to the wait.
            if (0 == this.mFestivalEventMessages.Count && false == this.mIsSendRequest &&
                TelnezoRpg.SettingDataManager.instance.ExpireDateGetSuperEvolutionFestivalMessage < DateTime.Now &&
                null != SEFManager.instance.SuperEvolutionFestival)
            {
                TelnezoRpg.Client.instance.RequestGetSuperEvolutionFestivalWishMessages();
                this.mIsSendRequest = true;
            }
            else
            {
                if (0 < this.mFestivalEventMessages.Count && this.mMessageCount < MAX_MESSAGE_COUNT)
                {
                    var data = this.mFestivalEventMessages[0];
                    this.mFestivalEventMessages.RemoveAt(0);

                    // The player's own messages are skipped, and continue re-enters the loop
                    // without the 3.5 s wait, so the next entry is tried immediately.
                    if (data.name == TelnezoRpg.UserDataManager.instance.User.Name)
                        continue;

                    this.ShowMessage(data.name, data.message);
                }

                yield return new WaitForSeconds(3.5f);
            }
        }
    }

    private void ShowMessage(string name, string message)
    {
        message = TelnezoRpg.StringTable.instance.ReplaceChatForbidden(message);

        string s = string.Format("〔{0}〕 {1}", name, message);

        // Takes the first idle label. Because of the count check in Show, at most nine labels are
        // in flight when this runs, so a free one is found; index 0 is only the fallback.
        int currentLabelIndex = 0;
        for (int i = 0; i < MAX_MESSAGE_COUNT; ++i)
        {
            if (this.mIsLabelMoving[i] == false)
            {
                currentLabelIndex = i;
                this.mIsLabelMoving[i] = true;
                break;
            }
        }

        this.mLblMessages[currentLabelIndex].text = s;

        // Starts off the right edge, offset by half the label width, at a random height. For
        // example, a 200-wide label starts at x 760 with y in [-150, 149].
        var pos = new Vector2(660 + (this.mLblMessages[currentLabelIndex].width * 0.5f), (float)this.mRnd.Next(-150, 150));
        this.mLblMessages[currentLabelIndex].transform.localPosition = pos;
        NGUITools.SetActive(this.mLblMessages[currentLabelIndex].gameObject, true);
        Action act = () =>
        {
            this.mIsLabelMoving[currentLabelIndex] = false;
            --this.mMessageCount;
        };

        // Slides left to Next(-800, -720) minus the width, for example -760 - 200 = -960, over 10
        // to 14 whole seconds. The completion callback then frees the slot and lowers the count.
        LeanTween.moveLocalX(this.mLblMessages[currentLabelIndex].gameObject, this.mRnd.Next(-800, -720) - this.mLblMessages[currentLabelIndex].width, this.mRnd.Next(10, 15)).setOnComplete(act);
        ++this.mMessageCount;
    }

    public void ShowMessageSelf(string name, string message)
    {
        string s = string.Format("〔{0}〕 {1}", name, message);

        if (null != this.mLblMessageSelf)
        {
            this.mLblMessageSelf.text = s;
        }

        var pos = new Vector2(660 + (this.mLblMessageSelf.width * 0.5f), (float)this.mRnd.Next(-150, 150));
        this.mLblMessageSelf.transform.localPosition = pos;
        NGUITools.SetActive(this.mLblMessageSelf.gameObject, true);
        LeanTween.moveLocalX(this.mLblMessageSelf.gameObject, this.mRnd.Next(-800, -720) - this.mLblMessageSelf.width, this.mRnd.Next(10, 15));
    }

    public void OnPacketRspGetSuperEvolutionFestivalWishMessages(Clover.HttpResponseCode httpCode, Protocol.Result resCode, Protocol.RspGetSuperEvolutionFestivalWishMessages rsp)
    {
        // Clears the pending flag whatever the result, so Show may request again if the list is
        // still empty.
        this.mIsSendRequest = false;
    }
}
