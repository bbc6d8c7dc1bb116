using System;
using System.Drawing;
using System.Windows.Forms;

public sealed class ChildFormSeven : System.Windows.Forms.Form
{
	public ChildFormSeven()
	{
		// Keeps its designer size, because it opens as its own window.
		InitializeComponent();
	}

	#region Windows Form Designer generated code
	private void InitializeComponent()
	{
		this.SuspendLayout();
		// 
		// ChildFormSeven
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(600, 400);
		this.Name = "ChildFormSeven";
		this.Text = "Pazarlama Özet";
		this.ResumeLayout(false);
	}
	#endregion
}
