/*
 * Shows the capture festival's ranking and capture status. Refresh asks RankManager for the
 * ranking, plays the once-per-season tutorial, sets the dark overlay, refreshes the status child
 * and fills the rank rows from whatever list mRankers holds at that moment. When the rank request
 * succeeds, its callback stores the new list and fills the rows again. Entry 0 of the list goes to
 * the champion item and entries 1 to 6 go to the six RankItem rows. OnPacketRspFindFriend turns a
 * find-friend response into a friend popup, a toast or the common error dialog.
 */
using System.Collections.Generic;
using UnityEngine;
using TelnezoRpg;
using Protocol;
using Clover;

public class DlgCaptureFestival_CapturePanel : DlgCaptureFestival_BasePanel
{
    //ランキングフレームの数
    const int MEMBER_COUNT_WITHOUT_CHAMPION = 6;

    DlgCaptureFestival_CapturePanel_ChampionItem mRankChampionItem;
    /// <summary>
    /// Sized by MEMBER_COUNT_WITHOUT_CHAMPION. Row i holds ranker i + 1, because ranker 0 is shown
    /// by mRankChampionItem.
    /// </summary>
    DlgCaptureFestival_CapturePanel_RankItem[] mRankItems = new DlgCaptureFestival_CapturePanel_RankItem[MEMBER_COUNT_WITHOUT_CHAMPION];
    DlgCaptureFestival_CapturePanel_Status mCaptureStatus;

    /// <summary>
    /// Starts empty, so a Refresh before the first rank response shows the champion's empty state.
    /// Each successful rank response replaces the whole list.
    /// </summary>
    List<RankUser> mRankers = new List<RankUser>();

    private void Awake()
    {
        mRankChampionItem = transform.Find("Panel/Rank/Champion").GetComponent<DlgCaptureFestival_CapturePanel_ChampionItem>();
        mCaptureStatus = transform.Find("Panel/CaptureStatus").GetComponentInParent<DlgCaptureFestival_CapturePanel_Status>();
        for (int i = 0; i < MEMBER_COUNT_WITHOUT_CHAMPION; ++i)
        {
            // Rows are looked up as RankItem_0 to RankItem_5, so the scene needs a child under
            // each of those names. A missing one makes Find return null and the GetComponent call
            // throw.
            mRankItems[i] = transform.Find(string.Format("Panel/Rank/RankItem_{0}", i)).GetComponent<DlgCaptureFestival_CapturePanel_RankItem>();
        }
        this.SetBtnHandler("Panel/Rank/BtnInfo", "OnBtnInfo");
    }

    protected override void Refresh()
    {
        // The request is asynchronous, so UpdateRank at the end of Refresh runs with the previous
        // list. The request's callback calls UpdateRank again once the new ranking arrives.
        GetRankers();
        ChceckTutorial();
        UpdateDark();
        UpdateCaptureStatus();
        UpdateRank();
    }

    private void ChceckTutorial()
    {
        MsgCaptureFestival captureFestival = UserDataManager.instance.CaptureFestivalSeasonData;
        if (captureFestival == null) return;
        if (UserDataManager.instance.CaptureFestivalType != CaptureFestivalType.Period) return;

        // The stored value is the last season id for which this tutorial played. It plays once per
        // season and plays again when a new season id appears.
        if (SettingDataManager.instance.ShowTutorialCaptureFestivalCapture != captureFestival.season_data.id)
        {
            // Both callbacks capture this local: the dialog callback stores the spawned
            // celebration effect here, and the other callback destroys that same instance.
            GameObject goMade = null;
            NPCTalkManager.instance.PlayNPCTalkSequence(GameDataManager.instance.GetUidByString("npc.capturefestival.start.001"), () =>
            {
                Destroy(goMade);
            }, (Dialog dlg) =>
            {
                var dialogRoot = dlg.GetDialogRoot();
                GameObject goSource = ResourceManager.instance.Load("UI/Effect/Celebration_Common", typeof(GameObject)) as GameObject;
                goMade = Instantiate(goSource);
                goMade.transform.SetParent(dialogRoot);
                goMade.transform.localPosition = Vector3.zero;
                goMade.transform.localScale = Vector3.one;
                SoundManager.instance.PlaySound(SoundManager.SoundType.simple_congratulation);
                SettingDataManager.instance.ShowTutorialCaptureFestivalCapture = captureFestival.season_data.id;
            });
        }
    }

    private void UpdateDark()
    {
        // Only the Eve phase covers the panel with the ready-for-festival message. Every other
        // phase hides the overlay and clears its text.
        if (UserDataManager.instance.CaptureFestivalType == CaptureFestivalType.Eve)
        {
            ShowDarkMessage(true, StringTable.Get("ustr.festival.capture.ready.for.festival"));
        }
        else
        {
            ShowDarkMessage(false, string.Empty);
        }
    }

    /// <summary>
    /// キャプチャの中でステータスの表示
    /// </summary>
    private void UpdateCaptureStatus()
    {
        // Null when Awake found no Status component, in which case the status update is skipped.
        if (mCaptureStatus == null) return;
        mCaptureStatus.Refresh();
    }

    /// <summary>
    /// ランキング情報の更新
    /// </summary>
    private void UpdateRank()
    {
        // With an empty list the champion is given null, which shows its placeholder. The loop
        // below then touches no row, so the rows keep whatever they showed before.
        if (mRankers.Count < 1)
        {
            mRankChampionItem.SetData(null);
            for (int i = 0; i < MEMBER_COUNT_WITHOUT_CHAMPION; ++i)
            {
                if (i < mRankers.Count) mRankItems[i].SetData(mRankers[i]);
            }
            return;
        }
        //チャンピオン
        RankUser rankUser = mRankers[0];
        mRankChampionItem.SetData(rankUser);
        //ランキング情報の更新
        for (int i = 1; i <= MEMBER_COUNT_WITHOUT_CHAMPION; ++i)
        {
            // Example with 4 rankers: the champion gets ranker 0 and rows 0 to 2 get rankers 1 to
            // 3. Rows 3 to 5 are not updated and keep their earlier data.
            if (i < mRankers.Count) mRankItems[i - 1].SetData(mRankers[i]);
        }
    }

    /// <summary>
    /// ランキングの取得
    /// </summary>
    private void GetRankers()
    {
        RankManager.instance.ReqCaptureFestivalRank((bool succ, List<RankUser> rankers) =>
        {
            // On failure, mRankers and the rows are left as they were.
            if (succ)
            {
                mRankers = rankers;
                UpdateRank();
            }
        });
    }

    /// <summary>
    /// 説明文を表示
    /// </summary>
    private void OnBtnInfo()
    {
        var dlg = DlgMessageBox_LongMsg.Create(
            StringTable.Get("ustr.festival.capture.ranker.reward.info"),
            string.Empty,
            string.Empty,
            DlgMessageBox.MsgBoxType.Confirm);
        //ダイアログのサイズ変更
        var child = dlg.GetDialogChild("Message/Main");
        var label = child.GetComponent<UILabel>();
        // Caps the message label's overflow width at 600 for the long reward explanation.
        label.overflowWidth = 600;
        dlg.setOkButtonTitle(StringTable.Get("ustr.confirm"));
    }

    /// <summary>
    /// 友だち情報レスポンス
    /// </summary>
    public void OnPacketRspFindFriend(HttpResponseCode httpCode, Result resCode, RspFindFriend rsp)
    {
        // ChampionItem.OnClick sends the find-friend request by ranker name. A successful response
        // opens the friend popup with the returned friend.
        if (Check.IsRspOk(httpCode, resCode))
        {
            DlgCommonUI_FriendPopup dlg = Dialog.Create<DlgCommonUI_FriendPopup>();
            dlg.SetData(DlgCommonUI_FriendPopup.ItemType.Friend, rsp.friend);
        }
        else if (Result.ATTACHED_OTHER_USER_NAMING_CARD == resCode)
        {
            // なまえはプレイヤーカードのIDだった
            Toast.Show(StringTable.Get("ustr.toast.no.found.friend"));
        }
        else if (Result.UNAVAILABLE_ID == resCode)
        {
            // トモダチには自分自身は登録できません。
            Toast.Show(StringTable.Get("str.err.friend.unavailable.id"));
        }
        else
        {
            // Any other failing code falls back to the shared error dialog.
            Utils.ShowCommonErrorDialog(resCode);
        }
    }

}
