using UnityEngine;

/// <summary>
/// The game's component on the main camera that plays the story video letterboxed. No video is played
/// here: a movie ends as soon as it is given, so IsStopped is true at once and the scene moves on.
/// </summary>
public class PlayVideoLetterbox : MonoBehaviour
{
	public string movieName;

	public bool IsStopped
	{
		get { return true; }
	}
}
