/*
 * With sync on, saves the cut-scene camera's position, rotation and field of view in static
 * fields, then copies the main camera's values onto it. With sync off, it restores the saved
 * values and clears them. The statics are shared by every instance, so a sync-on step and a later
 * sync-off step pair up even when they are separate components.
 */
using System.Collections;
using UnityEngine;

public class CutSceneExt_SyncWithMainCamera : CutScene_Base
{
	public bool sync = true;

	static Vector3 prevPosition = Vector3.zero;
	static Quaternion prevRotation = Quaternion.identity;
	static float prevFov = 0;

	public override IEnumerator Action()
	{
		if (sync)
		{
			prevPosition = mCameraManager.CutSceneCamera.transform.position;
			prevRotation = mCameraManager.CutSceneCamera.transform.rotation;
			prevFov = mCameraManager.CutSceneCamera.fieldOfView;

			mCameraManager.CutSceneCamera.transform.position = mCameraManager.MainCamera.transform.position;
			mCameraManager.CutSceneCamera.transform.rotation = mCameraManager.MainCamera.transform.rotation;
			mCameraManager.CutSceneCamera.fieldOfView = mCameraManager.MainCamera.fieldOfView;
		}
		else 
		{
			// If no sync-on step ran first, these are the cleared values: the origin, identity
			// rotation and a field of view of 0.
			mCameraManager.CutSceneCamera.transform.position = prevPosition;
			mCameraManager.CutSceneCamera.transform.rotation = prevRotation;
			mCameraManager.CutSceneCamera.fieldOfView = prevFov;

			prevPosition = Vector3.zero;
			prevRotation = Quaternion.identity;
			prevFov = 0;
		}
		yield break;
	}
}
