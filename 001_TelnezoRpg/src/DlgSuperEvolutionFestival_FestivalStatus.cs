/*
 * Shows the super-evolution reward box and its countdown. During the eve, it shows the fixed
 * length of the double-bonus window. During the festival, it counts down to the end of that
 * window, then counts down to the festival's end with the bonus greyed out. Once UpdateReward
 * starts the timer, Update ticks the countdown every frame, and reaching zero either re-runs
 * UpdateReward or stops the timer.
 */
using System;
using Protocol;
using TelnezoRpg;
using UnityEngine;

public class DlgSuperEvolutionFestival_FestivalStatus : DlgSuperEvolutionFestival_BaseBox
{
    private GameObject mGoExpireDate;
    private GameObject mGoComplete;
    private GameObject mGoPlusIcon;
    private GameObject mGoBonus;
    private GameObject mGoBonusExpired;
    private UITexture mTexBonusReward;

    private UILabel mLblExpireDate;
    private UILabel mLblExpireDesc;
    private UILabel mLblBonusAmount;

    private bool mIsStartTimer = false;
    private ulong mExpireDate;
    /// <summary>
    /// True while counting toward the bonus limit. It tells UpdateExpireTime whether reaching zero
    /// means re-evaluating or stopping.
    /// </summary>
    private bool mIsBonus = true;

    protected override void Awake()
    {
        base.Awake();

        var contents = this.transform;
        this.mLblExpireDate = contents.Find("Contents/RemainedTime/TxtTime").GetComponent<UILabel>();
        this.mLblExpireDesc = contents.Find("Contents/RemainedTime/TxtDesc").GetComponent<UILabel>();
        this.mLblBonusAmount = contents.Find("Contents/Reward/2/TxtAmount").GetComponent<UILabel>();

        this.mGoExpireDate = contents.Find("Contents").gameObject;
        this.mGoComplete = contents.Find("Complete").gameObject;
        this.mGoPlusIcon = contents.Find("Contents/Reward/Plus").gameObject;
        this.mGoBonus = contents.Find("Contents/Reward/2/Bonus").gameObject;
        this.mGoBonusExpired = contents.Find("Contents/Reward/2/TxtExpired").gameObject;
        this.mTexBonusReward = contents.Find("Contents/Reward/2/Icon").GetComponent<UITexture>();
    }

    protected override void Refresh()
    {
        this.UpdateReward();
    }

    private void UpdateReward()
    {
        // The window length in seconds minus one; for example, a setting of 86400 gives 0 days
        // 23:59:59.
        var t = TimeSpan.FromSeconds(GameDataManager.GetSetting("super.festival.evolve.reward.time").v_int - 1);

        if (SEFManager.instance.Type == SuperEvolutionFestivalType.EVE)
        {
            this.mLblExpireDate.text = string.Format(StringTable.Get("ustr.time.left.day"), t.Days, t.Hours, t.Minutes, t.Seconds);
            NGUITools.SetActive(this.mGoBonusExpired, false);
        }
        else
        {
            MsgSuperEvolutionFestival curFestival = SEFManager.instance.SuperEvolutionFestival;
            if (null == curFestival)
                return;

            MsgUserSuperEvolutionFestival userFestival = SEFManager.instance.UserSuperEvolutionFestival;
            if (null == userFestival)
                return;

            // A state of zero or more swaps the contents panel for the Complete panel; the timer
            // still starts below.
            if (0 <= userFestival.receive_super_evolution_reward_state)
            {
                NGUITools.SetActive(mGoComplete, true);
                NGUITools.SetActive(mGoExpireDate, false);
            }

            this.mIsStartTimer = true;
            // The bonus limit in Unix seconds is the festival start plus the window; for example,
            // a start of 1,000,000 plus 86399 gives 1,086,399.
            ulong limitDate = curFestival.festival_start_date + (ulong)t.TotalSeconds;

            // Once past the limit, the countdown switches to the festival end, and the bonus icon
            // and amount are greyed to RGB 90.
            if(GameTime.ServerUtcNow > (long)limitDate)
            {
                this.mIsBonus = false;

                this.mExpireDate = curFestival.end_date;

                mLblExpireDesc.text = StringTable.Get("ustr.festival.super.chance.count.down");

                byte gray = 90;
                this.mTexBonusReward.color = new Color32(gray, gray, gray, 255);
                this.mLblBonusAmount.color = new Color32(gray, gray, gray, 255);
                NGUITools.SetActive(this.mGoBonus, false);
                NGUITools.SetActive(this.mGoPlusIcon, false);
                NGUITools.SetActive(this.mGoBonusExpired, true);
            }
            else
            {
                this.mIsBonus = true;

                this.mExpireDate = limitDate;

                mLblExpireDesc.text = StringTable.Get("ustr.festival.super.chance.x2");
                NGUITools.SetActive(this.mGoBonusExpired, false);
            }

            
        }
    }

    private void Update()
    {
        if (this.mIsStartTimer)
        {
            this.UpdateExpireTime();
        }
    }

    private void UpdateExpireTime()
    {
        if (null != this.mLblExpireDate)
        {
            string s = string.Empty;
            DateTime d1 = GameTime.GetDateTimeFromUnixTime((long)this.mExpireDate);
            DateTime d2 = GameTime.GetDateTimeFromUnixTime(GameTime.ServerUtcNow);
            TimeSpan subTime = d1 - d2;
            if (0 < subTime.TotalSeconds)
            {
                // Under a day, the text uses the hours-minutes-seconds format; otherwise it uses
                // the day format, so 1 day 2 hours passes days 1 and hours 2.
                if (subTime.TotalDays < 1)
                {
                    s = string.Format(StringTable.Get("ustr.time.left"), subTime.Hours, subTime.Minutes, subTime.Seconds);
                }
                else
                {
                    s = string.Format(StringTable.Get("ustr.time.left.day"), subTime.Days, subTime.Hours, subTime.Minutes, subTime.Seconds);
                }
            }
            else
            {
                s = string.Format(StringTable.Get("ustr.time.left"), 0, 0, 0);

                // When the bonus countdown ends, Refresh re-runs UpdateReward, which finds server
                // time past the limit and retargets the countdown to end_date. When the end
                // countdown reaches zero, the timer stops and the label stays at zeros.
                if (mIsBonus)
                    Refresh();
                else
                    mIsStartTimer = false;
            }

            this.mLblExpireDate.text = s;
        }
    }
}
