// Stand-in for the Crystal Reports runtime (a report renderer that can't be had here): only the
// members the program calls. A layout file is plain text: its first line is the report's title,
// each further line names a subreport. A report's text is its title, every row of its data
// source's tables, then each subreport the same way. Printing appends that text to a file named
// after the printer in the "printers" folder beside the exe.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace CrystalDecisions.Shared
{
	public class ExportOptions
	{
	}

	public class RequestContext
	{
	}
}

namespace CrystalDecisions.ReportSource
{
	using CrystalDecisions.CrystalReports.Engine;
	using CrystalDecisions.Shared;

	public interface ICachedReport
	{
		bool IsCacheable { get; set; }
		bool ShareDBLogonInfo { get; set; }
		TimeSpan CacheTimeOut { get; set; }
		ReportDocument CreateReport();
		string GetCustomizedCacheKey(RequestContext request);
	}

	public static class CachedReportConstants
	{
		public static readonly TimeSpan DEFAULT_TIMEOUT = TimeSpan.FromHours(6);
	}
}

namespace CrystalDecisions.CrystalReports.Engine
{
	public class PrintOptions
	{
		public string PrinterName { get; set; }
	}

	public class ReportDocument : Component
	{
		string title = string.Empty;
		DataSet dataSource;
		List<ReportDocument> subreports = new List<ReportDocument>();

		public PrintOptions PrintOptions { get; private set; } = new PrintOptions();

		public IList<ReportDocument> Subreports
		{
			get { return subreports; }
		}

		public void Load(string filename)
		{
			string[] lines = File.ReadAllLines(filename);
			title = lines.Length > 0 ? lines[0] : string.Empty;
			subreports = new List<ReportDocument>();
			for (int i = 1; i < lines.Length; i++)
			{
				subreports.Add(new ReportDocument { title = lines[i] });
			}
		}

		public void SetDataSource(DataSet dataSet)
		{
			dataSource = dataSet;
		}

		/// <summary>Unloads the layout and lets go of the data source.</summary>
		public void Close()
		{
			title = string.Empty;
			dataSource = null;
			subreports = new List<ReportDocument>();
		}

		public override string ToString()
		{
			StringBuilder text = new StringBuilder(title + Environment.NewLine);
			if (dataSource != null)
			{
				foreach (DataTable table in dataSource.Tables)
				{
					foreach (DataRow row in table.Rows)
					{
						text.AppendLine(string.Join(" | ", row.ItemArray));
					}
				}
			}
			foreach (ReportDocument subreport in subreports)
			{
				text.Append(subreport);
			}
			return text.ToString();
		}

		public void PrintToPrinter(int nCopies, bool collated, int startPageN, int endPageN)
		{
			string folder = Path.Combine(Application.StartupPath, "printers");
			Directory.CreateDirectory(folder);
			for (int copy = 0; copy < nCopies; copy++)
			{
				File.AppendAllText(Path.Combine(folder, PrintOptions.PrinterName), ToString());
			}
		}
	}

	public class ReportClass : ReportDocument
	{
	}
}

namespace CrystalDecisions.Windows.Forms
{
	/// <summary>Shows the report's text.</summary>
	public class CrystalReportViewer : TextBox
	{
		object reportSource;

		public CrystalReportViewer()
		{
			Multiline = true;
			ReadOnly = true;
			ScrollBars = ScrollBars.Both;
		}

		public int ActiveViewIndex { get; set; }
		public bool DisplayGroupTree { get; set; }
		public string SelectionFormula { get; set; }
		public bool ShowGroupTreeButton { get; set; }
		public string ViewTimeSelectionFormula { get; set; }

		public object ReportSource
		{
			get { return reportSource; }
			set
			{
				reportSource = value;
				Text = value == null ? string.Empty : value.ToString();
			}
		}
	}
}
