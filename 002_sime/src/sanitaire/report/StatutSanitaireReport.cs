using CrystalDecisions.CrystalReports.Engine;

namespace sime.sanitaire.report
{
    /// <summary>
    /// Report document of the health status of the farms: samples and results per research (rows StatutSanitaireData). The rows are given by SetDataSource and shown by
    /// the viewer of its window.
    /// </summary>
    public class StatutSanitaireReport : ReportClass
    {
    }
}
