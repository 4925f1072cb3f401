/*
 * Shows the public chat as a scrolling table that reuses its rows, seeded with a copy of the
 * connection's stored chat items and then extended by one handler subscribed to eight websocket
 * event names. Each received item is appended to the local list and to the table, and the oldest
 * entry is dropped once the list reaches 50. Row heights are measured by binding each item to a
 * hidden clone of the row template. A channel field accepts a number from 1 to 9999 and asks the
 * connection to move rooms. Awake must run before Init, and Init does nothing while the list is
 * empty.
 */
using UnityEngine;
using System.Collections.Generic;
using TelnezoRpg;
using Clover;
using System;

public class DlgChat_PublicPanel : MonoBehaviour
{
    /// <summary>
    /// Upper bound for channel numbers accepted by OnBtnSubmit; the lower bound there is 1.
    /// </summary>
    private const int CHANNEL_RANGE = 9999;
    private UILabel mLblChannel;
    private UIInfiniteTableView mListPublicChat;
    /// <summary>
    /// Kept so that OnDestroy passes the same delegate instance that Awake registered under each
    /// event name.
    /// </summary>
    private WebSocketConnection.RecvHandlerDelegate mRecvLIstener;
    /// <summary>
    /// Items in the same order as the table's rows; the fill callback, the height callback and the
    /// trimming step all index into it.
    /// </summary>
    private List<ChatItem> mChatList;
    private UIInput mChannelInput;
    /// <summary>
    /// Printed name widths keyed by label text. A stored 0 reads as a miss, so a name that measures
    /// 0 is measured again on every bind.
    /// </summary>
    private Dictionary<string, uint> mDicLengthForUserName = new Dictionary<string, uint>();
    /// <summary>
    /// Hidden row used only to measure heights, never shown.
    /// </summary>
    DlgChat_Item mDynamicChatItem;

    void Awake()
    {
        mListPublicChat = transform.Find("List").GetComponent<UIInfiniteTableView>();
        mLblChannel = transform.Find("Channel/Txt").GetComponent<UILabel>();
        mListPublicChat = transform.Find("List/ScrollView").GetComponent<UIInfiniteTableView>();

        // Copies the items into a new list, so later adds and removals here leave the connection's
        // list as it was.
        mChatList = new List<ChatItem>();
        foreach (var chatItem in WebSocketConnection.instance.ChatList)
        {
            mChatList.Add(chatItem);
        }

        // One delegate serves all eight event names; OnRecvListener branches on the name it
        // receives.
        mRecvLIstener = new WebSocketConnection.RecvHandlerDelegate(OnRecvListener);
        WebSocketConnection.instance.RegistRecvHandler("chat", mRecvLIstener);
        WebSocketConnection.instance.RegistRecvHandler("join", mRecvLIstener);
        WebSocketConnection.instance.RegistRecvHandler("moveRoom", mRecvLIstener);
        WebSocketConnection.instance.RegistRecvHandler("RuneMaxUpgrade", mRecvLIstener);
        WebSocketConnection.instance.RegistRecvHandler("FindFriendDungeon", mRecvLIstener);
        WebSocketConnection.instance.RegistRecvHandler("RareMonsterCapture", mRecvLIstener);
        WebSocketConnection.instance.RegistRecvHandler("RareMonsterSummon", mRecvLIstener);
        WebSocketConnection.instance.RegistRecvHandler("AdminNoticeToAll", mRecvLIstener);

        mChannelInput = transform.Find("Channel").GetComponent<UIInput>();
        mChannelInput.onReturnKey = UIInput.OnReturnKey.Submit;
        // Bound by method name as a string, so renaming OnBtnSubmit breaks Return-key submission
        // without a compile error.
        EventDelegate onReturnDelegate = new EventDelegate(this, "OnBtnSubmit");
        EventDelegate.Add(mChannelInput.onSubmit, onReturnDelegate);

        Client.instance.RegisterPacketHandler(this, 0);

        // Clone of the row template, parented to this panel and deactivated so it is never
        // visible; GetHeightForIndex lays items out in it. OnDestroy destroys it.
        var dynamicChatItem = NGUITools.AddChild(gameObject, mListPublicChat.TemplatePrefab);
        mDynamicChatItem = dynamicChatItem.GetComponent<DlgChat_Item>();
        NGUITools.SetActive(dynamicChatItem, false);
    }

    void OnDestroy()
    {
        // When isAlive is false the unregister calls are skipped, but the Client unregister and
        // the clone cleanup below still run.
        if (WebSocketConnection.isAlive)
        {
            WebSocketConnection.instance.UnRegistRecvHandler("chat", mRecvLIstener);
            WebSocketConnection.instance.UnRegistRecvHandler("join", mRecvLIstener);
            WebSocketConnection.instance.UnRegistRecvHandler("moveRoom", mRecvLIstener);
            WebSocketConnection.instance.UnRegistRecvHandler("RuneMaxUpgrade", mRecvLIstener);
            WebSocketConnection.instance.UnRegistRecvHandler("FindFriendDungeon", mRecvLIstener);
            WebSocketConnection.instance.UnRegistRecvHandler("RareMonsterCapture", mRecvLIstener);
            WebSocketConnection.instance.UnRegistRecvHandler("RareMonsterSummon", mRecvLIstener);
            WebSocketConnection.instance.UnRegistRecvHandler("AdminNoticeToAll", mRecvLIstener);
        }

        Client.instance.UnregisterPacketHandler(this);

        UnityEngine.Object.Destroy(mDynamicChatItem.gameObject);
    }

    /// <summary>
    /// Builds the table from mChatList, with a fill callback and a height callback. Both ignore
    /// indices outside the list; the height callback returns 0 for them.
    /// </summary>
    public void Init()
    {
        if (mChatList.Count == 0)
        {
            return;
        }

        mListPublicChat.Init(mChatList.Count,
            delegate(UIInfiniteTableCellItem item, int index)
            {
                if (index >= mChatList.Count || index < 0)
                {
                    return;
                }

                DlgChat_Item chatItem = item.Target.gameObject.GetComponent<DlgChat_Item>();
                // Compares references, so a row that already shows this exact object is not bound
                // again. An equal but distinct item is still rebound.
                if (ReferenceEquals(chatItem.ChatItem, mChatList[index]))
                {
                    return;
                }

                SetDlgChatItem(chatItem, mChatList[index], SetHeight: true);
            },
            delegate(int index)
            {
                if (index >= mChatList.Count || index < 0)
                {
                    return 0f;
                }

                return GetHeightForIndex(index, mChatList[index]);
            }
        );
        mListPublicChat.ResetPosition();
    }

    private float GetHeightForIndex(int index, ChatItem item)
    {
        // Binds the item to the hidden row without resizing it, then reads the resulting height.
        SetDlgChatItem(mDynamicChatItem, item, SetHeight: false);
        return GetHeightForCell(mDynamicChatItem);
    }

    private float GetHeightForCell(DlgChat_Item item)
    {
        // A row is its content height plus 13, and never less than 40. Content of 20 gives 33,
        // raised to 40; content of 50 gives 63.
        const float BG_PADDING = 13f;

        // せめて、ユーザー名の高さは必要
        return Math.Max(((float)item.GetHeight()) + BG_PADDING, 40f);
    }

    private void SetDlgChatItem(DlgChat_Item dlgItem, ChatItem item, bool SetHeight = false)
    {
        // Installs a new width lookup on every bind, replacing the previous one. A name's first
        // lookup reads printedSize.x, truncates it to uint and caches it.
        dlgItem.SetOnGetLengthForUserName = delegate(UILabel lbName)
        {
            uint length = 0U;
            this.mDicLengthForUserName.TryGetValue(lbName.text, out length);
            if (length == 0U)
            {
                length = (uint)lbName.printedSize.x;
                this.mDicLengthForUserName[lbName.text] = length;
            }
            return length;
        };
        dlgItem.SetData(item);

        // Only visible rows are resized. Measuring calls pass false because the hidden row's
        // widget size is not needed there.
        if (SetHeight)
        {
            // InfiniteTableViewが高さを計算するために、DlgChat_Itemのサイズを更新する
            UIWidget widget = dlgItem.GetComponent<UIWidget>();
            // The cast drops the fraction, so a height of 63.7 becomes 63.
            widget.SetDimensions(widget.width, (int)GetHeightForCell(dlgItem));
        }
    }

    public void Refresh()
    {
        // Scrolls to the end with false, the same argument the receive branches use when no row is
        // returned, then syncs the channel label.
        mListPublicChat.ScrollToEnd(false);

        UpdateChannel();
    }

    private void UpdateChannel()
    {
        // The label is written only when its text differs from the connection's current channel.
        if (mLblChannel.text.Equals(WebSocketConnection.instance.PublicChannel))
        {
            return;
        }

        mLblChannel.text = WebSocketConnection.instance.PublicChannel;
    }

    /// <summary>
    /// Each branch casts data to its own type, so a payload of any other type throws
    /// InvalidCastException. The item is appended to mChatList and then offered to the table. When
    /// AddItemBack returns no row, the table scrolls with false; otherwise the row is bound and the
    /// table scrolls with true.
    /// </summary>
    public void OnRecvListener(string ev, object data)
    {
        if (ev.Equals("chat"))
        {
            ChatItem item = (ChatItem)data;
            mChatList.Add(item);

            UIInfiniteTableCellItem cell = mListPublicChat.AddItemBack();
            if (cell == null)
            {
                mListPublicChat.ScrollToEnd(false);
            }
            else
            {
                DlgChat_Item chatItem = cell.Target.gameObject.GetComponent<DlgChat_Item>();
                // Chat and join rows are resized to their measured height. The other branches pass
                // false, so their rows keep the widget size they already had.
                SetDlgChatItem(chatItem, item, SetHeight: true);

                mListPublicChat.ScrollToEnd(true);
            }
        }
        else if (ev.Equals("join"))
        {
            JoinChatItem item = (JoinChatItem)data;

            // A join with an empty or null message is dropped completely, and the channel label is
            // not updated either.
            if (string.IsNullOrEmpty(item.Msg) == false)
            {
                mChatList.Add(item);

                // The label is refreshed only for the local player's own join.
                if (item.IsMe) UpdateChannel();

                UIInfiniteTableCellItem cell = mListPublicChat.AddItemBack();
                if (cell == null)
                {
                    mListPublicChat.ScrollToEnd(false);
                }
                else
                {
                    DlgChat_Item chatItem = cell.Target.gameObject.GetComponent<DlgChat_Item>();
                    SetDlgChatItem(chatItem, item, SetHeight: true);

                    mListPublicChat.ScrollToEnd(true);
                }
            }
        }
        else if (ev.Equals("moveroom"))
        {
            SystemChatItem item = (SystemChatItem)data;
            mChatList.Add(item);

            UIInfiniteTableCellItem cell = mListPublicChat.AddItemBack();
            if (cell == null)
            {
                mListPublicChat.ScrollToEnd(false);
            }
            else
            {
                DlgChat_Item chatItem = cell.Target.gameObject.GetComponent<DlgChat_Item>();
                SetDlgChatItem(chatItem, item, SetHeight: false);

                mListPublicChat.ScrollToEnd(true);
            }
        }
        else if (ev.Equals("runemaxupgrade"))
        {
            ChatItem item = (ChatItem)data;
            mChatList.Add(item);

            UIInfiniteTableCellItem cell = mListPublicChat.AddItemBack();
            if (cell == null)
            {
                mListPublicChat.ScrollToEnd(false);
            }
            else
            {
                DlgChat_Item chatItem = cell.Target.gameObject.GetComponent<DlgChat_Item>();
                SetDlgChatItem(chatItem, item, SetHeight: false);

                mListPublicChat.ScrollToEnd(true);
            }
        }
        else if (ev.Equals("findfrienddungeon"))
        {
            ChatItem item = (ChatItem)data;
            mChatList.Add(item);

            UIInfiniteTableCellItem cell = mListPublicChat.AddItemBack();
            if (cell == null)
            {
                mListPublicChat.ScrollToEnd(false);
            }
            else
            {
                DlgChat_Item chatItem = cell.Target.gameObject.GetComponent<DlgChat_Item>();
                SetDlgChatItem(chatItem, item, SetHeight: false);

                mListPublicChat.ScrollToEnd(true);
            }
        }
        else if (ev.Equals("raremonstercapture"))
        {
            ChatItem item = (ChatItem)data;
            mChatList.Add(item);

            UIInfiniteTableCellItem cell = mListPublicChat.AddItemBack();
            if (cell == null)
            {
                mListPublicChat.ScrollToEnd(false);
            }
            else
            {
                DlgChat_Item chatItem = cell.Target.gameObject.GetComponent<DlgChat_Item>();
                SetDlgChatItem(chatItem, item, SetHeight: false);

                mListPublicChat.ScrollToEnd(true);
            }
        }
        else if (ev.Equals("raremonstersummon"))
        {
            ChatItem item = (ChatItem)data;
            mChatList.Add(item);

            UIInfiniteTableCellItem cell = mListPublicChat.AddItemBack();
            if (cell == null)
            {
                mListPublicChat.ScrollToEnd(false);
            }
            else
            {
                DlgChat_Item chatItem = cell.Target.gameObject.GetComponent<DlgChat_Item>();
                SetDlgChatItem(chatItem, item, SetHeight: false);

                mListPublicChat.ScrollToEnd(true);
            }
        }
        else if (ev.Equals("adminnoticetoall"))
        {
            ChatItem item = (ChatItem)data;
            mChatList.Add(item);

            UIInfiniteTableCellItem cell = mListPublicChat.AddItemBack();
            if (cell == null)
            {
                mListPublicChat.ScrollToEnd(false);
            }
            else
            {
                DlgChat_Item chatItem = cell.Target.gameObject.GetComponent<DlgChat_Item>();
                SetDlgChatItem(chatItem, item, SetHeight: false);

                mListPublicChat.ScrollToEnd(true);
            }
        }

        // Runs after every event, including names that matched no branch. A list of 49 that gains
        // one item reaches 50 and loses its first item, leaving 49. The first item is removed from
        // both the list and the table so their indices stay aligned.
        if (mChatList.Count >= 50)
        {
            mChatList.RemoveAt(0);
            mListPublicChat.RemoveFirstDynamicItem();
        }
    }

    /// <summary>
    /// Reads the field, then checks it in two stages. "abc" fails to parse; "0" and "10000" parse
    /// but are outside 1..9999. Either failure shows a toast and restores the field to the current
    /// channel. "12" calls MoveRoom(12) and clears the field.
    /// </summary>
    private void OnBtnSubmit()
    {
        if (mChannelInput == null)
        {
            return;
        }

        // Loads the saved value into the field before parsing it.
        mChannelInput.LoadValue();

        int channelNo = 0;
        bool result = int.TryParse(mChannelInput.value, out channelNo);
        if (!result)
        {
            string errMsg = StringTable.Get("ustr.dlg.chat.not.number");
            Toast.Show(errMsg, Toast.ToastTimeType.Normal, false);

            mChannelInput.value = WebSocketConnection.instance.PublicChannel;
            mChannelInput.SaveValue();

            return;
        }

        if (channelNo < 1 || channelNo > CHANNEL_RANGE)
        {
            string errMsg = StringTable.Get("ustr.dlg.chat.not.available.channel");
            Toast.Show(errMsg, Toast.ToastTimeType.Normal, false);

            mChannelInput.value = WebSocketConnection.instance.PublicChannel;
            mChannelInput.SaveValue();

            return;
        }

        // The connection check runs before the move request, and the field is cleared only after
        // both calls.
        WebSocketConnection.instance.VerifyingConnection();
        WebSocketConnection.instance.MoveRoom(channelNo);
        mChannelInput.value = string.Empty;
        mChannelInput.SaveValue();
    }

    // フレンド検索の応答を受けたときに呼ばれる
    public void OnPacketRspFindFriend(HttpResponseCode httpCode, Protocol.Result resCode, Protocol.RspFindFriend rsp)
    {
        // On success the returned friend opens in a friend popup of the Chat type. On any other
        // result only a toast is shown.
        if (Check.IsRspOk(httpCode, resCode))
        {
            var popup = Dialog.Create<DlgCommonUI_FriendPopup>(false, null);
            popup.SetData(DlgCommonUI_FriendPopup.ItemType.Chat, rsp.friend);
        }
        else
        {
            Toast.Show(StringTable.Get("ustr.toast.no.found.friend"), Toast.ToastTimeType.Normal, false);
        }
    }
}
