/*
 * Base for forge content panels. Show toggles the GameObject, and enabling or disabling it
 * registers or unregisters the panel as a client packet handler, so registration follows
 * visibility.
 */
using UnityEngine;

public class DlgForge_BasePanel : MonoBehaviour {
	public delegate void OnDeleClose();
	public OnDeleClose SetOnClose;

	protected DlgForge mParentDlg = null;

	public DlgForge ParentDlg
	{
		get
		{
			return mParentDlg;
		}
		set
		{
			mParentDlg = value;
		}
	}

	public void Show(bool b){
		NGUITools.SetActive( this.gameObject, b );
	}

	void OnEnable()
	{
		TelnezoRpg.Client.instance.RegisterPacketHandler(this, 10);
	}

	void OnDisable()
	{
		TelnezoRpg.Client.instance.UnregisterPacketHandler(this);
	}
	
	public virtual void Refresh(){

	}
}
