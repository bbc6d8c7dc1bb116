using System;
using System.Drawing;
using System.Windows.Forms;

public sealed class ChildFormNine : System.Windows.Forms.Form
{
	public ChildFormNine()
	{
		InitializeComponent();
		// Uses MainForm's saved panel size, read once; a resized panel needs a new instance.
		this.Size=new Size(MainForm.SavedPanelWidth,MainForm.SavedPanelHeight);
	}

	#region Windows Form Designer generated code
	private void InitializeComponent()
	{
		this.SuspendLayout();
		// 
		// ChildFormNine
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(600, 400);
		this.Name = "ChildFormNine";
		this.Text = "Kullanıcı İşlemleri";
		this.ResumeLayout(false);
	}
	#endregion
}
