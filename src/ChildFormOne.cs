using System;
using System.Drawing;
using System.Windows.Forms;

public sealed class ChildFormOne : System.Windows.Forms.Form
{
	public ChildFormOne()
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
		// ChildFormOne
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(600, 400);
		this.Name = "ChildFormOne";
		this.Text = "Kara Liste";
		this.ResumeLayout(false);
	}
	#endregion
}
