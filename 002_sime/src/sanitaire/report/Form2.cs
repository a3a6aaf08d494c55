/*
 * A plain window whose only control is a Crystal Reports viewer docked to fill it, so the report
 * resizes with the window; it loads no report itself.
 */
using System.Windows.Forms;
using CrystalDecisions.Windows.Forms;

namespace sime.sanitaire.report
{
    /// <summary>
    /// Window showing the report "Fiche sanitaire": the caller gives the report to
    /// crystalReportViewer1.ReportSource.
    /// </summary>
    public class Form2 : Form
    {
        public CrystalReportViewer crystalReportViewer1;

        public Form2()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.crystalReportViewer1 = new CrystalReportViewer();
            this.SuspendLayout();
            // 
            // crystalReportViewer1
            // 
            this.crystalReportViewer1.Dock = DockStyle.Fill;
            this.crystalReportViewer1.Location = new System.Drawing.Point(0, 0);
            this.crystalReportViewer1.Name = "crystalReportViewer1";
            this.crystalReportViewer1.Size = new System.Drawing.Size(984, 561);
            this.crystalReportViewer1.TabIndex = 0;
            // 
            // Form2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 561);
            this.Controls.Add(this.crystalReportViewer1);
            this.Name = "Form2";
            this.Text = "Fiche sanitaire";
            this.ResumeLayout(false);
        }
    }
}
