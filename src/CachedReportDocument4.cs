using CrystalDecisions.CrystalReports.Engine;

/// <summary>
/// Empty subclass; the tests expect CachedReportComponent to create exactly this type.
/// </summary>
public class CachedReportDocument4 : ReportClass
{
}
