/*
 * Lists a revive event's prizes. The caller sets the title and then calls SetData, which picks
 * either the revive-monster table or the special-reward table. It writes one line per entry,
 * resolving each name by the entry's type.
 */
using System.Collections.Generic;
using Protocol;
using TelnezoRpg;

/// <summary>
/// Info popup of a revive event: what its random table gives, the monsters that may revive or, for the
/// special reward, the reward of enough revives. One line a table entry with its amount.
/// </summary>
public class DlgMonsterSummon_RevivePanel_Info : Dialog
{
    public static string Path = "UI/Lobby/MonsterSummon/DlgMonsterSummon_RevivePanel_Info";

    private UILabel mLbTitle;
    private UILabel mLbDesc;

    protected override void OnDialogInit()
    {
        base.OnDialogInit();
        mLbTitle = GetDialogChild("Title/Label").GetComponent<UILabel>();
        mLbDesc = GetDialogChild("TxtDesc").GetComponent<UILabel>();
        SetDialogBtnHandler("BtnClose", "OnBtnClose");
    }

    public void SetTitle(string title)
    {
        mLbTitle.text = title;
    }

    public void SetData(MsgReviveMonster revive, bool specialReward = false)
    {
        List<string> lines = new List<string>();
        // A null revive or a table that is not found leaves the label empty.
        MsgRandom random = revive == null ? null : GameDataManager.instance.GetRandom(specialReward ? revive.special_reward : revive.revive_monsters_uid);
        if (random != null)
        {
            foreach (MsgRandomItem item in random.items)
            {
                string name;
                // Currency and item entries resolve through their uid. Any other type is read as a
                // monster uid.
                if (item.type == MsgRandomItem.DataType.Currency)
                {
                    name = StringHelper.ToCurrencyFromSpecialUID(item.uid);
                }
                else if (item.type == MsgRandomItem.DataType.Item)
                {
                    name = StringHelper.GetItemNameByUID(item.uid);
                }
                else
                {
                    MsgMonster monster = GameDataManager.instance.GetMonster(item.uid, true);
                    // An unknown monster gives an empty name, so its line reads just " x3".
                    name = monster != null ? StringTable.Get(monster.name) : string.Empty;
                }
                // For example, an entry named Slime with amount 2 gives "Slime x2".
                lines.Add(name + " x" + item.amount);
            }
        }
        mLbDesc.text = string.Join("\n", lines);
    }
}
