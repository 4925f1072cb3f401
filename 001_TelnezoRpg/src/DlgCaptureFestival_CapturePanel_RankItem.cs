/*
 * Draws one ranking row below the champion: a rank badge, a name and a score copied from a
 * RankUser. Ranks 1 to 3 get their own badge icons. Any other rank gets the common icon plus a
 * visible number label.
 */
using UnityEngine;
using TelnezoRpg;

public class DlgCaptureFestival_CapturePanel_RankItem : MonoBehaviour
{
    const int SPECIAL_GRADE = 3;

    const string ICON_GRADE_FIRST = "icon_220";
    const string ICON_GRADE_SECOND = "icon_221";
    const string ICON_GRADE_THIRD = "icon_222";
    const string ICON_GRADE_OTHERS = "icon_219";

    UILabel mLblGrade;
    UILabel mLblName;
    UILabel mLblScore;

    UISprite mSpIcon;

    uint mGrade;
    uint mScore;
    string mName = string.Empty;

    private void Awake()
    {
        mLblGrade = transform.Find("Grade/Txt").GetComponent<UILabel>();
        mLblName = transform.Find("Info/TxtName").GetComponent<UILabel>();
        mLblScore = transform.Find("Info/TxtScore").GetComponent<UILabel>();

        mSpIcon = transform.Find("Grade/Icon").GetComponent<UISprite>();
    }

    /// <summary>
    /// rankUser must be non-null, since its fields are read directly. The panel passes only entries
    /// that exist in its list.
    /// </summary>
    public void SetData(RankUser rankUser)
    {
        mGrade = rankUser.Rank;
        mScore = (uint)rankUser.Score;
        mName = rankUser.Name;
        Refresh();
    }

    void Refresh()
    {
        UpdateGrade();
        UpdateData();
    }

    void UpdateGrade()
    {
        if (mGrade == 1)
        {
            mSpIcon.spriteName = ICON_GRADE_FIRST;
        }
        else if (mGrade == 2)
        {
            mSpIcon.spriteName = ICON_GRADE_SECOND;
        }
        else if (mGrade == 3)
        {
            mSpIcon.spriteName = ICON_GRADE_THIRD;
        }
        else
        {
            mSpIcon.spriteName = ICON_GRADE_OTHERS;
            mLblGrade.text = mGrade.ToString();
        }
        // The number label shows only above rank 3. Rank 5 shows icon_219 with "5", while rank 2
        // shows icon_221 and hides the label, which keeps its old text. Rank 0 sets the label to
        // "0" but leaves it hidden.
        NGUITools.SetActive(mLblGrade.gameObject, mGrade > 3);
    }

    void UpdateData()
    {
        mLblName.text = mName;
        mLblScore.text = mScore.ToString();
    }
}
