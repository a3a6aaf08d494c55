using CrystalDecisions.CrystalReports.Engine;

namespace sime.sanitaire.report
{
    /// <summary>
    /// Report document of the health balance of a site (rows BilanEvenementData). The rows are given by SetDataSource and shown by
    /// the viewer of its window.
    /// </summary>
    public class BilanEvenementReport : ReportClass
    {
    }
}
