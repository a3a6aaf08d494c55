// Stand-in for CrystalDecisions.CrystalReports.Engine.ReportDocument, for the Sime program's reports.
// No report engine is available: a report here only keeps the rows given to SetDataSource, and the
// stand-in CrystalReportViewer shows them as a table.
using System.Collections;
using System.Collections.Generic;

namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportDocument
    {
        private readonly List<object> rows = new List<object>();

        /// <summary>Replaces the report's rows with the items of <paramref name="enumerable"/> (null gives no rows).</summary>
        public void SetDataSource(IEnumerable enumerable)
        {
            rows.Clear();
            RowType = null;
            if (enumerable == null) return;
            RowType = DeclaredItemType(enumerable);
            foreach (object row in enumerable) rows.Add(row);
        }

        /// <summary>The rows last given to SetDataSource, in order (read by the viewer).</summary>
        internal IList<object> Rows { get { return rows; } }

        /// <summary>The item type the collection declares (T of IEnumerable&lt;T&gt;), or null.</summary>
        internal System.Type RowType { get; private set; }

        private static System.Type DeclaredItemType(IEnumerable enumerable)
        {
            foreach (System.Type itf in enumerable.GetType().GetInterfaces())
            {
                if (itf.IsGenericType && itf.GetGenericTypeDefinition() == typeof(IEnumerable<>))
                {
                    System.Type t = itf.GetGenericArguments()[0];
                    if (t != typeof(object)) return t;
                }
            }
            return null;
        }
    }
}
