using System;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;

/// <summary>
/// Read once from Settings_GARNEMEX.ini beside the exe; a screen is granted when its key is "true".
/// </summary>
internal sealed class PermissionFlags
{
	[DllImport("kernel32")]
	private static extern int GetPrivateProfileString(string section, string key, string strDef, StringBuilder retVal, int size, string filePath);

	/// <summary>
	/// Static initialisers read the file once, on first use, so edits need a restart. The match is
	/// case-sensitive, so "True" denies.
	/// </summary>
	public static bool MusteriIslemleri=ReadSetting("MusteriIslemleri")=="true";
	public static bool KurumsalMusteri=ReadSetting("KurumsalMusteri")=="true";
	public static bool KargoSirketi=ReadSetting("KargoSirketi")=="true";
	public static bool Pazarlama=ReadSetting("Pazarlama")=="true";
	public static bool ArayuzAyari=ReadSetting("ArayuzAyari")=="true";
	public static bool Urun=ReadSetting("Urun")=="true";
	public static bool KaraListe=ReadSetting("KaraListe")=="true";
	public static bool Raporlar=ReadSetting("Raporlar")=="true";
	public static string YaziTipi=ReadSetting("YaziTipi");
	public static string YaziTipiAktif=ReadSetting("YaziTipiAktif");

	public static string ReadSetting(string key)
	{
		StringBuilder value=new StringBuilder(255);
		// A missing file or key gives the empty default, which denies every flag.
		GetPrivateProfileString("Settings_GARNEMEX",key,string.Empty,value,255,Application.StartupPath+@"\Settings_GARNEMEX.ini");
		return value.ToString();
	}
}
