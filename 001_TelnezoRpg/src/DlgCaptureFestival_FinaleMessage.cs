/*
 * Shows the latest lucky-draw chat lines in the finale box's four labels, copying them from
 * WebSocketConnection's LuckyDrawChatMessages. One listener is built in Awake, registered for two
 * lucky-draw events in OnEnable and removed in OnDisable. Each event recopies the whole list and
 * redraws the labels.
 */
using UnityEngine;
using System.Collections.Generic;
using Clover;
using TelnezoRpg;

public class DlgCaptureFestival_FinaleMessage : DlgCaptureFestival_BaseBox
{
    const int MESSAGE_COUNT = 4;
    WebSocketConnection.RecvHandlerDelegate mRecvListener;

    UILabel[] mLblFinaleMessages = new UILabel[MESSAGE_COUNT];
    List<string> mChatMessages = new List<string>();

    protected override void Awake()
    {
        base.Awake();

        // Stored in a field so the very same delegate instance can be unregistered later; socket
        // and channel types are fixed to PUBLIC and GROUP.
        mRecvListener = (ev, data) => OnRecvListener(SocketType.PUBLIC, ChannelType.GROUP, ev, data);

        for (int i = 0; i < MESSAGE_COUNT; ++i)
        {
            // Expects children Contents/Txt_0 through Txt_3.
            mLblFinaleMessages[i] = transform.Find(string.Format("Contents/Txt_{0}", i)).GetComponent<UILabel>();
        }

        mChatMessages.Clear();
        mChatMessages.AddRange(WebSocketConnection.instance.LuckyDrawChatMessages);
    }

    protected override void OnEnable()
    {
        base.OnEnable();

        WebSocketConnection.instance.RegistRecvHandler("CaptureFestivalLuckyDraw", mRecvListener);
        WebSocketConnection.instance.RegistRecvHandler("CaptureFestivalLuckyDrawItem", mRecvListener);

    }
    protected override void OnDisable()
    {
        base.OnDisable();

        // have to check instance
        if (WebSocketConnection.isAlive == true)
        {
            WebSocketConnection.instance.UnRegistRecvHandler("CaptureFestivalLuckyDraw", mRecvListener);
            WebSocketConnection.instance.UnRegistRecvHandler("CaptureFestivalLuckyDrawItem", mRecvListener);
        }

    }

    protected override void Refresh()
    {
        base.Refresh();

        UpdateMessages();
    }

    void UpdateMessages()
    {
        for (int i = 0; i < MESSAGE_COUNT; ++i)
        {
            // When there are fewer messages than labels, the extra labels are blanked; their alpha
            // is left as it was.
            if (i >= mChatMessages.Count)
            {
                mLblFinaleMessages[i].text = string.Empty;
            }
            else
            {
                mLblFinaleMessages[i].text = mChatMessages[i];
                // Rows fade by 0.3 each: row 0 is 1, row 1 is 0.7, row 2 is 0.4, row 3 is 0.1.
                mLblFinaleMessages[i].alpha = 1f - (0.3f * i);

            }
        }
    }

    public void OnRecvListener(SocketType sockType, ChannelType channelType, string ev, object data)
    {
        // The event payload is ignored; the shared list on the connection is the only source.
        mChatMessages.Clear();
        mChatMessages.AddRange(WebSocketConnection.instance.LuckyDrawChatMessages);
        UpdateMessages();
    }
}
