/*
 * Base for the airship dialog's panels: each panel is registered as a packet handler only while it
 * is enabled, and Show toggles the panel and refreshes it when shown.
 */
using UnityEngine;

using Protocol;
using Clover;
using TelnezoRpg;

public class DlgShip_BasePanel : MonoBehaviour
{ 
    // Use this for initialization
    void OnEnable()
    {
        Client.instance.RegisterPacketHandler(this, 10);
    }

    void OnDisable()
    {
        Client.instance.UnregisterPacketHandler(this);
    }

    public void Show(bool b)
    {
        NGUITools.SetActive(gameObject, b);
        if (b == true) Refresh();
    }

    protected virtual void Refresh()
    {
    }
}
