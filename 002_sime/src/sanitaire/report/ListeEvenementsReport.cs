using CrystalDecisions.CrystalReports.Engine;

namespace sime.sanitaire.report
{
    /// <summary>
    /// Report document of the list of the health events of a site (rows ListeEvenementsData). The rows are given by SetDataSource and shown by
    /// the viewer of its window.
    /// </summary>
    public class ListeEvenementsReport : ReportClass
    {
    }
}
