/*
 * Completion overlay made of a dark backdrop and an icon. It can be resized from inspector values
 * at Start, and Show displays, hides or animates it.
 */
using TelnezoRpg;
using UnityEngine;

public class Completed : MonoBehaviour
{
    public int DarkWidth;
    public int DarkHeight;
    public int IconWidth;
    public int IconHeight;
    private UISprite mSpDark;
    private UISprite mSpIcon;
    private UILabel mLblCompleted;

    private void Awake()
    {
        this.mSpDark = this.transform.Find("Dark").GetComponent<UISprite>();
        this.mSpIcon = this.transform.Find("Icon").GetComponent<UISprite>();
    }

    private void Start()
    {
        // A size is applied only when both width and height are non-zero; a zero in either keeps
        // the prefab's size.
        if (this.DarkWidth != 0 && this.DarkHeight != 0)
        {
            this.mSpDark.width = this.DarkWidth;
            this.mSpDark.height = this.DarkHeight;
        }

        if (this.IconWidth != 0 && this.IconHeight != 0)
        {
            this.mSpIcon.width = this.IconWidth;
            this.mSpIcon.height = this.IconHeight;
        }
    }

    public void Show(bool b, bool isAnimate = false, bool showDark = true)
    {
        // The backdrop shows only when b and showDark are both true, while the icon follows b
        // alone.
        NGUITools.SetActive(this.mSpDark.gameObject, (!b) ? false : showDark);
        NGUITools.SetActive(this.mSpIcon.gameObject, b);
        if (isAnimate)
        {
            this.Animate();
        }
    }

    private void Animate()
    {
        this.mSpDark.gameObject.GetComponent<UISprite>().alpha = 0f;
        // Fades the backdrop from 0 to 0.588 alpha over one second while the icon shrinks from 2.5
        // (1.5 on z) to 1 with a bounce.
        TweenAlpha tweenAlpha = TweenAlpha.Begin(this.mSpDark.gameObject, 1f, 0.588f, 0f);
        this.mSpIcon.transform.localScale = new Vector3(2.5f, 2.5f, 1.5f);
        TweenScale tweenScale = TweenScale.Begin(this.mSpIcon.gameObject, 1f, new Vector3(1f, 1f, 1f));
        tweenScale.method = UITweener.Method.BounceIn;
    }
}
