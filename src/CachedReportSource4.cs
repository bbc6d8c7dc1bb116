using System;
using System.ComponentModel;
using System.Drawing;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
[ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
public sealed class CachedReportSource4 : global::System.ComponentModel.Component, ICachedReport
{
	public CachedReportSource4()
	{
	}

	[Browsable(false)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public bool IsCacheable
	{
		get
		{
			// Always true: the setter discards any value, so caching cannot be switched off.
			return true;
		}
		set
		{
		}
	}

	[Browsable(false)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public bool ShareDBLogonInfo
	{
		get
		{
			// Always false; assignments are ignored.
			return false;
		}
		set
		{
		}
	}

	[Browsable(false)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public TimeSpan CacheTimeOut
	{
		get
		{
			return CachedReportConstants.DEFAULT_TIMEOUT;
		}
		set
		{
		}
	}

	public ReportDocument CreateReport()
	{
		// Each call makes a new CachedReportDocument2, sited in this component's container.
		CachedReportDocument2 report = new CachedReportDocument2();
		report.Site = Site;
		return report;
	}

	public string GetCustomizedCacheKey(RequestContext request)
	{
		return null;
	}
}
