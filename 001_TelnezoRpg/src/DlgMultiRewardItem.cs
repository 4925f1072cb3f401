/*
 * One reward cell that shows either a monster portrait or an item icon with an amount. Gifts
 * branch on gift type: monster gifts build a display monster and clear the amount, and other gifts
 * go through RewardUIHelper for the icon and amount. Set-free monster results always take the item
 * route from their reward uid and amount, and leave panel visibility as it was.
 */
using Protocol;
using TelnezoRpg;
using UnityEngine;

public class DlgMultiRewardItem : MonoBehaviour
{
    private Transform mTrItem;
    private Transform mTrMonsterItem;
    private UISprite mSpItem;
    private UILabel mLblAmount;
    private MonsterItem mMonsterItem;

    private void Awake()
    {
        this.mTrItem = base.transform.Find("Contents/Item");
        this.mTrMonsterItem = base.transform.Find("Contents/Monster");
        this.mSpItem = base.transform.Find("Contents/Item/Icon").GetComponent<UISprite>();
        this.mLblAmount = base.transform.Find("TxtAmount").GetComponent<UILabel>();
        this.mMonsterItem = base.transform.Find("Contents/Monster/MonsterItem").GetComponent<MonsterItem>();
    }

    public void SetData(MsgUserGift userGift)
    {
        this.UpdateContents(userGift);
    }

    public void SetData(MsgSetFreeMonsterInfo sfmInfo)
    {
        this.UpdateContents(sfmInfo);
    }

    private void UpdateContents(MsgUserGift userGift)
    {
        // The matching update runs first, then only one of the item and monster panels is left
        // active.
        if (userGift.gift_type == MsgUserGift.GiftType.MONSTER)
        {
            this.UpdateContentsMonster(userGift);
            NGUITools.SetActive(this.mTrItem.gameObject, false);
            NGUITools.SetActive(this.mTrMonsterItem.gameObject, true);
        }
        else
        {
            this.UpdateContentsItem(userGift);
            NGUITools.SetActive(this.mTrItem.gameObject, true);
            NGUITools.SetActive(this.mTrMonsterItem.gameObject, false);
        }
    }

    private void UpdateContents(MsgSetFreeMonsterInfo sfmInfo)
    {
        string resourcePath = string.Empty;
        string spriteName = string.Empty;
        string value = string.Empty;
        string text = string.Empty;
        Vector3 localScale = Vector3.one;
        RewardUIHelper rewardUIHelper = new RewardUIHelper();
        rewardUIHelper.Set(sfmInfo.reward_uid_and_amount);
        // The helper fills its outputs through ref parameters: the second is used as the atlas
        // name and the third as the sprite name. An empty sprite name leaves the previous icon in
        // place.
        rewardUIHelper.Fill(ref resourcePath, ref spriteName, ref value, ref text, ref localScale);
        if (!string.IsNullOrEmpty(value))
        {
            this.mSpItem.atlas = ResourceManager.instance.LoadUIAtlas(spriteName);
            this.mSpItem.spriteName = value;
            // MakePixelPerfect sizes the sprite to its source, then the helper's scale is applied
            // on top.
            this.mSpItem.MakePixelPerfect();
            this.mSpItem.transform.localScale = localScale;
        }

        this.mLblAmount.text = Utils.ToCurrency(sfmInfo.reward_uid_and_amount.amount);
    }

    private void UpdateContentsMonster(MsgUserGift userGift)
    {
        MsgMonster monster = GameDataManager.instance.GetMonster(userGift.gift_uid, true);
        // An unknown gift uid returns here, leaving the previous monster and amount on screen,
        // while UpdateContents still switches to the monster panel.
        if (monster == null)
        {
            return;
        }

        // Builds a display monster at its born grade with the gift's stat weight type, passing 0
        // for the other numeric arguments.
        MsgUserMonster item = GameDataManager.instance.ConvertToDisplayMonster(monster, 0U, monster.born_grade, userGift.instant_monster_meta.stat_weight_type, 0U, 0U, 0U, 0U);
        this.mMonsterItem.SetData(item, false, false, false, true);
        // Monster gifts show no amount text.
        this.mLblAmount.text = string.Empty;
    }

    private void UpdateContentsItem(MsgUserGift userGift)
    {
        string resourcePath = string.Empty;
        string spriteName = string.Empty;
        string value = string.Empty;
        string text = string.Empty;
        Vector3 localScale = Vector3.one;
        RewardUIHelper rewardUIHelper = new RewardUIHelper();
        rewardUIHelper.Set(userGift);
        // Same ref-parameter mapping as for set-free results; the amount comes from gift_amount,
        // formatted as currency.
        rewardUIHelper.Fill(ref resourcePath, ref spriteName, ref value, ref text, ref localScale);
        if (!string.IsNullOrEmpty(value))
        {
            this.mSpItem.atlas = ResourceManager.instance.LoadUIAtlas(spriteName);
            this.mSpItem.spriteName = value;
            this.mSpItem.MakePixelPerfect();
            this.mSpItem.transform.localScale = localScale;
        }

        this.mLblAmount.text = Utils.ToCurrency(userGift.gift_amount);
    }
}
