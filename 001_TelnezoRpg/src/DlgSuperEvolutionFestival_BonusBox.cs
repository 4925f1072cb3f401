/*
 * Floating bonus box button. It appears only when SEFManager reports a bonus box available, takes
 * a random position and bobs up and down in a loop. A click sends the bonus request and disables
 * the button so a second request cannot be sent before a response arrives. A success response
 * hides the box; ERROR_ITEM_NOT_EXIST shows a toast and enables the button again.
 */
using Clover;
using Protocol;
using System;
using TelnezoRpg;
using UnityEngine;

public class DlgSuperEvolutionFestival_BonusBox : MonoBehaviour
{
    #region Field

    /// <summary>
    /// Bounds for the random start position; Random.Next excludes its upper bound, so x falls in
    /// -500..499 and y in -150..69.
    /// </summary>
    private const int     MIN_X_POS       = -500;
    private const int     MAX_X_POS       =  500;
    private const int     MIN_Y_POS       = -150;
    private const int     MAX_Y_POS       =   70;
    /// <summary>
    /// The box bobs 7 units upward, taking 0.7 seconds each way, in a ping-pong loop.
    /// </summary>
    private const float   ANIMATE_Y_GAP   =    7f;
    private const float   ANIMATE_TIME    =  0.7f;

    private UIButton mBtnSelf;
    #endregion

    #region MonoBehaviour

    private void Awake()
    {
        mBtnSelf = transform.GetComponent<UIButton>();
        mBtnSelf.isEnabled = true;
        this.SetBtnHandlerForSelf("OnBtnClick");
    }

    private void Start()
    {
        // Start runs once, so the availability check and the random position happen once per
        // object.
        Refresh();
    }

    private void OnEnable()
    {
        Client.instance.RegisterPacketHandler(this, (uint)PacketId.RSP_GET_SUPER_EVOLUTION_FESTIVAL_BONUS);
    }

    private void OnDisable()
    {
        Client.instance.UnregisterPacketHandler(this);
    }
    #endregion

    #region Method

    private void Refresh()
    {
        bool enable = SEFManager.instance.IsAvailableBonusBox;
        // Deactivating itself also fires OnDisable, which removes the packet handler.
        NGUITools.SetActive(gameObject, enable);
        if (!enable)
        {
            return;
        }

        // Animation 설정
        System.Random random = new System.Random();
        // For example, a draw of (120, -30) places the box there, and it then bobs between y -30
        // and -23.
        Vector3 posStartWorld = new Vector3(random.Next(MIN_X_POS, MAX_X_POS), random.Next(MIN_Y_POS, MAX_Y_POS), 0.0f);
        transform.localPosition = posStartWorld;

        Vector3 posEndWold = new Vector3(posStartWorld.x, posStartWorld.y + ANIMATE_Y_GAP, posStartWorld.z);
        LeanTween.moveLocal(gameObject, posEndWold, ANIMATE_TIME).setLoopPingPong().setEaseInOutQuad();
    }

    #endregion

    #region Handler OR Delegate

    private void OnBtnClick()
    {
        // Ignores clicks while a request is pending.
        if (! mBtnSelf.isEnabled)
        {
            return;
        }

        Client.instance.RequestGetSuperEvolutionFestivalBonus();
        // Stays disabled until the response handler enables it again for ERROR_ITEM_NOT_EXIST.
        mBtnSelf.isEnabled = false;
    }

    #endregion

    #region Packet Handler

    public void OnPacketRspGetSuperEvolutionFestivalBonus(HttpResponseCode httpCode, Result resCode, RspGetSuperEvolutionFestivalBonus rsp)
    {
        // On success the box is hidden, which also ends its packet registration.
        if (Check.IsRspOk(httpCode, resCode))
        {
            // OK
            NGUITools.SetActive(gameObject, false);
        }
        else if (resCode == Result.ERROR_ITEM_NOT_EXIST)
        {
            // 상자가 이미 선택하였습니다.
            Toast.Show(StringTable.Get("ustr.err.item.not.exist"), Toast.ToastTimeType.Normal, false);
            // Enables the button again so the player can retry after the toast.
            mBtnSelf.isEnabled = true;
        }
    }

    #endregion
}
