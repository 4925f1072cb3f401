/*
 * Shows the outcome of a clan-versus battle in stages, then the rewards. SetData copies the
 * server's battle-end response into a CvcBattleResultData and starts Show. Show plays the victory,
 * defeat or draw effect and title, fills in both players' info and the per-round rows, and then
 * shows a touch prompt. OnBtnNext moves through mCurrResut. The first touch opens the reward box
 * and lays out the reward items, which shows the prompt again. The second touch sends "BtnOk" to
 * the dialog's listener.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using TelnezoRpg;
using Protocol;

public class DlgClanVersus_GameResult : Dialog
{
    public static new string Path = "UI/Clan/Versus/DlgClanVersus_GameResult";

    /// <summary>
    /// Holds the fields copied from MsgRspBattleEndCVC in SetData; every later step reads from this
    /// copy. mRoundResultTypeList is indexed by round number minus one in ShowCvcResultInfo.
    /// </summary>
    public class CvcBattleResultData
    {
        public BattleEndResultType mResultType;

        public MsgCVCPhaseHistory mMyClanCvcPhaseHistory ;
        public MsgUserCVCMember mMyCvcMember;

        public MsgCVCPhaseHistory mEnemyClanCvcPhaseHistory;
        public MsgUserCVCMember mEnemyCvcMember;

        public bool mPhaseIsEnd;
        public bool mIsTimeOut;

        public uint mGainScore;

        public uint mRewardGrade;
        public List<MsgBattleRewardInfo> mRewardsList;

        public List<BattleEndResultType> mRoundResultTypeList = new List<BattleEndResultType>();
    }

    /// <summary>
    /// Depth given to each reward item's widget in SetRewards, set well above the reward panel
    /// background's depth of 1 so the items draw over it.
    /// </summary>
    const int REWARD_BUTTON_DEPTH = 999;
    BattleManager mBattleManager;
    /// <summary>
    /// Read by OnBtnNext to decide what a touch does. It is None until ShowCvcResultInfo sets
    /// GameResult, and ShowCvcReward sets RewardResult.
    /// </summary>
    ResultStatus mCurrResut;

    protected CvcBattleResultData mCvcBattleResultData;

    enum ResultStatus
    {
        None,
        GameResult,
        RewardResult,
    }

    Transform mTrBattleResult = null;
    UISprite mSpResultTitle;
    /// <summary>
    /// Effect objects grouped by owner object; PushEffectObject only adds to it when the dictionary
    /// already exists.
    /// </summary>
    Dictionary<GameObject, List<GameObject>> mAssocPanel2Effects;


    Transform mTrPanelResult = null;
    Transform mTrTouch = null;
    Transform mTrUserInfo = null;
    Transform mTrMyInfo = null;
    DlgClanVersus_ReadyToBattle_UserInfo mMyInfo = null;
    Transform mTrEnemyInfo = null;
    DlgClanVersus_ReadyToBattle_UserInfo mEnemyInfo = null;
    Transform mTrRoundInfo = null;

    Transform mTrBoxOpen = null;
    Transform mTrResultSkip = null;
    Transform mTrRewardPanel = null;
    UILabel mLblRewardTitle = null;
    UIWidget mWdgRewardPanelBg = null;

    /// <summary>
    /// Result speed captured at init so SetRewards can restore it after OnBtnSkip has raised it.
    /// </summary>
    float mOriginTimeScale = 1.0f;

    /// <summary>
    /// Caches the child transforms that later steps reuse and hides the title sprite, result panel,
    /// skip button and touch overlay, so nothing shows before SetData starts the sequence.
    /// </summary>
    protected override void OnDialogInit()
    {
        mTrBattleResult = GetDialogChild("BattleResult");
        mSpResultTitle = mTrBattleResult.Find("Mark").GetComponent<UISprite>();
        NGUITools.SetActive(mSpResultTitle.gameObject, false);
        mTrPanelResult = GetDialogChild("PanelResult");
        mTrUserInfo = mTrPanelResult.Find("UserInfo");
        mTrMyInfo = mTrUserInfo.Find("MyInfo");
        mTrEnemyInfo = mTrUserInfo.Find("EnemyInfo");
        mTrRoundInfo = mTrPanelResult.Find("RoundInfo");
        GetDialogChild("PanelResult").gameObject.SetActive(false);
        mOriginTimeScale = BattleTimeScale.SpeedResult;
        mTrBoxOpen = GetDialogChild("BoxOpen");
        mTrResultSkip = GetDialogChild("OverlayPanel/Skip");
        NGUITools.SetActive(mTrResultSkip.gameObject, false);
        mTrRewardPanel = GetDialogChild("OverlayPanel/RewardPanel");
        
        mLblRewardTitle = mTrRewardPanel.Find("Title/Txt").GetComponent<UILabel>();
        mWdgRewardPanelBg = mTrRewardPanel.Find("Bg").GetComponent<UIWidget>();

        SetDialogBtnHandler("OverlayPanel/Touch/TouchBg", "OnBtnNext");
        SetDialogBtnHandler("OverlayPanel/Skip/BtnSkip", "OnBtnSkip");
        mTrTouch = GetDialogChild("OverlayPanel/Touch");
        NGUITools.SetActive(mTrTouch.gameObject, false);
        ShowBackPanel(false, false);
    }

    protected override void OnDialogShow()
    {
        SetDialogLayerToBottom();
    }

    /** Opening Process **/
    public void SetData(Protocol.MsgRspBattleEndCVC resultData, BattleManager battleManager)
    {
        mCvcBattleResultData = new CvcBattleResultData();
        mCvcBattleResultData.mResultType = resultData.result;
        foreach (BattleEndResultType result in resultData.round_results)
        {
            mCvcBattleResultData.mRoundResultTypeList.Add(result);
        }

        mCvcBattleResultData.mMyCvcMember = resultData.my_cvc_member;
        mCvcBattleResultData.mMyClanCvcPhaseHistory = resultData.my_clan_cvc_phase_history;

        mCvcBattleResultData.mEnemyCvcMember = resultData.enemy_cvc_member;
        mCvcBattleResultData.mEnemyClanCvcPhaseHistory = resultData.enemy_clan_cvc_phase_history;
        
        mCvcBattleResultData.mPhaseIsEnd = resultData.phase_is_end;
        mCvcBattleResultData.mIsTimeOut = resultData.is_timeout;

        mCvcBattleResultData.mGainScore = resultData.gain_score;

        mCvcBattleResultData.mRewardGrade = resultData.reward_grade;
        mCvcBattleResultData.mRewardsList = resultData.rewards_delta;
        mBattleManager = battleManager;

        StartCoroutine(Show());
    }

    /// <summary>
    /// Runs the three opening stages in order, waiting for each coroutine to finish. The battle
    /// state is switched to Result first, and the reward panel stays hidden until SetRewards.
    /// </summary>
    IEnumerator Show()
    {
        mBattleManager.CurrBattleTimeScale.CurrBattleState = BattleTimeScale.BattleState.Result;

        NGUITools.SetActive(mTrRewardPanel.gameObject, false);

        yield return StartCoroutine(ShowCvcResult());

        yield return StartCoroutine(ShowCvcResultInfo());

        yield return StartCoroutine(ShowTouchToNext());
    }

    /// <summary>
    /// Makes sure the "common" asset bundle is loaded before any result effect is requested. It
    /// plays the result effect, holds for a fixed 2 seconds, then places the title.
    /// </summary>
    IEnumerator ShowCvcResult()
    {
        if (ResourceManager.instance.IsAssetBundleLoaded("common") == false)
        {
            yield return StartCoroutine(ResourceManager.instance.LoadAssetBundleAsync("common", true));
        }

        yield return StartCoroutine(BattleResultEffectCo());

        var effectTime = 2.0f;
        yield return new WaitForSeconds(effectTime);

        yield return StartCoroutine(BattleResultTitleCo());

        DlgGameResult.SetDepthForEffectCamera(-1);

        yield break;
    }

    /// <summary>
    /// Chooses the effect prefab by result: VICTORY and DEFEAT have their own, and any other value,
    /// draw included, uses the draw effect. The victory sound plays only after that effect has been
    /// instantiated.
    /// </summary>
    IEnumerator BattleResultEffectCo()
    {
        BattleEndResultType result_type = mCvcBattleResultData.mResultType;
        if (result_type == BattleEndResultType.VICTORY)
        {
            yield return StartCoroutine(EffectGameResult("Effect_Common/UI_Victory_01A"));
            SoundManager.instance.PlaySound(SoundManager.SoundType.battle_result_victory, 0.0f, false);
        }
        else if (result_type == BattleEndResultType.DEFEAT)
        {
            yield return StartCoroutine(EffectGameResult("Effect_Common/UI_Defeat_01A"));
        }
        else
        {
            yield return StartCoroutine(EffectGameResult("Effect_Common/UI_Draw_01A"));
        }

        yield break;
    }

    /// <summary>
    /// Uses the cached asset synchronously when available and otherwise waits on LoadAsync, whose
    /// callback fills prefab. The instance is then registered under this dialog's gameObject.
    /// </summary>
    IEnumerator EffectGameResult(string effectPath)
    {
        var path = effectPath;
        var trEffectRoot = DlgGameResult.UIEffectRoot;
        GameObject prefab = null;

        if (ResourceManager.instance.IsAssetCached(path, typeof(GameObject)))
        {
            prefab = ResourceManager.instance.Load(path, typeof(GameObject)) as GameObject;
        }
        else
        {
            yield return StartCoroutine(ResourceManager.instance.LoadAsync(path, typeof(GameObject), (result) =>
            {
                prefab = result as GameObject;
            }));
        }

        var goEffect = DlgGameResult.InstantiateEffect(prefab, trEffectRoot, Vector3.one);
        PushEffectObject(gameObject, goEffect);
    }

    /// <summary>
    /// Appends to the existing list for key, or creates a one-item list on first use. If
    /// mAssocPanel2Effects has not been created, the effect is not recorded.
    /// </summary>
    public void PushEffectObject(GameObject key, GameObject effect)
    {
        if (mAssocPanel2Effects != null)
        {
            List<GameObject> goList = null;
            if (mAssocPanel2Effects.TryGetValue(key, out goList))
            {
                goList.Add(effect);
            }
            else
            {
                goList = new List<GameObject>();
                goList.Add(effect);
                mAssocPanel2Effects.Add(key, goList);
            }
        }
    }

    /// <summary>
    /// For VICTORY, a looping effect is loaded (cached or async, as in EffectGameResult) and moved
    /// to the title sprite's world position. For DEFEAT and for other results, the Mark sprite is
    /// switched on and given a defeat or draw sprite name. In every case, the Mark sprite is then
    /// passed to ChinaManager.ChangeCNAtlas.
    /// </summary>
    IEnumerator BattleResultTitleCo()
    {
        BattleEndResultType result_type = mCvcBattleResultData.mResultType;
        Transform trResultTitle = null;

        Transform shapeRoot = mTrBattleResult.Find("Mark");
        if (result_type == BattleEndResultType.VICTORY)
        {
            Transform trEffectRoot = DlgGameResult.UIEffectRoot;
            GameObject prefab = null;
            string path = "Effect_Common/UI_Victory_Loop_01A";

            if (ResourceManager.instance.IsAssetCached(path, typeof(GameObject)))
            {
                prefab = ResourceManager.instance.Load(path, typeof(GameObject)) as GameObject;
            }
            else
            {
                yield return StartCoroutine(ResourceManager.instance.LoadAsync(path, typeof(GameObject), (result) =>
                {
                    prefab = result as GameObject;
                }));
            }

            GameObject goEffect = DlgGameResult.InstantiateEffect(prefab, trEffectRoot, Vector3.one);
            PushEffectObject(gameObject, goEffect);

            SoundManager.instance.PlaySound(SoundManager.SoundType.battle_result_victory, 0.0f, false);

            Camera uiCam = Utils.FindUICam();
            Vector3 posTitle = GetTitleWldPosition();

            yield return StartCoroutine(Utils.CorrectPosition(goEffect, uiCam, posTitle, Vector3.zero, false));
        }
        else if (result_type == BattleEndResultType.DEFEAT)
        {
            mTrBattleResult.Find("Mark").gameObject.SetActive(true);
            UIHelper.SetSpriteName(mTrBattleResult, "Mark", "dlg_defeated_title");

        }
        else
        {
            mTrBattleResult.Find("Mark").gameObject.SetActive(true);
            UIHelper.SetSpriteName(mTrBattleResult, "Mark", "draw");
        }

        if (shapeRoot != null)
        {
            var sp = shapeRoot.GetComponent<UISprite>();

            if (sp != null)
            {
                ChinaManager.ChangeCNAtlas(sp, "battle_cn");
            }
        }
    }

    /// <summary>
    /// Returns the world position of the title sprite cached in OnDialogInit, or Vector3.zero when
    /// it is missing.
    /// </summary>
    public Vector3 GetTitleWldPosition()
    {
        Vector3 wldPos = Vector3.zero;
        if (mSpResultTitle != null)
        {
            wldPos = mSpResultTitle.transform.position;
        }

        return wldPos;
    }

    /// <summary>
    /// Second stage, started by the first touch: it sets RewardResult first, so the next touch in
    /// OnBtnNext closes the dialog, then opens the box and lays out the rewards.
    /// </summary>
    IEnumerator ShowCvcReward()
    {
        mCurrResut = ResultStatus.RewardResult;

        yield return StartCoroutine(EffectBoxOpen(mCvcBattleResultData.mRewardGrade));

        yield return StartCoroutine(SetRewards());

        yield break;
    }

    /// <summary>
    /// The prefab path embeds the reward grade, e.g. grade 2 gives "UI/Effect/GuildBox2_Open". The
    /// skip button is shown once loading finishes, even when no prefab was returned and no box is
    /// added.
    /// </summary>
    IEnumerator EffectBoxOpen(uint grade)
    {
        GameObject effect = null;
        var path = string.Format("UI/Effect/GuildBox{0}_Open", grade);
        yield return StartCoroutine(ResourceManager.instance.LoadAsync(path, typeof(GameObject), (res) =>
        {
            effect = res as GameObject;
        }));
        NGUITools.SetActive(mTrResultSkip.gameObject, true);
        if (effect != null && mTrBoxOpen != null)
        {
            GameObject objEffect = NGUITools.AddChild(mTrBoxOpen.gameObject, effect);

            if (objEffect != null)
            {
                objEffect.transform.localPosition = Vector3.zero;
                SoundManager.instance.PlaySound(SoundManager.SoundType.battle_result_boxopen, 0.5f, false);
            }
        }

        yield break;
    }

    /// <summary>
    /// Raises the shared result speed to 3.0; SetRewards puts back the value captured in
    /// OnDialogInit after the last item is placed.
    /// </summary>
    void OnBtnSkip()
    {
        BattleTimeScale.SpeedResult = 3.0f;
    }

    /// <summary>
    /// Shows the reward panel with a title matching the result: VICTORY, DRAW, or anything else as
    /// defeat. After a 2-second pause, it adds one reward item every 0.2 seconds. At the end, it
    /// hides the skip button, restores the speed and starts the touch prompt again.
    /// </summary>
    IEnumerator SetRewards()
    {
        mWdgRewardPanelBg.depth = 1;

        NGUITools.SetActive(mTrRewardPanel.gameObject, true);

        if (mCvcBattleResultData.mResultType == BattleEndResultType.VICTORY)
        {
            mLblRewardTitle.text = StringTable.Get("ustr.clan.vs.result.victory");
        }
        else if (mCvcBattleResultData.mResultType == BattleEndResultType.DRAW)
        {
            mLblRewardTitle.text = StringTable.Get("ustr.clan.vs.result.draw");
        }
        else
        {
            mLblRewardTitle.text = StringTable.Get("ustr.clan.vs.result.defeat");
        }


        yield return new WaitForSeconds(2.0f);

        // Sorting by a fresh Guid for each element shuffles the rewards, so their order across the
        // slots changes on each showing.
        List<MsgBattleRewardInfo> sorted = mCvcBattleResultData.mRewardsList.OrderBy(elem => Guid.NewGuid()).ToList();

        // Reward i goes to the child "RewardItemRoot_i". When that child or the prefab is missing,
        // the item is skipped, but the sound and the 0.2-second delay still happen. An empty list
        // goes straight to the closing steps.
        for (int i = 0; i < sorted.Count; ++i)
        {
                SoundManager.instance.PlayCutSceneSound("monster_party_on", 0.0f, false);
                Transform trRewardItemRoot = mTrRewardPanel.Find(string.Format("RewardItemRoot_{0}", i));
                // Prefab is picked by reward grade: SPECIAL uses the 4Star item, LEGENDARY the
                // 5Star item, and any other grade the normal item.
                string path = "UI/FullScene/FullSceneGuildResult_MonsterItem_Normal";
                if (sorted[i].reward_grade == RewardGrade.SPECIAL)
                {
                    path = "UI/FullScene/FullSceneGuildResult_MonsterItem_4Star";
                }
                else if (sorted[i].reward_grade == RewardGrade.LEGENDARY)
                {
                    path = "UI/FullScene/FullSceneGuildResult_MonsterItem_5Star";
                }

                GameObject effect = ResourceManager.instance.Load(path, null, null) as GameObject;
                if (effect != null && trRewardItemRoot != null)
                {
                    GameObject objEffect = NGUITools.AddChild(trRewardItemRoot.gameObject, effect);
                    if (objEffect != null)
                    {
                        objEffect.transform.localPosition = Vector3.zero;
                        var script = objEffect.transform.Find("RewardItem").GetComponent<DlgClanBattleResult_RewardItem>();
                        script.SetRewardData(sorted[i]);
                        script.transform.GetComponent<UIWidget>().depth = REWARD_BUTTON_DEPTH;
                        // Clicking a placed reward opens a DlgGameResult_ItemInfo for that reward;
                        // its dialog messages are received and ignored.
                        script.SetOnBtnClick = delegate (MsgBattleRewardInfo reward)
                        {
                            var dlg = Dialog.Create<DlgGameResult_ItemInfo>(false);
                            dlg.SetData(reward);

                            dlg.SetOnDialogMsg = delegate (string dlgMsg)
                            {

                            };
                        };
                    }
                }

                yield return new WaitForSeconds(0.2f);
        }

        NGUITools.SetActive(mTrResultSkip.gameObject, false);

        BattleTimeScale.SpeedResult = mOriginTimeScale;

        StartCoroutine(ShowTouchToNext());
        yield break;
    }

    /// <summary>
    /// Shows the touch overlay and its "TouchToNext" child. Because OnBtnNext hides the overlay
    /// before starting the reward stage, this runs once after the result info and again after the
    /// rewards.
    /// </summary>
    IEnumerator ShowTouchToNext()
    {
        Transform trTouch = GetDialogChild("OverlayPanel/Touch");
        if (trTouch != null)
        {
            trTouch.gameObject.SetActive(true);

            Transform trPressAnyBtn = trTouch.Find("TouchToNext");
            if (trPressAnyBtn != null)
            {
                TweenAlpha dlgTween = trPressAnyBtn.GetComponent<TweenAlpha>();
                if (dlgTween != null)
                {
                    dlgTween.gameObject.SetActive(true);
                }
            }
        }

        yield break;
    }

    /// <summary>
    /// Fills one player panel from the member record and that clan's phase history; it does nothing
    /// when the panel component is missing.
    /// </summary>
    void SetCvcMemberInfo(DlgClanVersus_ReadyToBattle_UserInfo userInfo, MsgUserCVCMember userCvcMember, MsgCVCPhaseHistory cvcPhaseHistory)
    {
        if (userInfo != null)
        {
            userInfo.SetUserInfo(userCvcMember.user_profile_icon_uid, userCvcMember.char_type, userCvcMember.skin_type, userCvcMember.level, userCvcMember.name, userCvcMember.cvc_message, cvcPhaseHistory.emblem_id, cvcPhaseHistory.name);
        }
    }

    /// <summary>
    /// Turns on the result panel, fills both player panels, then fills one row per configured round
    /// ("Round1", "Round2", …). It finishes by setting mCurrResut to GameResult so the first touch
    /// moves on to rewards.
    /// </summary>
    IEnumerator ShowCvcResultInfo()
    {
        GetDialogChild("PanelResult").gameObject.SetActive(true);

        if (mTrMyInfo != null)
        {
            var script = mTrMyInfo.GetComponent<DlgClanVersus_ReadyToBattle_UserInfo>();
            SetCvcMemberInfo(script, mCvcBattleResultData.mMyCvcMember, mCvcBattleResultData.mMyClanCvcPhaseHistory);
        }

        if (mTrEnemyInfo != null)
        {
            var script = mTrEnemyInfo.GetComponent<DlgClanVersus_ReadyToBattle_UserInfo>();
            SetCvcMemberInfo(script, mCvcBattleResultData.mEnemyCvcMember, mCvcBattleResultData.mEnemyClanCvcPhaseHistory);
        }

        var tinRound = GameDataManager.GetSetting("clan.vs.battle.round").v_int;
        var iTimeCheck = GameDataManager.GetSetting("clan.vs.battle.time.check").v_int;

        // Rounds are numbered from 1, so round i reads mRoundResultTypeList[i - 1]. Any row
        // present in the UI therefore needs at least that many round results from the server.
        for (int i = 1; i <= tinRound; i++)
        {
            Transform trRoundInfo = mTrRoundInfo.Find("Round" + i);
            if (trRoundInfo != null)
            {
                BattleEndResultType result = mCvcBattleResultData.mRoundResultTypeList[i - 1];

                UILabel time = trRoundInfo.Find("Time/txt").GetComponent<UILabel>();

                // Round 1 uses the round 1 elapsed time, and every later round uses the round 2
                // time.
                int iBattleTime = i != 1 ? mBattleManager.CVCBattleRound2ElapsedTime : mBattleManager.CVCBattleRound1ElapsedTime;
                // The time is shown only when the battle did not time out and the round finished
                // under the configured check time. It is split into minutes and seconds, e.g. 125
                // seconds gives 2 and 5; otherwise the timeout text is shown.
                if (!mCvcBattleResultData.mIsTimeOut
                    && iBattleTime < iTimeCheck)
                {
                    time.text = string.Format(StringTable.Get("ustr.clan.vs.battle.limit.time"), iBattleTime / 60, iBattleTime % 60);
                    time.color = ColorHelper._3;
                }
                else
                {
                    time.text = StringTable.Get("ustr.clan.vs.battle.timeout");
                    time.color = ColorHelper._9;
                }

                UILabel winningPoint = trRoundInfo.Find("ClanWinningPoint/txt").GetComponent<UILabel>();
                int iPoint = 0;

                UITexture uiResult = trRoundInfo.Find("Result").GetComponent<UITexture>();
                // Any result other than VICTORY, draw included, shows the defeated texture.
                string strResult = (result == BattleEndResultType.VICTORY) ? "dlg_victory_title" : "dlg_defeated_title";
                
                MsgCVCPhaseBonusPoint pointInfo = UserDataManager.instance.GetPhaseBonusPointByCondition(true);                
                int iWinnerPoint = (int)(pointInfo == null ? 0 : pointInfo.winpoint_win);
                int iLoserPoint = (int)(pointInfo == null ? 0 : pointInfo.winpoint_lose);


                // Points are half of the bonus win or lose points, using integer division
                // (winpoint_win 7 shows 3). A victory with zero gained score, a draw, or missing
                // bonus info shows 0.
                if (result == BattleEndResultType.VICTORY && mCvcBattleResultData.mGainScore > 0)
                {
                    iPoint = iWinnerPoint / 2;
                }
                else if (result == BattleEndResultType.DEFEAT)
                {
                    iPoint = iLoserPoint / 2;
                }

                uiResult.mainTexture = ResourceManager.instance.Load(string.Format("UI/Clan/Versus/{0}", strResult), typeof(Texture)) as Texture;
                winningPoint.text = iPoint.ToString();
            }
        }

        // When the server reports that the phase has ended, a confirm message box is shown on top
        // of the results.
        if (mCvcBattleResultData.mPhaseIsEnd)
        {
            DlgMessageBox.Create(StringTable.Get("ustr.clan.vs.timeout"), DlgMessageBox.MsgBoxType.Confirm);
        }

        GetDialogChild("PanelResult").gameObject.SetActive(true);
        mCurrResut = ResultStatus.GameResult;

        yield break;
    }

    /// <summary>
    /// With RewardResult set, the touch sends "BtnOk" to the dialog's listener. In any other state,
    /// it hides the touch overlay so it cannot be tapped again while rewards play, then starts the
    /// reward stage.
    /// </summary>
    void OnBtnNext()
    {
        if (mCurrResut == ResultStatus.RewardResult)
        {
            SendDialogMsg("BtnOk");
        }
        else
        {
            NGUITools.SetActive(mTrTouch.gameObject, false);
            StartCoroutine(ShowCvcReward());
        }
    }
}
