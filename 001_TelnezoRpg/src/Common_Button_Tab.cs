using TelnezoRpg;
using UnityEngine;

/// <summary>
/// Tab button: its text in the label "Txt", a selected or unselected look, and a count badge in
/// its child "TextBadge".
/// </summary>
public class Common_Button_Tab : MonoBehaviour
{
    private const string SPRITE_SELECTED = "button_221";

    private const string SPRITE_UNSELECTED = "button_201";

    public void SetStringTable(string key)
    {
        transform.Find("Txt").GetComponent<UILabel>().text = StringTable.Get(key);
    }

    /// <summary>Shows the tab as selected (bActive) or not.</summary>
    public void SetActive(bool bActive)
    {
        transform.Find("Bg").GetComponent<UISprite>().spriteName = bActive ? SPRITE_SELECTED : SPRITE_UNSELECTED;
        transform.Find("Txt").GetComponent<UILabel>().color = bActive ? ColorHelper._3 : ColorHelper._8;
    }

    /// <summary>The badge shows the text, and is hidden when the text is empty or show is false.</summary>
    public void SetBadge(string text, bool show = true)
    {
        transform.Find("TextBadge").GetComponent<TextBadge>().SetData(show && !string.IsNullOrEmpty(text), text);
    }
}
