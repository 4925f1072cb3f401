/*
 * Fills one quest card in the rolling view with a monster icon and name, the quest text with its
 * progress count, and a completed marker. SetData stores its inputs and redraws. Missing quest
 * data or missing progress swaps the card to its disabled look instead.
 */
using System.Text;
using TelnezoRpg;
using UnityEngine;

public class DlgMonthlyMonster_QuestItem : MonoBehaviour
{
    Completed mCompleted;
    Protocol.MsgMonthlyMonsterData mMonthlyMonsterData;
    Protocol.MsgUserMonthlyMonsterQuest mUserMonthlyMonsterQuest;
    bool mIsCompleted;

    #region MonoBehaviour methods

    private void Awake()
    {
        mCompleted = transform.Find("Contents/Completed").GetComponent<Completed>();
    }

    #endregion

    #region public methods

    public void SetData(Protocol.MsgMonthlyMonsterData monthlyMonsterData, Protocol.MsgUserMonthlyMonsterQuest userMonthlyMonsterQuest, bool isCompleted)
    {
        mMonthlyMonsterData = monthlyMonsterData;
        mUserMonthlyMonsterQuest = userMonthlyMonsterQuest;
        mIsCompleted = isCompleted;

        Refresh();
    }

    private void Refresh()
    {
        // If either value is null, Contents is hidden and Disabled is shown; nothing else is
        // redrawn, so earlier text stays under the hidden Contents.
        if(mMonthlyMonsterData == null || mUserMonthlyMonsterQuest == null)
        {
            SetActive(false);
            return;
        }

        SetActive(true);

        UpdateQuestMonster();
        UpdateQuestContent();
        UpdateCompleted();
    }

    private void UpdateQuestMonster()
    {
        Transform trMonsterIcon = transform.Find("Contents/Monster/MonsterIcon");
        Protocol.MsgMonster monster = GameDataManager.instance.GetMonster(mMonthlyMonsterData.monster_uid, true);
        MonsterLoader.SetMonsterIcon(monster.resource_name, Protocol.MonsterStatWeightType.MEDIUM, trMonsterIcon.gameObject);

        UILabel txtLabel = transform.Find("Contents/Monster/Label").GetComponent<UILabel>();
        txtLabel.text = string.Format(StringTable.Get("ustr.monthly.monster.reward.name"), StringTable.Get(monster.name));
    }

    private void UpdateQuestContent()
    {
        UILabel txtLabel = transform.Find("Contents/Label").GetComponent<UILabel>();

        StringBuilder contentBuilder = new StringBuilder();
        contentBuilder.Append(StringTable.Get(mMonthlyMonsterData.quest_str));
        contentBuilder.Append(" (");
        // With count 2 and goal 5, the label is the quest text followed by " (", the string
        // formatted with 2 and 5, and ")".
        contentBuilder.Append(string.Format(StringTable.Get("ustr.friend.common.numb.of.friend"), mUserMonthlyMonsterQuest.count, mUserMonthlyMonsterQuest.goal_count));
        contentBuilder.Append(")");

        txtLabel.text = contentBuilder.ToString();
    }

    private void UpdateCompleted()
    {
        mCompleted.Show(mIsCompleted, false, true);
    }

    /// <summary>
    /// Shows the marker as completed with the animation flag set, regardless of mIsCompleted;
    /// UpdateCompleted leaves that flag false.
    /// </summary>
    public void ShowCompletedAnim()
    {
        mCompleted.Show(true, true, true);
    }

    #endregion

    #region private methods

    /// <summary>
    /// Contents and Disabled are always set opposite to each other.
    /// </summary>
    private void SetActive(bool bActive)
    {
        NGUITools.SetActive(transform.Find("Contents").gameObject, bActive);
        NGUITools.SetActive(transform.Find("Disabled").gameObject, !bActive);
    }

    #endregion
}
