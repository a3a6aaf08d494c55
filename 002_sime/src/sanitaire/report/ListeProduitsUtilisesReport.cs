using CrystalDecisions.CrystalReports.Engine;

namespace sime.sanitaire.report
{
    /// <summary>
    /// Report document of the consumption of the products by the treatments of a site (rows ListeProduitsUtilisesData). The rows are given by SetDataSource and shown by
    /// the viewer of its window.
    /// </summary>
    public class ListeProduitsUtilisesReport : ReportClass
    {
    }
}
