using System.Collections.Generic;
using System.Windows.Forms;
using CrystalDecisions.Windows.Forms;

namespace sime.sanitaire.report
{
    /// <summary>
    /// Window showing the report "Suivi de la consommation des produits": the caller gives the report to
    /// crystalReportViewer1.ReportSource.
    /// </summary>
    public class ListeProduitsUtilisesForm : Form
    {
        public CrystalReportViewer crystalReportViewer1;

        private List<ListeProduitsUtilisesData> liste;

        /// <summary>
        /// The rows of the report shown (the same list as the report's data source).
        /// </summary>
        public List<ListeProduitsUtilisesData> Liste
        {
            get { return liste; }
            set { liste = value; }
        }

        public ListeProduitsUtilisesForm()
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
            // ListeProduitsUtilisesForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 561);
            this.Controls.Add(this.crystalReportViewer1);
            this.Name = "ListeProduitsUtilisesForm";
            this.Text = "Suivi de la consommation des produits";
            this.ResumeLayout(false);
        }
    }
}
