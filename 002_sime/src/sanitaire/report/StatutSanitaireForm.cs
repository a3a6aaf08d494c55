using System.Collections.Generic;
using System.Windows.Forms;
using CrystalDecisions.Windows.Forms;

namespace sime.sanitaire.report
{
    /// <summary>
    /// Window showing the report "Statut sanitaire d'élevage": the caller gives the report to
    /// crystalReportViewer1.ReportSource.
    /// </summary>
    public class StatutSanitaireForm : Form
    {
        public CrystalReportViewer crystalReportViewer1;

        private List<StatutSanitaireData> liste;

        /// <summary>
        /// The rows of the report shown (the same list as the report's data source).
        /// </summary>
        public List<StatutSanitaireData> Liste
        {
            get { return liste; }
            set { liste = value; }
        }

        public StatutSanitaireForm()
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
            // StatutSanitaireForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 561);
            this.Controls.Add(this.crystalReportViewer1);
            this.Name = "StatutSanitaireForm";
            this.Text = "Statut sanitaire d'élevage";
            this.ResumeLayout(false);
        }
    }
}
