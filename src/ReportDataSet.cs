using System;
using System.Data;

/// <summary>
/// The data set the report layouts are bound to: Table1 for the report, Table2 for its subreport.
/// </summary>
public class ReportDataSet : DataSet
{
	public ReportDataSet()
	{
		Tables.Add(new ReportTable("Table1"));
		Tables.Add(new ReportTable("Table2"));
	}

	public ReportTable SubreportTable()
	{
		return (ReportTable)Tables["Table2"];
	}

	public class ReportTable : DataTable
	{
		public ReportTable(string name) : base(name)
		{
		}

		public int RowCount()
		{
			return Rows.Count;
		}
	}
}
