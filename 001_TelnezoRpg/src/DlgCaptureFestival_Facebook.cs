/*
 * Runs the capture festival's Facebook-share box. Refresh picks the next share reward and rolls a
 * counter, using the user's and the season's share counts. Tapping the button makes sure the
 * player is logged in to Facebook, initialising and logging in first if needed, then posts a
 * localized link, title, caption and image. A share result that passes the checks in
 * CallBackFBShare sends a request to the server. A successful response to that request plays the
 * ticket reward and refreshes the box.
 */
using UnityEngine;
using Protocol;
using TelnezoRpg;

public class DlgCaptureFestival_Facebook : DlgCaptureFestival_BaseBox
{
    /// <summary>
    /// Passed to UpdateCounter only on the first Refresh (as 1) and zeroed right after, so every
    /// later refresh passes 0.
    /// </summary>
    private int mRollingCnt = 1;

    protected override void Refresh()
    {
        // Both the user's and the season's festival data must be loaded, otherwise the box is left
        // as it was.
        MsgUserCaptureFestival msgUserCaptureFestival = UserDataManager.instance.UserCaptureFestival;
        if (msgUserCaptureFestival == null)
            return;

        MsgCaptureFestival msgCaptureFestival = UserDataManager.instance.CaptureFestival;
        if (msgCaptureFestival == null)
            return;

        // The user's share count is weighed against the season's share count under the
        // SEASON_SHARE condition to choose the reward shown next.
        UpdateNextReward(MsgCaptureFestivalTicketCondition.TicketConditionType.SEASON_SHARE, msgUserCaptureFestival.season_share_count, msgCaptureFestival.season_share_count);

        StartCoroutine(UpdateCounter((int)msgCaptureFestival.season_share_count, mRollingCnt));
        mRollingCnt = 0;
    }

    public void OnBtnFacebook()
    {
        if (SNSFacebook.instance.IsLoggedIn)
        {
            ShareCaptureFestival();
        }
        else
        {
            // Login is only called from Init's callback, so sharing waits for both steps; a failed
            // login shows the message Login returned as a toast.
            SNSFacebook.instance.Init(() =>
            {
                SNSFacebook.instance.Login((bool succ, string msg) =>
                {
                    if (succ)
                    {
                        ShareCaptureFestival();
                    }
                    else
                    {
                        Toast.Show(msg, Toast.ToastTimeType.Normal, false);
                    }
                });
            });
        }
    }

    string GetShareLinkUrlByLanguage(MsgCaptureFestival capture_festival)
    {
        // An unsupported user language falls back to the index of "en"; the index picks from
        // share_link_urls, so that list has to follow SupportLanguage's order.
        int langIndex = SettingDataManager.SupportLanguage.IndexOf(SettingDataManager.instance.UserLanuage);
        if (langIndex == -1)
            langIndex = SettingDataManager.SupportLanguage.IndexOf("en");

        return capture_festival.season_data.share_link_urls[langIndex];
    }

    void ShareCaptureFestival()
    {
        // Season data here comes from CaptureFestivalSeasonData, while Refresh reads
        // CaptureFestival.
        MsgCaptureFestival msgCaptureFestival = UserDataManager.instance.CaptureFestivalSeasonData;
        if (msgCaptureFestival == null ||
            msgCaptureFestival.season_data == null)
            return;

        MsgCaptureFestivalRawData msgRawData = GameDataManager.instance.GetCaptureFestivalRawData(msgCaptureFestival.season_data.capture_festival_uid);
        if (msgRawData == null)
            return;

        string url = GetShareLinkUrlByLanguage(msgCaptureFestival);
        string shareTitle = StringTable.Get("ustr.festival.capture.fb.share.title");
        string shareCaption = string.Format(StringTable.Get("ustr.festival.capture.fb.share.desc"), StringTable.Get(msgRawData.festival_name));
        // img_url is a format string: {0} gets the raw data index and {1} the user language code.
        string imageUrl = string.Format(msgCaptureFestival.season_data.img_url, msgRawData.index, SettingDataManager.instance.UserLanuage);
        SNSFacebook.instance.FaceBookShare(url, shareTitle, shareCaption, imageUrl, CallBackFBShare);
    }

    private void CallBackFBShare(Facebook.Unity.IShareResult result)
    {
        // A cancelled or failed share only shows a toast; the server request is sent only when
        // neither holds and PostId is empty, and a non-empty PostId leads to no action here.
        if (result.Cancelled || !string.IsNullOrEmpty(result.Error))
        {
            Toast.Show(StringTable.Get("ustr.err.festival.capture.fb.cancelled"), Toast.ToastTimeType.Normal, false);
        }
        else if (string.IsNullOrEmpty(result.PostId))
        {
            Client.instance.RequestShareCaptureFestival();
        }
    }

    public void OnPacketRspShareCaptureFestival(Clover.HttpResponseCode httpCode, Result resCode, RspShareCaptureFestival rspShareCaptureFestival)
    {
        if (Clover.Check.IsRspOk(httpCode, resCode))
        {
            // The granted ticket uids from the response are handed to RewardAndRefresh, which runs
            // as a coroutine.
            StartCoroutine(RewardAndRefresh(rspShareCaptureFestival.reward_ticket_uids));
        }
    }
}
