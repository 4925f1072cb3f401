using UnityEngine;
	
/// <summary>
/// This widget shows a row of five slots, under the child paths Gauge_0 through Gauge_4, each with
/// a Fill child.
/// </summary>
public class DlgFriend_BonusGauge : MonoBehaviour
{
	//===========================================================
	//<Field>
	//===========================================================
	private int mGauge;
	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
	
	//================================
	// 補充
	//================================
	private void Fill( int numb )
	{
		// numb is a 0-based slot index. transform.Find returns null for a missing child, and
		// reading gameObject from that null would throw.
		string path = string.Format( "Gauge_{0}/Fill" , numb );
		NGUITools.SetActive( transform.Find( path ).gameObject , true );
	}

	//================================
	// 削除する
	//================================
	private void Erase( int numb )
	{
		string path = string.Format( "Gauge_{0}/Fill" , numb );
		NGUITools.SetActive( transform.Find( path ).gameObject , false );
	}

	//================================
	// 全部消す
	//================================
	private void Clear()
	{
		// The count of five must match the number of Gauge_n children.
		for( int i = 0 ; i < 5 ; ++i )
		{
			Erase( i );
		}
	}
	
	//================================
	// ゲージを変更
	//================================
	public void SetGauge( int gauge )
	{
		// All slots are cleared first so that a lower value leaves no stale fills. For example,
		// SetGauge(3) fills slots 0, 1 and 2.
		Clear();
		mGauge = gauge;
		for( int i = 0 ; i < mGauge ; ++i )
		{
			Fill( i );
		}
	}
	
	//================================
	// 足す
	//================================
	public void Plus()
	{
		// mGauge is increased only while it is below 4, so Plus caps it at 4.
		if( mGauge < 4 ) 
		{
			Fill( mGauge );
			mGauge++;
		}
	}
	
	//================================
	// 引く
	//================================
	public void Minus()
	{
		if( mGauge > 0 ) 
		{
			// The count is decreased first, so the last filled slot is erased, and the count never
			// drops below 0.
			mGauge--;
			Erase( mGauge );
		}
	}
	
}
