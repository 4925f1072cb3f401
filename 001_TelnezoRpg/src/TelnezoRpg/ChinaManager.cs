namespace TelnezoRpg
{
	/// <summary>
	/// Settings of the Chinese release. This build is not it: the Chinese licence-number screen is off.
	/// </summary>
	public class ChinaManager
	{
		public static bool IsAlvaRaBanhao
		{
			get { return false; }
		}

		/// <summary>Whether this is the Chinese release (it is not).</summary>
		public static bool IsChina
		{
			get { return false; }
		}

		/// <summary>
		/// In the Chinese release, draws the sprite from the Chinese atlas (the atlas's name with the
		/// suffix); elsewhere the sprite keeps its atlas.
		/// </summary>
		public static void ChangeCNAtlas(UISprite sprite, string suffix, bool makePixelPerfect = false)
		{
			if (!IsChina || sprite == null || sprite.atlas == null)
			{
				return;
			}
			sprite.atlas = ResourceManager.instance.LoadUIAtlas(sprite.atlas.name + suffix);
		}
	}
}
