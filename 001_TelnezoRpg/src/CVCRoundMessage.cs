/*
 * Shows the localized round caption followed by the round number in the Round label. SetRound must
 * be called before Start runs, or 0 is shown.
 */
using UnityEngine;
using TelnezoRpg;

/// <summary>
/// Round1、Round2表示
/// </summary>
public class CVCRoundMessage : MonoBehaviour 
{
	// ラウンド番号
	private int mRound = 0;

	// ラウンド番号の設定
	public void SetRound(int round)
	{
		mRound = round;
	}

	void Start () 
	{
		string roundText = string.Format("{0} {1}", StringTable.Get("ustr.dlg.battle.round"), mRound.ToString());
        UIHelper.SetLabelText(transform, "Round", roundText);
	}
	
	void Update () {
	
	}
}
