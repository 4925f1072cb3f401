using UnityEngine;
using Protocol;
using TelnezoRpg;

/// <summary>
/// Holds no behaviour yet; the Start method is empty.
/// </summary>
public class BattleStageIndexBoss : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
}
