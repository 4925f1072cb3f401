/*
 * Base for the three main panels of the capture festival dialog: each one registers as a packet
 * handler while enabled, reloads itself through the virtual Refresh whenever it is shown, and
 * forwards dark messages to the callback the owning dialog assigned.
 */
using UnityEngine;
using TelnezoRpg;

public class DlgCaptureFestival_BasePanel : MonoBehaviour 
{
	public delegate bool DeleShowDarkMessage(bool b, string s);
	/// <summary>
	/// The default does nothing and returns false, so ShowDarkMessage has no effect until a dialog
	/// assigns its own callback.
	/// </summary>
	public DeleShowDarkMessage	SetOnDeleShowDarkMessage		= delegate(bool b, string s) { return false; };

	#region	OVERRIDE
	protected	virtual		void Start()
	{}

	protected	virtual		void OnDestroy()
	{}

	protected	virtual		void OnEnable()
	{
		Client.instance.RegisterPacketHandler(this, 10);
	}

	protected	virtual		void OnDisable()
	{
		Client.instance.UnregisterPacketHandler(this);
	}
	#endregion

	#region	Method
	public	virtual		void Show(bool b)
	{
		NGUITools.SetActive(gameObject, b);

		if(b == true)
		{
			Refresh();
		}
	}

	protected	virtual		void SetData()
	{}

	protected	virtual		void Refresh()
	{}

	protected void ShowDarkMessage(bool b, string s)
	{
		SetOnDeleShowDarkMessage(b, s);
	}
	#endregion
}
