/*
 * Shows the two rival monsters of the super evolution festival, lets the player pick a side and
 * share it on Facebook, then claims the share rewards. OnDialogInit loads the festival, user and
 * raw festival data, fills the labels and wires the buttons. If any piece is missing, it logs an
 * error and closes the dialog. Each side button stores its side in mSelectedIndex, makes sure
 * Facebook is logged in and posts that side's link. The share callback sends the share request to
 * the server. The reply handler stores the new festival data, redraws the poll bar and shows each
 * reward in turn before closing.
 */
using Protocol;
using System.Collections;
using System.Collections.Generic;
using TelnezoRpg;
using UnityEngine;
using Clover;

public class DlgSuperEvolutionFestivalPoll : Dialog
{
    /// <summary>
    /// When a handler returns true, a side button closes the dialog instead of sharing.
    /// </summary>
    public delegate bool DelegateCloseFestival();
    public DelegateCloseFestival OnBtnCloseFestival;

    public static string Path = "UI/Lobby/SuperEvolutionFestival/DlgSuperEvolutionFestivalPoll";

    // 위젯
    private UILabel mLbTop;
    private UILabel mLbLeftBtn;
    private UILabel mLbRightBtn;

    // 데이터
    private MsgSuperEvolutionFestival mSEFData;
    private MsgUserSuperEvolutionFestival mUserSEFData;
    private MsgSuperEvolutionFestivalRawData mSEFRawData;

    // player pollbar
    private SuperEvolutionFestivalPollBar mPollBar;

    // 보낸 쉐어 인덱스
    private uint mSelectedIndex = 0;

    public DlgSuperEvolutionFestivalPoll()
    {
        // The default handler returns false, so sharing goes ahead unless a caller assigns its own
        // handler.
        OnBtnCloseFestival = (() =>
        {
            return false;
        });
    }

    protected override void OnDialogInit()
    {
        base.OnDialogInit();

        // Resets the chosen side (0 none, 1 first monster, 2 second monster) each time the dialog
        // opens.
        mSelectedIndex = 0;

        // Each lookup below closes the dialog and returns early on failure, so later steps and
        // Refresh never run with a null field.
        mSEFData = SEFManager.instance.SuperEvolutionFestival;
        if(mSEFData == null)
        {
            CloverLog.LogError("mCurSEFData is null");
            CloseDialog(false);
            return;
        }

        mUserSEFData = SEFManager.instance.UserSuperEvolutionFestival;
        if(mUserSEFData == null)
        {
            CloverLog.LogError("mUserSEFData is null");
            CloseDialog(false);
            return;
        }

        mSEFRawData = GameDataManager.instance.GetSEFRawData(mSEFData.festival_uid);
        if(mSEFRawData == null)
        {
            CloverLog.LogError("mSEFRawData is null");
            CloseDialog(false);
            return;
        }

        mLbTop = GetDialogChild("Top/TopLabel").GetComponent<UILabel>();
        if (mLbTop == null)
        {
            CloverLog.LogError("mLbTop is null");
            CloseDialog(false);
            return;
        }
        mPollBar = GetDialogChild("Bottom/Bar").GetComponent<SuperEvolutionFestivalPollBar>();
        if (mPollBar == null)
        {
            CloverLog.LogError("mPollBar is null");
            CloseDialog(false);
            return;
        }

        MsgMonster firstMonster = GameDataManager.instance.GetMonster(mSEFRawData.first_monster_uid, true);
        string firstMonsterName
            = StringTable.Get(firstMonster.name);

        MsgMonster secondMonster = GameDataManager.instance.GetMonster(mSEFRawData.second_monster_uid, true);
        string secondMonsterName
            = StringTable.Get(secondMonster.name);

        // The header shows both monster names, taken from the raw festival data's first and second
        // monster uids.
        mLbTop.text = string.Format(StringTable.Get("ustr.festival.super.wish"), firstMonsterName, secondMonsterName);

        mLbLeftBtn = GetDialogChild("Bottom/LeftBtn/LeftBtnLabel").GetComponent<UILabel>();
        if (mLbLeftBtn == null)
        {
            CloverLog.LogError("mLbLeftBtn is null");
            CloseDialog(false);
            return;
        }

        // Both buttons use the same promise text, filled with the first or the second monster's
        // name.
        mLbLeftBtn.text = string.Format(StringTable.Get("ustr.festival.super.fb.promise"), firstMonsterName);

        mLbRightBtn = GetDialogChild("Bottom/RightBtn/RightBtnLabel").GetComponent<UILabel>();
        if (mLbRightBtn == null)
        {
            CloverLog.LogError("mLbRightBtn is null");
            CloseDialog(false);
            return;
        }

        mLbRightBtn.text = string.Format(StringTable.Get("ustr.festival.super.fb.promise"), secondMonsterName);

        // Handlers are passed as strings that match the private methods below, so renaming a
        // method also needs this string changed.
        SetDialogBtnHandler("Bottom/LeftBtn", "OnClickLeftBtn");
        SetDialogBtnHandler("Bottom/RightBtn", "OnClickRightBtn");
        SetDialogBtnHandler("BtnClose", "OnBtnClose");
    }

    protected override void OnDialogRefresh()
    {
        base.OnDialogRefresh();

        Refresh();
    }

    // 활성화 시에 데이터로 셋팅 해준다.
    private void Refresh()
    {
        if (mPollBar != null)
        {
            // The poll bar gets the first monster's share count as its left side and the second's
            // as its right side.
            mPollBar.Refresh((int)mSEFData.mon_1_share_count, (int)mSEFData.mon_2_share_count);
        }
    }

    private void OnClickLeftBtn()
    {
        if (OnBtnCloseFestival != null && OnBtnCloseFestival())
        {
            OnBtnClose();
            return;
        }

        // Index 1 makes ShareSuperEvolutionFestival use the first monster's link and description
        // "a".
        mSelectedIndex = 1;
        CheckFacebookLogin();
    }

    private void OnClickRightBtn()
    {
        if (OnBtnCloseFestival != null && OnBtnCloseFestival())
        {
            CloseDialog(false);
            return;
        }

        mSelectedIndex = 2;
        CheckFacebookLogin();
    }

    private void CheckFacebookLogin()
    {
        // With no side chosen there is nothing to share.
        if (mSelectedIndex == 0)
            return;

        bool isLoggedIn = SNSFacebook.instance.IsLoggedIn;
        if (isLoggedIn)
        {
            ShareSuperEvolutionFestival();
        }
        else
        {
            // If not logged in, Facebook is initialised and then logged in, and sharing runs only
            // after a successful login. A failed login shows its message as a toast.
            SNSFacebook.instance.Init(()=>
            {
                SNSFacebook.instance.Login((bool succ, string msg) =>
                {
                    if (succ)
                    {
                        ShareSuperEvolutionFestival();
                    }
                    else
                    {
                        Toast.Show(msg);
                    }
                });
            });
        }
    }
    
    // 페이스북 쉐어
    private void ShareSuperEvolutionFestival()
    {
        // Reads the festival from the manager again rather than using mSEFData, and silently does
        // nothing if it is gone.
        MsgSuperEvolutionFestival SEFData = SEFManager.instance.SuperEvolutionFestival;
        if (SEFData == null)
            return;

        // Any index other than 1 falls to the second monster. For example, index 2 picks
        // mon_2_share_link_url and description "b".
        string shareLink = (mSelectedIndex == 1) ? SEFData.mon_1_share_link_url : SEFData.mon_2_share_link_url;
        string title     = StringTable.Get("ustr.festival.super.fb.share.title");
        string desc      = (mSelectedIndex == 1) ? StringTable.Get("ustr.festival.super.fb.share.desc.a") : StringTable.Get("ustr.festival.super.fb.share.desc.b");
        // The image link is the share link with "img/" appended.
        string imageLink = string.Format("{0}{1}", shareLink, "img/");

        (SNSFacebook.instance as SNSFacebook).FaceBookShare(shareLink, title, desc, imageLink, CallBackFBShare);
    }

    private void CallBackFBShare(Facebook.Unity.IShareResult result)
    {
        // A cancelled share and a share that reports an error both get the same cancelled toast,
        // and nothing is sent to the server.
        if (result.Cancelled || !string.IsNullOrEmpty(result.Error))
        {
            Toast.Show(StringTable.Get("ustr.err.festival.capture.fb.cancelled"));
        }
        else if (!string.IsNullOrEmpty(result.PostId))
        {
            CloverLog.Log(result.PostId);
        }
        else
        {
            // Sends the chosen side to the server. The answer arrives in
            // OnPacketRspShareSuperEvolutionFestival.
            Client.instance.RequestShareSuperEvolutionFestival(mSelectedIndex);
        }
    }

    /// <summary>
    /// Shows one message band per reward and waits for each to close before the next. Rewards with
    /// no reward data are skipped, and the dialog closes after the last one.
    /// </summary>
    private IEnumerator CoReward(List<SuperEvolutionFestivalReward> rewards)
    {
        foreach (var reward in rewards)
        {
            var msgEventGift = GameDataManager.instance.GetSEFRewardData(reward.reward_uid);
            if (msgEventGift != null)
            {
                var dlg = Create<DlgMessageBand>();

                SoundManager.instance.PlaySound(SoundManager.SoundType.simple_congratulation);
                
                //보상 아이콘 세팅
                string prefabName = string.Empty;
                string atlasName = string.Empty;
                string spriteName = string.Empty;
                string iconText = string.Empty;
                Vector3 localScale = Vector3.one;
                string itemName = string.Empty;

                // The helper fills every ref value, but only the atlas, sprite and item name are
                // used here.
                RewardUIHelper reawardUIHelper = new RewardUIHelper();
                reawardUIHelper.Set(reward.gift);
                reawardUIHelper.Fill(ref prefabName, ref atlasName, ref spriteName, ref iconText, ref localScale, ref itemName);

                var spriteObj = new GameObject();        
                var spr = spriteObj.AddComponent<UISprite>();
                spr.atlas = TelnezoRpg.ResourceManager.instance.LoadUIAtlas(atlasName);
                spr.spriteName = spriteName;

                // The stored title key is looked up in the string table twice, and the result is
                // formatted with the reward count.
                string title = string.Format(StringTable.Get(StringTable.Get(msgEventGift.title)), msgEventGift.count);
                string desc  = string.Format(StringTable.Get("ustr.toast.receive.gift.friend"), msgEventGift.reward.amount, itemName);

                dlg.SetData(title, desc, spriteObj, new Vector3(1.3f, 1.3f, 1.3f));

                // Waiting here keeps the bands from stacking, so they appear one after another.
                yield return StartCoroutine(Utils.WaitCloseDialog(dlg));
            }
        }

        OnBtnClose();
    }

    public void OnPacketRspShareSuperEvolutionFestival(HttpResponseCode httpCode, Result resCode, RspShareSuperEvolutionFestival rsp)
    {
        if (Check.IsRspOk(httpCode, resCode))
        {
            // Replaces the cached festival with the server's copy, so Refresh draws the updated
            // share counts.
            mSEFData = rsp.super_evolution_festival;
            
            Refresh();

            List<SuperEvolutionFestivalReward> rewards = new List<SuperEvolutionFestivalReward>();
            // The player's own share gift, when present, is shown first, followed by the gifts for
            // all sharers.
            if(rsp.self_share_gift != null) { rewards.Add(rsp.self_share_gift); }
            rewards.AddRange(rsp.all_share_gifts);

            StartCoroutine(CoReward(rewards));
        }
    }
}
