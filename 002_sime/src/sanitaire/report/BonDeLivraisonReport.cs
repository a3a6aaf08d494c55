using CrystalDecisions.CrystalReports.Engine;

namespace sime.sanitaire.report
{
    /// <summary>
    /// Report document of a delivery note of samples for a laboratory (rows BonDeLivraisonData). The rows are given by SetDataSource and shown by
    /// the viewer of its window.
    /// </summary>
    public class BonDeLivraisonReport : ReportClass
    {
    }
}
