/*
 * Shows the player's own capture-count rewards as up to three reward slots and a progress gauge.
 * Awake loads the player's capture-count ticket conditions, sorts them by ascending count and
 * collects the reward slot nodes. Start writes each slot's target count, reward amount and reward
 * icons once. Refresh redraws the gauge against the largest condition count and marks each slot
 * completed once the player's score reaches its count. Slot i is paired with the i-th smallest
 * condition throughout, so the list needs at least as many entries as slots.
 */
using System.Collections.Generic;

using Protocol;
using TelnezoRpg;

public class DlgCaptureFestival_CaptureStatus : DlgCaptureFestival_BaseBox
{
    #region Member
    const int MAXREWARDCOUNT = 3;

    List<Protocol.MsgCaptureFestivalTicketCondition> mTicketConditions;
    /// <summary>
    /// Holds the slots found under Contents/Reward/1 to 3, in order. A missing slot is skipped,
    /// which shifts the later slots down one index.
    /// </summary>
    List<UnityEngine.Transform> mTrTicketConditions = new List<UnityEngine.Transform>();
    #endregion Member

    protected override void Awake()
    {
        base.Awake();

        this.mTicketConditions = GameDataManager.instance.GetCaptureFestivalTicketConditions(MsgCaptureFestivalTicketCondition.TicketConditionType.Capture_Count, MsgCaptureFestivalTicketCondition.TicketConditionActor.Self);
        // Ascending order makes index 0 the smallest target and the last entry the largest, which
        // UpdateGauge uses as the gauge maximum.
        this.mTicketConditions.Sort((x, y) => { return x.count > y.count ? 1 : (x.count < y.count ? -1 : 0); });

        for (int i = 0; i < MAXREWARDCOUNT; i++)
        {
            var item = transform.Find("Contents/Reward" + "/" + (i + 1).ToString());
            if (item != null)
            {
                this.mTrTicketConditions.Add(item);
            }
        }
    }

    protected override void Start()
    {
        base.Start();

        for (int i = 0; i < MAXREWARDCOUNT; i++)
        {
            // Skips indexes beyond the slots that were actually found.
            if (0 >= mTrTicketConditions.Count || mTrTicketConditions.Count <= i)
            {
                continue;
            }
            var titleLabel = mTrTicketConditions[i].Find("TxtTitle").GetComponent<UILabel>();
            if (titleLabel != null)
            {
                titleLabel.text = string.Format(StringTable.Get("ustr.festival.capture.cnt"), mTicketConditions[i].count);
            }
            var countLabel = mTrTicketConditions[i].Find("TxtCount").GetComponent<UILabel>();
            if (countLabel != null)
            {
                countLabel.text = mTicketConditions[i].reward.amount.ToString();
            }
        }
        for (int i = 0; i < mTrTicketConditions.Count; i++)
        {
            int num = (int)mTicketConditions[i].reward.amount;
            var rewardIconMakeCenter = mTrTicketConditions[i].Find("Icon").GetComponent<UIMakeCenter>();
            var children = rewardIconMakeCenter.children;
            for (int j = 0; j < children.Count; j++)
            {
                // Shows one icon child per reward unit. With amount 2 and three children, the
                // first two are active and the third is hidden.
                children[j].gameObject.SetActive(num > j);
            }
            rewardIconMakeCenter.Reposition();
        }
    }

    protected override void Refresh()
    {
        UpdateGauge();
        UpdateMission();
    }

    private void UpdateGauge()
    {
        var userCaptureFestival = TelnezoRpg.UserDataManager.instance.UserCaptureFestival;
        if (userCaptureFestival == null) return;

        var progress = transform.Find("Contents/ProgressBg/Txt").GetComponent<UILabel>();
        var progressBar = transform.Find("Contents/ProgressBg/Progress").GetComponent<UISprite>();
        var progressEffect = transform.Find("Contents/ProgressBg/Progress/FillEffect");

        //最高報酬獲得回数が現在ゲージマックス
        MsgCaptureFestivalTicketCondition maxTicketCondition = this.mTicketConditions[this.mTicketConditions.Count - 1];

        uint currentNum = userCaptureFestival.season_capture_score;
        progress.text = string.Format(StringTable.Get("ustr.festival.capture.my.cnt"), currentNum, maxTicketCondition.count);


        //ここから下は割り算になるので0の場合は抜ける
        if (maxTicketCondition.count == 0)
        {
            return;
        }

        // Capped at 1: a score of 30 against a maximum of 120 gives 0.25, and 150 against 100
        // gives 1.
        float ratio = UnityEngine.Mathf.Min(1.0f, 1.0f * currentNum / maxTicketCondition.count);

        progressBar.fillAmount = ratio;
        if (progressEffect != null)
        {
            // Places the fill effect at the end of the fill, e.g. x = 100 for a 400-wide bar at
            // 0.25.
            progressEffect.localPosition = new UnityEngine.Vector3(
                progressBar.width * ratio,
                progressEffect.localPosition.y,
                0f);
        }
    }

    private void UpdateMission()
    {
        MsgUserCaptureFestival userCaptureFestival = TelnezoRpg.UserDataManager.instance.UserCaptureFestival;
        if (userCaptureFestival == null) return;

        for (int i = 0; i < mTrTicketConditions.Count; ++i)
        {
            var checkCompleted = mTrTicketConditions[i].Find("Completed").GetComponent<Completed>();
            if (checkCompleted != null && mTicketConditions[i] != null)
            {
                // A slot counts as completed once the season score is equal to or above its
                // condition count, e.g. a score of 50 completes a target of 50.
                checkCompleted.Show(userCaptureFestival.season_capture_score >= mTicketConditions[i].count);
            }
        }
    }
}
