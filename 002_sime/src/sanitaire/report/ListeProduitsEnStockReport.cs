using CrystalDecisions.CrystalReports.Engine;

namespace sime.sanitaire.report
{
    /// <summary>
    /// Report document of the list of the products in stock of a pharmacy (rows ListeProduitsEnStockData). The rows are given by SetDataSource and shown by
    /// the viewer of its window.
    /// </summary>
    public class ListeProduitsEnStockReport : ReportClass
    {
    }
}
