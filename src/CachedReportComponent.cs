/*
 * Hands out report documents through the ICachedReport members, with fixed cache settings: reports
 * are cacheable, logon info is not shared, and the timeout is a constant. Each CreateReport call
 * builds a new document that carries this component's Site.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;

[ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
public sealed class CachedReportComponent : Component, ICachedReport
{
    [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool IsCacheable
    {
        get
        {
            return true;
        }
        // Assigned values are discarded, and the attributes keep these properties out of the
        // Properties window and designer-generated code.
        set
        {
        }
    }

    [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool ShareDBLogonInfo
    {
        get
        {
            return false;
        }
        set
        {
        }
    }

    [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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
        CachedReportDocument4 report = new CachedReportDocument4();
        // Copying Site gives the new document this component's container and services.
        report.Site = Site;
        return report;
    }

    public string GetCustomizedCacheKey(RequestContext context)
    {
        // Returning null means no customized cache key is supplied.
        return null;
    }
}
