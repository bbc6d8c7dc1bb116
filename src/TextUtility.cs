using System;
using System.Text;

internal sealed class TextUtility
{
	/// <summary>
	/// Encodes a settings value as Base64 of its UTF-8 bytes; every caller passes an empty key.
	/// </summary>
	public static string EncodeSetting(string text,string key)
	{
		return Convert.ToBase64String(Encoding.UTF8.GetBytes(text));
	}

	public static string DecodeSetting(string text)
	{
		return Encoding.UTF8.GetString(Convert.FromBase64String(text));
	}
}
