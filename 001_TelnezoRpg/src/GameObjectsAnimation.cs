/*
 * A flip-book that shows one object of gos at a time, stepping to the next and wrapping to the
 * first each time more than time_frequncy seconds have accumulated.
 */
using UnityEngine;

public class GameObjectsAnimation : MonoBehaviour
{

	public GameObject[] gos;
	public float time_frequncy = 0.2f; 

	int index = 0;
	float accTime = 0f;

 
	void Start () {
		foreach (var item in gos) {
			NGUITools.SetActive (item, false);
		}

	}

	void Update () {
		if (gos == null) {
			return;
		}
		accTime += Time.deltaTime;
		if ( accTime > time_frequncy ) {
			accTime = 0;
		} else {
			return;
		}

		if ( gos.Length == 0 ) {
			return;
		}
		NGUITools.SetActive (gos [index], false);

		index++;
		if (index >= gos.Length) {
			index = 0;
		}

		NGUITools.SetActive (gos [index], true);

	}
}
