// Stand-in for CrystalDecisions.CrystalReports.Engine.ReportClass, the base of the Sime program's own
// report classes (BilanEvenementReport, ListeNotificationsReport, ...). It adds nothing to
// ReportDocument: the report is just the rows given to SetDataSource.
namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportClass : ReportDocument
    {
    }
}
