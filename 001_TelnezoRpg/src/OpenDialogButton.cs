/*
 * Makes the attached UIButton open the dialog named in DialogName; a null or empty name leaves the
 * button without this click handler.
 */
using UnityEngine;
using WebSocketSharp;

[RequireComponent(typeof(UIButton))]
public class OpenDialogButton : MonoBehaviour
{
    public string DialogName;

    private void Awake()
    {
        if (DialogName.IsNullOrEmpty())
        {
            return;
        }

        var button = GetComponent<UIButton>();
        button.onClick.Add(new EventDelegate(() => { Dialog.Create(DialogName); }));
    }
}
