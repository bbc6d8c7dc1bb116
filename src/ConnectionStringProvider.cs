using System;
using System.Text;
using System.Runtime.InteropServices;

internal sealed class ConnectionStringProvider
{
	[DllImport("kernel32")]
	private static extern int GetPrivateProfileString(string section, string key, string strDef, StringBuilder retVal, int size, string filePath);

	/// <summary>
	/// The password that LoginForm saved, still encoded; empty when none is saved.
	/// </summary>
	public static string ReadSavedPassword()
	{
		StringBuilder password=new StringBuilder(255);
		// Read from the Windows system folder, unlike the permissions file beside the exe. Values
		// over 254 characters come back cut.
		GetPrivateProfileString("Settings_KAVI","DBCYSERVER"+ConnectionInfo.PasswordKeySuffix,string.Empty,password,255,System.Environment.SystemDirectory+@"\Settings_GARNEMEX.ini");
		return password.ToString();
	}

	public static string GetConnectionString()
	{
		// Always signs in as sa.
		return "Data Source="+TextUtility.DecodeSetting(ConfigReader.ReadConnectionSetting())+";User ID=sa;Password="+TextUtility.DecodeSetting(ReadSavedPassword());
	}
}
