/*
 * Shows the five reward items of an exploration entry in the first five child item icons; if fewer
 * than five icons are found, none are set.
 */
using UnityEngine;
using TelnezoRpg;
using Protocol;

public class DescItemIcons : MonoBehaviour
{
    [GetComponentInChildren(true)]
    public ItemIcon[] items;

    public void SetItems(MsgExplorationSubData data)
    {
        if (this.items == null ||
            this.items.Length < 5)
            return;

        this.items[0].SetData(data.reward_uid1, 1f);
        this.items[1].SetData(data.reward_uid2, 1f);
        this.items[2].SetData(data.reward_uid3, 1f);
        this.items[3].SetData(data.reward_uid4, 1f);
        this.items[4].SetData(data.reward_uid5, 1f);
    }
}
