using CrystalDecisions.CrystalReports.Engine;

namespace sime.sanitaire.report
{
    /// <summary>
    /// Report document of the health sheet of one animal: its events, treatments, samples and surgeries with
    /// the withdrawal periods (rows TraitementReport). The rows are given by SetDataSource and shown by
    /// the viewer of its window.
    /// </summary>
    public class CrystalReport3 : ReportClass
    {
    }
}
