/*
 * Draws one milestone reward slot: the quest count needed, the reward icon and name, and a
 * completed marker. The quest dialog calls SetData on each redraw and calls ShowCompletedAnim when
 * a reward is newly earned. It reads Completed to tell which rewards were already shown as done.
 */
using Protocol;
using TelnezoRpg;
using UnityEngine;

public class DlgMonthlyMonster_Quest_RewardItem : MonoBehaviour
{
    RewardUIHelper mRewardUIHelper = null;
    Completed mCompleted = null;
    MsgMonthlyMonsterReward mReward;
    bool mIsCompleted;

    #region MonoBehaviour methods

    private void Awake()
    {
        mCompleted = transform.Find("Completed").GetComponent<Completed>();
    }

    #endregion

    #region public methods

    public void SetData(MsgMonthlyMonsterReward reward, bool isCompleted)
    {
        mReward = reward;
        mIsCompleted = isCompleted;

        // A null reward is still stored along with the completed flag, but nothing is redrawn.
        if(mReward == null)
        {
            return;
        }

        Refresh();
    }

    private void Refresh()
    {
        UpdateRewardCondition();
        UpdateReward();
        UpdateCompleted();
    }

    private void UpdateRewardCondition()
    {
        UILabel txtMission = transform.Find("TxtMission").GetComponent<UILabel>();
        txtMission.text = string.Format(StringTable.Get("ustr.monthly.monster.reward.cnt"), mReward.complete_cnt);
        txtMission.ShrinkContentWithHeight(64);
    }

    private void UpdateReward()
    {
        string textureName = string.Empty;
        // Default atlas path passed into Fill by reference; it is used only if Fill leaves it
        // unchanged.
        string atlasPath = "UIAtlas/_common";
        string spriteName = string.Empty;
        string title = string.Empty;
        string desc = string.Empty;
        Vector3 iconScale = Vector3.one;
        if (mRewardUIHelper == null)
        {
            mRewardUIHelper = new RewardUIHelper();
        }
        mRewardUIHelper.Set(mReward.reward);
        mRewardUIHelper.Fill(ref textureName, ref atlasPath, ref spriteName, ref desc, ref iconScale, ref title);

        UISprite iconSprite = transform.Find("ItemIcon/Sprite").GetComponent<UISprite>();
        iconSprite.atlas = ResourceManager.instance.LoadUIAtlas(atlasPath);
        iconSprite.spriteName = spriteName;
        // Resizes the sprite to its native pixel size after the atlas and sprite change.
        iconSprite.MakePixelPerfect();

        UILabel txtTitle = transform.Find("TxtName").GetComponent<UILabel>();
        txtTitle.text = string.Format(StringTable.Get("ustr.reward.common.format"), title, desc);
    }

    private void UpdateCompleted()
    {
        mCompleted.Show(mIsCompleted, false, false);
    }

    /// <summary>
    /// Plays the marker without changing mIsCompleted, so Completed still returns the value from
    /// the last SetData.
    /// </summary>
    public void ShowCompletedAnim()
    {
        mCompleted.Show(true, true, false);
    }

    public bool Completed
    {
        get
        {
            return mIsCompleted;
        }
    }

    public MsgMonthlyMonsterReward GetMonthlyMonsterReward()
    {
        return mReward;
    }

    #endregion
}
