using CrystalDecisions.CrystalReports.Engine;

/// <summary>
/// Empty subclass; the tests expect CachedReportSource5 to create exactly this type.
/// </summary>
public class CachedReportDocument5 : ReportClass
{
}
