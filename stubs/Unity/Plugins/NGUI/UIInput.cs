// Stand-in for NGUI (UIInput): only the members the game's scripts call.
using System.Collections.Generic;
using UnityEngine;

public class UIInput : MonoBehaviour
{
    public enum OnReturnKey { Default, Submit }

    public static UIInput current;

    public UILabel label;
    public string defaultText = "";
    public OnReturnKey onReturnKey = OnReturnKey.Default;
    public int characterLimit;
    public List<EventDelegate> onSubmit = new List<EventDelegate>();
    public List<EventDelegate> onChange = new List<EventDelegate>();

    private string mValue = "";
    private bool mSelected;

    public string value
    {
        get { return mValue; }
        set
        {
            string next = value ?? "";
            if (characterLimit > 0 && next.Length > characterLimit) next = next.Substring(0, characterLimit);
            if (next == mValue) return;
            mValue = next;
            // A field whose prefab names no label shows its text in a label on its own object.
            if (label == null)
            {
                UILabel[] own = GetComponents<UILabel>();
                label = own.Length > 0 ? own[0] : gameObject.AddComponent<UILabel>();
            }
            if (label != null) label.text = mValue.Length > 0 ? mValue : defaultText;
            Run(onChange);
        }
    }

    // Selecting sends OnSelect(bool) to the object, as a touch on the field does.
    public bool isSelected
    {
        get { return mSelected; }
        set
        {
            if (mSelected == value) return;
            mSelected = value;
            gameObject.SendMessage("OnSelect", value);
        }
    }

    public void Submit()
    {
        Run(onSubmit);
    }

    public void SaveValue() { }

    public void LoadValue() { }

    private void Run(List<EventDelegate> list)
    {
        UIInput previous = current;
        current = this;
        try { EventDelegate.Execute(list); }
        finally { current = previous; }
    }
}
