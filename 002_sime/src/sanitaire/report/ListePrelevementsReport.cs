using CrystalDecisions.CrystalReports.Engine;

namespace sime.sanitaire.report
{
    /// <summary>
    /// Report document of the list of the samples of a site (rows ListePrelevementsData). The rows are given by SetDataSource and shown by
    /// the viewer of its window.
    /// </summary>
    public class ListePrelevementsReport : ReportClass
    {
    }
}
