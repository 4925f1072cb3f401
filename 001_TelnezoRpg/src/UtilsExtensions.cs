/// <summary>Number formats as the game shows them.</summary>
public static class UtilsExtensions
{
	/// <summary>The number with thousands separators ("1,200"), "0" for zero.</summary>
	public static string ToCurrency(this uint val)
	{
		return Utils.ToCurrency(val);
	}
}
