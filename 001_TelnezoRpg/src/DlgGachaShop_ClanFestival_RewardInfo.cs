/*
 * An info dialog that fills four gift slots, each with a title and a description. Slots are found
 * as children named "1" to "4" under Main/Gifts. Slot i reads from index i of three parallel
 * arrays: the item uid string for the title, the string key for the description, and the height
 * for shrinking the text. Slot 2 also has a second description label.
 */
using TelnezoRpg;

public class DlgGachaShop_ClanFestival_RewardInfo : Dialog
{
    public static string Path = "UI/Lobby/GachaShop/Festival/DlgGachaShop_ClanFestival_RewardInfo";

    /// <summary>
    /// These are item uid strings, turned into numeric uids through GetUidByString when the dialog
    /// refreshes.
    /// </summary>
    private string[] strGiftItemUids = {
        "item.clan.festival.gift.001",
        "item.clan.festival.gift.002",
        "item.egg.014",
        "item.egg.015"
       };

    /// <summary>
    /// Slots 2 and 3 share the same description key.
    /// </summary>
    private string[] strDescUids = {
        "ustr.gacha.festival.clan.gift.desc.1",
        "ustr.gacha.festival.clan.gift.desc.2",
        "ustr.gacha.festival.clan.gift.desc.2",
        "ustr.gacha.festival.clan.gift.desc.3"
       };

    private string strDesc2 = "ustr.gacha.festival.clan.gift.desc.2.sub";

    /// <summary>
    /// The label height passed to ShrinkContentWithHeight for each slot, by slot index.
    /// </summary>
    private float[] labelHeights = {
        110.0f,
        70.0f,
        110.0f,
        110.0f
    };

    Protocol.MsgItem[] mItems;

    protected override void OnDialogInit()
    {
        SetDialogBtnHandler("Top/BtnClose", "OnBtnClose");
    }

    protected override void OnDialogRefresh()
    {
        UnityEngine.Transform giftsContainer = GetDialogChild("Main/Gifts");

        // Set description
        if (giftsContainer != null)
        {
            // The fixed bound of 4 must match the length of all three arrays, or indexing will go
            // out of range.
            for (int i = 0; i < 4; i++)
            {
                UnityEngine.Transform trGift = giftsContainer.Find((i+1).ToString());
                if (trGift != null)
                {
                    UILabel title = trGift.Find("Title").GetComponent<UILabel>();

                    if (title != null)
                    {
                        Protocol.MsgItem item = GameDataManager.instance.GetItem(GameDataManager.instance.GetUidByString(strGiftItemUids[i]));

                        // If the item is missing, the title keeps whatever text the prefab already
                        // had.
                        if (item != null)
                        {
                            title.text = StringTable.Get(item.name);
                        }
                    }

                    UILabel desc = trGift.Find("Desc").GetComponent<UILabel>();

                    if(desc != null)
                    {
                        desc.text = StringTable.Get(strDescUids[i]);
                        desc.ShrinkContentWithHeight(labelHeights[i]);
                    }
                }
            }

            // Slot 2's extra label is filled after the loop and shrunk to a height of 40.
            UILabel desc2 = giftsContainer.Find("2/Desc2").GetComponent<UILabel>();

            if (desc2 != null)
            {
                desc2.text = StringTable.Get(strDesc2);
                desc2.ShrinkContentWithHeight(40.0f);
            }
        }
    }
}
