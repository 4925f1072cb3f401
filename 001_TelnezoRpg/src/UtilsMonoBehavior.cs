using UnityEngine;

/// <summary>Helpers for effects made from prefabs.</summary>
public class UtilsMonoBehavior : MonoBehaviour
{
	/// <summary>A copy of the effect at the origin, at that scale, under trParent (when there is one).</summary>
	public static GameObject Instantiate3dEffect(GameObject goEffect, Transform trParent, Vector3 localScale)
	{
		GameObject goInstance = Instantiate(goEffect) as GameObject;
		if (goInstance != null)
		{
			goInstance.transform.localPosition = Vector3.zero;
			goInstance.transform.localRotation = Quaternion.identity;
			goInstance.transform.localScale = localScale;
			if (trParent != null)
			{
				goInstance.transform.parent = trParent;
			}
		}
		return goInstance;
	}
}
