// Stand-in for NGUI (UIScrollView): only the members the game's scripts call. Nothing is dragged or clipped.
using UnityEngine;

public class UIScrollView : MonoBehaviour
{
    public bool isDragging;

    public UIPanel panel { get { return GetComponent<UIPanel>(); } }

    public void ResetPosition() { }

    public void MoveRelative(Vector3 relative)
    {
        transform.localPosition = transform.localPosition + relative;
    }

    public void MoveAbsolute(Vector3 absolute)
    {
        MoveRelative(absolute);
    }

    public bool RestrictWithinBounds(bool instant) { return false; }

    public void SetDragAmount(float x, float y) { }
}
