using UnityEngine;

/// <summary>
/// An NPC's speech balloon on a label: ShowMessage puts a line in it after DelayTime seconds,
/// HideMessage clears and hides it.
/// </summary>
public class Common_NPCBalloon : MonoBehaviour
{
    public float DelayTime = 0f;

    private string mMessage;

    public void ShowMessage(string message, bool show)
    {
        mMessage = message;
        CancelInvoke("ApplyMessage");
        if (DelayTime > 0f)
        {
            Invoke("ApplyMessage", DelayTime);
        }
        else
        {
            ApplyMessage();
        }
        NGUITools.SetActive(gameObject, show);
    }

    public void HideMessage()
    {
        CancelInvoke("ApplyMessage");
        mMessage = string.Empty;
        ApplyMessage();
        NGUITools.SetActive(gameObject, false);
    }

    private void ApplyMessage()
    {
        GetComponent<UILabel>().text = mMessage;
    }
}
