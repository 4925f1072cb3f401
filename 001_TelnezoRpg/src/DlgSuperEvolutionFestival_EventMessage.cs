/*
 * Handles the wish-message box. It shows wish-reward progress based on the festival's wish count,
 * sends the typed message to the server under a 30-second cooldown shared by all instances, and
 * echoes the message through mDeleSendMessageSelf. The server reply lists the earned gifts, which
 * CoRewardAndRefresh shows one dialog at a time before refreshing the counts.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Protocol;
using TelnezoRpg;
using UnityEngine;

public class DlgSuperEvolutionFestival_EventMessage : DlgSuperEvolutionFestival_BaseBox
{
    private UIInput mChatInput;
    public delegate void SendMessageSelf(string name, string message);
    public SendMessageSelf mDeleSendMessageSelf;
    /// <summary>
    /// Static, so the cooldown survives closing and reopening the box. OnBtnSubmit refuses input
    /// until user time passes this value.
    /// </summary>
    public static DateTime ChatSubmitTime = DateTime.MinValue;

    /// <summary>
    /// Passed to UpdateCounter as 1 on the first Refresh only, and as 0 afterwards.
    /// </summary>
    private int mRollingCnt = 1;

    protected override void Awake()
    {
        base.Awake();

        this.mChatInput = base.transform.Find("Contents/Input/TxtChat").GetComponent<UIInput>();
        this.mChatInput.onReturnKey = UIInput.OnReturnKey.Submit;
        // Pressing Enter in the field and clicking the submit button both go through OnBtnSubmit.
        EventDelegate.Add(this.mChatInput.onSubmit, new EventDelegate(this, "OnBtnSubmit"));

        this.SetBtnHandler("Contents/Input/BtnSubmit", "OnBtnSubmit");
    }

    protected override void Refresh()
    {
        MsgUserSuperEvolutionFestival userFestival = SEFManager.instance.UserSuperEvolutionFestival;

        if (null == userFestival)
            return;

        MsgSuperEvolutionFestival curFestival = SEFManager.instance.SuperEvolutionFestival;
        if (null == curFestival)
            return;

        uint curMessageCnt = curFestival.wish_count;

        this.UpdateNextReward(MsgSuperEvolutionFestivalReward.Type.WISH, userFestival.receive_wish_reward_idx, curMessageCnt);

        this.StartCoroutine(this.UpdateCounter((int)curMessageCnt, this.mRollingCnt));
        this.mRollingCnt = 0;
    }

    private void OnBtnSubmit()
    {
        // If the close-festival check returns true, the submit is dropped before any other check.
        if (null != this.OnBtnCloseFestival && this.OnBtnCloseFestival()) return;

        if (null == this.mChatInput)
            return;

        if (this.mChatInput.value.Length == 0)
            return;

        if (DlgSuperEvolutionFestival_EventMessage.ChatSubmitTime > GameTime.DTUserNow)
        {
            Toast.Show(StringTable.Get("ustr.chat.submit.restricted"), Toast.ToastTimeType.Normal);
            return;
        }

        this.mChatInput.LoadValue();

        // Whitespace-only input becomes empty here. No request is sent in that case, yet the echo,
        // the clear and the cooldown below still run.
        string msg = this.mChatInput.value.Trim();
        if (false == string.IsNullOrEmpty(msg))
        {
            // Square brackets are turned into full-width corner brackets so NGUI does not read
            // them as markup, and then forbidden words are masked.
            msg = msg.Replace("[", "〔").Replace("]", "〕");
            msg = StringTable.instance.ReplaceChatForbidden(msg);

            Client.instance.RequestSendSuperEvolutionFestivalWishMessage(UserDataManager.instance.User.Name, msg);
        }

        if (null != this.mDeleSendMessageSelf)
        {
            this.mDeleSendMessageSelf(UserDataManager.instance.User.Name, msg);
        }

        this.mChatInput.value = string.Empty;
        this.mChatInput.SaveValue();

        // The cooldown is set from user time: a submit at 12:00:00 blocks further submits until
        // 12:00:30.
        DlgSuperEvolutionFestival_EventMessage.ChatSubmitTime = GameTime.DTUserNow.AddSeconds(30);
    }

    /// <summary>
    /// Shows a band dialog for each reward in order and waits for each one to close before showing
    /// the next. Rewards with no data entry are skipped, and Refresh runs once all dialogs are
    /// done.
    /// </summary>
    private IEnumerator CoRewardAndRefresh(List<SuperEvolutionFestivalReward> rewards)
    {
        foreach (SuperEvolutionFestivalReward reward in rewards)
        {
            MsgSuperEvolutionFestivalReward rewardData = GameDataManager.instance.GetSEFRewardData(reward.reward_uid);
            if (null == rewardData)
                continue;
            
            DlgMessageBand dlg = Dialog.Create<DlgMessageBand>();
            SoundManager.instance.PlaySound(SoundManager.SoundType.simple_congratulation);

            string prefabName = string.Empty;
            string atlasName = string.Empty;
            string spriteName = string.Empty;
            string iconText = string.Empty;
            Vector3 scale = Vector3.one;
            string itemName = string.Empty;

            // 아이템 정보 얻어옴
            RewardUIHelper uiHelper = new RewardUIHelper();
            uiHelper.Set(reward.gift);
            uiHelper.Fill(ref prefabName, ref atlasName, ref spriteName, ref iconText, ref scale, ref itemName);

            GameObject go = new GameObject();
            UISprite spr = go.AddComponent<UISprite>();
            spr.atlas = TelnezoRpg.ResourceManager.instance.LoadUIAtlas(atlasName);
            spr.spriteName = spriteName;

            string title = string.Format(StringTable.Get(StringTable.Get(rewardData.title)), rewardData.count);

            // 수령 시 출력되는 메시지
            string desc = string.Format(StringTable.Get("ustr.toast.receive.gift.friend"), rewardData.reward.amount, itemName);
            dlg.SetData(title, desc, go, new Vector3(1.3f, 1.3f, 1.3f), true);
            yield return this.StartCoroutine(Utils.WaitCloseDialog(dlg));
        }

        this.Refresh();
    }

    public void OnPacketRspSendSuperEvolutionFestivalWishMessage(Clover.HttpResponseCode httpCode, Protocol.Result resCode, Protocol.RspSendSuperEvolutionFestivalWishMessage rsp)
    {
        if (Clover.Check.IsRspOk(httpCode, resCode) == false)
            return;

        List<SuperEvolutionFestivalReward> list = new List<SuperEvolutionFestivalReward>();

        // The player's own gift, when present, comes first, followed by the gifts for all wishers.
        if (null != rsp.self_wish_gift)
            list.Add(rsp.self_wish_gift);

        list.AddRange(rsp.all_wish_gifts);

        this.StartCoroutine(this.CoRewardAndRefresh(list));
    }
}
