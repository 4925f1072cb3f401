using UnityEngine;

/// <summary>
/// The boss's full-screen intro before a boss battle, on the "BossStartScene" object: its sequence
/// (uSequencer) plays over frames while the boss root shows the boss; the camera follows the root
/// the boss root names.
/// </summary>
public class BattleFullSceneBossStart : MonoBehaviour
{
	public Transform CameraRoot { get; private set; }

	public void SetCameraRoot(Transform cameraRoot)
	{
		CameraRoot = cameraRoot;
	}
}
