/*
 * Shows the top ranker in the capture festival ranking and lets the player look that ranker up.
 * SetData stores the ranker and redraws the profile sprite, name and score; with null it shows the
 * placeholder profile and empty labels. Clicking a ranker other than the player sends a
 * find-friend request by that ranker's name.
 */
using UnityEngine;
using TelnezoRpg;

public class DlgCaptureFestival_CapturePanel_ChampionItem : MonoBehaviour
{
    const int SPECIAL_GRADE = 3;

    const string ICON_GRADE_FIRST = "icon_220";
    const string ICON_GRADE_SECOND = "icon_221";
    const string ICON_GRADE_THIRD = "icon_222";
    const string ICON_GRADE_OTHERS = "icon_219";

    UILabel mLblName;
    UILabel mLblScore;

    UISprite mSpIcon;
    UISprite mSpProfile;
    UISprite mSpProfileGuess;

    RankUser mRankUser;

    private void Awake()
    {
        mLblName = transform.Find("TxtName").GetComponent<UILabel>();
        mLblScore = transform.Find("TxtScore").GetComponent<UILabel>();

        mSpIcon = transform.Find("Icon").GetComponent<UISprite>();
        mSpProfile = transform.Find("Profile").GetComponent<UISprite>();
        mSpProfileGuess = transform.Find("ProfileGuess").GetComponent<UISprite>();
    }

    public void SetData(RankUser rankUser)
    {
        mRankUser = rankUser;

        Refresh();
    }

    void Refresh()
    {
        UpdateProfile();
        UpdateGrade();
        UpdateData();

    }

    void UpdateProfile()
    {
        // A null ranker shows the ProfileGuess placeholder in place of the profile icon.
        if (mRankUser == null)
        {
            NGUITools.SetActive(mSpProfile.gameObject, false);
            NGUITools.SetActive(mSpProfileGuess.gameObject, true);
            return;
        }

        mSpProfile.spriteName = mRankUser.ProfileIcon;
        NGUITools.SetActive(mSpProfile.gameObject, true);
        NGUITools.SetActive(mSpProfileGuess.gameObject, false);
    }

    public void OnClick()
    {
        // Nothing is sent for an empty slot, or when the champion's name equals the player's own
        // name.
        if (mRankUser == null || mRankUser.Name.Equals(UserDataManager.instance.User.Name))
        {
            return;
        }
        Client.instance.RequestFindFriend(mRankUser.Name);
    }

    void UpdateGrade()
    {
    }

    void UpdateData()
    {
        mLblName.text = (mRankUser != null) ? mRankUser.Name : string.Empty;
        // The score goes into the localized count string as its first argument. An empty slot
        // clears both labels.
        mLblScore.text = (mRankUser != null) ? string.Format(StringTable.Get("ustr.festival.capture.count"), mRankUser.Score.ToString()) : string.Empty;
    }
}
