using TelnezoRpg;
using UnityEngine;

/// <summary>
/// A full-screen scene played over the lobby, loaded additively: its root (the object its component is on)
/// and its own UI ("UIRoot" under the root). The names of the last scene loaded are kept; unloading the
/// scene gives the input back to the shared UI camera that the load switched off.
/// </summary>
public class FullSceneBase : MonoBehaviour
{
	public static string LatestSceneName;
	public static string LatestRootName;
	public static string CurrFullSceneName;
	/// <summary>Told what the scene asks of the screen that opened it (a code and its data).</summary>
	public static System.Action<int, string> SetOnMessageFullScene;

	protected Transform mTrSceneRoot;
	protected Transform mTrUIRoot;
	/// <summary>The scene's UI under its UI root ("Container").</summary>
	protected Transform mTrUIContainer;

	protected virtual void Awake()
	{
		mTrSceneRoot = transform;
		mTrUIRoot = transform.Find("UIRoot");
		mTrUIContainer = mTrUIRoot?.Find("Container");
	}

	protected virtual void Start()
	{
	}

	protected virtual void OnDestroy()
	{
	}

	protected void UnloadFullScene()
	{
		string sceneName = CurrFullSceneName;
		CurrFullSceneName = null;
		GlobalGOHolder.UICamera.SetActive(true);
		if (string.IsNullOrEmpty(sceneName))
		{
			Destroy(gameObject);
		}
		else
		{
			SceneManager.UnloadSceneAsync(sceneName);
		}
	}
}
