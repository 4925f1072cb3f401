/*
 * Summary view for receiving all gifts at once. It totals the gold, gem and energy amounts from a
 * gift list and adds one row prefab per currency with a non-zero total. It keeps the description
 * object under the same grid and returns how many rows were added.
 */
using UnityEngine;
using System.Collections.Generic;
using TelnezoRpg;
using Protocol;

public class ReceiveAllUserGift : MonoBehaviour
{
    private GameObject mGoDesc = null;
    private Transform mTrItems = null;
    private UIGrid mGrid = null;

    private void Awake()
    {
        Transform thisTransform = transform;
        this.mTrItems = thisTransform.Find("Items");
        this.mGoDesc = thisTransform.Find("Desc").gameObject;
        this.mGrid = this.mTrItems.GetComponent<UIGrid>();
    }

    public int SetData(List<MsgUserGift> gifts)
    {
        GameObject prefabItem = ResourceManager.instance.Load("UI/Lobby/Gift/ReceiveAllUserGift_Item") as GameObject;
        uint goldAmount = 0;
        uint gemAmount = 0;
        uint energyAmount = 0;

        for (int i = 0; i < gifts.Count; i++)
        {
            // All three gem kinds add into one gem total; gifts with any other uid are skipped and
            // get no row.
            switch (gifts[i].gift_uid)
            {
                case (uint)SpecialUid.Gold:
                    goldAmount += gifts[i].gift_amount;
                    break;
                case (uint)SpecialUid.Gem:
                case (uint)SpecialUid.Clan_Reward_Gem:
                case (uint)SpecialUid.Clan_Reward_Free_Gem:
                    gemAmount += gifts[i].gift_amount;
                    break;
                case (uint)SpecialUid.Energy:
                    energyAmount += gifts[i].gift_amount;
                    break;
                default:
                    continue;
            }
        }
        // Rows are added in the order gem, gold, energy. Example: Gem 100, Clan_Reward_Gem 50 and
        // Gold 20 give a gem row of 150 and a gold row of 20, returning 2. Each call adds new rows
        // without removing earlier ones.
        int showItems = 0;

        if (gemAmount > 0)
        {
            ++showItems;
            GameObject goItem = GameObject.Instantiate(prefabItem) as GameObject;
            goItem.transform.SetParent(mTrItems, false);
            ReceiveAllUserGift_Item receiveItem = goItem.GetComponent<ReceiveAllUserGift_Item>();
            receiveItem.SetData(SpecialUid.Gem, gemAmount);
        }
        if (goldAmount > 0)
        {
            ++showItems;
            GameObject goItem = GameObject.Instantiate(prefabItem) as GameObject;
            goItem.transform.SetParent(mTrItems, false);
            ReceiveAllUserGift_Item receiveItem = goItem.GetComponent<ReceiveAllUserGift_Item>();
            receiveItem.SetData(SpecialUid.Gold, goldAmount);
        }
        if (energyAmount > 0)
        {
            ++showItems;
            GameObject goItem = GameObject.Instantiate(prefabItem) as GameObject;
            goItem.transform.SetParent(mTrItems, false);
            ReceiveAllUserGift_Item receiveItem = goItem.GetComponent<ReceiveAllUserGift_Item>();
            receiveItem.SetData(SpecialUid.Energy, energyAmount);
        }

        // The description is moved under Items before Reposition so the grid places it along with
        // the rows.
        mGoDesc.transform.SetParent(mTrItems);
        NGUITools.SetActive(mGoDesc, false);
        NGUITools.SetActive(mGoDesc, true);

        mGrid.Reposition();

        return showItems;
    }
}
