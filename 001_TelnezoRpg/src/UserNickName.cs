/*
 * Shows a given name together with the player's current profile icon. Awake caches the label on
 * this object and the child icon sprite. SetNickNameLabel fills both, so it must be called after
 * Awake.
 */
using Protocol;
using TelnezoRpg;
using UnityEngine;

public class UserNickName : MonoBehaviour {

    UISprite mProfileIcon;
    UILabel mLabel;

    void Awake()
    {
        mProfileIcon = transform.Find("Icon/Icon").GetComponent<UISprite>();
        mLabel = GetComponent<UILabel>();
    }

    /// <summary>
    /// 텍스트 프로필 이미지로 전환
    /// </summary>
    /// <param name="name">이름</param>
    public void SetNickNameLabel(string name)
    {
        mLabel.text = name;

        MsgUserProfileIcon icon = GameDataManager.instance.GetUserProfileIcon(UserDataManager.instance.User.UserProfileIconUid);
        mProfileIcon.spriteName = StringHelper.GetUserProfileIconName(icon);
    }
}
