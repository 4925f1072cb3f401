/*
 * Scrolls festival event messages across the chat area while the component is enabled. A coroutine
 * takes queued messages one at a time, every 3.5 seconds, from the list held by UserDataManager
 * and skips the player's own. When the queue is empty, no request is pending, the saved expiry
 * time has passed and season data exists, it requests a new batch. Each shown message takes a free
 * label from a pool of ten and tweens it from the right edge to the left, and the tween's
 * completion frees the label. The player's own posts use a separate label through ShowMessageSelf.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TelnezoRpg;
using Protocol;

public class DlgCaptureFestival_Chat : MonoBehaviour
{
    // 表示するメッセージの最大数
    const uint MAX_MESSAGE_COUNT = 10;

    /// <summary>
    /// Number of labels currently moving. It always matches the count of true entries in
    /// mIsLabelMoving, so keeping it below the maximum guarantees that ShowMessage finds a free
    /// label.
    /// </summary>
    uint mMessageCount;
    /// <summary>
    /// Set when a message batch is requested and cleared by the response handler, so at most one
    /// request is pending at a time.
    /// </summary>
    bool mIsSendRequest;

    UILabel[] mLblMessages = new UILabel[MAX_MESSAGE_COUNT];
    bool[] mIsLabelMoving = new bool[MAX_MESSAGE_COUNT];

    UILabel mLblMessageSelf;

    /// <summary>
    /// Taken once in Awake. Messages are consumed from the front of this shared list.
    /// </summary>
    List<MsgCaptureFestivalEventMessage> mCaptureFestivalEventMessages;

    System.Random mRnd = new System.Random();

    private void Awake()
    {
        for (int i = 0; i < MAX_MESSAGE_COUNT; ++i)
        {
            mLblMessages[i] = transform.Find(string.Format("Chat/Txt_{0}", i)).GetComponent<UILabel>();
            NGUITools.SetActive(mLblMessages[i].gameObject, false);
        }

        mLblMessageSelf = transform.Find("Chat/Txt_Self").GetComponent<UILabel>();
        NGUITools.SetActive(mLblMessageSelf.gameObject, false);

        mCaptureFestivalEventMessages = UserDataManager.instance.CaptureFestivalEventMessages;
    }

    protected virtual void OnEnable()
    {
        Client.instance.RegisterPacketHandler(this, 10);
        mIsSendRequest = false;
        StartCoroutine(Show());
    }

    protected virtual void OnDisable()
    {
        Client.instance.UnregisterPacketHandler(this);
    }

    IEnumerator Show()
    {
        while (true)
        {
            // データが無く、リクエストをしていない、時間になっている場合、次のデータリクエスト
            if (mCaptureFestivalEventMessages.Count == 0 && !mIsSendRequest && SettingDataManager.instance.ExpireDateGetCaptureFestivalMessage < System.DateTime.Now && UserDataManager.instance.CaptureFestivalSeasonData != null)
            {
                Client.instance.RequestGetCaptureFestivalEventMessages();
                mIsSendRequest = true;
            }
            else
            {
                // キューにデータがあり、表示種類がマックスでなければ表示
                if (0 < mCaptureFestivalEventMessages.Count && mMessageCount < MAX_MESSAGE_COUNT)
                {
                    MsgCaptureFestivalEventMessage message = mCaptureFestivalEventMessages[0];
                    mCaptureFestivalEventMessages.RemoveAt(0);
                    if (message.name == UserDataManager.instance.User.Name)
                    {
                        // Skipping the player's own message jumps back to the loop top without the
                        // wait, so the next queued message is tried at once.
                        continue;
                    }
                    ShowMessage(message.name, message.message);
                }
                yield return new WaitForSeconds(3.5f);
            }
        }
    }

    void ShowMessage(string name, string message)
    {
        message = StringTable.instance.ReplaceChatForbidden(message);
        string text = string.Format("〔{0}〕 {1}", name, message);

        int currentLabelIndex = 0;
        for (int i = 0; i < MAX_MESSAGE_COUNT; ++i)
        {
            if (!mIsLabelMoving[i])
            {
                currentLabelIndex = i;
                mIsLabelMoving[i] = true;
                break;
            }
        }
        mLblMessages[currentLabelIndex].text = text;
        // Starts just off the right side at x = 660 plus half the label width (760 for a 200-wide
        // label). y is random from -150 to 149.
        Vector2 pos = new Vector2(660 + (mLblMessages[currentLabelIndex].width * 0.5f), mRnd.Next(-150, 150));
        mLblMessages[currentLabelIndex].transform.localPosition = pos;
        NGUITools.SetActive(mLblMessages[currentLabelIndex].gameObject, true);
        // Runs when the tween ends, freeing both the label and one count slot.
        System.Action CallBack = () => {
            mIsLabelMoving[currentLabelIndex] = false;
            mMessageCount -= 1;
        };
        // Tweens to a random x between -800 and -721, minus the label width, over 10 to 14
        // seconds.
        LeanTween.moveLocalX(mLblMessages[currentLabelIndex].gameObject, mRnd.Next(-800, -720) - mLblMessages[currentLabelIndex].width, mRnd.Next(10, 15)).setOnComplete(CallBack);
        mMessageCount += 1;
    }

    public void ShowMessageSelf(string name,string message)
    {
        string text = string.Format("〔{0}〕 {1}", name, message);
        if (mLblMessageSelf != null)
        {
            mLblMessageSelf.text = text;
        }
        Vector2 pos = new Vector2(660 + (mLblMessageSelf.width * 0.5f), mRnd.Next(-150, 150));
        mLblMessageSelf.transform.localPosition = pos;
        NGUITools.SetActive(mLblMessageSelf.gameObject, true);
        // Follows the same path as pooled messages but has no completion callback and is not
        // counted against the pool.
        LeanTween.moveLocalX(mLblMessageSelf.gameObject, mRnd.Next(-800, -720) - mLblMessageSelf.width, mRnd.Next(10, 15));
    }

    public void OnPacketRspGetCaptureFestivalEventMessages(Clover.HttpResponseCode httpCode, Protocol.Result resCode, Protocol.RspGetCaptureFestivalEventMessages rsp)
    {
        // Only clears the pending flag, so the next empty-queue check in Show may request again.
        mIsSendRequest = false;
    }

}
