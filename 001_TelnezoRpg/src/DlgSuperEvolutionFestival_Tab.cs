/*
 * Manages a festival tab header. Start fills the title and description from string-table keys set
 * on the component. Open switches both background sprites to the open look and bounces their
 * height, and Close cancels any running bounce and restores the closed sprite and height.
 */
using System;
using Protocol;
using TelnezoRpg;
using UnityEngine;

public class DlgSuperEvolutionFestival_Tab : MonoBehaviour
{
    private const string OPEN_BG = "panel_286_2";
    private const string CLOSE_BG = "panel_286";
    private const int START_POS = 145;

    private UILabel mLblTitle;
    private UILabel mLblDesc;

    private UISprite mSpBgL;
    private UISprite mSpBgR;

    public string Title = string.Empty;
    public string Desc = string.Empty;

    /// <summary>
    /// LeanTween id of the running open bounce, or -1 when none is running.
    /// </summary>
    private int mLTID = -1;

    protected virtual void Awake()
    {
        this.mLblTitle = transform.Find("Head/TxtTitle").GetComponent<UILabel>();
        this.mLblDesc = transform.Find("Head/TxtDesc").GetComponent<UILabel>();
        this.mSpBgL = transform.Find("BgL").GetComponent<UISprite>();
        this.mSpBgR = transform.Find("BgR").GetComponent<UISprite>();
    }

    protected virtual void Start()
    {
        // Empty keys leave the labels with whatever text they already have.
        if (false == string.IsNullOrEmpty(this.Title))
        {
            this.SetTitle(StringTable.Get(this.Title));
        }

        if (false == string.IsNullOrEmpty(this.Desc))
        {
            this.SetDesc(StringTable.Get(this.Desc));
        }
    }

    protected void SetTitle(string s)
    {
        if (null == this.mLblTitle)
        {
            return;
        }

        this.mLblTitle.text = s;
    }

    protected void SetDesc(string s)
    {
        if (null == this.mLblDesc)
        {
            return;
        }

        this.mLblDesc.text = s;
    }

    public void Open()
    {
        this.mSpBgL.spriteName = OPEN_BG;
        this.mSpBgR.spriteName = OPEN_BG;

        OpenAnimation();
    }

    public void OpenAnimation()
    {
        Action act = () =>
        {
            this.mLTID = -1;
        };

        // Tweens both heights from 144 to 165 over 0.7 s with a bounce ease; the callback clears
        // mLTID when the tween ends.
        LTDescr anim = LeanTween.value(gameObject,
            (val, ratio) =>
            {
                if (null != this.mSpBgL)
                {
                    this.mSpBgL.height = (int)val;
                }
                if (null != this.mSpBgR)
                {
                    this.mSpBgR.height = (int)val;
                }
            }, START_POS - 1, START_POS + 20, 0.7f).setEase(LeanTweenType.easeOutBounce).setOnComplete(act);

        this.mLTID = anim.uniqueId;
    }

    public void Close()
    {
        // Cancelling first keeps a still-running bounce from overwriting the height reset below.
        if (-1 != this.mLTID)
        {
            LeanTween.cancel(this.mLTID);
        }

        this.mSpBgL.spriteName = CLOSE_BG;
        this.mSpBgR.spriteName = CLOSE_BG;

        this.mSpBgL.height = START_POS;
        this.mSpBgR.height = START_POS;
    }
}
