/*
 * Lets the user pick an Access data file and an Excel settings file for one site, tick what to
 * save with four check boxes, and launch the transfer while progress appears in a read-only
 * console box. The public properties read the controls each time they are accessed, so they
 * reflect any edits made after construction. Launching checks that both paths are non-blank,
 * clears the console, then constructs TransfertAladin with this form between a start banner and an
 * end banner written through AfficherMessage.
 */
namespace sime.alimentation.transferts.aladin.forms
{
    using MetroFramework.Forms;
    using sime.alimentation.transferts.aladin.services;
    using sime.commun.helper;
    using sime.commun_alimentation.business;
    using System;
    using System.Windows.Forms;

    public partial class TransfertAladinForm : MetroForm
    {
        public Site_Alimentation SiteElevage { get; private set; }
        public string CheminFichierDonnees
        {
            get
            {
                return this.textBoxDonnees.Text;
            }
        }

        public string CheminFichierParametrage
        {
            get
            {
                return this.textBoxParametrage.Text;
            }
        }

        public bool CreerParametrage
        {
            get
            {
                return this.checkBoxParametrage.Checked;
            }
        }

        public bool CreerAliments
        {
            get
            {
                return this.checkBoxAliments.Checked;
            }
        }

        public bool CreerDistributions
        {
            get
            {
                return this.checkBoxDistributions.Checked;
            }
        }

        public bool CreerRegimes
        {
            get
            {
                return this.checkBoxRegimes.Checked;
            }
        }

        /// <summary>
        /// Both site and site.Unite are dereferenced, so neither may be null; for a site named A in
        /// unit U the label reads "A (U)". The two default paths are only prefilled text, which
        /// browsing or typing replaces.
        /// </summary>
        public TransfertAladinForm(Site_Alimentation site)
        {
            InitializeComponent();

            this.SiteElevage = site;
            this.labelNomSite.Text = site.Nom + " (" + site.Unite.Nom + ")";

            this.textBoxDonnees.Text = @"C:\Aladin\Dranevo_bovins\Datas\Donnees.mdb";
            this.textBoxParametrage.Text = @"C:\Users\utilisateur\Documents\01. CATI DRAVEREX\03. PROJETS\Alimentation\TRANSFERT ALADIN\ALADIN - Paramétrage.xlsx";
        }

        private void boutonParcourirDonnees_Click(object sender, EventArgs e)
        {
            ParcourirMdb(this.textBoxDonnees);
        }

        private void boutonParcourirParametrage_Click(object sender, EventArgs e)
        {
            ParcourirXls(this.textBoxParametrage);
        }

        private void boutonLancerTransfert_Click(object sender, EventArgs e)
        {
            this.LancerTransfert();
        }

        public void ReinitMessages()
        {
            this.console.Clear();
        }

        /// <summary>
        /// Each call adds a line break before the message, so after ReinitMessages the first
        /// message sits below a blank line, and passing an empty string adds one empty separator
        /// line.
        /// </summary>
        public void AfficherMessage(string message)
        {
            this.console.Text = this.console.Text + Environment.NewLine + message;
        }

        private void ParcourirMdb(MetroFramework.Controls.MetroTextBox textBox)
        {
            Parcourir(textBox, "Microsoft Access Database|*.mdb");
        }

        private void ParcourirXls(MetroFramework.Controls.MetroTextBox textBox)
        {
            Parcourir(textBox, "Excel Files|*.xls;*.xlsx;*.xlsm");
        }

        /// <summary>
        /// If the dialog is cancelled, the text box keeps its previous path; the filter limits the
        /// listed files by extension only.
        /// </summary>
        private void Parcourir(MetroFramework.Controls.MetroTextBox textBox, string filter)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = filter;
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                textBox.Text = ofd.FileName;
            }
        }

        /// <summary>
        /// Only blankness is checked, not whether the files exist; the data path is tested first,
        /// so when both are blank only its error is shown.
        /// </summary>
        private void LancerTransfert()
        {
            if (string.IsNullOrWhiteSpace(this.textBoxDonnees.Text))
            {
                AfficheurMessage.Instance.AfficherMessageErreur("Veuillez sélectionner un fichier de données Aladin.", this, null);
            }
            else if (string.IsNullOrWhiteSpace(this.textBoxParametrage.Text))
            {
                AfficheurMessage.Instance.AfficherMessageErreur("Veuillez sélectionner un fichier de paramétrage.", this, null);
            }
            else
            {
                try
                {
                    this.ReinitMessages();
                    this.AfficherMessage("DÉMARRAGE DU TRANSFERT.");
                    this.AfficherMessage("");

                    // All transfer work runs inside this constructor call; if it throws, the end
                    // banner is skipped and the catch prints the exception message, a blank line
                    // and the stop banner.
                    TransfertAladin transfert = new TransfertAladin(this);

                    this.AfficherMessage("");
                    this.AfficherMessage("FIN DU TRANSFERT.");
                }
                catch (Exception ex)
                {
                    this.AfficherMessage(ex.Message);
                    this.AfficherMessage("");
                    this.AfficherMessage("ERREUR : ARRÊT DU TRANSFERT.");
                }
            }
        }
    }
}
