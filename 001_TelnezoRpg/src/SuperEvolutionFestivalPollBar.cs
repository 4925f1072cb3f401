/*
 * Draws a two-sided poll bar. Awake caches the labels, the two bar sprites and the split marker,
 * and fixes the total bar length as the sum of the two sprites' starting widths. Refresh turns two
 * vote counts into percentages with one decimal, then sizes each side, moves the marker and
 * labels, and enlarges the leading side's label.
 */
using System.Text;
using UnityEngine;

public class SuperEvolutionFestivalPollBar : MonoBehaviour
{
    const UILabel.FontSizeCategory SMALL_SIZE = UILabel.FontSizeCategory.Size1;
    const UILabel.FontSizeCategory BIG_SIZE = UILabel.FontSizeCategory.Size5;
    const UILabel.FontSizeCategory DEFAULT_SIZE = UILabel.FontSizeCategory.Size3;

    /// <summary>
    /// This is the total bar length, set once in Awake. Refresh splits it between the two sprites.
    /// </summary>
    int mBarMax;
    UILabel mLbLeftPercent;
    UILabel mLbRightPercent;
    
    UISprite mSpBarLeft;
    UISprite mSpBarRight;
    Transform mTrBarPoint;
    
    void Awake()
    {
        mLbLeftPercent = transform.Find("PointLeft/LeftLabel").GetComponent<UILabel>();
        if (mLbLeftPercent == null)
        {
            CloverLog.LogError("mLbLeftPercent is null");
            return;
        }

        mLbRightPercent = transform.Find("PointRight/RightLabel").GetComponent<UILabel>();
        if (mLbRightPercent == null)
        {
            CloverLog.LogError("mLbRightPercent is null");
            return;
        }
        
        mSpBarLeft = transform.Find("PointLeft/Left").GetComponent<UISprite>();
        if (mSpBarLeft == null)
        {
            CloverLog.LogError("mSpBarLeft is null");
            return;
        }

        mSpBarRight = transform.Find("PointRight/Right").GetComponent<UISprite>();
        if (mSpBarRight == null)
        {
            CloverLog.LogError("mSpBarRight is null");
            return;
        }

        mTrBarPoint = transform.Find("PointLeft/Point");
        if (mTrBarPoint == null)
        {
            CloverLog.LogError("mBarPoint is null");
            return;
        }

        // For example, starting widths of 200 and 200 give a bar length of 400.
        mBarMax = mSpBarLeft.width + mSpBarRight.width;
    }

    public void Refresh(int leftPollCount, int rightPollCount)
    {
        // 왼쪽 퍼센트 계산. floor 함수 때문에 소수 두자리에서 잘라냄.
        float leftPercent = 0;
        if (leftPollCount != 0)
        {
            // The left percentage is truncated to one decimal. For example, with counts 1 and 2:
            // 1/3*1000 = 333.3, floored to 333, times 0.1 gives 33.3. The guard means the sum is
            // never zero here, provided the counts are not negative.
            leftPercent = Mathf.FloorToInt((float)leftPollCount / (leftPollCount + rightPollCount) * 1000) * 0.1f;
        }

        // 오른쪽은 100 에서 왼쪽 퍼센트를 빼서 계산. 오른쪽 투표가 0 일 땐 오른쪽은 0 으로 나오게.
        float rightPercent = 0;
        if(rightPollCount != 0)
        {
            // For counts 1 and 2 the right side is 66.7. For counts 0 and 5, left stays 0 and
            // right becomes 100.
            rightPercent = 100 - leftPercent;
        }

        StringBuilder builder = new StringBuilder();
        builder.Append(leftPercent);
        builder.Append('%');

        mLbLeftPercent.text = builder.ToString();

        builder = new StringBuilder();
        builder.Append(rightPercent);
        builder.Append('%');

        mLbRightPercent.text = builder.ToString();

        // 50 : 50
        if(leftPercent == 0 && rightPercent == 0)
        {
            // Both percentages are zero only when both counts are zero. Each side then gets half
            // the bar, and both labels are forced to "50%".
            int half = System.Convert.ToInt32(mBarMax * 0.5f);
            
            mSpBarLeft.width  = half;
            mSpBarRight.width = half;

            mTrBarPoint.localPosition = new Vector3(half, 0, 0);
            
            // Each label sits at the middle of its half, and the right label uses the mirrored
            // negative offset.
            mLbLeftPercent.transform.localPosition  = new Vector3( half / 2f, 0, 0);
            mLbRightPercent.transform.localPosition = new Vector3(-half / 2f, 0, 0);

            mLbLeftPercent.text  = "50%";
            mLbRightPercent.text = "50%";
        }
        else
        {
            // Equal shares use the default size. Otherwise the larger share gets the big font and
            // the smaller one the small font.
            if(leftPercent == rightPercent)
            {
                mLbLeftPercent.SelectedFontSizeCategory  = DEFAULT_SIZE;
                mLbRightPercent.SelectedFontSizeCategory = DEFAULT_SIZE;
            }
            else if(leftPercent < rightPercent)
            {
                mLbLeftPercent.SelectedFontSizeCategory  = SMALL_SIZE;
                mLbRightPercent.SelectedFontSizeCategory = BIG_SIZE;
            }
            else
            {
                mLbLeftPercent.SelectedFontSizeCategory  = BIG_SIZE;
                mLbRightPercent.SelectedFontSizeCategory = SMALL_SIZE;
            }

            // 퍼센트가 5% 보다 작으면 라벨을 숨겨준다.
            NGUITools.SetActive(mLbLeftPercent.gameObject,  leftPercent  < 5 ? false : true);
            NGUITools.SetActive(mLbRightPercent.gameObject, rightPercent < 5 ? false : true);

            // Convert.ToInt32 rounds to the nearest whole number. With a bar length of 400, 33.3%
            // gives 133.2, rounded to 133, and 66.7% gives 266.8, rounded to 267.
            mSpBarLeft.width  = System.Convert.ToInt32(mBarMax * leftPercent * 0.01f);
            mSpBarRight.width = System.Convert.ToInt32(mBarMax * rightPercent * 0.01f);

            // The marker sits at the unrounded boundary between the two sides.
            mTrBarPoint.localPosition = new Vector3(mBarMax * leftPercent * 0.01f, 0, 0);
            
            // After resizing, each label is centred on its own sprite.
            mLbLeftPercent.transform.localPosition  = new Vector3(mSpBarLeft.width / 2f, 0, 0);
            mLbRightPercent.transform.localPosition = new Vector3(-mSpBarRight.width / 2f, 0, 0);
        }

    }
}
