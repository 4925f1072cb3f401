/*
 * Fills one member row in the ship bonus list with name, level, profile icon, ship image, ship
 * name and allies buff text. SetData uses the member's own ship, looked up as a shop item, or a
 * default ship when ship_uid is 0, then loads the chosen texture path.
 */
using Protocol;
using TelnezoRpg;
using UnityEngine;

public class DlgClanVersus_ShipBonus_Item : MonoBehaviour
{
    UISprite mSpUserProfile;
    UILabel mLbName;
    UILabel mLbLevel;

    UITexture mTexShip;
    UILabel mLbShipName;
    UILabel mLbShipBonus;

    void Awake()
    {
        Transform userInfoTr = transform.Find("User");
        mSpUserProfile = userInfoTr.Find("ProfileIcon").GetComponent<UISprite>();
        mLbName = userInfoTr.Find("TxtName").GetComponent<UILabel>();
        mLbLevel = userInfoTr.Find("TxtLevel").GetComponent<UILabel>();

        Transform shipTr = transform.Find("Ship");
        mTexShip = shipTr.Find("Ship").GetComponent<UITexture>();
        mLbShipName = shipTr.Find("TxtShipName").GetComponent<UILabel>();

        mLbShipBonus = transform.Find("ShipBonus").GetComponent<UILabel>();
    }

    public void SetData(MsgUserCVCMember cvcMember)
    {
        mLbName.text = cvcMember.name;
        mLbLevel.text = string.Format("{0} {1}", TelnezoRpg.StringTable.Get("ustr.present.level"), cvcMember.level);
        
        // 프로필 아이콘 갱신
        string iconName = StringHelper.GetProfileIconName(cvcMember.user_profile_icon_uid, cvcMember.char_type, cvcMember.skin_type);
        // An empty icon name leaves the sprite as it was.
        if(string.IsNullOrEmpty(iconName) == false)
        {
            mSpUserProfile.spriteName = iconName;
        }

        // 전함 종류
        ShipLobbyType shipType = GameDataManager.instance.GetUserShipTypeByUid(cvcMember.ship_uid, false);
        // Fallback path built from the ship type; replaced by the shop icon path when the member
        // has a ship.
        string texPath = StringHelper.GetShipIconPath(shipType) + "_s";

        string shipBonus = "-";
        // ship_uid 0 takes the else branch: the name comes from GetDefaultShipName, the bonus
        // stays "-" and the type-based texture is used.
        if (cvcMember.ship_uid != 0)
        {
            MsgShopItem msgShopItem = GameDataManager.instance.GetShopItem(cvcMember.ship_uid);

            texPath = string.Format("UI/Shop/{0}_s", msgShopItem.icon);

            //  초기 전함은 뽑을때 부여된 초기 고유명칭이 없음
            if(string.IsNullOrEmpty(cvcMember.ship_name) == false)
            {
                mLbShipName.text = cvcMember.ship_name;
            }
            else
            {
                // Without a custom name, the shop item's name key is translated instead.
                mLbShipName.text = StringTable.Get(msgShopItem.name);
            }

            uint buffValue = 0;
            // Ships without buff metadata keep the "-" bonus text.
            if(msgShopItem.usership_buff_meta != null)
            {
                buffValue = msgShopItem.usership_buff_meta.allies;
                shipBonus = string.Format(StringTable.Get("ustr.clan.vs.ship.buff.all"), buffValue);
            }
        }
        else
        {
            mLbShipName.text = GetDefaultShipName();
        }

        // A load result that is not a Texture becomes null through the as cast.
        mTexShip.mainTexture = ResourceManager.instance.Load(texPath, typeof(Texture)) as Texture;
        mLbShipBonus.text = shipBonus;
    }

    /// <summary>
    /// Uses the name of the first PRODUCT/SHOP_PRODUCT shop item; an empty list or a missing item
    /// gives an empty string.
    /// </summary>
    string GetDefaultShipName()
    {
        string name = string.Empty;
        
        var list = GameDataManager.instance.GetShopItemByItemType(MsgShopItem.ItemType.PRODUCT
                                                                    , MsgShopItem.WhereType.SHOP_PRODUCT
                                                                    , true);
        if (list.Count > 0)
        {
            MsgShopItem msgShopItem = GameDataManager.instance.GetShopItem(list[0]);
            if (msgShopItem != null)
                name = StringTable.Get(msgShopItem.name);
        }

        return name;
    }
}
