/*
 * Shows the round label with curr clamped to max (5 of 3 shows ROUND 3 / 3) and clears the title.
 */
using UnityEngine;
using Protocol;
using TelnezoRpg;

public class BattleStageIndex : MonoBehaviour {

	public void SetInfo(int curr, int max) {
		curr = Mathf.Min (curr, max);

		UIHelper.SetLabelText( this.transform, "TxtRoot/Title", string.Empty);
		UIHelper.SetLabelText( this.transform, "TxtRoot/StageIdx", string.Format("ROUND {0} / {1}", curr, max));
	}
}
