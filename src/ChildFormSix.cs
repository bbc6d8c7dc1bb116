using System;
using System.Drawing;
using System.Windows.Forms;

public sealed class ChildFormSix : System.Windows.Forms.Form
{
	public ChildFormSix()
	{
		// Keeps its designer size, because it opens as its own window.
		InitializeComponent();
	}

	#region Windows Form Designer generated code
	private void InitializeComponent()
	{
		this.SuspendLayout();
		// 
		// ChildFormSix
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(600, 400);
		this.Name = "ChildFormSix";
		this.Text = "Arayüz Ayarı";
		this.ResumeLayout(false);
	}
	#endregion
}
