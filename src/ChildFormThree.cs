using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Picks the day of the daily call report and opens it.
/// </summary>
public sealed class ChildFormThree : System.Windows.Forms.Form
{
	private System.Windows.Forms.DateTimePicker reportDatePicker;
	private System.Windows.Forms.Button showReportButton;

	public ChildFormThree()
	{
		InitializeComponent();
	}

	private void showReportButton_Click(object sender, System.EventArgs e)
	{
		try
		{
			// Set before DailyReportForm is built, because that form reads this static. The
			// picker's time of day goes with it.
			DailyReportForm.ReportDate=reportDatePicker.Value;
			DailyReportForm myfrm=new DailyReportForm();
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
		this.reportDatePicker = new System.Windows.Forms.DateTimePicker();
		this.showReportButton = new System.Windows.Forms.Button();
		this.SuspendLayout();
		// 
		// reportDatePicker
		// 
		this.reportDatePicker.Location = new System.Drawing.Point(12, 12);
		this.reportDatePicker.Name = "reportDatePicker";
		this.reportDatePicker.Size = new System.Drawing.Size(200, 20);
		this.reportDatePicker.TabIndex = 0;
		// 
		// showReportButton
		// 
		this.showReportButton.Location = new System.Drawing.Point(12, 42);
		this.showReportButton.Name = "showReportButton";
		this.showReportButton.Size = new System.Drawing.Size(200, 23);
		this.showReportButton.TabIndex = 1;
		this.showReportButton.Text = "Raporu Göster";
		this.showReportButton.Click += new System.EventHandler(this.showReportButton_Click);
		// 
		// ChildFormThree
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(224, 77);
		this.Controls.Add(this.reportDatePicker);
		this.Controls.Add(this.showReportButton);
		this.Name = "ChildFormThree";
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Text = "Günlük Rapor";
		this.ResumeLayout(false);
	}
	#endregion
}
