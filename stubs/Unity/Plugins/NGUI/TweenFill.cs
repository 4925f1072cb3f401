// Stand-in for NGUI (TweenFill): a tween of its widget's fill. A blank prefab carries it from its layout file, which
// gives no values, and the prefab's reveal that it stands for runs the fill from 0 to 1 over two seconds each time its
// object is shown; so it does that, and stays at its end until it is shown again.
using UnityEngine;

public class TweenFill : UITweener
{
    public float from;
    public float to = 1f;

    private float mTime;

    public TweenFill() { duration = 2f; }

    void OnEnable()
    {
        mTime = 0f;
        OnUpdate(0f, false);
    }

    protected override void Update()
    {
        if (mTime >= duration)
            return;
        mTime += Time.deltaTime;
        OnUpdate(Mathf.Clamp01(mTime / duration), mTime >= duration);
    }

    protected override void OnUpdate(float factor, bool isFinished)
    {
        UIBasicSprite sprite = GetComponent<UIBasicSprite>();
        if (sprite != null)
            sprite.fillAmount = Mathf.Lerp(from, to, factor);
    }
}
