// Stand-in for CrystalDecisions.Windows.Forms.CrystalReportViewer, the control the Sime program's
// report windows host. Without a report engine it shows the rows of the report given to
// ReportSource in a read-only table: one column per public readable property of the rows (the type
// the collection declares, else the type of the first row), one line per row. Any other
// ReportSource (or null) shows an empty table.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace CrystalDecisions.Windows.Forms
{
    public class CrystalReportViewer : UserControl
    {
        private readonly DataGridView grid;
        private object reportSource;

        public CrystalReportViewer()
        {
            grid = new DataGridView
            {
                Dock = DockStyle.Fill,
                ReadOnly = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AllowUserToResizeRows = false,
                RowHeadersVisible = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells,
                BackgroundColor = System.Drawing.SystemColors.Window,
            };
            Controls.Add(grid);
        }

        /// <summary>The report to show (a ReportDocument); setting it fills the table from the report's rows.</summary>
        public object ReportSource
        {
            get { return reportSource; }
            set
            {
                reportSource = value;
                Fill(value as ReportDocument);
            }
        }

        /// <summary>Starts with no row highlighted: the table is a report, not a selection.</summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            grid.ClearSelection();
        }

        private void Fill(ReportDocument report)
        {
            grid.Rows.Clear();
            grid.Columns.Clear();
            if (report == null) return;

            Type rowType = report.RowType;
            if (rowType == null)
            {
                foreach (object row in report.Rows)
                {
                    if (row != null) { rowType = row.GetType(); break; }
                }
            }
            if (rowType == null) return;

            var properties = new List<PropertyInfo>();
            foreach (PropertyInfo p in rowType.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (p.CanRead && p.GetIndexParameters().Length == 0 && p.GetGetMethod() != null)
                {
                    properties.Add(p);
                }
            }
            foreach (PropertyInfo p in properties)
            {
                grid.Columns.Add(new DataGridViewTextBoxColumn
                {
                    Name = p.Name,
                    HeaderText = p.Name,
                    ReadOnly = true,
                    SortMode = DataGridViewColumnSortMode.NotSortable,
                });
            }
            if (properties.Count == 0) return;

            foreach (object row in report.Rows)
            {
                var cells = new object[properties.Count];
                for (int i = 0; i < properties.Count; i++)
                {
                    cells[i] = CellText(row, properties[i]);
                }
                grid.Rows.Add(cells);
            }
            grid.ClearSelection();
        }

        private static string CellText(object row, PropertyInfo property)
        {
            if (row == null || !property.DeclaringType.IsInstanceOfType(row)) return string.Empty;
            object value;
            try
            {
                value = property.GetValue(row, null);
            }
            catch (TargetInvocationException)
            {
                // A property that throws on this row leaves its cell blank.
                return string.Empty;
            }
            return Convert.ToString(value, CultureInfo.CurrentCulture) ?? string.Empty;
        }
    }
}
