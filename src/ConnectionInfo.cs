using System;

internal sealed class ConnectionInfo
{
	/// <summary>
	/// Suffix of the key under which LoginForm saves the password.
	/// </summary>
	public static string PasswordKeySuffix=string.Empty;
	/// <summary>
	/// True when the setting GunlukRapor is "true": Raporlar then opens the daily report screen.
	/// </summary>
	public static bool UseDailyReport=PermissionFlags.ReadSetting("GunlukRapor")=="true";

	/// <summary>
	/// The SQL Server host: this machine.
	/// </summary>
	public string GetServerHost()
	{
		return Environment.MachineName;
	}
}
