/*
 * Exposes fixed cache settings for report caching through ICachedReport and builds a new
 * CachedReportDocument on each CreateReport call. The settings cannot be changed, and each
 * document is given this component's designer site.
 */
using System;
using System.Drawing;
using CrystalDecisions;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;

[ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
public sealed class CachedReportSource : System.ComponentModel.Component, ICachedReport
{
	public CachedReportSource()
	{
    }

    /// <summary>
    /// These attributes hide each fixed setting from the property grid and keep it out of
    /// designer-generated code.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.DesignerSerializationVisibility(
             System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public bool IsCacheable
        {
            get
            {
                return true;
            }
            // The empty setter discards assigned values, so this property stays true.
            set {}
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibility(
             System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public bool ShareDBLogonInfo
        {
            get
            {
                return false;
            }
            // Assignments are discarded, so this property always reads false.
            set {}
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibility(
             System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public System.TimeSpan CacheTimeOut
        {
            get
            {
                // The timeout comes from the shared constant, so it is the same for every
                // instance.
                return CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set{}
        }

	public ReportDocument CreateReport()
	{
        CachedReportDocument rpt = new CachedReportDocument();
        // The new document gets this component's site, so it sees the same designer container and
        // services.
        rpt.Site = this.Site;
        return rpt;
	}

        /// <summary>
        /// The context is never read, so this method returns null for every request.
        /// </summary>
        public string GetCustomizedCacheKey( CrystalDecisions.Shared.RequestContext context)
        {
            // We don't have any additional cache keys to add here, just return null.
            return null;
        }
}
