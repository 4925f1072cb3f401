/*
 * Runs the festival lobby dialog. On init it reads the current festival and the user's record from
 * SEFManager, then builds tables that map each festival type (Eve and Festival) to its tab, main
 * panel and bottom box, and wires the tab and close buttons. Each dialog refresh starts CoRefresh,
 * which plays the opening animation, updates the countdown, tabs, panels, boxes, chat and poll
 * bar, and then shows the queued reward bands one after another. Rewards passed to SetRewards
 * appear only if they are stored before CoRefresh reaches AnimReward. The packet handlers show a
 * bonus gift band or a festival-over notice, or reload the poll counts after a share.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using TelnezoRpg;
using Protocol;
using Clover;

public class DlgSuperEvolutionFestival : Dialog
{
    #region Field

    public static string Path = "UI/Lobby/SuperEvolutionFestival/DlgSuperEvolutionFestival";

    private UILabel mLblRemainDate;
    private UILabel mLblRemainDesc;
    private UILabel mLblEventTabMonsterName;
    private SuperEvolutionFestivalPollBar mPollBar;

    // 이용자 정의 필드
    private SuperEvolutionFestivalType mSelectedType = SuperEvolutionFestivalType.Eve;
    /// <summary>
    /// Wish rewards followed by share rewards, refilled by SetRewards and read in this order by
    /// AnimReward, one band per entry.
    /// </summary>
    private List<SuperEvolutionFestivalReward> mSEFRewards = new List<SuperEvolutionFestivalReward> { };
    /// <summary>
    /// Completion gift shown as the first band in AnimReward; when it is null, that band is
    /// skipped.
    /// </summary>
    private MsgUserGift mSEFCompleteReward = null;
    /// <summary>
    /// Festival snapshot whose dates drive the countdown and whose share counts drive the poll bar;
    /// replaced when a share response arrives.
    /// </summary>
    private MsgSuperEvolutionFestival mSuperEvolutionFestival = null;
    private MsgUserSuperEvolutionFestival mUserSuperEvolutionFestival = null;

    /// <summary>
    /// Keys are button GameObject names, because OnBtnTab resolves the clicked tab through go.name.
    /// </summary>
    private Dictionary<string, SuperEvolutionFestivalType>                    mDictTabNameToType = new Dictionary<string, SuperEvolutionFestivalType> { };
    /// <summary>
    /// These type-keyed tables are filled with Add in OnDialogInit, which throws on a duplicate
    /// key, so each type appears once and the tables are built only once per instance.
    /// </summary>
    private Dictionary<SuperEvolutionFestivalType, DlgSuperEvolutionFestival_Tab>        mDictTypeToTab = new Dictionary<SuperEvolutionFestivalType, DlgSuperEvolutionFestival_Tab> { };
    private Dictionary<SuperEvolutionFestivalType, DlgSuperEvolutionFestival_BasePanel>  mDictTypeToPanel = new Dictionary<SuperEvolutionFestivalType, DlgSuperEvolutionFestival_BasePanel> { };
    private Dictionary<SuperEvolutionFestivalType, DlgSuperEvolutionFestival_BaseBox>    mDictTypeToBox = new Dictionary<SuperEvolutionFestivalType, DlgSuperEvolutionFestival_BaseBox> { };

    private DlgCaptureFestival_Common mDlgCommon;
    private DlgSuperEvolutionFestival_BasePanel.DeleShowDarkMessage mDeleShowDarkMessage;
    private DlgSuperEvolutionFestival_EventMessage mDlgSuperEvolutionFestival_EventMessage;
    private DlgSuperEvolutionFestival_Chat mDlgSuperEvolutionFestival_Chat;

    /// <summary>
    /// Monster whose name goes into the completion band title; the band is skipped if no monster is
    /// found for this uid.
    /// </summary>
    private uint mSuperEvolutionMonsterUid = 0;

    #endregion

    #region Dialog

    /// <summary>
    /// Restores touch input and reactivates the objects hidden for full-screen display once the
    /// dialog is hidden.
    /// </summary>
    protected override void PostDialogHide()
    {
        // 화면 복귀시 터치 다시 활성화
        if (EasyTouch.instance != null)
        {
            EasyTouch.SetEnabled(true);
        }

        if (IsFullScreen && mFullScreenHideList != null)
        {
            foreach (GameObject go in mFullScreenHideList)
            {
                // Skips entries whose Unity objects have been destroyed, since those compare equal
                // to null.
                if (go.gameObject != null)
                {
                    NGUITools.SetActive(go.gameObject, true);
                }
            }
        }
    }

	/// <summary>
	/// Reads festival state and picks the starting tab. It then binds labels, tabs, panels, boxes
	/// and callbacks and registers button handlers; the Update methods and OnBtnTab depend on the
	/// tables filled here.
	/// </summary>
	protected override void OnDialogInit()
    {
        mSuperEvolutionFestival = SEFManager.instance.SuperEvolutionFestival;   // MsgSuperEvolutionFestival
        mUserSuperEvolutionFestival = SEFManager.instance.UserSuperEvolutionFestival;   // MsgUserSuperEvolutionFestival

        // Picks the Festival tab only once server time has strictly passed the festival start. For
        // example, with a start of 1000 and a server time of 1200 it picks Festival; at exactly
        // 1000 it stays on Eve.
        if (mSuperEvolutionFestival != null && GameTime.ServerUtcNow > (long)mSuperEvolutionFestival.festival_start_date) {
            mSelectedType = SuperEvolutionFestivalType.Festival;
        }

        mLblRemainDate = GetDialogChild("Top/Panel/Date/TxtRemains").GetComponent<UILabel>();
        mLblRemainDesc = GetDialogChild("Top/Panel/Date/Txt").GetComponent<UILabel>();
        // Blank until the first UpdateRemains writes the countdown.
        mLblRemainDate.text = string.Empty;
        mLblRemainDesc.text = string.Empty;
        mLblEventTabMonsterName = GetDialogChild("Top/Panel/BtnTabFestival/Head/TxtTitle2").GetComponent<UILabel>();

        var SEFRawData = GameDataManager.instance.GetSEFRawData(mSuperEvolutionFestival.festival_uid);
        var monster_1 = GameDataManager.instance.GetMonster(SEFRawData.first_monster_uid);
        var monster_2 = GameDataManager.instance.GetMonster(SEFRawData.second_monster_uid);
        // The festival tab header shows both monsters' localized names on two lines.
        mLblEventTabMonsterName.text = string.Format("{0}\n{1}", StringTable.Get(monster_1.name), StringTable.Get(monster_2.name));

        #region Instance

        DlgSuperEvolutionFestival_Tab tab = null;
        DlgSuperEvolutionFestival_BasePanel panel = null;
        DlgSuperEvolutionFestival_BaseBox box = null;
        SuperEvolutionFestivalType tabType = SuperEvolutionFestivalType.None;

        // Common
        mDlgCommon = GetDialogChild("Common").GetComponent<DlgCaptureFestival_Common>();

        // Dark Message Delegate
        mDeleShowDarkMessage = delegate(bool b, string s)
        {
            // Every panel gets this same delegate, so all of them share the common dark message
            // overlay; the return value is always true.
            mDlgCommon.ShowDarkMessage(b, s);
            return true;
        };

        // 이벤트 메시지
        mDlgSuperEvolutionFestival_EventMessage = GetDialogChild("Bottom/EventMessage").GetComponent<DlgSuperEvolutionFestival_EventMessage>();

        // 채팅
        mDlgSuperEvolutionFestival_Chat = GetDialogChild("Common/ChatPanel").GetComponent<DlgSuperEvolutionFestival_Chat>();

        // Messages the event message panel sends about the player are routed into the chat panel.
        mDlgSuperEvolutionFestival_EventMessage.mDeleSendMessageSelf = delegate (string s, string message) {
            mDlgSuperEvolutionFestival_Chat.ShowMessageSelf(s, message);
        };

        #region Event

        // Tab
        tabType = SuperEvolutionFestivalType.Eve;
        // This key must match the button's GameObject name, or OnBtnTab ignores clicks on that
        // button.
        mDictTabNameToType.Add("BtnTabEve", tabType);
        tab = GetDialogChild("Top/Panel/BtnTabEve").GetComponent<DlgSuperEvolutionFestival_Tab>();
        mDictTypeToTab.Add(tabType, tab);

        // Panel
        panel = GetDialogChild("Main/EvePanel").GetComponent<DlgSuperEvolutionFestival_BasePanel>();
        // Gives the panel the shared dark message delegate.
        panel.SetOnDeleShowDarkMessage = mDeleShowDarkMessage;
        mDictTypeToPanel.Add(tabType, panel);

        // Box
        box = GetDialogChild("Bottom/Facebook").GetComponent<DlgSuperEvolutionFestival_BaseBox>();
        mDictTypeToBox.Add(tabType, box);
        // Returns true to say the close was handled. When SEFManager reports None, it shows a
        // confirm box and closes the dialog once that box sends its message; otherwise it returns
        // false and does nothing.
        box.OnBtnCloseFestival = delegate (){
            bool ret = false;
            if ( SEFManager.instance.Type == SuperEvolutionFestivalType.None ) {
                Dialog dlg = DlgMessageBox.Create(StringTable.Get("ustr.festival.capture.seeyoulater"), DlgMessageBox.MsgBoxType.Confirm);
                if (dlg != null)
                {
                    dlg.SetOnDialogMsg = delegate (string dlgMsg) {
                        OnBtnClose();
                    };
                }
                ret = true;
            }
            return ret;
        };
        #endregion

        #region Festival

        // Tab
        tabType = SuperEvolutionFestivalType.Festival;
        mDictTabNameToType.Add("BtnTabFestival", tabType);
        tab = GetDialogChild("Top/Panel/BtnTabFestival").GetComponent<DlgSuperEvolutionFestival_Tab>();
        mDictTypeToTab.Add(tabType, tab);

        // Panel
        panel = GetDialogChild("Main/FestivalPanel").GetComponent<DlgSuperEvolutionFestival_BasePanel>();
        panel.SetOnDeleShowDarkMessage = mDeleShowDarkMessage;
        mDictTypeToPanel.Add(tabType, panel);

        // Box
        box = GetDialogChild("Bottom/FestivalStatus").GetComponent<DlgSuperEvolutionFestival_BaseBox>();
        mDictTypeToBox.Add(tabType, box);

        // 이벤트 메시지
        mDlgSuperEvolutionFestival_EventMessage = GetDialogChild("Bottom/EventMessage").GetComponent<DlgSuperEvolutionFestival_EventMessage>();
        // On Btn Close Festival 세팅
        mDlgSuperEvolutionFestival_EventMessage.OnBtnCloseFestival = delegate (){
            // Same rule as the Eve box's callback, assigned to the event message panel: it handles
            // the close only when the festival type is None.
            bool ret = false;
            if ( SEFManager.instance.Type == SuperEvolutionFestivalType.None ) {
                Dialog dlg = DlgMessageBox.Create(StringTable.Get("ustr.festival.capture.seeyoulater"), DlgMessageBox.MsgBoxType.Confirm);
                if (dlg != null)
                {
                    dlg.SetOnDialogMsg = delegate (string dlgMsg) {
                        OnBtnClose();
                    };
                }
                ret = true;
            }
            return ret;
        };

        // Poll
        mPollBar = GetDialogChild("Main/EvePanel/Panel/Bar").GetComponent<SuperEvolutionFestivalPollBar>();

        #endregion

        #endregion

        #region OnDialogHandler

        // OnBtn

        SetDialogBtnHandler("Top/Panel/BtnTabEve",          "OnBtnTab");
        // Both tabs share one handler, which tells them apart by button name.
        SetDialogBtnHandler("Top/Panel/BtnTabFestival",     "OnBtnTab");
   
        SetDialogBtnHandler("Top/Panel/BtnClose",  "OnBtnClose");

        #endregion
    }

    protected override void OnDialogRefresh()
    {
        // Each refresh restarts the whole sequence, so the opening animation and any stored reward
        // bands play again.
        StartCoroutine(CoRefresh());
    }

    #endregion

    #region Method

    /// <summary>
    /// Clears the old list, then appends the wish rewards before the share rewards; a null list is
    /// skipped. For example, 2 wish and 1 share rewards give 3 bands in that order. The completion
    /// gift and the monster uid are stored for the completion band.
    /// </summary>
    public void SetRewards(List<SuperEvolutionFestivalReward> wish, List<SuperEvolutionFestivalReward> share, MsgUserGift reward, uint superEvolutionMonsterUid)
    {
        mSEFRewards.Clear();
        if (wish != null)
        {
            mSEFRewards.AddRange(wish);
        }
        if (share != null)
        {
            mSEFRewards.AddRange(share);
        }
        mSEFCompleteReward = reward;
        mSuperEvolutionMonsterUid = superEvolutionMonsterUid;
    }

    private void Refresh()
    {
        // Cancels any pending tick first, so repeated refreshes do not stack several one-second
        // timers.
        CancelInvoke("UpdateRemains");
        UpdateRemains();
        UpdateTabStatus();
        UpdatePanel();
        UpdateBox();
        UpdateCommon();
        UpdatePollBar();
    }

    /// <summary>
    /// Writes the remaining time and its caption, colors it, and schedules itself again after one
    /// second.
    /// </summary>
    private void UpdateRemains()
    {
        long remains = 0;
        // Uses the festival phase from SEFManager, not the selected tab. Eve counts down to the
        // festival start and Festival counts down to the end; for any other type, remains stays 0
        // and the labels keep their previous text.
        SuperEvolutionFestivalType type = SEFManager.instance.Type;
        switch (type)
        {
            case SuperEvolutionFestivalType.Eve:
                remains = (long)mSuperEvolutionFestival.festival_start_date - GameTime.ServerUtcNow;
                mLblRemainDate.text = StringHelper.GetRemainString(remains);
                mLblRemainDesc.text = StringTable.Get("ustr.festival.count.down");
                break;
            case SuperEvolutionFestivalType.Festival:
                remains = (long)mSuperEvolutionFestival.end_date - GameTime.ServerUtcNow;
                mLblRemainDate.text = StringHelper.GetRemainString(remains);
                mLblRemainDesc.text = StringTable.Get("ustr.super.festival.count.down");
                break;
        }

        // 86400 is the number of seconds in a day. Under a day left, and also for zero or negative
        // values, the label gets _21; for example, 90000 gets _19 and 3600 gets _21.
        if (remains < 86400L)
            mLblRemainDate.color = ColorHelper._21;
        else
            mLblRemainDate.color = ColorHelper._19;

        // Reschedules itself, so the countdown keeps ticking until Refresh cancels it.
        Invoke("UpdateRemains", 1.0f);
    }

    private void UpdateTabStatus()
    {
        foreach (KeyValuePair<SuperEvolutionFestivalType, DlgSuperEvolutionFestival_Tab> p in mDictTypeToTab)
        {
            p.Value.Close();
        }
        // Closes every tab, then opens the selected one; mSelectedType only ever holds Eve or
        // Festival, both of which are keys here.
        mDictTypeToTab[mSelectedType].Open();
    }

    private void UpdatePanel()
    {
        foreach (KeyValuePair<SuperEvolutionFestivalType, DlgSuperEvolutionFestival_BasePanel> p in mDictTypeToPanel)
        {
            // Only the selected type's panel is shown, and BasePanel.Show refreshes it when it is
            // shown.
            p.Value.Show(mSelectedType == p.Key);
        }
    }

    private void UpdateBox()
    {
        foreach (KeyValuePair<SuperEvolutionFestivalType, DlgSuperEvolutionFestival_BaseBox> p in mDictTypeToBox)
        {
            p.Value.Show(mSelectedType == p.Key);
        }
        // The event message area is shown whichever tab is selected.
        mDlgSuperEvolutionFestival_EventMessage.Show(true);
    }

    private void UpdateCommon()
    {
        mDlgCommon.ShowChatPanel(true);
    }

    private void UpdatePollBar()
    {
        if (mPollBar != null)
        {
            // Passes both monsters' share counts, cast to int, to the poll bar.
            mPollBar.Refresh((int)mSuperEvolutionFestival.mon_1_share_count, (int)mSuperEvolutionFestival.mon_2_share_count);
        }
    }

    #endregion

    #region Handler OR Delegate

    /// <summary>
    /// Switches tabs and updates only tabs, panels and boxes; the countdown and poll bar are
    /// untouched. Clicking the already selected tab still shows and refreshes its panel again.
    /// </summary>
    private void OnBtnTab(GameObject go)
    {
        // Dictionary<string, SuperEvolutionFestivalType>
        if (! mDictTabNameToType.ContainsKey(go.name)) {
            return;
        }

        SoundManager.instance.PlaySound(SoundManager.SoundType.button_talk, 0.18f);
        // The ContainsKey check above keeps this lookup from throwing for unknown buttons.
        mSelectedType = mDictTabNameToType[go.name];
        UpdateTabStatus();
        UpdatePanel();
        UpdateBox();
    }

    #endregion

    #region Coroutine

    // Entry Point
    IEnumerator CoRefresh()
    {
        // The animation hides every panel, so Refresh has to run after it to show the selected one
        // again; reward bands come last.
        yield return StartCoroutine(AnimOpenDialog());
        Refresh();
        yield return StartCoroutine(AnimReward());
    }

    private IEnumerator AnimOpenDialog()
    {
        // Hides every panel during the intro; Refresh shows the selected one afterwards.
        foreach (var tab in mDictTypeToPanel) {
            tab.Value.Show(false);
        }

        Transform tr = GetDialogChild("Main/Panel");

        TweenScale tsImage = tr.GetComponent<TweenScale>();
        TweenPosition tpImage = tr.GetComponent<TweenPosition>();
        UIAnchorTranslate anchorTransTop = GetDialogChild("Top").GetComponent<UIAnchorTranslate>();
        UIAnchorTranslate anchorTransBottom = GetDialogChild("Bottom").GetComponent<UIAnchorTranslate>();
        // If any animation component is missing, only this coroutine ends; CoRefresh still goes on
        // to Refresh and the rewards.
        if (tsImage == null || tpImage == null || anchorTransTop == null || anchorTransBottom == null) {
            yield break;
        }
        // The anchors move instantly with zero duration. After the 0.8-second wait they move again
        // over 0.3 seconds, so the top and bottom move after the main panel's tweens have started.
        anchorTransTop.MoveAnchor(false, 0f);
        anchorTransBottom.MoveAnchor(false, 0f);
        tsImage.enabled = true;
        tpImage.enabled = true;
        SoundManager.instance.PlaySound(SoundManager.SoundType.title_show, 0.8f);
        yield return new WaitForSeconds(0.8f);
        anchorTransTop.MoveAnchor(true, 0.3f);
        anchorTransBottom.MoveAnchor(true, 0.3f);
    }

    private IEnumerator AnimReward()
    {
        // The completion band needs both the gift and a known monster; waiting for each band to
        // close keeps the bands from overlapping.
        if (mSEFCompleteReward != null)
        {
            MsgMonster mon = GameDataManager.instance.GetMonster(mSuperEvolutionMonsterUid);
            if (mon != null)
            {
                DlgMessageBand dlg = Dialog.Create<DlgMessageBand>(false);
                SoundManager.instance.PlaySound(SoundManager.SoundType.simple_congratulation);

                GameObject go = new GameObject();
                UITexture tex = go.AddComponent<UITexture>();
                // The icon is always the fixed gem texture; only the amount comes from the gift.
                tex.mainTexture = ResourceManager.instance.Load("UI/Shop/icon_gem_3", typeof(Texture)) as Texture;

                string title = string.Format(StringTable.Get("ustr.festival.super.reward1"), StringTable.Get(mon.name));
                // The gift amount and the localized gem name fill the shared "received" text.
                string desc = string.Format(StringTable.Get("ustr.toast.receive.gift.friend"), mSEFCompleteReward.gift_amount, StringTable.Get("str.shop.gem.003"));
                dlg.SetData(title, desc, go, new Vector3(2f, 2f, 2f));
                dlg.SetLocalPosition(new Vector3(0f, 10.0f, 0f));
                yield return StartCoroutine(Utils.WaitCloseDialog(dlg));
            }
        }

        // Rewards with no reward data are skipped silently; the rest are shown one at a time, each
        // waiting for the previous band to close.
        foreach (SuperEvolutionFestivalReward reward in mSEFRewards)
        {
            MsgSuperEvolutionFestivalReward rewardData = GameDataManager.instance.GetSEFRewardData(reward.reward_uid);
            if (rewardData != null)
            {
                DlgMessageBand dlg = Dialog.Create<DlgMessageBand>(false);
                SoundManager.instance.PlaySound(SoundManager.SoundType.simple_congratulation);

                string prefab_name = string.Empty;
                string atlas_name = string.Empty;
                string sprite_name = string.Empty;
                string icon_text = string.Empty;
                Vector3 local_scale = Vector3.one;
                string item_name = string.Empty;

                RewardUIHelper rewardUiHelper = new RewardUIHelper();

                rewardUiHelper.Set(reward.gift);
                // Fill writes through its ref arguments; only the atlas, sprite and item name are
                // used below.
                rewardUiHelper.Fill(ref prefab_name, ref atlas_name, ref sprite_name, ref icon_text, ref local_scale, ref item_name);

                GameObject go = new GameObject();
                UISprite spr = go.AddComponent<UISprite>();
                spr.atlas = ResourceManager.instance.LoadUIAtlas(atlas_name);
                spr.spriteName = sprite_name;

                // The string looked up for rewardData.title is itself used as a key, and the
                // reward's count is formatted into the result.
                string title = string.Format(StringTable.Get(StringTable.Get(rewardData.title)), rewardData.count);
                string desc = string.Format(StringTable.Get("ustr.toast.receive.gift.friend"), rewardData.reward.amount, item_name);
                dlg.SetData(title, desc, go, new Vector3(1.3f, 1.3f, 1.3f));
      
                yield return StartCoroutine(Utils.WaitCloseDialog(dlg));
            }
        }
    }

    #endregion

    #region Packet Handler

    /// <summary>
    /// On success with a bonus gift, shows a band without waiting for it to close. On the
    /// festival-end error, it shows the closing notice only if SEFManager already reports None.
    /// Other results are ignored here.
    /// </summary>
    public void OnPacketRspGetSuperEvolutionFestivalBonus(Clover.HttpResponseCode httpCode, Protocol.Result resCode, RspGetSuperEvolutionFestivalBonus rsp)
    {
        if (Check.IsRspOk(httpCode, resCode))
        {
            // 진화 축제 보상 상자 - 지급
            if (rsp.bonus_gift != null)
            {
                // Created without waiting; unlike AnimReward, nothing else is queued after it.
                DlgMessageBand dlg = Dialog.Create<DlgMessageBand>(false);
                SoundManager.instance.PlaySound(SoundManager.SoundType.simple_congratulation);

                string prefab_name = string.Empty;
                string atlas_name = string.Empty;
                string sprite_name = string.Empty;
                string icon_text = string.Empty;
                Vector3 local_scale = Vector3.one;
                string item_name = string.Empty;

                RewardUIHelper rewardUiHelper = new RewardUIHelper();

                rewardUiHelper.Set(rsp.bonus_gift);
                rewardUiHelper.Fill(ref prefab_name, ref atlas_name, ref sprite_name, ref icon_text, ref local_scale, ref item_name);

                GameObject go = new GameObject();
                UISprite spr = go.AddComponent<UISprite>();
                spr.atlas = ResourceManager.instance.LoadUIAtlas(atlas_name);
                spr.spriteName = sprite_name;

                string title = StringTable.Get("ustr.gacha.festival.clan.bonus.title");
                string desc = string.Format(StringTable.Get("ustr.toast.receive.gift.friend"), rsp.bonus_gift.gift_amount, item_name);
                dlg.SetData(title, desc, go, new Vector3(1.3f, 1.3f, 1.3f));
            }
        }
        else if (resCode == Protocol.Result.ERROR_SUPER_EVOLUTION_FESTIVAL_END)
        {
            // 축제가 종료 되었습니다.
            if (SEFManager.instance.Type == SuperEvolutionFestivalType.None)
            {
                Dialog dlg = DlgMessageBox.Create(StringTable.Get("ustr.festival.capture.seeyoulater"), DlgMessageBox.MsgBoxType.Confirm);
                if (dlg != null)
                {
                    dlg.SetOnDialogMsg = delegate (string dlgMsg) {
                        OnBtnClose();
                    };
                }
            }            
        }
    }

    public void OnPacketRspShareSuperEvolutionFestival(Clover.HttpResponseCode httpCode, Protocol.Result resCode, RspShareSuperEvolutionFestival rsp)
    {
        if (Check.IsRspOk(httpCode, resCode))
        {
            // Replaces the whole snapshot, so the poll bar and later countdown ticks use the new
            // values.
            mSuperEvolutionFestival = rsp.super_evolution_festival;
            UpdatePollBar();
        }
    }  

    #endregion
}
