using UnityEngine;

/// <summary>
/// The lobby's touches (on the "EasyTouch" object of the lobby): a screen over the lobby turns them off while it shows.
/// </summary>
public class LobbyTouch : MonoBehaviour
{
	public void EnableTouch(bool enable)
	{
		enabled = enable;
	}
}
