/*
 * Shows the result screen after a lupin dungeon battle in two stages, each advanced by a tap.
 * SetData copies the server result and calls Refresh. Refresh counts the score up, fills the
 * reward-grade rows and the top-damage monsters, and hides the tap prompt. ShowTouchToNext brings
 * the prompt back once a stage finishes. The first tap swaps to the reward panel and runs
 * EffectBoxOpen and SetRewards side by side; the next tap sends "BtnOk".
 * BattleTimeScale.SpeedResult is shared state: the skip button raises it and SetRewards restores
 * the value read in OnDialogInit.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

using Protocol;
using TelnezoRpg;

public class DlgLupinBattleResult : Dialog
{
    public static string Path = "UI/Lupin/DlgLupinBattleResult";

    /// <summary>
    /// Widget depth given to each revealed reward item; NGUI draws higher depths on top of lower
    /// ones.
    /// </summary>
    private const int REWARD_BUTTON_DEPTH = 999;

    private Transform mTrResultSkip;

    /// <summary>
    /// Kept for the life of the dialog; SetRewards shuffles its reward list in place.
    /// </summary>
    protected LupinDungeonBattleResultData mLupinDungeonBattleResultData;

    private BattleManager mBattleManager;

    private Transform mScorePanel;
    private Transform mRewardGradePanel;
    private Transform mRewardPanel;
    private Transform mBoxOpenRoot;
    private Transform mTouch;
    private Transform mTrTopRanker;

    private UILabel mLblScore;

    /// <summary>
    /// SpeedResult as it was when the dialog was set up; OnBtnSkip overwrites the shared value and
    /// SetRewards puts this one back.
    /// </summary>
    private float mOriginTimeScale = 1.0f;

    /// <summary>
    /// Fields copied from MsgRspBattleEndLupinDungeon in SetData; mRewardsList is a list of its
    /// own, so reordering it leaves the message's rewards_delta in its original order.
    /// </summary>
    public class LupinDungeonBattleResultData {
        public Protocol.BattleEndResultType mResultType;

        public long score;
        public uint reward_grade;
        public List<MsgBattleRewardInfo> mRewardsList;
    }

    protected override void OnDialogInit()
    {
        mScorePanel = GetDialogChild("ScorePanel");
        mRewardGradePanel = GetDialogChild("RewardGradePanel");
        mRewardPanel = GetDialogChild("RewardPanel");
        mBoxOpenRoot = GetDialogChild("BoxOpen");
        // Read here, before the skip button can be pressed, so the value restored later is the
        // speed from before any skip.
        mOriginTimeScale = BattleTimeScale.SpeedResult;
        mTrResultSkip = GetDialogChild("BoxOpen/Skip");
        // The skip button stays hidden until EffectBoxOpen has finished loading the box effect.
        NGUITools.SetActive(mTrResultSkip.gameObject, false);

        mTouch = GetDialogChild("Touch");
        mTrTopRanker = GetDialogChild("TopRanker");
        if(mTrTopRanker != null)
        {
            Transform trTopRanker = mTrTopRanker.Find("Monsters");
            if(trTopRanker != null)
            {
                // Fills the three slots from the children Place-1 to Place-3; when TopRanker or
                // Monsters is missing, the slots stay null and UpdateTopRanker skips them.
                for(int i = 0; i < mRankerItems.Length; ++i)
                {
                    mRankerItems[i] = new TopRankerData();
                    Transform trItem = trTopRanker.Find(string.Format("Place-{0}", i + 1));
                    if(trItem != null)
                    {
                        mRankerItems[i].PlaceTxt = trItem.Find("PlaceTxt").GetComponent<UILabel>();
                        mRankerItems[i].RankerMonster = trItem.Find("MosterItem").GetComponent<MonsterItem>();
                        mRankerItems[i].MonsterDamage = trItem.Find("Damage").GetComponent<UILabel>();
                    }
                }
            }
        }

        // Taps on the background advance the stages through OnBtnNext; each handler is bound by
        // its method name.
        SetDialogBtnHandler("Touch/TouchBg", "OnBtnNext");
        SetDialogBtnHandler("TopRanker", "OnBtnTopRanker");
        SetDialogBtnHandler("BoxOpen/Skip/BtnSkip", "OnBtnSkip");
    }

    protected override void OnDialogShow()
    {
        SetDialogLayerToBottom();
    }

    protected override void OnBtnClose() 
    {
        // The back button only advances while the tap prompt is showing, so it cannot cut short a
        // count-up or a reward reveal that is still running.
        if (!mTouch.gameObject.activeSelf)
        {
            return;
        }
        OnBtnNext();
    }

    public void SetData(MsgRspBattleEndLupinDungeon resultData, BattleManager battleManager)
    {
        mLupinDungeonBattleResultData = new LupinDungeonBattleResultData();
        mLupinDungeonBattleResultData.mResultType = resultData.result;
        mLupinDungeonBattleResultData.score = resultData.score;
        mLupinDungeonBattleResultData.reward_grade = resultData.reward_grade;
        if (mLupinDungeonBattleResultData.mRewardsList == null)
        {
            mLupinDungeonBattleResultData.mRewardsList = new List<Protocol.MsgBattleRewardInfo>();
        }
        mLupinDungeonBattleResultData.mRewardsList.Clear();
        // Copies each reward reference into this dialog's own list.
        foreach (Protocol.MsgBattleRewardInfo rewardInfo in resultData.rewards_delta)
        {
            mLupinDungeonBattleResultData.mRewardsList.Add(rewardInfo);
        }
        mBattleManager = battleManager;

        Refresh();
    }

    public void Refresh()
    {
        // Puts the shared time-scale object into its Result state before any animation starts.
        mBattleManager.CurrBattleTimeScale.CurrBattleState = BattleTimeScale.BattleState.Result;
        SetTitle();
        SetScore();
        SetRewardGrade();
        UpdateTopRanker();

        // These are hidden after SetScore has already started ShowTouchToNext. That coroutine
        // waits mShowTouchTime before showing mTouch, so the prompt still ends up visible.
        mTouch.gameObject.SetActive(false); //  触ると次に進むという表示
        mRewardPanel.gameObject.SetActive(false);   //　報酬表示
        mBoxOpenRoot.gameObject.SetActive(false);   //　箱演出表示
    }

    private void SetTitle()
    {
        Transform trTitle = GetDialogChild("Title/Txt");
        if (trTitle != null)
        {
            UILabel title = trTitle.GetComponent<UILabel>();
            title.text = StringTable.Get("ustr.clan.battle.result");
        }
    }

    /// <summary>
    /// LeanTween callback: val runs from 0 up to the score, and ratio is not read. The label is
    /// looked up on the first call and cached. The value is cast to uint before formatting, so a
    /// step such as 1234.7 shows as 1234.
    /// </summary>
    void OnUpdateNumber(float val, float ratio)
    {
        if (mLblScore == null)
        {
            UILabel label = mScorePanel.Find("TotalScore").GetComponent<UILabel>();
            mLblScore = label;
        }
        mLblScore.text = Utils.ToCurrency((uint)val);
    }

    private void SetScore()
    {
        mScorePanel.gameObject.SetActive(true);

        UILabel label = mScorePanel.Find("Label").GetComponent<UILabel>();
        label.text = StringTable.Get("ustr.clan.battle.result.total.score");

        // A zero or negative score skips the tween, and the tap prompt is then started directly.
        if (mLupinDungeonBattleResultData.score > 0)
        {
            // Counts the total score up from 0 linearly over 2 seconds (a score of 5000 grows by
            // about 2500 per second), then starts the tap prompt.
            LeanTween.value(
                gameObject,
                OnUpdateNumber,
                0,
                mLupinDungeonBattleResultData.score,
                2f
                ).setLoopOnce().setEaseLinear().setOnComplete(() =>
                {
                    // 数字が出きったら触ると次に進むという表示
                    StartCoroutine(ShowTouchToNext());
                });
        }
        else
        {
            // Shows 0 straight away, because there is nothing to count.
            OnUpdateNumber(0, 1);
            StartCoroutine(ShowTouchToNext());
        }
    }

    private void SetRewardGrade()
    {
        mRewardGradePanel.gameObject.SetActive(true);
        // One row per entry in ClanBattleRewards, matched to the child named with its index, so
        // entry 2 goes to "DlgClanBattleResult_RewardGradeItem:2". Entries without a matching
        // child are skipped. Each row is handed the player's own grade and score.
        for (int i = 0; i < GameDataManager.instance.ClanBattleRewards.Count ; ++i)
        {
            Protocol.MsgClanBattleReward rewardGrade = GameDataManager.instance.ClanBattleRewards[i];
            Transform rewardGradeItem = mRewardGradePanel.Find(string.Format("DlgClanBattleResult_RewardGradeItem:{0}", i));
            if (rewardGradeItem != null)
            {
                DlgClanBattleResult_RewardGradeItem component = rewardGradeItem.GetComponent<DlgClanBattleResult_RewardGradeItem>();
                component.SetRewardGradeItem(rewardGrade, mLupinDungeonBattleResultData.reward_grade, mLupinDungeonBattleResultData.score);
            }
        }
    }

    private IEnumerator SetRewards()
    {
        // Runs alongside EffectBoxOpen, so the first reward appears 2 seconds after the box effect
        // starts loading.
        yield return new WaitForSeconds(2.0f);

        MsgLupinDungeonSeason lds = GameDataManager.instance.GetCurrLupinDungeonSeason();
        // startCount is the summed count of the guaranteed rewards (reward_musts) for this season
        // and grade; that many leading entries keep their order. With no current season it stays 0
        // and the whole list is shuffled.
        int startCount = 0;

        if (lds != null)
        {
            MsgLupinDungeonBattleReward battleReward = GameDataManager.instance.GetLupinDungeonBattleReward(lds.battle_reward_uid, mLupinDungeonBattleResultData.reward_grade);
            for (int i = 0; i < battleReward.reward_musts.Count; i++)
            {
                startCount += (int)battleReward.reward_musts[i].count;
            }
        }

        // Fisher–Yates shuffle of the entries from startCount onward: each position swaps with a
        // random one at or after it. With 5 rewards and startCount 2, indices 0 and 1 stay and
        // 2..4 are shuffled. The int overload of Random.Range excludes its maximum, so index stays
        // inside the list.
        for (int i = startCount; i < mLupinDungeonBattleResultData.mRewardsList.Count; i++)
        {
            MsgBattleRewardInfo rewardInfo = mLupinDungeonBattleResultData.mRewardsList[i];
            int index = UnityEngine.Random.Range(i, mLupinDungeonBattleResultData.mRewardsList.Count);
            mLupinDungeonBattleResultData.mRewardsList[i] = mLupinDungeonBattleResultData.mRewardsList[index];
            mLupinDungeonBattleResultData.mRewardsList[index] = rewardInfo;
        }

        // Reveals one reward every 0.2 seconds into slot RewardItemRoot_i and plays a sound for
        // each. When the slot or the prefab is missing, nothing is shown, but the wait still
        // happens.
        for (int i = 0; i < mLupinDungeonBattleResultData.mRewardsList.Count; i++)
        {
            SoundManager.instance.PlayCutSceneSound("monster_party_on");

            MsgBattleRewardInfo rewardInfo = mLupinDungeonBattleResultData.mRewardsList[i];
            Transform trRewardItemRoot = mRewardPanel.Find(string.Format("RewardItemRoot_{0}", i));

            // RANK_4 and RANK_5 rewards get their own effect prefabs; every other grade uses the
            // normal one.
            string path = "UI/FullScene/FullSceneGuildResult_MonsterItem_Normal";
            if (rewardInfo.reward_grade == RewardGrade.RANK_4)
            {
                path = "UI/FullScene/FullSceneGuildResult_MonsterItem_4Star";
            }
            else if (rewardInfo.reward_grade == RewardGrade.RANK_5)
            {
                path = "UI/FullScene/FullSceneGuildResult_MonsterItem_5Star";
            }

            GameObject effect = ResourceManager.instance.Load(path) as GameObject;
            if ((effect != null) && (trRewardItemRoot != null))
            {
                GameObject objItem = NGUITools.AddChild(trRewardItemRoot.gameObject, effect);
                if (objItem != null)
                {
                    objItem.transform.localPosition = Vector3.zero;
                    DlgClanBattleResult_RewardItem itemInfo = objItem.transform.Find("RewardItem").GetComponent<DlgClanBattleResult_RewardItem>();
                    itemInfo.SetRewardData(rewardInfo);
                    itemInfo.transform.GetComponent<UIWidget>().depth = REWARD_BUTTON_DEPTH;
                    // Tapping a revealed reward opens an item-info dialog for it; that dialog's
                    // messages are ignored.
                    itemInfo.SetOnBtnClick = (reward) =>
                    {
                        DlgGameResult_ItemInfo dlgClanBattleResult_ItemInfo = Create<DlgGameResult_ItemInfo>(false, null);
                        dlgClanBattleResult_ItemInfo.SetData(reward);
                        dlgClanBattleResult_ItemInfo.SetOnDialogMsg = (dlgMsg) =>
                        {
                            // 何もしない
                        };
                    };
                }
            }

            yield return new WaitForSeconds(0.2f);
        }

        // Reached only after every reward has been shown: the skip speed is dropped and the skip
        // button is hidden again.
        BattleTimeScale.SpeedResult = mOriginTimeScale;
        NGUITools.SetActive(mTrResultSkip.gameObject, false);

        // 全部出たら触ると次に進むという表示
        StartCoroutine(ShowTouchToNext());
    }

    private IEnumerator EffectBoxOpen()
    {
        mBoxOpenRoot.gameObject.SetActive(true);

        GameObject effect = null;
        // The effect prefab is chosen by reward grade; grade 3, for example, loads
        // "UI/Effect/GuildBox3_Open".
        string path = string.Format("UI/Effect/GuildBox{0}_Open", mLupinDungeonBattleResultData.reward_grade);
        // Waits for the async load; the callback stores the loaded object in effect.
        yield return StartCoroutine(ResourceManager.instance.LoadAsync(path, typeof(GameObject),
            (res) => {
                effect = res as GameObject;
            }));

        // The skip button appears once the load has finished, whether or not an effect was found.
        NGUITools.SetActive(mTrResultSkip.gameObject, true);

        if ((effect != null) && (mBoxOpenRoot != null))
        {
            GameObject objItem = NGUITools.AddChild(mBoxOpenRoot.gameObject, effect);
            if (objItem != null)
            {
                objItem.transform.localPosition = Vector3.zero;
                TelnezoRpg.MonoBehaviourSingleton<SoundManager>.instance.PlaySound(SoundManager.SoundType.battle_result_boxopen, 0.5f, false);
            }
        }
    }

    private void OnBtnSkip()
    {
        // Sets the shared result speed to 3 until SetRewards restores mOriginTimeScale.
        BattleTimeScale.SpeedResult = 3f;
    }

    /// <summary>
    /// Delay in seconds before ShowTouchToNext shows the prompt.
    /// </summary>
    protected float mShowTouchTime = 0.5f;

    private IEnumerator ShowTouchToNext()
    {
        // 触ると次に進むという表示
        yield return new WaitForSeconds(mShowTouchTime);

        if (mTouch != null)
        {
            mTouch.gameObject.SetActive(true);

            TweenAlpha tweenAlpha = mTouch.Find("TouchToNext").GetComponent<TweenAlpha>();
            if (tweenAlpha != null)
            {
                tweenAlpha.gameObject.SetActive(true);
                // Restarts the prompt's alpha tween from its first frame each time the prompt is
                // shown.
                tweenAlpha.ResetToBeginning();
            }
        }
    }

    private void OnBtnNext()
    {
        // Hidden first, so a second tap cannot advance again before ShowTouchToNext shows the
        // prompt once more.
        mTouch.gameObject.SetActive(false);

        // 結果画面表示中は非表示へ移行
        // 報酬表示中は箱アニメーションへ移行
        if (mRewardGradePanel.gameObject.activeSelf)
        {
            // 画面非表示
            mScorePanel.gameObject.SetActive(false);
            mRewardGradePanel.gameObject.SetActive(false);
            mRewardPanel.gameObject.SetActive(true);

            // 箱演出開始
            StartCoroutine(EffectBoxOpen());

            // 報酬表示開始
            StartCoroutine(SetRewards());
        }
        else
        {
            // Second stage: the grade panel is already hidden, so this tap reports BtnOk through
            // SendDialogMsg.
            SendDialogMsg("BtnOk", false);
        }
    }

    /// <summary>
    /// UI references for one place in the top-damage list, filled in OnDialogInit.
    /// </summary>
    public class TopRankerData
    {
        public UILabel PlaceTxt { get; set; }

        public MonsterItem RankerMonster { get; set; }

        public UILabel MonsterDamage { get; set; }
    }

    /// <summary>
    /// Three places, one for each Place-N child under TopRanker/Monsters.
    /// </summary>
    private TopRankerData[] mRankerItems = new TopRankerData[3];

    private void UpdateTopRanker()
    {
        // Reads the damage meters from the battle-end report; nothing is updated when there are
        // none.
        var damage_meters = TelnezoRpg.BattleDataManager.instance.BattleEndReport.DamageMeters;
        if(damage_meters == null)
        {
            return;
        }

        // Sorts the report's own list in place by damage, highest first; equal damage puts the
        // larger MonsterId first. Damages 300 (id 7), 500 (id 2) and 300 (id 9) end up in the
        // order 500/2, 300/9, 300/7.
        damage_meters.Sort((lhs, rhs) =>
        {
            return lhs.Damage > rhs.Damage ? -1 : (rhs.Damage > lhs.Damage ? 1 : (lhs.MonsterId <= rhs.MonsterId ? (rhs.MonsterId <= lhs.MonsterId ? 0 : 1) : -1));
        });

        for(int index = 0; index < mRankerItems.Length; ++index)
        {
            // Skips null slots and places beyond the number of meters; with only two meters, the
            // third place keeps its previous content.
            if(mRankerItems[index] == null || index >= damage_meters.Count || damage_meters[index] == null)
            {
                continue;
            }
            // A monster that is not found in the user data leaves its place unchanged.
            Protocol.MsgUserMonster monster_user = TelnezoRpg.UserDataManager.instance.GetUserMonsterById(damage_meters[index].MonsterId, true);
            if(monster_user != null)
            {
                ulong damage = (ulong)damage_meters[index].Damage;
                mRankerItems[index].PlaceTxt.text = (index + 1).ToString();
                mRankerItems[index].MonsterDamage.text = Utils.ToCurrency((uint)damage);
                mRankerItems[index].RankerMonster.SetData(monster_user, false);
            }
        }
    }

    private void OnBtnTopRanker() 
    {
        DlgClanBattleResult_TopRanker dlgClanBattleResult_TopRanker =
        Create<DlgClanBattleResult_TopRanker>(false, null);
        if (dlgClanBattleResult_TopRanker != null)
        {
            dlgClanBattleResult_TopRanker.SetOnDialogMsg = dlgMsg =>
            {
                // 何もしない
            };
        }
    }
}
