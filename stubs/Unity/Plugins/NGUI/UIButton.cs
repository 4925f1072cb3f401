// Stand-in for NGUI (UIButton), with the game's touch and color modes: only the members the game's scripts call.
using System.Collections.Generic;
using UnityEngine;

public class UIButton : UIButtonColor
{
    /// <summary>The game's sound (its SoundManager's type) that a click plays; the game sets it.</summary>
    public object soundType;

    public static UIButton current;

    public List<EventDelegate> onClick = new List<EventDelegate>();
    public string normalSprite;
    public string hoverSprite;
    public string pressedSprite;
    public bool isTouchEnabled = true;

    private bool mIsEnabled = true;

    public bool isEnabled
    {
        get { return mIsEnabled && enabled; }
        set
        {
            mIsEnabled = value;
            state = value ? State.Normal : State.Disabled;
        }
    }

    public void SetNormalMode() { isEnabled = true; }

    public void SetDisabledMode() { isEnabled = false; }

    public void SetCustomColorMode(Color color) { }

    public void OnClick()
    {
        if (current != null || !isEnabled || !isTouchEnabled) return;
        current = this;
        try { EventDelegate.Execute(onClick); }
        finally { current = null; }
    }
}
