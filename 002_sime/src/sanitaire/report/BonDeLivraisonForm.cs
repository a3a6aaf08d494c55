using System.Collections.Generic;
using System.Windows.Forms;
using CrystalDecisions.Windows.Forms;

namespace sime.sanitaire.report
{
    /// <summary>
    /// Window showing the delivery-note report (BonDeLivraisonReport) of the rows in Liste.
    /// </summary>
    public class BonDeLivraisonForm : Form
    {
        public CrystalReportViewer crystalReportViewer1;

        private List<BonDeLivraisonData> liste;

        /// <summary>
        /// Rows of the delivery note, as given to the report.
        /// </summary>
        public List<BonDeLivraisonData> Liste
        {
            get { return liste; }
            set { liste = value; }
        }

        public BonDeLivraisonForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.crystalReportViewer1 = new CrystalReportViewer();
            this.SuspendLayout();
            this.crystalReportViewer1.Dock = DockStyle.Fill;
            this.crystalReportViewer1.Name = "crystalReportViewer1";
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Controls.Add(this.crystalReportViewer1);
            this.Name = "BonDeLivraisonForm";
            this.Text = "Bon de livraison";
            this.WindowState = FormWindowState.Maximized;
            this.ResumeLayout(false);
        }
    }
}
