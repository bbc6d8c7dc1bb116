using System;

internal sealed class ConnectionInfo
{
	/// <summary>
	/// Suffix of the key under which LoginForm saves the password.
	/// </summary>
	public static string ty=string.Empty;
	/// <summary>
	/// True when the setting GunlukRapor is "true": Raporlar then opens the daily report screen.
	/// </summary>
	public static bool tw=PermissionFlags.ReadSetting("GunlukRapor")=="true";

	/// <summary>
	/// The SQL Server host: this machine.
	/// </summary>
	public string avs()
	{
		return Environment.MachineName;
	}
}
