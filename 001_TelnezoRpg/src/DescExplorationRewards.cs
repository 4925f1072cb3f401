/*
 * Writes reward drop percentages for an exploration entry into four child percent rows. The first
 * three rows show the low, mid and high drop chances from the table chosen by the recommended
 * monster count. The fourth row shows a lucky item rate plus the bonus from
 * GetCalculatedRateForLuckyItem.
 */
using UnityEngine;
using TelnezoRpg;
using Protocol;

public class DescExplorationRewards : MonoBehaviour
{
    [GetComponentInChildren(true)]
    public DescExplorationRewardPercent[] m_DescsReward;
    private uint lucky_prob = 0;

    public void SetRewards(MsgExplorationSubData data, int cnt_recomend_mons = 0, int min = 0, uint lucky_item = 0)
    {
        if (this.m_DescsReward == null ||
            this.m_DescsReward.Length < 4)
            return;

        MsgExplorationRewardTable reward_table_data = data.GetDefaultDropTable(cnt_recomend_mons);
        if (reward_table_data == null)
            return;

        this.m_DescsReward[0].lb_percent.text = string.Format("{0}%", reward_table_data.low_drop_prob);
        this.m_DescsReward[1].lb_percent.text = string.Format("{0}%", reward_table_data.mid_drop_prob);
        this.m_DescsReward[2].lb_percent.text = string.Format("{0}%", reward_table_data.high_drop_prob);

        MsgUserExploration user_data = data.GetUserExplorationData();
        // While an exploration is running or waiting to be collected, the lucky item comes from
        // the user's saved exploration. Otherwise the caller's lucky_item value is used directly
        // as the rate.
        if (user_data != null && 
            (user_data.IsStillExploring() || user_data.IsAbleToRecieve()))
        {
            lucky_prob = 0;
            var lucky_uitem = GameDataManager.instance.GetItem(user_data.item);
            
            if (lucky_uitem != null && lucky_uitem.mapsearch_lucky_item_data != null)
                lucky_prob = lucky_uitem.mapsearch_lucky_item_data.rate_value;
        }
        else
            lucky_prob = lucky_item;

        this.m_DescsReward[3].lb_percent.text = string.Format("{0}%", lucky_prob + data.GetCalculatedRateForLuckyItem(null, cnt_recomend_mons, min));
    }
}
