/*
 * Shows the capture count toward the next festival-wide reward and rolls a counter up to the
 * festival-wide capture score. Refresh needs both the player's and the festival's data. It first
 * finds the player's next capture reward tier and uses it to choose the festival-wide tier whose
 * count and reward fill the gift labels. It then starts a coroutine that animates the counter from
 * the last shown value to the new score.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TelnezoRpg;
using Protocol;

public class DlgCaptureFestival_CapturePanel_Status : MonoBehaviour
{
    /// <summary>
    /// The value the counter showed after the last animation, used as the start of the next one.
    /// </summary>
    int mRollingNumber;
    UINumberRolling mUINumberRolling;
    /// <summary>
    /// 1 for the first Refresh and 0 afterwards, so only the first animation passes a rolling count
    /// of 1.
    /// </summary>
    int mRollingPageCnt = 1;

    private void Awake()
    {
        mUINumberRolling = transform.Find("Counter/UINumberRolling").GetComponent<UINumberRolling>();
    }

    public void Refresh()
    {
        MsgUserCaptureFestival userCaptureFestival = UserDataManager.instance.UserCaptureFestival;
        if (userCaptureFestival == null) return;
        MsgCaptureFestival captureFestival = UserDataManager.instance.CaptureFestival;
        if (captureFestival == null) return;

        UpdateNextReward(MsgCaptureFestivalTicketCondition.TicketConditionType.Capture_Count, userCaptureFestival.season_capture_score, captureFestival.season_capture_score);

        StartCoroutine(UpdateCounter((int)captureFestival.season_capture_score, mRollingPageCnt));
        mRollingPageCnt = 0;
    }

    IEnumerator UpdateCounter(int score, int rollingCnt)
    {
        if (mUINumberRolling == null)
        {
            yield break;
        }
        yield return new WaitForSeconds(0.1f);
        // Jumps the counter to the previously shown value with zero duration, so the next call
        // rolls from there.
        mUINumberRolling.SetNumber(mRollingNumber, 0, 0, LeanTweenType.easeInOutSine, 0f);
        yield return new WaitForSeconds(0.1f);
        // Rolls to the new score over 0.3 seconds, then records the score as the start value for
        // the next Refresh.
        mUINumberRolling.SetNumber(score, 1, rollingCnt, LeanTweenType.easeOutSine, 0.3f);
        mRollingNumber = score;
    }


    void UpdateNextReward(MsgCaptureFestivalTicketCondition.TicketConditionType type, uint self_score, uint global_score)
    {
        MsgCaptureFestivalTicketCondition captureFestivalTicketCondition = GameDataManager.instance.GetNextCaptureFestivalTicketCondition(type, MsgCaptureFestivalTicketCondition.TicketConditionActor.Self, self_score);
        if (captureFestivalTicketCondition == null) return;
        // If the player's next tier is a capture-count tier, or its count is already reached, the
        // festival-wide tier is looked up from the festival score. Otherwise the lookup starts
        // from 0.
        if ((captureFestivalTicketCondition.count <= self_score && captureFestivalTicketCondition.type != MsgCaptureFestivalTicketCondition.TicketConditionType.Capture_Count)
            || captureFestivalTicketCondition.type == MsgCaptureFestivalTicketCondition.TicketConditionType.Capture_Count)
        {
            captureFestivalTicketCondition = GameDataManager.instance.GetNextCaptureFestivalTicketCondition(type, MsgCaptureFestivalTicketCondition.TicketConditionActor.Global, global_score);
        }
        else
        {
            captureFestivalTicketCondition = GameDataManager.instance.GetNextCaptureFestivalTicketCondition(type, MsgCaptureFestivalTicketCondition.TicketConditionActor.Global, 0);
        }
        if (captureFestivalTicketCondition == null) return;

        var trTitle = transform.Find("GiftInfo/TxtTitle");
        if (trTitle == null) return;
        var trCount = transform.Find("GiftInfo/Gift/TxtCount");
        // Any missing label node leaves the gift info unchanged.
        if (trCount == null) return;

        var titleLabel = trTitle.GetComponent<UILabel>();
        var countLabel = trCount.GetComponent<UILabel>();

        if (titleLabel != null && countLabel != null)
        {
            titleLabel.text = string.Format(StringTable.Get("ustr.festival.capture.aim.count"), Utils.ToCurrency(captureFestivalTicketCondition.count));
            countLabel.text = captureFestivalTicketCondition.reward.amount.ToString();
        }
    }
}
