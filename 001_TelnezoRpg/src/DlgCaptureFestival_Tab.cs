/*
 * A collapsible tab header for the capture festival dialog. Title and Desc are string-table keys
 * set on the component and localized in Start. Open switches both background sprites to the open
 * sprite and bounces their height from 144 to 165 over 0.7 s. Close cancels a running tween and
 * puts back the closed sprite at height 145.
 */
using UnityEngine;
using Protocol;
using TelnezoRpg;

public class DlgCaptureFestival_Tab : MonoBehaviour
{
    const string OPEN_BG = "panel_286_2";
    const string CLOSE_BG = "panel_286";
    const int START_POS = 145;

    UILabel mLblTitle;
    UILabel mLblDesc;

    UISprite mSpBgL;
    UISprite mSpBgR;

    public string Title = string.Empty;
    public string Desc = string.Empty;

    /// <summary>
    /// LeanTween id of the running open animation, or -1 when none; onComplete resets it.
    /// </summary>
    int mLTID = -1;

    protected virtual void Awake()
    {
        mLblTitle = transform.Find("Head/TxtTitle").GetComponent<UILabel>();
        mLblDesc = transform.Find("Head/TxtDesc").GetComponent<UILabel>();

        mSpBgL = transform.Find("BgL").GetComponent<UISprite>();
        mSpBgR = transform.Find("BgR").GetComponent<UISprite>();
    }

    protected virtual void Start()
    {
        if (string.IsNullOrEmpty(Title) == false)
        {
            SetTitle(StringTable.Get(Title));
        }

        if (string.IsNullOrEmpty(Desc) == false)
        {
            SetDesc(StringTable.Get(Desc));
        }
    }

    protected void SetTitle(string s)
    {
        if (mLblTitle == null)
            return;

        mLblTitle.text = s;
    }

    protected void SetDesc(string s)
    {
        if (mLblDesc == null)
            return;

        mLblDesc.text = s;
    }

    public void Open()
    {
        mSpBgL.spriteName = OPEN_BG;
        mSpBgR.spriteName = OPEN_BG;
        OpenAnimation();
    }

    public void OpenAnimation()
    {
        System.Action onComplete = () =>
        {
            mLTID = -1;
        };

        // Heights run from START_POS - 1 (144) to START_POS + 20 (165) with a bounce ease.
        LTDescr ltDescr = LeanTween.value(gameObject, (float val, float ratio) =>
        {
            if (mSpBgL != null)
            {
                mSpBgL.height = (int)val;
            }

            if (mSpBgR != null)
            {
                mSpBgR.height = (int)val;
            }
        },
        START_POS - 1, START_POS + 20,
        0.7f).setEase(LeanTweenType.easeOutBounce).setOnComplete(onComplete);

        mLTID = ltDescr.uniqueId;
    }

    public void Close()
    {
        // Cancelling first stops an unfinished tween from overwriting the heights reset below.
        if (mLTID != -1)
        {
            LeanTween.cancel(mLTID);
        }

        mSpBgL.spriteName = CLOSE_BG;
        mSpBgR.spriteName = CLOSE_BG;
        mSpBgL.height = START_POS;
        mSpBgR.height = START_POS;
    }
}
