using CrystalDecisions.CrystalReports.Engine;

namespace sime.sanitaire.report
{
    /// <summary>
    /// Report document of the list of the mastitis of a site, one line per teat (rows ListeMammitesData). The rows are given by SetDataSource and shown by
    /// the viewer of its window.
    /// </summary>
    public class ListeMammitesReport : ReportClass
    {
    }
}
