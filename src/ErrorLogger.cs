using System;
using System.IO;
using System.Windows.Forms;

internal sealed class ErrorLogger
{
	/// <summary>
	/// Appends the time, the title and the text to Hata.log beside the exe.
	/// </summary>
	public static void Log(string text,string title,string time)
	{
		File.AppendAllText(Path.Combine(Application.StartupPath,"Hata.log"),time+" "+title+Environment.NewLine+text+Environment.NewLine);
	}
}
