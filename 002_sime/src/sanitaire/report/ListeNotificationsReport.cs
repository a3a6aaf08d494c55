using CrystalDecisions.CrystalReports.Engine;

namespace sime.sanitaire.report
{
    /// <summary>
    /// Report document of the list of the notifications shown at sign-in (rows Notification). The rows are given by SetDataSource and shown by
    /// the viewer of its window.
    /// </summary>
    public class ListeNotificationsReport : ReportClass
    {
    }
}
