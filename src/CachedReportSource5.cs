/*
 * Acts as a Crystal Reports cached report source that creates CachedReportDocument5 instances
 * bound to this component's Site. Its properties always return fixed values: cacheable, no shared
 * database logon, and the default timeout constant; the setters ignore what is assigned.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;
using CrystalDecisions.CrystalReports.Engine;

[ToolboxBitmapAttribute(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
public sealed class CachedReportSource5 : Component, CrystalDecisions.ReportSource.ICachedReport
{
  public CachedReportSource5()
  {
  }

  [Browsable(false)]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  public Boolean IsCacheable
  {
    get
    {
      return true;
    }
    set
    {}
  }

  [Browsable(false)]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  public Boolean ShareDBLogonInfo
  {
    get
    {
      return false;
    }
    set
    {}
  }

  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  [Browsable(false)]
  public System.TimeSpan CacheTimeOut
  {
    get
    {
      return CachedReportConstants.DEFAULT_TIMEOUT;
    }
    set
    {}
  }

  public	ReportDocument CreateReport()
  {
    CachedReportDocument5 rpt = new CachedReportDocument5();
    // Passing Site along gives each new document the same site as this component.
    rpt.Site = Site;
    return rpt;
  }

  public	string GetCustomizedCacheKey(RequestContext request)
  {
    // No customized cache key is offered for any request.
    return null;
  }
}
