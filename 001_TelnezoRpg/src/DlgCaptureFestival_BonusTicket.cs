/*
 * Shows a clickable bonus ticket only while UserDataManager reports one available, placing it at a
 * random spot where it bobs up and down. A click sends one bonus ticket request and disables the
 * button, and the response either hides the ticket or re-enables it after an error toast.
 */
using UnityEngine;
using TelnezoRpg;

public class DlgCaptureFestival_BonusTicket : MonoBehaviour 
{
	/// <summary>
	/// These bound the random spot; System.Random.Next excludes its upper bound, so x falls in
	/// -500..499 and y in -150..69.
	/// </summary>
	private	const		int		MIN_X_POS			= 500 * -1;
	private	const		int		MAX_X_POS			= 500;
	private	const		int		MIN_Y_POS			= 150 * -1;
	private	const		int		MAX_Y_POS			= 70;

	/// <summary>
	/// The ticket bobs 7 units up and back, taking 0.7 seconds each way in a ping-pong loop.
	/// </summary>
	private	const		float	ANIMATE_Y_GAP		= 7;
	private	const		float	ANIMATE_TIME		= 0.7f;

	private UIButton	mBtnSelf			= null;

	#region	OVERRIDE
	void Awake()
	{
		mBtnSelf				= transform.GetComponent<UIButton>();

		this.SetBtnHandlerForSelf("OnBtnClick");
	}
	void Start()
	{
		Refresh();
	}
	void OnEnable()
	{
		// Registered with 100 while enabled; OnDisable undoes it.
		Client.instance.RegisterPacketHandler(this, 100);
	}
	void OnDisable()
	{
		Client.instance.UnregisterPacketHandler(this);
	}
	#endregion

	#region	Method
	void Refresh()
	{
		bool	show	= UserDataManager.instance.IsAvailableBonusTicket;
		NGUITools.SetActive(gameObject, show);

		if(UserDataManager.instance.IsAvailableBonusTicket == false)
			return ;

		System.Random	rnd		= new System.Random();
		Vector3			pos		= new Vector3(rnd.Next(MIN_X_POS, MAX_X_POS), rnd.Next(MIN_Y_POS, MAX_Y_POS), 0);
		transform.localPosition	= pos;

		Vector3			targetPos		= new Vector3(pos.x, pos.y + ANIMATE_Y_GAP, pos.z);
		LeanTween.moveLocal(gameObject, targetPos, ANIMATE_TIME).setLoopPingPong().setEaseInOutQuad();
	}
	#endregion

	#region EVENT CALLBACK
	void OnBtnClick()
	{
		if(mBtnSelf.isEnabled == false) return;

		Client.instance.RequestCaptureFestivalBonusTicket();
		// Disabling the button until the response arrives keeps repeated clicks from sending
		// duplicate requests; the failure branch re-enables it.
		mBtnSelf.isEnabled = false;
	}
	#endregion

	#region Packet
	public void OnPacketRspCaptureFestivalBonusTicket(Clover.HttpResponseCode httpCode, Protocol.Result resCode, Protocol.RspCaptureFestivalBonusTicket rsp)
	{
		if(Clover.Check.IsRspOk(httpCode, resCode))
		{
			NGUITools.SetActive(gameObject, false);
		}
		else
		{
			if(resCode == Protocol.Result.ERROR_CAPTURE_FESTIVAL_NOT_AVAILABLE_WAVE)
			{
				Toast.Show(StringTable.Get("ustr.error.lobby.reward.time.exceed"), Toast.ToastTimeType.Normal);
			}
			else if(resCode == Protocol.Result.ERROR_CAPTURE_FESTIVAL_BONUS_ALREADY_SELECTED)
			{
				Toast.Show(StringTable.Get("ustr.err.item.not.exist"), Toast.ToastTimeType.Normal);
			}

			// Every failure, with or without a toast, makes the button clickable again.
			mBtnSelf.isEnabled	= true;
		}
	}
	#endregion
}
