using CrystalDecisions.CrystalReports.Engine;

namespace sime.sanitaire.report
{
    /// <summary>
    /// Report document of the list of the products taken out of a pharmacy (rows ListeProduitsJetesData). The rows are given by SetDataSource and shown by
    /// the viewer of its window.
    /// </summary>
    public class ListeProduitsJetesReport : ReportClass
    {
    }
}
