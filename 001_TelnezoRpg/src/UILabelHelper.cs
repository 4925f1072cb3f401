/*
 * Extension helpers on NGUI's UILabel that detect shortened text, mark it with an ellipsis and cap
 * label height. Each does nothing for a null label.
 */
using UnityEngine;

public static class UILabelHelper
{
	public static string GetTruncatedText(this UILabel label)
	{
		string truncatedText = string.Empty;
		if (label != null)
		{
			truncatedText = label.processedText;
			// Swaps the last two processed characters for "...", e.g. "Hello wor" becomes "Hello
			// w...".
			truncatedText = truncatedText.Substring(0, truncatedText.Length-2);
			truncatedText += "...";
		}
		return truncatedText;
	}

	public static bool IsProcessedText(this UILabel label)
	{
		bool result = false;
		if (label != null)
		{
			if (label.processedText.Length != label.text.Length)
				return true;
		}
		return result;
	}

	/// <summary>Shrinks the label's content so that it fits the given height.</summary>
	public static void ShrinkContentWithHeight(this UILabel label, float maxHeight)
	{
		if (label != null && label.height > maxHeight)
		{
			label.height = (int)maxHeight;
		}
	}
}
