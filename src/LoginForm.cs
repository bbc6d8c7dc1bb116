/*
 * Admin password form: a non-empty password is stored, encoded, in an INI file in the system
 * directory, a message is shown through SelectionForm, and a one-second timer restarts the
 * application after fifteen ticks. The backup button instead opens ChildFormFour and closes this
 * form. Messages pass through the static SelectionForm.MessageText and MessageTitle, which each
 * handler sets before calling Show.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Text;
using System.Runtime.InteropServices;
using System.Data.SqlClient;
using System.Diagnostics;


public sealed class LoginForm : System.Windows.Forms.Form
{
	[DllImport("kernel32.dll")]
	private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);
	private System.Windows.Forms.GroupBox groupBox;
	private System.Windows.Forms.Button loginButton;
	private System.Windows.Forms.Label passwordLabel;
	private System.Windows.Forms.TextBox passwordTextBox;
	private System.Windows.Forms.PictureBox logoPictureBox;
	private System.Windows.Forms.Label infoLabel;
	private System.Windows.Forms.Button backupButton;
	/// <summary>
	/// Counts timer ticks since the login button started restartTimer; nothing resets it.
	/// </summary>
	private int tickCount = 0;
	[DllImport("kernel32.dll", EntryPoint="GetPrivateProfileString")]
	private static extern int GetPrivateProfileString(string section, string key, string strDef, StringBuilder retVal, int size, string filePath);
	StringBuilder dsSqlServer=new StringBuilder (255);
	
	private System.Windows.Forms.Timer restartTimer;
	private System.ComponentModel.IContainer components;
	
	public LoginForm()
	{
		InitializeComponent();
	}
	
	/// <summary>
	/// Starts a new process from the same executable before calling Exit, so the new instance is
	/// launched before this one ends; if Process.Start throws, Exit is skipped and the error is
	/// logged.
	/// </summary>
	public static void RestartApplication()
	{
		try
		{
			System.Diagnostics.Process.Start(Application.ExecutablePath);
			System.Windows.Forms.Application.Exit();
		}
		catch(Exception ex)
		{
			ErrorLogger.Log(ex.Message+Environment.NewLine+ex.StackTrace.ToString()," Logları",DateTime.Now.ToString());
		}
	}
	
	private void loginButton_Click(object sender, System.EventArgs e)
	{
	    try
	    {
			// Only the empty string is rejected, so a password made only of spaces is saved.
			if(passwordTextBox.Text!=string.Empty)
			{		
				// The setting goes to the system directory, not the startup folder, under a key
				// suffixed with ConnectionInfo.PasswordKeySuffix; the value is encoded by
				// TextUtility.EncodeSetting before it is written.
				WritePrivateProfileString("Settings_KAVI","DBCYSERVER"+ConnectionInfo.PasswordKeySuffix,TextUtility.EncodeSetting(passwordTextBox.Text,string.Empty),System.Environment.SystemDirectory+@"\Settings_GARNEMEX.ini");
				// The timer starts before the message form is shown, so the restart countdown runs
				// whatever happens to that form.
				restartTimer.Start();
				SelectionForm myfrm=new SelectionForm();
				SelectionForm.MessageText="Program Kapandı";
				SelectionForm.MessageTitle="Information";
				myfrm.Show();
			}
			else
			{
				SelectionForm myfrm=new SelectionForm();
				SelectionForm.MessageText="Şifre Boş Olamaz";
				SelectionForm.MessageTitle="Information";
				myfrm.Show();
			}
	    }
	    catch(Exception ex)
	   {
	   ErrorLogger.Log(ex.Message+Environment.NewLine+ex.StackTrace.ToString(),this.Text,DateTime.Now.ToString());
	   }

	    
	}
	
	private void backupButton_Click(object sender, System.EventArgs e)
	{
	   try
	   {
	  	ChildFormFour myfrm=new ChildFormFour();
	  	myfrm.Show();
	   	// ChildFormFour is shown first, then this form closes.
	   	this.Close();
	   }
	   catch(Exception ex)
	   {
	   ErrorLogger.Log(ex.Message+Environment.NewLine+ex.StackTrace.ToString(),this.Text,DateTime.Now.ToString());
	   }

	}
	
	private void restartTimer_Tick(object sender, System.EventArgs e)
	{
		try
		{
			tickCount=tickCount + 1;
			// With Interval 1000, the fifteenth tick comes about 15 seconds after the click;
			// because the test is >= and the timer is not stopped, each later tick also calls
			// RestartApplication.
			if(tickCount>= 15)
			{
			 RestartApplication();
			}
				
		}
		catch(Exception ex)
		{
			ErrorLogger.Log(ex.Message+Environment.NewLine+ex.StackTrace.ToString(),this.Text,DateTime.Now.ToString());
		}
		
	}
	#region Windows Form Designer generated code
	/// <summary>
	/// Clean up any resources being used.
	/// </summary>
	protected override void Dispose( bool disposing )
	{
		if( disposing )
		{
			if(components != null)
				components.Dispose();
		}
		base.Dispose( disposing );
	}
	
	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{			
		this.components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoginForm));
		this.groupBox = new System.Windows.Forms.GroupBox();
		this.backupButton = new System.Windows.Forms.Button();
		this.infoLabel = new System.Windows.Forms.Label();
		this.loginButton = new System.Windows.Forms.Button();
		this.passwordLabel = new System.Windows.Forms.Label();
		this.passwordTextBox = new System.Windows.Forms.TextBox();
		this.logoPictureBox = new System.Windows.Forms.PictureBox();
		this.restartTimer = new System.Windows.Forms.Timer(this.components);
		this.groupBox.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).BeginInit();
		this.SuspendLayout();
		// 
		// groupBox
		// 
		this.groupBox.BackColor = System.Drawing.Color.Transparent;
		this.groupBox.Controls.Add(this.backupButton);
		this.groupBox.Controls.Add(this.infoLabel);
		this.groupBox.Controls.Add(this.loginButton);
		this.groupBox.Controls.Add(this.passwordLabel);
		this.groupBox.Controls.Add(this.passwordTextBox);
		this.groupBox.Controls.Add(this.logoPictureBox);
		this.groupBox.Location = new System.Drawing.Point(12, 12);
		this.groupBox.Name = "groupBox";
		this.groupBox.Size = new System.Drawing.Size(526, 350);
		this.groupBox.TabIndex = 0;
		this.groupBox.TabStop = false;
		// 
		// backupButton
		// 
		this.backupButton.FlatAppearance.BorderColor = System.Drawing.Color.SteelBlue;
		this.backupButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		this.backupButton.ForeColor = System.Drawing.Color.DarkSlateGray;
		this.backupButton.Location = new System.Drawing.Point(6, 321);
		this.backupButton.Name = "backupButton";
		this.backupButton.Size = new System.Drawing.Size(77, 23);
		this.backupButton.TabIndex = 8;
		this.backupButton.Text = "Yedek Al";
		this.backupButton.UseVisualStyleBackColor = true;
		this.backupButton.Click += new System.EventHandler(this.backupButton_Click);
		// 
		// infoLabel
		// 
		this.infoLabel.ForeColor = System.Drawing.Color.DarkSlateGray;
		this.infoLabel.Location = new System.Drawing.Point(174, 16);
		this.infoLabel.Name = "infoLabel";
		this.infoLabel.Size = new System.Drawing.Size(345, 126);
		this.infoLabel.TabIndex = 5;
		this.infoLabel.Text = resources.GetString("infoLabel.Text");
		// 
		// loginButton
		// 
		this.loginButton.FlatAppearance.BorderColor = System.Drawing.Color.SteelBlue;
		this.loginButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		this.loginButton.ForeColor = System.Drawing.Color.DarkSlateGray;
		this.loginButton.Location = new System.Drawing.Point(361, 321);
		this.loginButton.Name = "loginButton";
		this.loginButton.Size = new System.Drawing.Size(158, 23);
		this.loginButton.TabIndex = 3;
		this.loginButton.Text = "Giriş";
		this.loginButton.UseVisualStyleBackColor = true;
		this.loginButton.Click += new System.EventHandler(this.loginButton_Click);
		// 
		// passwordLabel
		// 
		this.passwordLabel.AutoSize = true;
		this.passwordLabel.ForeColor = System.Drawing.Color.DarkSlateGray;
		this.passwordLabel.Location = new System.Drawing.Point(174, 174);
		this.passwordLabel.Name = "passwordLabel";
		this.passwordLabel.Size = new System.Drawing.Size(79, 13);
		this.passwordLabel.TabIndex = 2;
		this.passwordLabel.Text = "Yönetici Şifresi";
		// 
		// passwordTextBox
		// 
		this.passwordTextBox.BackColor = System.Drawing.Color.White;
		this.passwordTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.passwordTextBox.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
		this.passwordTextBox.ForeColor = System.Drawing.Color.DarkSlateGray;
		this.passwordTextBox.Location = new System.Drawing.Point(277, 172);
		this.passwordTextBox.Name = "passwordTextBox";
		this.passwordTextBox.PasswordChar = '*';
		this.passwordTextBox.Size = new System.Drawing.Size(178, 21);
		this.passwordTextBox.TabIndex = 1;
		// 
		// logoPictureBox
		// 
		this.logoPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("logoPictureBox.Image")));
		this.logoPictureBox.Location = new System.Drawing.Point(15, 19);
		this.logoPictureBox.Name = "logoPictureBox";
		this.logoPictureBox.Size = new System.Drawing.Size(128, 128);
		this.logoPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
		this.logoPictureBox.TabIndex = 0;
		this.logoPictureBox.TabStop = false;
		// 
		// restartTimer
		// 
		this.restartTimer.Interval = 1000;
		this.restartTimer.Tick += new System.EventHandler(this.restartTimer_Tick);
		// 
		// LoginForm
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.BackColor = System.Drawing.Color.WhiteSmoke;
		this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
		this.ClientSize = new System.Drawing.Size(550, 374);
		this.Controls.Add(this.groupBox);
		this.DoubleBuffered = true;
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
		this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "LoginForm";
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Text = "Admin Girişi";
		this.TopMost = true;
		this.groupBox.ResumeLayout(false);
		this.groupBox.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).EndInit();
		this.ResumeLayout(false);
	}
	#endregion
}
