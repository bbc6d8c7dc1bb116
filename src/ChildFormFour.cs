using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Takes a plate and a day, and opens the vehicle report that prints them.
/// </summary>
public sealed class ChildFormFour : System.Windows.Forms.Form
{
	private System.Windows.Forms.Label plateLabel;
	private System.Windows.Forms.TextBox plateTextBox;
	private System.Windows.Forms.DateTimePicker reportDatePicker;
	private System.Windows.Forms.Button printButton;

	public ChildFormFour()
	{
		InitializeComponent();
	}

	private void printButton_Click(object sender, System.EventArgs e)
	{
		try
		{
			// PrintReportForm takes its filters from these statics, so they are set before it is
			// created. A picker value of 5 Dec 2026 is sent as "2026-12-05".
			PrintReportForm.filterPlate=plateTextBox.Text;
			PrintReportForm.filterDate=reportDatePicker.Value.ToString("yyyy-MM-dd");
			PrintReportForm myfrm=new PrintReportForm();
			myfrm.Show();
		}
		catch(Exception ex)
		{
			// Only logged; the user sees no message.
			ErrorLogger.Log(ex.Message+Environment.NewLine+ex.StackTrace.ToString(),this.Text,DateTime.Now.ToString());
		}
	}

	#region Windows Form Designer generated code
	private void InitializeComponent()
	{
		this.plateLabel = new System.Windows.Forms.Label();
		this.plateTextBox = new System.Windows.Forms.TextBox();
		this.reportDatePicker = new System.Windows.Forms.DateTimePicker();
		this.printButton = new System.Windows.Forms.Button();
		this.SuspendLayout();
		// 
		// plateLabel
		// 
		this.plateLabel.AutoSize = true;
		this.plateLabel.Location = new System.Drawing.Point(12, 15);
		this.plateLabel.Name = "plateLabel";
		this.plateLabel.TabIndex = 0;
		this.plateLabel.Text = "Plaka";
		// 
		// plateTextBox
		// 
		this.plateTextBox.Location = new System.Drawing.Point(62, 12);
		this.plateTextBox.Name = "plateTextBox";
		this.plateTextBox.Size = new System.Drawing.Size(150, 20);
		this.plateTextBox.TabIndex = 1;
		// 
		// reportDatePicker
		// 
		this.reportDatePicker.Location = new System.Drawing.Point(12, 42);
		this.reportDatePicker.Name = "reportDatePicker";
		this.reportDatePicker.Size = new System.Drawing.Size(200, 20);
		this.reportDatePicker.TabIndex = 2;
		// 
		// printButton
		// 
		this.printButton.Location = new System.Drawing.Point(12, 72);
		this.printButton.Name = "printButton";
		this.printButton.Size = new System.Drawing.Size(200, 23);
		this.printButton.TabIndex = 3;
		this.printButton.Text = "Yazdır";
		this.printButton.Click += new System.EventHandler(this.printButton_Click);
		// 
		// ChildFormFour
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(224, 107);
		this.Controls.Add(this.plateLabel);
		this.Controls.Add(this.plateTextBox);
		this.Controls.Add(this.reportDatePicker);
		this.Controls.Add(this.printButton);
		this.Name = "ChildFormFour";
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Text = "Araç Raporu";
		this.ResumeLayout(false);
	}
	#endregion
}
