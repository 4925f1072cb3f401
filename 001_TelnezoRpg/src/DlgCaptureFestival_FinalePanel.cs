/*
 * Drives the capture festival's finale panel. Refresh darkens the panel with a message until the
 * finale has ended and the configured refresh term has passed since finale_start_date. Once it
 * has, Refresh plays a one-time celebration talk per season and sets up the gacha button from the
 * lucky_ticket count. Show asks the server for the rank reward under the same timing, at most once
 * per recorded season. The gacha button requests the finale reward, and its response plays an
 * effect sequence and a message band with the monster or item won. The rank-reward response shows
 * a ticket dialog and records the season id so Show stops asking.
 */
using UnityEngine;
using System.Collections;
using Protocol;
using TelnezoRpg;

public class DlgCaptureFestival_FinalePanel : DlgCaptureFestival_BasePanel
{
    /// <summary>
    /// Created on first use in RewardUserGift and reused for later gifts.
    /// </summary>
    RewardUIHelper mRewardUIHelper;

    public override void Show(bool b)
    {
        base.Show(b);
        if (b)
        {
            MsgCaptureFestival msgCaptureFestival = UserDataManager.instance.CaptureFestival;
            if (msgCaptureFestival == null)
                return;

            // Elapsed server time since the finale started, compared against the
            // capture.festival.refresh.term setting.
            long term = GameTime.ServerUtcNow - (long)msgCaptureFestival.season_data.finale_start_date;
            // All three must hold: the phase is FINALE_END, the refresh term has elapsed, and this
            // season's id differs from LastCaptureFestivalRankReward, which
            // OnPacketRspCaptureFestivalRankReward sets.
            if (UserDataManager.instance.CaptureFestivalType == CaptureFestivalType.FINALE_END &&
                term >= GameDataManager.GetSetting("capture.festival.refresh.term").v_int &&
                SettingDataManager.instance.LastCaptureFestivalRankReward != msgCaptureFestival.season_data.id)
            {
                Client.instance.ReqestCaptureFestivalRankerReward();
            }
        }
    }

    protected override void Refresh()
    {
        UpdateDark();
        UpdateBtnGacha();
    }

    /// <summary>
    /// ShowTutorialCaptureFestivalFinale keeps the id of the last season whose finale talk was
    /// played, so the talk runs once per season.
    /// </summary>
    void ChceckTutorial()
    {
        MsgCaptureFestival captureFestival = UserDataManager.instance.CaptureFestivalSeasonData;
        if (captureFestival == null)
            return;
        if (UserDataManager.instance.CaptureFestivalType == CaptureFestivalType.FINALE_END &&
            SettingDataManager.instance.ShowTutorialCaptureFestivalFinale != captureFestival.season_data.id)
        {
            // Captured by both callbacks: the second creates the celebration effect and the first
            // destroys it when the talk ends.
            GameObject goMade = null;
            NPCTalkManager.instance.PlayNPCTalkSequence(GameDataManager.instance.GetUidByString("npc.capturefestival.finale.001"),
                () =>
                {
                    GameObject.Destroy(goMade);
                },
                (Dialog dlg) =>
                {
                    Transform tran = dlg.GetDialogRoot();
                    GameObject goEffect = MonoBehaviourSingleton<ResourceManager>.instance.Load("UI/Effect/Celebration_Common", typeof(GameObject)) as GameObject;
                    goMade = Instantiate(goEffect) as GameObject;
                    goMade.transform.SetParent(tran);
                    goMade.transform.localPosition = Vector3.zero;
                    goMade.transform.localScale = Vector3.one;

                    MonoBehaviourSingleton<SoundManager>.instance.PlaySound(SoundManager.SoundType.simple_congratulation);
                    // The season id is saved when the talk dialog appears, not when it finishes.
                    SettingDataManager.instance.ShowTutorialCaptureFestivalFinale = captureFestival.season_data.id;
                });
        }
    }

    void UpdateDark()
    {
        // An empty message means the dark overlay is hidden.
        string darkMessage = string.Empty;
        if (UserDataManager.instance.CaptureFestivalType != CaptureFestivalType.FINALE_END)
        {
            darkMessage = StringTable.Get("ustr.festival.capture.ready.for.finale");
        }
        else
        {
            // Even in FINALE_END the panel shows "calculating" until the refresh term has passed;
            // after that no message is set and the overlay goes away.
            long term = GameTime.ServerUtcNow - (long)UserDataManager.instance.CaptureFestival.season_data.finale_start_date;
            if (term < GameDataManager.GetSetting("capture.festival.refresh.term").v_int)
            {
                darkMessage = StringTable.Get("ustr.festival.capture.calculating");
            }
        }

        ShowDarkMessage(string.IsNullOrEmpty(darkMessage) == false, darkMessage);

        // The celebration talk is considered only once the panel is no longer darkened.
        if (string.IsNullOrEmpty(darkMessage))
        {
            ChceckTutorial();
        }
    }

    void UpdateBtnGacha()
    {
        MsgUserCaptureFestival msgUserCaptureFestival = UserDataManager.instance.UserCaptureFestival;
        if (msgUserCaptureFestival == null)
            return;

        // 가차 버튼
        UIButton btnGacha = transform.Find("Panel/BtnGacha").GetComponent<UIButton>();
        // The button works only with a non-zero ticket count, and the Disabled sprite shows
        // exactly when the count is zero.
        btnGacha.enabled = (msgUserCaptureFestival.lucky_ticket != 0);
        UISprite disabled = transform.Find("Panel/BtnGacha/Disabled").GetComponent<UISprite>();
        if (disabled != null)
        {
            NGUITools.SetActive(disabled.gameObject, msgUserCaptureFestival.lucky_ticket == 0);
            UILabel lblBtnTitle = transform.Find("Panel/BtnGacha/Txt").GetComponent<UILabel>();
            if (lblBtnTitle != null)
            {
                // One depth below the Disabled sprite, so the sprite draws over the title when
                // shown.
                lblBtnTitle.depth = disabled.depth - 1;
            }
        }

        // text badge
        TextBadge textBadge = transform.Find("Panel/BtnGacha/TextBadge").GetComponent<TextBadge>();
        if (textBadge != null)
        {
            // The badge is visible only while tickets remain and shows their count.
            textBadge.SetData(msgUserCaptureFestival.lucky_ticket != 0, msgUserCaptureFestival.lucky_ticket.ToString());
        }
    }

    public void OnBtnGacha()
    {
        MonoBehaviourSingleton<SoundManager>.instance.PlaySound(SoundManager.SoundType.battle_result_boxready);
        Client.instance.RequestCaptureFestivalFinaleReward();
    }

    /// <summary>
    /// Plays the finale reward reveal: it activates the Dark object two levels up and adds the
    /// effect at scale 2. It then schedules the sounds, waits 2.5 seconds and opens a
    /// DlgMessageBand describing the gift. A null gift does nothing.
    /// </summary>
    IEnumerator RewardUserGift(MsgUserGift userGift)
    {
        if (userGift == null)
            yield break;

        GameObject effect = null;
        string path = "UI/Effect/UI_Nezz_Gotcha";
        yield return StartCoroutine(MonoBehaviourSingleton<ResourceManager>.instance.LoadAsync(path, typeof(GameObject), (Object res) =>
        {
            effect = (GameObject)res;
        }));

        Transform trDark = transform.parent.parent.Find("Dark");
        if (trDark != null)
        {
            NGUITools.SetActive(trDark.gameObject, true);
        }

        yield return StartCoroutine(MonoBehaviourSingleton<ResourceManager>.instance.LoadAsync(path, typeof(GameObject), (Object res) =>
        {
            effect = (GameObject)res;
        }));

        // Without the effect or the Dark object the coroutine ends here and no reward dialog is
        // opened.
        if (effect == null ||
            trDark == null)
            yield break;

        GameObject goMade = NGUITools.AddChild(trDark.gameObject, effect);
        goMade.transform.localScale = new Vector3(2, 2, 2);
        goMade.transform.localPosition = Vector3.zero;

        // i runs 1 and 2, giving box-open sounds at 0.5 s and 1.0 s, followed by the
        // congratulation sound at 2.0 s.
        for (int i = 1; i < 3; ++i)
        {
            float delay = i * 0.5f;
            MonoBehaviourSingleton<SoundManager>.instance.PlaySound(SoundManager.SoundType.battle_result_boxopen, delay);
        }
        MonoBehaviourSingleton<SoundManager>.instance.PlaySound(SoundManager.SoundType.notice_congratulation, 2.0f);

        yield return new WaitForSeconds(2.5f);

        DlgMessageBand dlg = Dialog.Create<DlgMessageBand>();
        // When the band reports back, the Dark overlay is turned off and the effect is destroyed.
        dlg.SetOnDialogMsg = (string dlgMsg) =>
        {
            NGUITools.SetActive(trDark.gameObject, false);
            if (goMade != null)
            {
                Destroy(goMade);
            }
        };

        // Monster gifts are shown as a display monster at level 1 with its born grade and the
        // gift's stat weight type; every other gift type goes through RewardUIHelper.
        if (userGift.gift_type == MsgUserGift.GiftType.MONSTER ||
            userGift.gift_type == MsgUserGift.GiftType.INSTANT_MONSTER)
        {
            MsgMonster gitfMonster = GameDataManager.instance.GetMonster(userGift.gift_uid);
            MsgUserMonster displayedMonster = GameDataManager.instance.ConvertToDisplayMonster(gitfMonster,
                                          1,
                                          gitfMonster.born_grade,
                                          userGift.instant_monster_meta.stat_weight_type);


            string title = StringTable.Get("ustr.festival.capture.finale.reward");
            string desc = string.Format(StringTable.Get("ustr.toast.receive.gift.friend"), userGift.gift_amount,
                StringTable.Get(gitfMonster.name));

            dlg.SetData(title, desc, displayedMonster);
        }
        else
        {
            // Defaults that Fill may overwrite through ref; only itemName and the atlas and
            // texture paths are used afterwards.
            string sampleResourcePath = "UI/Common/Common_SmallIconAndText";
            string atlasResourcePath = "UIAtlas/_common";
            string texResourcePath = "";
            string spriteName = "";
            Vector3 vecScale = Vector3.one;
            string itemName = "";

            if (mRewardUIHelper == null)
            {
                mRewardUIHelper = new RewardUIHelper();
            }

            mRewardUIHelper.Set(userGift);
            mRewardUIHelper.Fill(ref sampleResourcePath,
                                 ref atlasResourcePath,
                                 ref texResourcePath,
                                 ref spriteName,
                                 ref vecScale,
                                 ref itemName);

            string title = StringTable.Get("ustr.festival.capture.finale.reward");
            string desc = string.Format(StringTable.Get("ustr.toast.receive.gift.friend"), userGift.gift_amount, itemName);
            dlg.SetData(title, desc, atlasResourcePath, texResourcePath);
        }

        MonoBehaviourSingleton<SoundManager>.instance.PlaySound(SoundManager.SoundType.simple_congratulation);
    }

    public void OnPacketRspCaptureFestivalFinaleReward(Clover.HttpResponseCode httpCode, Result resCode, RspCaptureFestivalFinaleReward rspCaptureFestivalFinaleReward)
    {
        if (Clover.Check.IsRspOk(httpCode, resCode))
        {
            StartCoroutine(RewardUserGift(rspCaptureFestivalFinaleReward.user_gift));
        }
        // Runs whatever the outcome, so the gacha button and badge follow the current ticket
        // count.
        Refresh();
    }

    public void OnPacketRspCaptureFestivalRankReward(Clover.HttpResponseCode httpCode, Result resCode, RspCaptureFestivalRankReward rspCaptureFestivalRankReward)
    {
        // A reward dialog appears only for an OK response carrying a non-zero rank_reward_uid.
        if (Clover.Check.IsRspOk(httpCode, resCode) &&
            rspCaptureFestivalRankReward.rank_reward_uid != 0)
        {
            DlgMessageBand dlgMsg = Dialog.Create<DlgMessageBand>();
            GameObject goPrefab = (GameObject)MonoBehaviourSingleton<ResourceManager>.instance.Load("UI/Lobby/CaptureFestival/DlgCaptureFestival_TicketReward");
            // The ticket reward prefab is instantiated and handed to the band, shown at 0.7 scale.
            GameObject goDlg = GameObject.Instantiate(goPrefab, Vector3.zero, Quaternion.identity) as GameObject;

            MsgCaptureFestivalRankReward msgReward = GameDataManager.instance.GetCaptureFestivalRankReward(rspCaptureFestivalRankReward.rank_reward_uid);
            // The reward's title string is a format filled with its grade.
            string title = string.Format(StringTable.Get(msgReward.title), msgReward.grade); ;
            string desc = string.Format(StringTable.Get("ustr.toast.receive.gift.friend"), msgReward.reward.amount, StringTable.Get("ustr.festival.capture.ticket"));

            dlgMsg.SetData(title, desc, goDlg, new Vector3(0.7f, 0.7f, 0.7f), true);

            MonoBehaviourSingleton<SoundManager>.instance.PlaySound(SoundManager.SoundType.simple_congratulation);

            Refresh();
        }

        // Checked on resCode alone; ALREADY_GIVEN is recorded too, so Show does not request this
        // season's rank reward again.
        if (resCode == Result.SUCCESS || resCode == Result.CAPTURE_FESTIVAL_RANK_REWARD_ALREADY_GIVEN)
        {
            MsgCaptureFestival captureFestival = UserDataManager.instance.CaptureFestival;
            if (captureFestival != null)
            {
                SettingDataManager.instance.LastCaptureFestivalRankReward = captureFestival.season_data.id;
            }
        }
    }
}
