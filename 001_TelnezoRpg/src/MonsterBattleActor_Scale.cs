/*
 * Changes this object's local scale once per UpdateScale call according to scaleMode: SCALE
 * multiplies each axis by scaleValue, ADD_VALUE adds it, FIXED_VALUE replaces the scale, and any
 * other mode leaves the scale alone.
 */
using UnityEngine;

using TelnezoRpg;

public class MonsterBattleActor_Scale : MonoBehaviour {

	public Protocol.MsgStageMonster.MonsterCustomScaleMode scaleMode;
	public Vector3 scaleValue = Vector3.zero;

	public void UpdateScale()
	{
		// Works on the current scale, so repeated calls compound: (1,1,1) with scaleValue (2,2,2)
		// becomes (2,2,2), then (4,4,4).
		if(scaleMode == Protocol.MsgStageMonster.MonsterCustomScaleMode.SCALE)
		{
			Vector3 dummyScale = this.transform.localScale;
			dummyScale.x *= scaleValue.x;
			dummyScale.y *= scaleValue.y;
			dummyScale.z *= scaleValue.z;
			this.transform.localScale = dummyScale;
		}
		else if (scaleMode == Protocol.MsgStageMonster.MonsterCustomScaleMode.ADD_VALUE)
		{
			Vector3 dummyScale = this.transform.localScale;
			dummyScale.x += scaleValue.x;
			dummyScale.y += scaleValue.y;
			dummyScale.z += scaleValue.z;
			this.transform.localScale = dummyScale;
		}
		else if(scaleMode == Protocol.MsgStageMonster.MonsterCustomScaleMode.FIXED_VALUE)
		{
			this.transform.localScale = scaleValue;
		}
	}
}
