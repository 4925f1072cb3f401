/*
 * Result panel shown after a gold dungeon battle. IsEnableToShow copies the battle's rewards from
 * the parent dialog, sets the event badge, hides the parent's background, result and effect, and
 * reports whether any reward is left to show; StartPanel then counts the summed gold up on a
 * label. The back button is routed to OnBtnNext only while the panel is enabled, and OnBtnNext
 * returns to the stage select scene with the gold dungeon panel open.
 */
using System.Collections;
using System.Collections.Generic;
using TelnezoRpg;
using UnityEngine;

public class DlgGameResultPanel_Panel3_GoldDungeon : DlgGameResult_PanelBase
{
    /// <summary>
    /// reward_type values are compared with these members cast to int, so their order fixes the
    /// numbers: Gold is 5 and ArenaTicket is 8.
    /// </summary>
    private enum RewardType
    {
        None,
        Food,
        EvolutionStone,
        SoulStone,
        Rune,
        Gold,
        Gem,
        DungeonTicket,
        ArenaTicket,
        InstantMonster,
        Energy,
        MonsterEgg,
        SuperStone,
        SuperStoneStuff
    }

    private const float VICTORY_BOX_DURATION = 3f;
    private const int MAX_REWARD_COUNT = 14;

    private GameObject mGoSkip;
    private RewardType mRewardType;
    private float mOriginTimeScale = 1f;
    protected List<Protocol.MsgBattleRewardInfo> mRewards = new List<Protocol.MsgBattleRewardInfo>();
    private List<Transform> mRewardRoot = new List<Transform>();
    private IEnumerator coShowGameResult;
    private IEnumerator coShowReward;
    private UILabel mGoldLabel;
    private UILabel mLbBadgeEvent;


    private void Awake()
    {
        Transform rewardsRootTs = transform.Find("Rewards");
        if (rewardsRootTs != null) {
            // Slots RewardItemRoot_0 to RewardItemRoot_13 are added in order; a missing child adds
            // null in its place.
            for (int i = 0; i < MAX_REWARD_COUNT; ++i) {
                string rootNodeName = "RewardItemRoot_" + i.ToString();
                mRewardRoot.Add(rewardsRootTs.Find(rootNodeName));
            }
        }

        this.SetBtnHandler("Bg/Skip/BtnSkip", "OnBtnSkip");

        mGoSkip = transform.Find("Bg/Skip").gameObject;
        NGUITools.SetActive(mGoSkip, false);

        mGoldLabel = transform.Find("GoldReward/lb_GoldAmount").GetComponent<UILabel>();
        mLbBadgeEvent = transform.Find("GoldReward/badge_event/Txt").GetComponent<UILabel>();
    }
    
    protected override void OnEnable()
    {
        base.OnEnable();

        if (mParentDlg != null)
        {
            mParentDlg.PopEffects(this.gameObject);
        }

        SceneManager.PushBackBtnHandler(OnBtnNext);
    }

    protected override void OnDisable()
    {
        base.OnDisable();
        SceneManager.PopBackBtnHandler(OnBtnNext);
    }

    public override bool IsEnableToShow()
    {
        // Cleared first so calling this again does not repeat rewards.
        mRewards.Clear();

        DlgGameResult.BattleEndInfo endInfo = mParentDlg.CurrBattleEndInfo;

        if (endInfo != null)
        {
            for (int i = 0; i < endInfo.rewards_delta.Count; ++i)
            {
                bool bAddReward = true;
                Protocol.MsgBattleRewardInfo reward = endInfo.rewards_delta[i];

                // Arena tickets are kept only for friend dungeon battles.
                if (reward.reward_type == (int)RewardType.ArenaTicket && GameDataManager.IsFriendDungeon(endInfo.battleType) == false)
                {
                    bAddReward = false;
                }

                if (bAddReward)
                {
                    mRewards.Add(reward);
                }
            }
        }

        bool isEvent = UserDataManager.instance.IsGoldDungeonEvent;
        if (isEvent)
        {
            int goldDungeonEventMultipleValue = UserDataManager.instance.GetGoldDungeonEventMultipleValue;
            string eventBadge = string.Format(TelnezoRpg.StringTable.Get("ustr.gold.dungeon.reward.event.muliply.1"), goldDungeonEventMultipleValue);
            mLbBadgeEvent.text = eventBadge;
        }


        Transform badgeEvent = transform.Find("GoldReward/badge_event");
        NGUITools.SetActive( badgeEvent.gameObject, isEvent);

        if (mParentDlg != null)
        {
            mParentDlg.ShowPanelBg(false);
            mParentDlg.ShowPanelResult(false);
            mParentDlg.ShowPanelEffect(0, false);
        }

        // True only when at least one reward was kept.
        return (mRewards.Count > 0);
    }

    public override void StartPanel()
    {
        base.StartPanel();

        SetRewards();
    }

    private void OnBtnSkip()
    {
        // Skip only raises the result speed to 3.
        BattleTimeScale.SpeedResult = 3.0f;

    }

    protected override void SetRepeatAutoTouch()
    {
        // Runs at most once per panel: auto touch starts after 3 + 2.5 = 5.5 seconds.
        if (BattleAutoStarter.instance.UseNow && !mAlreadyUseAutoSkip)
        {
            mAlreadyUseAutoSkip = true;

            StartCoroutine(RepeatAutoTouch(VICTORY_BOX_DURATION + 2.5f));
        }
    }

    protected virtual void SetRewards()
    {
        //골드 총합만 보여준다.
        uint _goldSum = 0;
        // Only gold rewards are summed, so the gold label shows only this
        // total.
        foreach (Protocol.MsgBattleRewardInfo _reward in mRewards)
        {
            if (_reward.reward_type == (int)RewardType.Gold)
            {
                _goldSum += _reward.reward_delta;
            }
        }

        SetScore(_goldSum, mGoldLabel);
    }

    protected override void OnBtnNext()
    {
        // This static choice makes the stage select scene open its gold dungeon panel.
        SelectStageScene.ShowDungeonSubStagePanel = DlgDungeon.PanelType.Gold;
        SceneManager.switchScene("SelectStageScene");
    }

    private void SetScore(uint number, UILabel lb)
    {
        // The label first shows the localized text, then the tween rewrites it from 0 up to the
        // total over 2 seconds; with a total of 0, OnUpdateNumber runs once right away and shows
        // 0.
        lb.text = TelnezoRpg.StringTable.Get("ustr.clan.battle.result.total.score");
        if (number > 0)
        {
            LeanTween.value(gameObject, OnUpdateNumber, 0, number, 2f).setLoopOnce().setEaseLinear().setOnComplete(() =>
            {

            });
        }
        else
        {
            OnUpdateNumber(0, 1);
        }
    }

    void OnUpdateNumber(float val, float ratio)
    {
        // Tween steps write the value rounded down to mGoldLabel; nothing happens if that label
        // was not found.
        if (mGoldLabel == null)
        {
            return;
        }

        mGoldLabel.text = Utils.ToCurrency((uint)val);
    }
}
