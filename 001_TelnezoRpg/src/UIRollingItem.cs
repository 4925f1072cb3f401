using UnityEngine;
using TelnezoRpg;

/// <summary>
/// A banner of a running event: its title in "Txt" and the time left until it ends in "Time", on a
/// background of the given kind, at the given size.
/// </summary>
public class UIRollingItem : MonoBehaviour
{
    public const float HEIGHT = 40f;

    public enum BackgroundType
    {
        BT_1
    }

    private long mEndTime;

    /// <summary>endTime is the event's end in Unix seconds.</summary>
    public void SetData(string title, long endTime, BackgroundType background, Vector2 size)
    {
        mEndTime = endTime;
        UIHelper.SetLabelText(transform, "Txt", title);
        UISprite bg = transform.Find("Bg").GetComponent<UISprite>();
        bg.spriteName = "event_banner_" + background.ToString().ToLowerInvariant();
        bg.width = (int)size.x;
        bg.height = (int)size.y;
        UpdateTime();
    }

    private void Update()
    {
        if (mEndTime > 0)
        {
            UpdateTime();
        }
    }

    private void UpdateTime()
    {
        UIHelper.SetLabelText(transform, "Time", StringHelper.GetRemainTimeString(GameTime.ServerUtcNow, mEndTime, true));
    }
}
