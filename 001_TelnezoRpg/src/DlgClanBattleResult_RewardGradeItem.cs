using UnityEngine;
using Protocol;

/// <summary>
/// A row of a boss battle result's reward grades: the grade, its reward's amount, and a mark when the
/// battle reached that grade.
/// </summary>
public class DlgClanBattleResult_RewardGradeItem : MonoBehaviour
{
	public void SetRewardGradeItem(MsgClanBattleReward rewardGrade, uint reachedGrade, long score)
	{
		transform.Find("Grade").GetComponent<UILabel>().text = rewardGrade.grade.ToString();
		transform.Find("Amount").GetComponent<UILabel>().text = rewardGrade.reward != null ? rewardGrade.reward.amount.ToString() : string.Empty;
		NGUITools.SetActive(transform.Find("Reached").gameObject, rewardGrade.grade <= reachedGrade);
	}
}
