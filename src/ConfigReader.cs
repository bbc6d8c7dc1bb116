/*
 * Finds the server setting for the connection: it reads the DSServer key of section
 * Settings_GARNEMEX from an .ini file and a .bin file in the startup folder and keeps the last
 * non-empty value. When nothing usable is found, or any step throws, it returns an encoded value
 * built from ConnectionInfo.GetServerHost().
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Runtime.InteropServices;

internal sealed class ConfigReader
{
	[DllImport("kernel32")]private static extern long WritePrivateProfileString(string section,string key,string val,string filePath);
	[DllImport("kernel32")]private static extern int GetPrivateProfileString(string section, string key, string strDef, StringBuilder retVal, int size, string filePath);
	public ConfigReader()
	{

	}
	public static string ReadConnectionSetting()
	{
		try
		{
			// Each buffer holds 255 characters, so GetPrivateProfileString returns at most 254 and
			// cuts longer values; a missing key or file leaves the buffer empty.
			StringBuilder str=new StringBuilder(255);
			GetPrivateProfileString("Settings_GARNEMEX","DSServer",string.Empty,str,255,Application.StartupPath+@"\Settings_GARNEMEX.ini");
			StringBuilder sql=new StringBuilder(255);
			GetPrivateProfileString("Settings_GARNEMEX","DSServer",string.Empty,sql,255,Application.StartupPath+@"\Settings_GARNEMEX.ini");
			StringBuilder sqlserver=new StringBuilder(255);
			GetPrivateProfileString("Settings_GARNEMEX","DSServer",string.Empty,sqlserver,255,Application.StartupPath + @"\Settings_GARNEMEX.bin");
			string serverConnection=string.Empty;
			// The checks run in read order and each non-empty value overwrites the one before, so
			// the .bin value wins: ini "X" with bin "Y" gives "Y", and ini "X" with an empty bin
			// gives "X".
			if(str.Length>0)
			{
				serverConnection=str.ToString();
			}
			if(sql.Length>0)
			{
				serverConnection=sql.ToString();
			}
			if(sqlserver.Length>0)
			{
				serverConnection=sqlserver.ToString();
			}
	        // A value containing "Initial", or no value at all, is replaced by the
	        // ConnectionInfo.GetServerHost() path plus \CYTL, encoded by TextUtility.EncodeSetting.
	        if(serverConnection.IndexOf("Initial")!=-1 || serverConnection==string.Empty)
			{
				ConnectionInfo connectionInfo=new ConnectionInfo();
				serverConnection=TextUtility.EncodeSetting(connectionInfo.GetServerHost()+@"\CYTL",string.Empty);
			}
			return serverConnection;
		}
		catch(Exception)
		{
			ConnectionInfo connectionInfo=new ConnectionInfo();
			return TextUtility.EncodeSetting(connectionInfo.GetServerHost()+@"\CYTL",string.Empty);
		}
	}
}
