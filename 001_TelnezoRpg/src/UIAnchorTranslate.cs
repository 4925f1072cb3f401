using UnityEngine;

/// <summary>
/// Slides an anchored bar of the screen out of view and back: MoveAnchor(true) brings it to where
/// it was placed, MoveAnchor(false) moves it off by its offset, over the given seconds.
/// </summary>
public class UIAnchorTranslate : MonoBehaviour
{
    public Vector3 offset = new Vector3(0f, 300f, 0f);

    private Vector3 mAnchoredPosition;

    private void Awake()
    {
        mAnchoredPosition = transform.localPosition;
    }

    public void MoveAnchor(bool show, float duration)
    {
        Vector3 to = show ? mAnchoredPosition : mAnchoredPosition + offset;
        if (duration <= 0f)
        {
            transform.localPosition = to;
            return;
        }
        TweenPosition.Begin(gameObject, duration, to);
    }
}
