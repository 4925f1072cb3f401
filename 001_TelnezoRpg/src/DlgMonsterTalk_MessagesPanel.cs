/*
 * Loads a monster's talk-board messages from the board server in two phases and shows them in an
 * infinite table view. Refresh resets all state and asks for up to three high-score messages. When
 * that response reaches OnHttpRspRecved, the messages are sorted and the first page of recent
 * posts is requested. Once both have arrived, the best messages followed by the recent ones are
 * drawn by ReloadItems. Later pages come from the server's next link through the more button and
 * are appended by AddItems. Each request shows the loading panel, and it is hidden on a failed
 * send or on any received response.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using TelnezoRpg;
using Clover;

public class DlgMonsterTalk_MessagesPanel : DlgMonsterTalk_BasePanel
{
    /// <summary>
    /// Row limit for the best-messages request, which also filters on score__gte=10.
    /// </summary>
    private const int mBestCount = 3;
    private List<Protocol.MsgBoardMessage> mBoardMessages;
    private List<Protocol.MsgBoardMessage> mBestMessages;
    private List<Protocol.MsgBoardMessage> mNewMessages;

    private Comparison<Protocol.MsgBoardMessage> mComparer = new Comparison<Protocol.MsgBoardMessage>(Utils.CompareBoardMessageByScore);
    private string mNextUrl = string.Empty;
    /// <summary>
    /// This flag and bGetFirstMessages record which of the two first-load responses has arrived.
    /// The list is built only when both are true, and Refresh resets them.
    /// </summary>
    private bool bGetBest = false;
    private bool bGetFirstMessages = false;

    private UILabel mMsg;
    private UIInfiniteTableView mScrollView;

    private const int limitCount = 20;
    protected override void Awake()
    {
        base.Awake();

        mBoardMessages = new List<Protocol.MsgBoardMessage>();
        mBestMessages = new List<Protocol.MsgBoardMessage>();
        mNewMessages = new List<Protocol.MsgBoardMessage>();

        mMsg = transform.Find("TxtMsg").GetComponent<UILabel>();
        mScrollView = transform.Find("List/ScrollView").GetComponent<UIInfiniteTableView>();
    }

    protected override void Start()
    {
        base.Start();

        mMsg.gameObject.SetActive(false);
    }

    /// <summary>
    /// A zero uid makes no request. With no next link, builds the first-page path for this
    /// monster's board. Otherwise reuses the server's next link with the BoardServerUrl prefix
    /// stripped, so a link of BoardServerUrl followed by /messages/... becomes just /messages/....
    /// </summary>
    private void GetMessages(uint monster_uid)
    {
        if (monster_uid == 0) { return; }

        string url = string.Empty;
        if (string.IsNullOrEmpty(mNextUrl))
        {
            url = string.Format("/messages/{0}/monster_talk_{1}_{2}/?limit={3}",
                MonoBehaviourSingleton<LoginManager>.instance.BoardServerAppName,
                SettingDataManager.instance.UserLanuage,
                mParentDlg.SelectedMonster.first_evolution_resource_name.ToLower(),
                limitCount);
        }
        else
        {
            url = mNextUrl.Replace(MonoBehaviourSingleton<LoginManager>.instance.BoardServerUrl, string.Empty);
        }

        // The callback hides the loading panel only for a non-OK code. OnHttpRspRecved hides it
        // for every response it receives.
        boardConn.SendGetRequest(url, delegate(HttpResponseCode resCode)
        {
            if (resCode != HttpResponseCode.OK)
            {
                LoadingPanel.Hide();
            }
        });

        LoadingPanel.Show();
    }

    private void GetBestMessages(uint monster_uid)
    {
        if (monster_uid == 0) { return; }

        string url = string.Format("/messages/{0}/monster_talk_{1}_{2}/?limit={3}&score__gte=10",
            MonoBehaviourSingleton<LoginManager>.instance.BoardServerAppName,
            SettingDataManager.instance.UserLanuage,
            mParentDlg.SelectedMonster.first_evolution_resource_name.ToLower(),
             mBestCount);

        boardConn.SendGetRequest(url,
            delegate(HttpResponseCode resCode)
            {
                if (resCode != HttpResponseCode.OK)
                {
                    LoadingPanel.Hide();
                }
            });

        LoadingPanel.Show();
    }

    /// <summary>
    /// Starts a full reload. Lists, paging link and both phase flags are reset before the best
    /// request, because OnHttpRspRecved treats an empty mBoardMessages as the first-load phase.
    /// </summary>
    public override void Refresh()
    {
        base.Refresh();

        mBoardMessages.Clear();
        mBestMessages.Clear();
        mNewMessages.Clear();
        mNextUrl = string.Empty;
        bGetBest = false;
        bGetFirstMessages = false;

        GetBestMessages(mParentDlg.SelectedMonster.uid);
    }

    private void ReloadItems()
    {
        // The TxtMsg label is shown only when there is nothing to list.
        mMsg.gameObject.SetActive(mBoardMessages.Count <= 0);
        mScrollView.Init(
            mBoardMessages.Count,
            delegate(UIInfiniteTableCellItem item, int index)
            {
                DlgMonsterTalk_MsgItem msgItem = item.Target.GetComponent<DlgMonsterTalk_MsgItem>();
                if (msgItem != null)
                {
                    // An index equal to the message count is the cell after the last message, and
                    // it is drawn as the more button.
                    if (index == mBoardMessages.Count)
                    {
                        msgItem.SetMoreBtn();
                        this.SetBtnHandler(msgItem.transform, "MoreReloadItems");
                    }
                    else
                    {
                        msgItem.SetMsgItem(mBoardMessages[index], index);
                    }
                }
                else
                {
                    CloverLog.Log("item.Target.GetComponent<DlgMonsterTalk_MsgItem>() is Null");
                }
            },
            null);

        // A non-empty mNextUrl means the server has another page, so a more button is appended
        // after the messages.
        if (!string.IsNullOrEmpty(mNextUrl))
        {
            UIInfiniteTableCellItem moreItem = mScrollView.AddItemBack();
            if (moreItem != null)
            {
                DlgMonsterTalk_MsgItem msgItem = moreItem.Target.GetComponent<DlgMonsterTalk_MsgItem>();
                msgItem.SetMoreBtn();
                this.SetBtnHandler(msgItem.transform, "MoreReloadItems");
            }
        }
        mScrollView.ResetPosition();
    }

    /// <summary>
    /// Appends one page of older messages. The tail cell removed first is the more button from the
    /// previous load, because MoreReloadItems is bound only to that button. A new more button is
    /// added only if this response carried another next link.
    /// </summary>
    private void AddItems(List<Protocol.MsgBoardMessage> list)
    {
        mScrollView.RemoveTailItem();
        for (int i = 0; i < list.Count; i++)
        {
            mBoardMessages.Add(list[i]);
            UIInfiniteTableCellItem newItem = mScrollView.AddItemBack();

            if (newItem != null)
            {
                DlgMonsterTalk_MsgItem msgItem = newItem.Target.GetComponent<DlgMonsterTalk_MsgItem>();
                // Indices continue from the combined list. With 3 best and 20 recent already
                // shown, the next page's first message gets index 23.
                msgItem.SetMsgItem(list[i], mBoardMessages.Count - 1);
            }
        }

        if (!string.IsNullOrEmpty(mNextUrl))
        {
            UIInfiniteTableCellItem moreItem = mScrollView.AddItemBack();

            if (moreItem != null)
            {
                DlgMonsterTalk_MsgItem msgItem = moreItem.Target.GetComponent<DlgMonsterTalk_MsgItem>();
                msgItem.SetMoreBtn();
                this.SetBtnHandler(msgItem.transform, "MoreReloadItems");
            }
        }
    }

    private void MoreReloadItems()
    {
        GetMessages(mParentDlg.SelectedMonster.uid);
    }

    /// <summary>
    /// Every entry with the id is updated, not just the first, since a message may appear in both
    /// the best part and the recent part of the list.
    /// </summary>
    public void UpdateMessageScore(ulong message_id, ulong score)
    {
        for (int i = 0; i < mBoardMessages.Count; i++)
        {
            if (mBoardMessages[i].id == message_id)
            {
                mBoardMessages[i].score = score;
            }
        }

        mScrollView.RefreshAllCells();
    }

    public override void OnHttpRspRecved(HttpResponseCode httpCode, string resultJson)
    {
        LoadingPanel.Hide();
        if (httpCode == HttpResponseCode.OK)
        {
            LitJson.JsonData data = LitJson.JsonMapper.ToObject(resultJson);

            List<Protocol.MsgBoardMessage> newMessages = new List<Protocol.MsgBoardMessage>();
            LitJson.JsonData messages = null;
            if (data["results"] != null)
            {
                messages = data["results"];
            }

            // A missing next link empties mNextUrl, which drops the more button and ends paging.
            if (data["next"] != null)
            {
                mNextUrl = data["next"].ToString();
            }
            else
            {
                mNextUrl = string.Empty;
            }

            for (int i = 0; i < messages.Count; i++)
            {
                Protocol.MsgBoardMessage msg = new Protocol.MsgBoardMessage();
                LitJson.JsonData datum = messages[i];
                msg.id = Convert.ToUInt64(datum["id"].ToString());
                msg.serial = Convert.ToUInt64(datum["serial"].ToString());
                msg.player_key = (datum["player_key"]).ToString();
                msg.name = datum["name"].ToString();
                msg.msg = datum["msg"].ToString();
                msg.score = Convert.ToUInt64(datum["score"].ToString());
                // The created field is parsed as a date string and stored as Unix time. The lev
                // value comes from meta and is 0 when meta is absent.
                msg.created = (ulong)GameTime.GetUnixTimeFromDateTime(Convert.ToDateTime(datum["created"].ToString()));
                if (datum["meta"] != null)
                {
                    msg.lev = Convert.ToUInt64(datum["meta"]["lev"].ToString());
                }
                else
                {
                    msg.lev = 0;
                }
                // The URL boardConn last requested decides whether a message is marked best. Only
                // GetBestMessages builds a URL containing score__gte.
                msg.best = boardConn.getUrl().Contains("score__gte");

                newMessages.Add(msg);
            }
            // An empty list means the first load is still in progress. Any response after that is
            // an extra page and is appended.
            if (mBoardMessages.Count == 0)
            {
                bool bBest = boardConn.getUrl().Contains("score__gte");
                if (bBest)
                {
                    mBestMessages = newMessages;

                    if (mBestMessages.Count > 1)
                    {
                        mBestMessages.Sort(mComparer);
                    }
                    bGetBest = true;
                    // The recent posts are requested only after the best ones arrive, so the two
                    // never race; mNextUrl is cleared so the recent request starts from its first
                    // page.
                    mNextUrl = string.Empty;
                    GetMessages(mParentDlg.SelectedMonster.uid);
                }
                else
                {
                    mNewMessages = newMessages;
                    bGetFirstMessages = true;
                }
                if (bGetBest && bGetFirstMessages)
                {
                    // Best messages come first, then the first recent page, so the cell indices
                    // follow this order.
                    mBoardMessages.Clear();
                    for (int i = 0; i < mBestMessages.Count; i++)
                    {
                        mBoardMessages.Add(mBestMessages[i]);
                    }
                    for (int i = 0; i < mNewMessages.Count; i++)
                    {
                        mBoardMessages.Add(mNewMessages[i]);
                    }
                    ReloadItems();
                }
            }
            else
            {
                AddItems(newMessages);
            }
        }
    }
}
