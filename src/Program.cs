using System;
using System.Windows.Forms;

internal sealed class Program
{
	/// <summary>
	/// Without a saved database password only LoginForm opens, and the loop runs with no main form,
	/// so its "Yedek Al" may close it and leave ChildFormFour open.
	/// </summary>
	[STAThread]
	private static void Main()
	{
		Application.EnableVisualStyles();
		if(ConnectionStringProvider.ReadSavedPassword()==string.Empty)
		{
			LoginForm loginForm=new LoginForm();
			loginForm.Show();
			Application.Run();
		}
		else
		{
			Application.Run(new MainForm());
		}
	}
}
