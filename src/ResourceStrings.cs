using System;

/// <summary>
/// The program's hidden strings. They are not decoded here, so there is nothing to return.
/// </summary>
internal sealed class ResourceStrings
{
	public static string GetString(int id)
	{
		throw new NotSupportedException("Gizli metin okunamadı: "+id);
	}
}
