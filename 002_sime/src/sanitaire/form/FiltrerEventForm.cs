/*
 * Builds a list of event filters, one at a time, for a site history node, then applies them. The
 * caller sets SiteNodeAppelant, optionally FiltresEvent, and calls initialiseComposants, which
 * fills the criterion and type lists and shows any existing filters. Choosing a criterion sets its
 * allowed operators, and for Type it swaps the value box for a list of types. Ajouter validates
 * the entry and appends it to filtresEvent; after every change the list box is rebuilt from
 * filtresEvent. Filtrer hands a copy of the list to the node, has it refresh its events, and
 * closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MetroFramework.Forms;
using sime.commun.business;
using sime.commun.dao;
using sime.sanitaire.business;
using sime.sanitaire.dao;
using sime.sanitaire.treenode;

namespace sime.sanitaire.form
{
    /// <summary>
    /// Filtre des évènements d'un site de l'historique : l'utilisateur compose des filtres
    /// (critère, opérateur, valeur) parmi ceux que lit SiteHistoTreeNode.EventsWithFilter, puis
    /// "Filtrer" les donne au noeud du site, qui relit ses évènements et les réaffiche.
    /// </summary>
    public class FiltrerEventForm : MetroForm
    {
        /// <summary>
        /// Critères d'évènements (code lu par EventsWithFilter, libellé affiché).
        /// </summary>
        private static readonly Critere[] CRITERES = new Critere[]
        {
            new Critere("NbEventsRec", "Nombre d'évenements récents"),
            new Critere("Date", "Date"),
            new Critere("EventRef", "Evènement"),
            new Critere("Libelle", "Libellé"),
            new Critere("Type", "Type"),
            new Critere("Valide", "Validé (1 oui, 0 non, -1 supprimé)"),
            new Critere("NumAnimal", "Numéro animal"),
            new Critere("Commentaire", "Commentaire")
        };

        /// <summary>
        /// Starts empty; a caller may replace it through FiltresEvent before initialiseComposants.
        /// Its order is the list box order, which btnRetirer_Click relies on.
        /// </summary>
        private BindingList<Filtre> filtresEvent = new BindingList<Filtre>();
        private System.ComponentModel.IContainer components;
        private ErrorProvider errorProviderForm;
        private ComboBox comboBoxCritere;
        private ComboBox comboBoxOperateur;
        private TextBox textBoxValeur;
        private ComboBox comboBoxType;
        private Button btnAjouter;
        private ListBox listBoxFiltres;
        private Button btnRetirer;
        private Button btnFiltrer;
        private Button btnFermer;

        public BindingList<Filtre> FiltresEvent
        {
            get { return filtresEvent; }
            set { filtresEvent = value; }
        }

        /// <summary>
        /// Must be set before Filtrer is clicked, which dereferences it.
        /// </summary>
        public SiteHistoTreeNode SiteNodeAppelant { get; set; }

        public FiltrerEventForm()
        {
            InitializeComponent();
        }

        public void initialiseComposants()
        {
            comboBoxCritere.Items.Clear();
            comboBoxCritere.Items.AddRange(CRITERES);
            comboBoxCritere.DisplayMember = "Libelle";
            comboBoxOperateur.DisplayMember = "Libelle";
            comboBoxType.Items.Clear();
            comboBoxType.Items.AddRange(EventTypeDAO.getListe().ToArray());
            comboBoxType.DisplayMember = "Libelle";
            afficherFiltres();
        }

        private void afficherFiltres()
        {
            listBoxFiltres.Items.Clear();
            // Each filter needs a criterion and an operator here; for Type the stored value is a
            // type code, which is shown through its label.
            foreach (Filtre filtre in filtresEvent)
                listBoxFiltres.Items.Add(filtre.Critere.Libelle + " " + filtre.Operateur.Libelle + " "
                    + (filtre.Critere.Code == "Type" ? EventTypeDAO.getEventTypeByCode(filtre.Valeur).Libelle : filtre.Valeur));
        }

        /// <summary>
        /// Valeur du filtre : pour le type, le code du type choisi (celui que compare EventsWithFilter) ; sinon le texte saisi.
        /// </summary>
        private string valeurSaisie()
        {
            Critere critere = comboBoxCritere.SelectedItem as Critere;
            EventType type = comboBoxType.SelectedItem as EventType;
            if (critere != null && critere.Code == "Type")
                return type == null ? "" : type.Code;
            return textBoxValeur.Text.Trim();
        }

        /// <summary>
        /// Opérateurs que EventsWithFilter applique au critère choisi ; le type se choisit parmi les types d'évènements.
        /// </summary>
        private void comboBoxCritere_SelectedIndexChanged(object sender, EventArgs e)
        {
            Critere critere = comboBoxCritere.SelectedItem as Critere;
            OperateurDAO operateurDAO = new OperateurDAO();
            List<Operateur> operateurs;
            // textBoxValeur and comboBoxType share one position, so exactly one of them is shown.
            comboBoxType.Visible = critere != null && critere.Code == "Type";
            textBoxValeur.Visible = !comboBoxType.Visible;
            // No selection maps to the default case.
            switch (critere == null ? "" : critere.Code)
            {
                case "NbEventsRec":
                    // NbEventsRec accepts equality only.
                    operateurs = new List<Operateur> { operateurDAO.getEgal() };
                    break;
                case "Date":
                    operateurs = operateurDAO.getSupEtInf();
                    break;
                case "Type":
                case "Valide":
                    operateurs = operateurDAO.getListe().Where(o => o.Code == Operateur.EGAL || o.Code == Operateur.DIFFERENT).ToList();
                    break;
                default:
                    // Every operator except INTO.
                    operateurs = operateurDAO.getListe().Where(o => o.Code != Operateur.INTO).ToList();
                    break;
            }
            comboBoxOperateur.Items.Clear();
            comboBoxOperateur.Items.AddRange(operateurs.ToArray());
            // The first operator is preselected, so Ajouter reads a chosen operator whenever
            // choices exist.
            if (comboBoxOperateur.Items.Count > 0) comboBoxOperateur.SelectedIndex = 0;
        }

        private bool validation()
        {
            bool valide = true;
            errorProviderForm.Clear();
            Critere critere = comboBoxCritere.SelectedItem as Critere;
            string valeur = valeurSaisie();
            DateTime date;
            int nombre;
            // Checks stop at the first failure, so only one error shows; the operator itself is
            // not checked.
            if (critere == null)
            {
                errorProviderForm.SetError(comboBoxCritere, "Le critère est obligatoire");
                valide = false;
            }
            else if (valeur == "")
            {
                errorProviderForm.SetError(critere.Code == "Type" ? (Control)comboBoxType : textBoxValeur, "La valeur est obligatoire");
                valide = false;
            }
            else if (critere.Code == "Date" && !DateTime.TryParse(valeur, out date))
            {
                errorProviderForm.SetError(textBoxValeur, "La valeur doit être une date (jj/mm/aaaa)");
                valide = false;
            }
            else if ((critere.Code == "NbEventsRec" || critere.Code == "Valide") && !int.TryParse(valeur, out nombre))
            {
                errorProviderForm.SetError(textBoxValeur, "La valeur doit être un nombre entier");
                valide = false;
            }
            return valide;
        }

        private void btnAjouter_Click(object sender, EventArgs e)
        {
            if (!validation())
                return;
            Filtre filtre = new Filtre();
            filtre.Critere = (Critere)comboBoxCritere.SelectedItem;
            filtre.Operateur = (Operateur)comboBoxOperateur.SelectedItem;
            filtre.Valeur = valeurSaisie();
            filtresEvent.Add(filtre);
            // Only the typed text is cleared; the criterion, operator and type stay chosen for the
            // next filter.
            textBoxValeur.Text = "";
            afficherFiltres();
        }

        private void btnRetirer_Click(object sender, EventArgs e)
        {
            if (listBoxFiltres.SelectedIndex >= 0)
            {
                // The list box is rebuilt from filtresEvent in the same order, so its index is the
                // filter's index.
                filtresEvent.RemoveAt(listBoxFiltres.SelectedIndex);
                afficherFiltres();
            }
        }

        /// <summary>
        /// Donne les filtres au noeud du site, qui relit les évènements du site, les filtre et
        /// reconstruit ses fils et la liste.
        /// </summary>
        private void btnFiltrer_Click(object sender, EventArgs e)
        {
            // The list is not validated again here; the node receives a copy, then rereads and
            // redisplays its events, in that order.
            SiteNodeAppelant.FiltresEvent = filtresEvent.ToList();
            SiteNodeAppelant.EventsWithFilter(true);
            SiteNodeAppelant.refreshEvents();
            Close();
        }

        private void btnFermer_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.errorProviderForm = new ErrorProvider(this.components);
            this.comboBoxCritere = new ComboBox();
            this.comboBoxOperateur = new ComboBox();
            this.textBoxValeur = new TextBox();
            this.comboBoxType = new ComboBox();
            this.btnAjouter = new Button();
            this.listBoxFiltres = new ListBox();
            this.btnRetirer = new Button();
            this.btnFiltrer = new Button();
            this.btnFermer = new Button();
            this.SuspendLayout();
            this.errorProviderForm.ContainerControl = this;
            this.comboBoxCritere.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxCritere.Location = new Point(20, 65);
            this.comboBoxCritere.Name = "comboBoxCritere";
            this.comboBoxCritere.Size = new Size(200, 21);
            this.comboBoxCritere.SelectedIndexChanged += new EventHandler(this.comboBoxCritere_SelectedIndexChanged);
            this.comboBoxOperateur.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxOperateur.Location = new Point(230, 65);
            this.comboBoxOperateur.Name = "comboBoxOperateur";
            this.comboBoxOperateur.Size = new Size(150, 21);
            this.textBoxValeur.Location = new Point(390, 65);
            this.textBoxValeur.Name = "textBoxValeur";
            this.textBoxValeur.Size = new Size(150, 20);
            this.comboBoxType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxType.Location = new Point(390, 65);
            this.comboBoxType.Name = "comboBoxType";
            this.comboBoxType.Size = new Size(150, 21);
            this.comboBoxType.Visible = false;
            this.btnAjouter.Location = new Point(560, 63);
            this.btnAjouter.Name = "btnAjouter";
            this.btnAjouter.Size = new Size(80, 25);
            this.btnAjouter.Text = "Ajouter";
            this.btnAjouter.Click += new EventHandler(this.btnAjouter_Click);
            this.listBoxFiltres.Location = new Point(20, 100);
            this.listBoxFiltres.Name = "listBoxFiltres";
            this.listBoxFiltres.Size = new Size(520, 120);
            this.btnRetirer.Location = new Point(560, 100);
            this.btnRetirer.Name = "btnRetirer";
            this.btnRetirer.Size = new Size(80, 25);
            this.btnRetirer.Text = "Retirer";
            this.btnRetirer.Click += new EventHandler(this.btnRetirer_Click);
            this.btnFiltrer.Location = new Point(460, 235);
            this.btnFiltrer.Name = "btnFiltrer";
            this.btnFiltrer.Size = new Size(80, 25);
            this.btnFiltrer.Text = "Filtrer";
            this.btnFiltrer.Click += new EventHandler(this.btnFiltrer_Click);
            this.btnFermer.Location = new Point(560, 235);
            this.btnFermer.Name = "btnFermer";
            this.btnFermer.Size = new Size(80, 25);
            this.btnFermer.Text = "Fermer";
            this.btnFermer.Click += new EventHandler(this.btnFermer_Click);
            this.ClientSize = new Size(660, 275);
            this.Controls.Add(this.comboBoxCritere);
            this.Controls.Add(this.comboBoxOperateur);
            this.Controls.Add(this.textBoxValeur);
            this.Controls.Add(this.comboBoxType);
            this.Controls.Add(this.btnAjouter);
            this.Controls.Add(this.listBoxFiltres);
            this.Controls.Add(this.btnRetirer);
            this.Controls.Add(this.btnFiltrer);
            this.Controls.Add(this.btnFermer);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FiltrerEventForm";
            this.Resizable = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Filtrer les évènements";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
