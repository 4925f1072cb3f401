/*
 * Base for lobby actors. Start finds the "Point_NameTag" anchor anywhere below this object.
 * AddChildToDynamicUI loads a prefab by path, instantiates it under the shared dynamic UI root and
 * returns null when the prefab fails to load.
 */
using UnityEngine;
using TelnezoRpg;

public class LobbyActorBase : MonoBehaviour
{
	protected enum AnimationState
	{
		PlayHappy,
		PlayMove,
		PlayIdle
	};
	protected Transform mTrNametag;
	protected AnimationState mLobbyActorState = AnimationState.PlayIdle;
	
	// Use this for initialization
	protected virtual void Start()
	{
		mTrNametag = TransformExtensions.FindChildRecursively(transform, "Point_NameTag");
	}
	
	protected GameObject AddChildToDynamicUI(string path)
	{
		GameObject prefab = (GameObject)TelnezoRpg.ResourceManager.instance.Load(path, null, null);
		if (prefab != null)
		{
			Transform trParent = GlobalGOHolder.UIDynamic.transform;
			return NGUITools.AddChild(trParent.gameObject, prefab);
		}
		return null;
	}
}
