using UnityEngine;

/// <summary>
/// An effect's object that destroys itself once its time has passed.
/// </summary>
public class DestroyGameObjByTime : MonoBehaviour
{
	public float time = 1f;

	private void Start()
	{
		Destroy(gameObject, time);
	}
}
