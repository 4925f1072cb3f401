/*
 * One currency row in the receive-all summary: it picks a large icon sprite for gold, gem or
 * energy and shows the amount formatted by Utils.ToCurrency.
 */
using UnityEngine;
using TelnezoRpg;
using Protocol;

public class ReceiveAllUserGift_Item : MonoBehaviour
{
    private const string SPRITE_NAME_GOLD = "currency_icon_gold_large";
    private const string SPRITE_NAME_GEM = "currency_icon_gem_large";
    private const string SPRITE_NAME_ENERGY = "currency_icon_wing_large";

    private UISprite mIcon = null;
    private UILabel mAmount = null;

    private void Awake()
    {
        Transform thisTransform = transform;
        this.mIcon = thisTransform.Find("Icon").GetComponent<UISprite>();
        this.mAmount = thisTransform.Find("Amount").GetComponent<UILabel>();
    }

    public void SetData(SpecialUid uid, uint amount)
    {
        // Other uids leave the icon as it was. The summary passes Gem for every merged gem total,
        // so the clan gem kinds never reach here from it.
        switch (uid)
        {
            case SpecialUid.Gold:
                this.mIcon.spriteName = SPRITE_NAME_GOLD;
                break;
            case SpecialUid.Gem:
                this.mIcon.spriteName = SPRITE_NAME_GEM;
                break;
            case SpecialUid.Energy:
                this.mIcon.spriteName = SPRITE_NAME_ENERGY;
                break;
        }
        this.mAmount.text = Utils.ToCurrency(amount);
    }
}
