/*
 * Prints call reports for the plate and date in the static filterPlate and filterDate when the
 * form loads. RaporKur_Load reads three settings from Settings_GARNEMEX.ini. When RaporlarYazdir
 * is Money, MusteriHep prints one report per row of a list query; otherwise MusteriKur prints a
 * single report to the RaporlarYazici printer. Both load Rapor.rpt into the shared Report field,
 * bind Table1 to the main report and Table2 to its first subreport, and the closing handler
 * releases that report. If RaporlarMusteri is Close, the form closes itself after printing.
 */
using System;
using System.Text;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using System.Runtime.InteropServices;

public sealed class PrintReportForm : Form
{
	private CrystalDecisions.Windows.Forms.CrystalReportViewer rapor;
	[DllImport("kernel32.dll", EntryPoint="GetPrivateProfileString")]
	private static extern int GetPrivateProfileString(string section, string key, string strDef, StringBuilder retVal, int size, string filePath);
	[DllImport("kernel32")]
	private static extern long WritePrivateProfileString(string section,string key,string val,string filePath);
	ReportDocument Report=new ReportDocument();
	// <summary>
	// Required designer variable.
	// </summary>
	private System.ComponentModel.IContainer components = null;
	/// <summary>
	/// ReadPrinterSettings fills these buffers and RaporKur_Load compares them; a buffer stays
	/// empty when its key is missing.
	/// </summary>
	StringBuilder RepMusteri=new StringBuilder(255);
	StringBuilder RepYazdir=new StringBuilder(255);
	StringBuilder RepYazici=new StringBuilder(255);
	/// <summary>
	/// A caller sets these static filters before the form loads; a null is sent as an empty string.
	/// </summary>
	public static string filterPlate=string.Empty;
	public static string filterDate=string.Empty;

	public PrintReportForm()
	{
		InitializeComponent();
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
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintReportForm));
		this.rapor = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
		this.SuspendLayout();
		// 
		// rapor
		// 
		this.rapor.ActiveViewIndex = -1;
		this.rapor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.rapor.DisplayGroupTree = false;
		this.rapor.Dock = System.Windows.Forms.DockStyle.Fill;
		this.rapor.Location = new System.Drawing.Point(0, 0);
		this.rapor.Name = "rapor";
		this.rapor.SelectionFormula = "";
		this.rapor.ShowGroupTreeButton = false;
		this.rapor.Size = new System.Drawing.Size(344, 612);
		this.rapor.TabIndex = 0;
		this.rapor.ViewTimeSelectionFormula = "";
		// 
		// PrintReportForm
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(344, 612);
		this.Controls.Add(this.rapor);
		this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
		this.Name = "PrintReportForm";
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Text = "Günlük Çağrı Raporu";
		this.TopMost = true;
		this.Load += new System.EventHandler(this.RaporKur_Load);
		this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RaporKur_Closing);
		this.ResumeLayout(false);

	}
	#endregion


	private void RaporKur_Load(object sender, EventArgs e)
	{
		try
		{
			ReadPrinterSettings();
			// Both comparisons are exact and case-sensitive, so any other value, including an
			// empty one, takes the single-print path.
			if(RepYazdir.ToString()==@"Money")
			{
				MusteriHep();
			}
			else
			{
				MusteriKur();
			}
			if(RepMusteri.ToString()==@"Close")
			{
				Close();
			}
		}
		catch(Exception exc)
		{	ErrorLogger.Log(exc.Message+Environment.NewLine+exc.StackTrace.ToString(),this.Text,DateTime.Now.ToString());}
	}
	
	/// <summary>
	/// Prints one copy of a vehicle's calls for a date to the printer named in RaporlarYazici.
	/// filterPlate holds the plate and filterDate the date; a null becomes an empty string.
	/// </summary>
	private void MusteriKur()
	{
	try
	{
		using(SqlConnection myConnection=new SqlConnection(ConnectionStringProvider.GetConnectionString()))
		{
			myConnection.Open();
			SqlCommand myCommand=new SqlCommand("Select * from Cagri Where Plaka=@plaka And Tarih=@tarih", myConnection);
			myCommand.Parameters.AddWithValue("@plaka", filterPlate ?? string.Empty);
			myCommand.Parameters.AddWithValue("@tarih", filterDate ?? string.Empty);
			SqlDataAdapter myAdapter=new SqlDataAdapter(myCommand);

			ReportDataSet myDataSet= new ReportDataSet();
			Report.Load(Application.StartupPath+@"\Rapor.rpt");
			myAdapter.Fill(myDataSet,"Table1");

			// The text and parameters stay the same, so Table2 receives the same rows as Table1.
			myCommand.CommandText="Select * from Cagri Where Plaka=@plaka And Tarih=@tarih";
			myCommand.Connection=myConnection;
			ReportDataSet myDataSet2= new ReportDataSet();
			myAdapter.Fill(myDataSet2,"Table2");
		
			Report.SetDataSource(myDataSet);
			// Subreports[0] needs Rapor.rpt to have a subreport; otherwise the exception is logged
			// and nothing prints.
			Report.Subreports[0].SetDataSource(myDataSet2);
			rapor.ReportSource=Report;
			Report.PrintOptions.PrinterName=RepYazici.ToString();
			// Prints one copy, not collated; start and end page 0 print every page.
			Report.PrintToPrinter(1,false,0,0);
			myConnection.Close();
		}
	}
	catch(Exception ex)
	{
	ErrorLogger.Log(ex.Message+Environment.NewLine+ex.StackTrace.ToString(),this.Text,DateTime.Now.ToString());
	}
	}
	private void MusteriHep()
	{
		try
		{
			using(SqlConnection myConnection=new SqlConnection(ConnectionStringProvider.GetConnectionString()))
			{
				myConnection.Open();
				// The reader keeps myConnection busy until the loop ends, so each row opens its
				// own myPrintConnection for the print queries.
				SqlCommand myListCommand=new SqlCommand(ResourceStrings.GetString(-358115711),myConnection);
				SqlDataReader myReader=myListCommand.ExecuteReader();
				while(myReader.Read())
				{
					using(SqlConnection myPrintConnection=new SqlConnection(ConnectionStringProvider.GetConnectionString()))
					{
						myPrintConnection.Open();
						SqlCommand myCommand=new SqlCommand("Select * from Cagri Where Plaka=@plaka And Tarih=@tarih",myPrintConnection);
						myCommand.Parameters.AddWithValue("@plaka", filterPlate ?? string.Empty);
						myCommand.Parameters.AddWithValue("@tarih", filterDate ?? string.Empty);
						SqlDataAdapter myAdapter=new SqlDataAdapter(myCommand);

						ReportDataSet myDataSet= new ReportDataSet();
						Report.Load(Application.StartupPath+@"\Rapor.rpt");
						myAdapter.Fill(myDataSet, "Table1");

						// The second query replaces the parameterized text with literals: the
						// plate, the date and a column of the current row go through
						// EscapeSqlLiteral, and ResourceStrings supplies the other pieces.
						string [] query2={"Select * from Cagri Where Plaka='",EscapeSqlLiteral(filterPlate),"' And Tarih='",EscapeSqlLiteral(filterDate),ResourceStrings.GetString(-358115621),EscapeSqlLiteral(myReader[ResourceStrings.GetString(-358115779)].ToString()),ResourceStrings.GetString(-358111581)};
						myCommand.CommandText=string.Concat(query2);
						myCommand.Connection=myPrintConnection;
						ReportDataSet myDataSet2=new ReportDataSet();
						myAdapter.Fill(myDataSet2,"Table2");
			
						// A row prints only when Table2 got rows, and it goes to the printer named
						// in a column of that row.
						if(myDataSet2.SubreportTable().RowCount()!=0)
						{
							Report.SetDataSource(myDataSet);
							Report.Subreports[0].SetDataSource(myDataSet2);
							rapor.ReportSource=Report;
							Report.PrintOptions.PrinterName=myReader[ResourceStrings.GetString(-358115786)].ToString();
							Report.PrintToPrinter(1,false,0,0);
						}
						myPrintConnection.Close();
						myPrintConnection.Dispose();
						myCommand.Dispose();
						myAdapter.Dispose();
					}
				}
				myConnection.Close();
			}
			
		}
		catch(Exception ex)
		{
			ErrorLogger.Log(ex.Message+Environment.NewLine+ex.StackTrace.ToString(),this.Text,DateTime.Now.ToString());
		}
	}

	/// <summary>
	/// A null becomes empty and each single quote is doubled, so a'b becomes a''b inside a quoted
	/// literal.
	/// </summary>
	private static string EscapeSqlLiteral(string value)
	{
		return (value ?? string.Empty).Replace("'", "''");
	}

	/// <summary>
	/// Reads three keys of section Settings_GARNEMEX from the startup folder; an exception is
	/// logged and leaves the buffers unchanged.
	/// </summary>
	private void ReadPrinterSettings()
	{
		try
		{
			GetPrivateProfileString("Settings_GARNEMEX","RaporlarMusteri",string.Empty,RepMusteri,255,Application.StartupPath+@"\Settings_GARNEMEX.ini");
			GetPrivateProfileString("Settings_GARNEMEX","RaporlarYazdir",string.Empty,RepYazdir,255,Application.StartupPath+@"\Settings_GARNEMEX.ini");
			GetPrivateProfileString("Settings_GARNEMEX","RaporlarYazici",string.Empty,RepYazici,255,Application.StartupPath+@"\Settings_GARNEMEX.ini");
	
		}
		catch(Exception ex)
		{
			ErrorLogger.Log(ex.Message+Environment.NewLine+ex.StackTrace.ToString(),this.Text,DateTime.Now.ToString());
		}
	}

	private void RaporKur_Closing(object sender, FormClosingEventArgs e)
	{
		try
		{
			Report.Close();
			Report.Dispose();
		}
		catch(Exception)
		{}
	}
}
