using UnityEngine;

/// <summary>Small badge with a text (a count, "N", …) in its label "Txt".</summary>
public class TextBadge : MonoBehaviour
{
    public void SetData(string text)
    {
        transform.Find("Txt").GetComponent<UILabel>().text = text;
    }

    public void SetData(bool show, string text)
    {
        SetData(text);
        if (show)
        {
            Show();
        }
        else
        {
            Hide();
        }
    }

    public void Show()
    {
        NGUITools.SetActive(gameObject, true);
    }

    public void Hide()
    {
        NGUITools.SetActive(gameObject, false);
    }
}
