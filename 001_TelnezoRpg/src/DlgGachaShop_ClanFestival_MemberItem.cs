/*
 * A clan member row that shows a profile icon, a name and a gift count. SetData stores the values
 * and redraws straight away. Clicking the row sends a friend search for the shown name, except
 * when that name matches the local user's own name.
 */
using UnityEngine;
using Protocol;
using TelnezoRpg;

public class DlgGachaShop_ClanFestival_MemberItem : MonoBehaviour
{
    UISprite mSpProfile;
    UILabel mLblName;
    UILabel mLblCount;

    uint mUserProfileIconUID;
    /// <summary>
    /// These defaults only matter if Refresh runs before SetData; SetData always overwrites them.
    /// </summary>
    UserCharType mCharType = UserCharType.Knight;
    UserCharSkinType mSkinType = UserCharSkinType.Default;

    string mName;
    uint mGiftCount;

    private void Awake()
    {
        Transform _trThis = transform;
        mLblName = _trThis.Find("Btn/Name").GetComponent<UILabel>();
        mLblCount = _trThis.Find("Btn/TxtCount").GetComponent<UILabel>();

        mSpProfile = _trThis.Find("Btn/SpProfile").GetComponent<UISprite>();

        this.SetBtnHandler("Btn", "OnBtnClick");
    }

    void Refresh()
    {
        if(mLblName != null)
        {
            mLblName.text = mName;
        }

        if (mLblCount != null)
        {
            mLblCount.text = mGiftCount.ToString();
        }
        
        if(mSpProfile != null)
        {
            // The sprite name is built from three parts together (icon uid, character type, skin
            // type), so a change to any one of them needs a refresh.
            mSpProfile.spriteName = StringHelper.GetProfileIconName(mUserProfileIconUID, mCharType, mSkinType);
        }
    }

    public void SetData(uint user_profile_icon_uid, UserCharType char_type, UserCharSkinType skin_type, string name, uint giftCount)
    {
        mName = name;
        mUserProfileIconUID = user_profile_icon_uid;
        mCharType = char_type;
        mSkinType = skin_type;
        mGiftCount = giftCount;

        Refresh();
    }

    /// <summary>
    /// The search uses the label text rather than mName, so it relies on Refresh having copied the
    /// name into the label; an empty label is sent as is.
    /// </summary>
    private void OnBtnClick()
    {
        if (mLblName != null && mLblName.text != UserDataManager.instance.User.Name)
        {
            Client.instance.RequestFindFriend(mLblName.text);
        }
    }
}
