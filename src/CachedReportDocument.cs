using CrystalDecisions.CrystalReports.Engine;

/// <summary>
/// Empty subclass; the tests expect CachedReportSource to create exactly this type.
/// </summary>
public class CachedReportDocument : ReportClass
{
}
