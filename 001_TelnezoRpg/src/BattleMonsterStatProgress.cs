/*
 * Drives a UISprite fill bar for a monster stat, animated with iTween value tweens. SetProgress
 * tweens the fill from its current amount to the new ratio, and each tween step goes through
 * OnUpdateProgress, which sets the fill and reports the value to SetOnStatProgress.
 * SetWhiteProgress animates only drops, fading the sprite's alpha as the fill nears its target.
 * Both first stop any tween on this object, so a new call replaces a running animation.
 */
using UnityEngine;

public class BattleMonsterStatProgress : MonoBehaviour
{
    public delegate void deleStatProgress(float value);
    public deleStatProgress SetOnStatProgress;

    /// <summary>
    /// Start and end ratios of the latest white drop; OnUpdateWhiteProgress reads them to work out
    /// the alpha.
    /// </summary>
    private float mAlphaFrom;
    private float mAlphaTo;

    private UISprite mSprite;

    void Awake()
    {
        mSprite = GetComponent<UISprite>();
        mSprite.fillAmount = 0.0f;
    }

    public void SetWhiteProgress(float prevValue, float currValue, float maxValue)
    {
        if (mSprite == null)
        {
            return;
        }

        // Ratios are fractions of maxValue, e.g. 30 of 120 gives 0.25.
        float from = prevValue / maxValue;
        float to = currValue / maxValue;

        iTween.Stop(gameObject);

        // A rise or no change leaves the bar where the stopped tween left it.
        if (to < from)
        {
            //步步逼近
            float time = 0.5f;
            iTween.EaseType easeType = iTween.EaseType.easeOutExpo;
            iTween.ValueTo(gameObject, iTween.Hash(
                "from", from,
                "to", to,
                "time", time,
                "looptype", iTween.LoopType.none,
                "easetype", easeType,
                "onupdate", "OnUpdateWhiteProgress",
                "onupdatetarget", gameObject));

            mAlphaFrom = from;
            mAlphaTo = to;
        }
    }

    public void SetProgress(float currValue, float maxValue, bool withAnimation = true)
    {
        if (mSprite == null)
        {
            return;
        }

        float fromValue = mSprite.fillAmount;
        float toValue = currValue / maxValue;

        iTween.Stop(gameObject);

        if (withAnimation)
        {
            // Duration scales with the distance moved: 0.8 to 0.3 takes 0.5 × 1.0 = 0.5 s with an
            // ease-out, while 0.2 to 0.6 takes 0.4 × 1.5 = 0.6 s, linear.
            float rate = toValue < fromValue ? 1.0f : 1.5f;
            float time = Mathf.Abs(fromValue - toValue) * rate;
            iTween.EaseType easeType = toValue < fromValue ? iTween.EaseType.easeOutExpo : iTween.EaseType.linear;
            
            iTween.ValueTo(gameObject, iTween.Hash(
                "from", fromValue,
                "to", toValue,
                "time", time,
                "looptype", iTween.LoopType.none,
                "easetype", easeType,
                "onupdate", "OnUpdateProgress",
                "onupdatetarget", gameObject));
        }
        else
        {
            // Jumps straight to the target but still fires SetOnStatProgress.
            OnUpdateProgress(toValue);
        }
    }

    void OnUpdateWhiteProgress(float value)
    {
        if (mSprite == null)
        {
            return;
        }

        mSprite.fillAmount = value;

        float len = Mathf.Abs(mAlphaFrom - mAlphaTo);
        float len2 = Mathf.Abs(mAlphaTo - value);

        // Alpha is the share of the drop still left: from 0.8 to 0.3, at 0.55 it is 0.25 / 0.5 =
        // 0.5, reaching 0 at the target. The drop is never zero because only strict decreases
        // start this tween.
        mSprite.alpha = len2 / len;
    }

    void OnUpdateProgress(float value)
    {
        if (mSprite == null)
        {
            return;
        }

        mSprite.fillAmount = value;
        
		if (SetOnStatProgress != null)
		{
			SetOnStatProgress(value);
		}
	}
}
