/*
 * Base component for the bottom boxes. Show activates or deactivates the object and calls the
 * virtual Refresh only when showing it; subclasses override Refresh. Helpers set the title, roll a
 * score counter up from its last value, and fill the next-reward labels. The handler for
 * RSP_GET_EVENT_LIST is registered only while the box is enabled.
 */
using System.Collections;
using TelnezoRpg;
using UnityEngine;
using Protocol;
using Clover;

public class DlgSuperEvolutionFestival_BaseBox : MonoBehaviour
{
    #region Delegate

    /// <summary>
    /// Returns true when the handler took care of closing.
    /// </summary>
    public delegate bool DelegateCloseFestival();  

    #endregion   

    #region Field

    /// <summary>
    /// The default handles nothing and returns false until the dialog assigns a callback.
    /// </summary>
    public DelegateCloseFestival OnBtnCloseFestival = delegate()
    {
        return false;
    };

    /// <summary>
    /// A string-table key; Start localizes it into the title label if it is non-empty.
    /// </summary>
    public string Title = string.Empty;

    private UILabel mLblTitle;
    private UINumberRolling mUINumberRolling;

    /// <summary>
    /// The last score shown, so the next roll starts from it.
    /// </summary>
    private int mRollingNumber;

    #endregion

    #region MonoBehaviour

    protected virtual void OnEnable()
    {
        // Registering in OnEnable and removing in OnDisable ties packet handling to whether the
        // box is active.
        Client.instance.RegisterPacketHandler(this, (uint)PacketId.RSP_GET_EVENT_LIST);
    }

    protected virtual void OnDisable()
    {
        Client.instance.UnregisterPacketHandler(this);
    }

    protected virtual void Awake()
    {
        // Both children are optional; if one is missing, SetTitle or UpdateCounter does nothing.
        var title = transform.Find("Head/TxtTitle");
        if (title != null)
        {
            mLblTitle = title.GetComponent<UILabel>();
        }

        var rolling = transform.Find("Contents/Counter/UINumberRolling");
        if (rolling != null)
        {
            mUINumberRolling = rolling.GetComponent<UINumberRolling>();
        }
    }

    protected virtual void Start()
    {
        if (!string.IsNullOrEmpty(Title))
        {
            SetTitle(StringTable.Get(Title));
        }
    }

    #endregion

    #region Method

    protected void SetTitle(string s)
    {
        if (mLblTitle == null)
        {
            return;
        }
        mLblTitle.text = s;
    }

    public virtual void Show(bool b)
    {
        NGUITools.SetActive(gameObject, b);
        if (b)
        {
            Refresh();
        }
    }

    protected virtual void Refresh()
    {

    }

    /// <summary>
    /// Snaps the counter to the previous score, then rolls it to the new one and saves it. For
    /// example, with a previous score of 120 and a new score of 150, it shows 120 and rolls to 150,
    /// and mRollingNumber becomes 150.
    /// </summary>
    protected IEnumerator UpdateCounter(int score, int rollingCnt)
    {
        if (mUINumberRolling == null)
        {
            yield break;
        }

        yield return new WaitForSeconds(0.1f);
        mUINumberRolling.SetNumber(mRollingNumber, 0, 0, LeanTweenType.easeInOutSine);
        yield return new WaitForSeconds(0.1f);
        mUINumberRolling.SetNumber(score, 1, rollingCnt, LeanTweenType.easeOutSine, 0.3f);
        mRollingNumber = score;
    }

    /// <summary>
    /// Looks up the next OTHER-actor reward. Once reward_idx reaches the number of SELF skill
    /// rewards, the query uses global_count; before that it uses 0. For example, with 3 skill
    /// rewards, index 3 queries with global_count and index 2 queries with 0. It returns silently
    /// if there is no reward or a label is missing.
    /// </summary>
    protected void UpdateNextReward(MsgSuperEvolutionFestivalReward.Type type, int reward_idx, uint global_count)
    {
        MsgSuperEvolutionFestivalReward nextReward = null;
        int nSkillRewardCount = GameDataManager.instance.GetSEFRewardDatas(MsgSuperEvolutionFestivalReward.Type.SKILL, MsgSuperEvolutionFestivalReward.Actor.SELF).Count;

        if (reward_idx >= nSkillRewardCount)
        {
            nextReward = GameDataManager.instance.GetSEFNextRewardData(type, MsgSuperEvolutionFestivalReward.Actor.OTHER, global_count);
        }
        else
        {
            nextReward = GameDataManager.instance.GetSEFNextRewardData(type, MsgSuperEvolutionFestivalReward.Actor.OTHER, 0);
        }

        if (nextReward == null)
        {
            return;
        }
        
        Transform nextRewardCountTr = transform.Find("Contents/GiftInfo/TxtTitle");
        if (nextRewardCountTr == null)
        {
            return;
        }

        Transform nextRewardTr = transform.Find("Contents/GiftInfo/Gift/TxtCount");  
        if (nextRewardTr == null)
        {
            return;
        }

        UILabel nextRewardCountLabel = nextRewardCountTr.GetComponent<UILabel>();
        UILabel nextRewardLabel = nextRewardTr.GetComponent<UILabel>();

        if (nextRewardCountLabel != null && nextRewardLabel != null)
        {
            // The target count is formatted with currency grouping; the reward amount is shown as
            // a plain number.
            nextRewardCountLabel.text = string.Format(StringTable.Get("ustr.festival.capture.aim.count"), Utils.ToCurrency(nextReward.count));
            nextRewardLabel.text = nextReward.reward.amount.ToString();
        }
    }

    #endregion
}
