/*
 * Base component for the main tab panels. Show activates or deactivates the object and calls the
 * virtual Refresh only when showing it. The packet handler is registered from OnEnable until
 * OnDisable, and Start, OnDestroy, SetData and Refresh are empty hooks for subclasses.
 */
using System;
using UnityEngine;
using TelnezoRpg;
using Protocol;

public class DlgSuperEvolutionFestival_BasePanel : MonoBehaviour
{
    protected virtual void Start()
    {

    }
    protected virtual void OnDestroy()
    {

    }

    #region Delegate

    /// <summary>
    /// The dialog's implementation forwards to the common overlay and always returns true.
    /// </summary>
    public delegate bool DeleShowDarkMessage(bool b, string s);
    /// <summary>
    /// 어두운 메세지를 보이도록 전달하는 델리게이트 메소드
    /// </summary>
    public DeleShowDarkMessage SetOnDeleShowDarkMessage;

    #endregion

    #region MonoBehaviour
    protected virtual void OnEnable()
    {
        Client.instance.RegisterPacketHandler(this, (uint)PacketId.RSP_GET_EVENT_LIST);
    }

    protected virtual void OnDisable()
    {
        Client.instance.UnregisterPacketHandler(this);
    }

    #endregion

    #region Method

    /// <summary>
    /// Deactivating triggers OnDisable, which also removes this panel's packet handler.
    /// </summary>
    public virtual void Show(bool b)
    {
        NGUITools.SetActive(gameObject, b);
        if (b)
        {
            Refresh();
        }
    }

    protected virtual void SetData()
    {

    }

    protected virtual void Refresh()
    {

    }

    #endregion
}
