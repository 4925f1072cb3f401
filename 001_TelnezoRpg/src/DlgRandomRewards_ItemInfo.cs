/*
 * A popup describing one reward: OnDialogInit wires the close button, and SetData resolves a
 * display name and a count, then writes them into the TxtName and TxtCount labels.
 */
using UnityEngine;
using TelnezoRpg;
using Protocol;

/// <summary>
/// description : 이벤트 보상 정보 item
/// </summary>
public class DlgRandomRewards_ItemInfo : Dialog
{
    public static string Path = "UI/Common/DlgRandomRewards_ItemInfo";

    protected override void OnDialogInit()
    {
        SetDialogBtnHandler("BtnClose", "OnBtnClose");
    }




    /// <summary>
    /// 아이템 보상 정보 표시
    /// </summary>
    /// <param name="reward"></param>
    public void SetData(MsgBattleRewardInfo reward)
    {
        // The fallbacks are the enum name of reward_type and the reward amount.
        string name = ((BattleRewardType)reward.reward_type).ToString();
        uint count = reward.reward_delta;
        // Precedence is item, then rune, then currency. For an item, the name falls back to the
        // enum name if the item is missing from the table, and the count comes from item_count.
        if (reward.item != null)
        {
            MsgItem item = GameDataManager.instance.GetItem(reward.item.item_uid);
            name = item != null ? StringTable.Get(item.name) : name;
            count = reward.item.item_count;
        }
        else if (reward.rune != null)
        {
            // For runes the count stays at reward_delta.
            name = StringTable.Get(GameDataManager.instance.GetRune(reward.rune.rune_uid).name);
        }
        else if (reward.reward_type == (uint)BattleRewardType.GEM || reward.reward_type == (uint)BattleRewardType.GOLD || reward.reward_type == (uint)BattleRewardType.ENERGY)
        {
            // The localization key is built from the enum name. For example, GEM becomes
            // "ustr.gem".
            name = StringTable.Get("ustr." + name.ToLowerInvariant());
        }
        GetDialogChild("TxtName").GetComponent<UILabel>().text = name;
        GetDialogChild("TxtCount").GetComponent<UILabel>().text = Utils.ToCurrency(count);
    }

}
