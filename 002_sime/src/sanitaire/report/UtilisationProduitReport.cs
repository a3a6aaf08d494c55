using CrystalDecisions.CrystalReports.Engine;

namespace sime.sanitaire.report
{
    /// <summary>
    /// Report document of the treatments that used one product (rows UtilisationProduitData). The rows are given by SetDataSource and shown by
    /// the viewer of its window.
    /// </summary>
    public class UtilisationProduitReport : ReportClass
    {
    }
}
