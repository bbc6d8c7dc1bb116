using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// A small message window. MessageText and MessageTitle are set after the constructor,
/// so they are read when the form loads.
/// </summary>
public sealed class SelectionForm : System.Windows.Forms.Form
{
	/// <summary>
	/// These are shared by every instance and copied only on Load, so set both before Show. Later
	/// changes leave an open form as it is.
	/// </summary>
	public static string MessageText=string.Empty;
	public static string MessageTitle=string.Empty;
	private System.Windows.Forms.Label messageLabel;

	public SelectionForm()
	{
		InitializeComponent();
	}

	private void SelectionForm_Load(object sender, System.EventArgs e)
	{
		try
		{
			messageLabel.Text=MessageText;
			this.Text=MessageTitle;
		}
		catch(Exception ex)
		{
			ErrorLogger.Log(ex.Message+Environment.NewLine+ex.StackTrace.ToString(),this.Text,DateTime.Now.ToString());
		}
	}

	#region Windows Form Designer generated code
	private void InitializeComponent()
	{
		this.messageLabel = new System.Windows.Forms.Label();
		this.SuspendLayout();
		// 
		// messageLabel
		// 
		this.messageLabel.Dock = System.Windows.Forms.DockStyle.Fill;
		this.messageLabel.ForeColor = System.Drawing.Color.DarkSlateGray;
		this.messageLabel.Name = "messageLabel";
		this.messageLabel.TabIndex = 0;
		this.messageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		// 
		// SelectionForm
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(300, 100);
		this.Controls.Add(this.messageLabel);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.Name = "SelectionForm";
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.TopMost = true;
		this.Load += new System.EventHandler(this.SelectionForm_Load);
		this.ResumeLayout(false);
	}
	#endregion
}
