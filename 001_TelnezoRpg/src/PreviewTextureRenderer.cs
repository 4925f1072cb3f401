using UnityEngine;

/// <summary>
/// Places the previews' models apart in the 3D world, so that no preview's camera sees another's: each preview
/// set up takes the next place, and a screen that sets up its previews anew starts from the first.
/// </summary>
public static class PreviewTextureRenderer
{
	private const float Spacing = 100f;
	private static int sNextIndex;

	public static void ResetIndexes()
	{
		sNextIndex = 0;
	}

	public static Vector3 NextPosition()
	{
		return new Vector3(Spacing * sNextIndex++, -1000f, 0f);
	}
}
