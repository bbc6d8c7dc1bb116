/*
 * Shows one day's Cagri rows in a Crystal Reports viewer. On Load it queries the rows whose Tarih
 * equals the static ReportDate, fills a ReportDataSet table named Table1, binds it to Rapor2.rpt
 * from the startup folder and hands the report to the viewer. On closing it releases the report.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using System.Data.SqlClient;


public sealed class DailyReportForm : System.Windows.Forms.Form
{
	
	/// <summary>
	/// A caller sets this static field on the class before the form loads; only year, month and day
	/// are used, joined with dashes and without zero padding.
	/// </summary>
	public static DateTime ReportDate;
	/// <summary>
	/// One report per form: Raporlar_Load loads it and Raporlar_Closing closes and disposes it.
	/// </summary>
	ReportDocument MyReport=new ReportDocument();
	private CrystalDecisions.Windows.Forms.CrystalReportViewer raporGorunumu;
	// <summary>
	// Required designer variable.
	// </summary>
	private System.ComponentModel.IContainer components;

	public DailyReportForm()
	{
		InitializeComponent();
	}
	
	void Raporlar_Load(object sender, System.EventArgs e)
	{
		try
		{
			using(SqlConnection myConnection=new SqlConnection(ConnectionStringProvider.GetConnectionString()))
			{
				myConnection.Open();
				SqlCommand myCommand=new SqlCommand("Select Aciklama,Plaka,Tonaj,Cikis,Satici,Musteri,Saat from Cagri where Tarih = '"+ReportDate.Year+"-"+ReportDate.Month+"-"+ReportDate.Day+"'",myConnection);
				SqlDataAdapter myAdapter=new SqlDataAdapter (myCommand);

				ReportDataSet myDataSet= new ReportDataSet();
				myAdapter.Fill(myDataSet,"Table1");

				MyReport.Load(Application.StartupPath+@"\Rapor2.rpt");
				MyReport.SetDataSource(myDataSet);
				raporGorunumu.ReportSource=MyReport;
				myConnection.Close();
			}
				
			}
			catch(Exception ex)
			{
				// On any failure the error is logged under the form title and the viewer stays
				// empty, but the form still opens.
				ErrorLogger.Log(ex.Message+Environment.NewLine+ex.StackTrace.ToString(),this.Text,DateTime.Now.ToString());
			}
	}
	
	/// <summary>
	/// The report is closed and disposed when the form closes; errors here are ignored so closing
	/// is never blocked.
	/// </summary>
	private void Raporlar_Closing(object sender, System.Windows.Forms.FormClosingEventArgs e)
	{
		try
		{
			MyReport.Close();
			MyReport.Dispose();
		}
		catch(Exception)
		{}
	}

	#region Windows Form Designer generated code
	/// <summary>
	/// Clean up any resources being used.
	/// </summary>
	protected override void Dispose( bool disposing )
	{
		if( disposing )
		{
			if (components != null) 
			{
				components.Dispose();
			}
		}
		base.Dispose( disposing );
	}

	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DailyReportForm));
		this.raporGorunumu = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
		this.SuspendLayout();
		// 
		// raporGorunumu
		// 
		this.raporGorunumu.ActiveViewIndex = -1;
		this.raporGorunumu.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.raporGorunumu.DisplayGroupTree = false;
		this.raporGorunumu.Dock = System.Windows.Forms.DockStyle.Fill;
		this.raporGorunumu.Location = new System.Drawing.Point(0, 0);
		this.raporGorunumu.Name = "raporGorunumu";
		this.raporGorunumu.SelectionFormula = "";
		this.raporGorunumu.ShowGroupTreeButton = false;
		this.raporGorunumu.Size = new System.Drawing.Size(344, 612);
		this.raporGorunumu.TabIndex = 0;
		this.raporGorunumu.ViewTimeSelectionFormula = "";
		// 
		// DailyReportForm
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(344, 612);
		this.Controls.Add(this.raporGorunumu);
		this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
		this.Name = "DailyReportForm";
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Text = "Günlük Çağrı Raporu";
		this.TopMost = true;
		this.Load += new System.EventHandler(this.Raporlar_Load);
		this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Raporlar_Closing);
		this.ResumeLayout(false);

	}
	#endregion
}
