using CrystalDecisions.CrystalReports.Engine;

/// <summary>
/// Empty subclass; CachedReportSource4 creates it, and the tests check this type.
/// </summary>
public class CachedReportDocument2 : ReportClass
{
}
