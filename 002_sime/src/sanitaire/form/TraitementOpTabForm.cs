/*
 * A grid window that edits the treatments of one surgical intervention. The caller sets
 * InterventionChirurgicale and Traits, then calls load. The grid is bound to that same list
 * instance, so every add or removal made here is seen by the caller. Each row is edited in a modal
 * TraitementOpForm on the very object from the list, and the grid is refreshed after the dialog
 * closes. Rows never saved have Id 0: deleting one only removes it from the list, and closing
 * drops all of them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using aldaren.form;
using sime.commun.helper;
using sime.sanitaire.business;
using sime.sanitaire.dao;

namespace sime.sanitaire.form
{
    /// <summary>
    /// Tableau des traitements d'une intervention chirurgicale : les lignes (Traits) sont
    /// saisies, modifiées et enregistrées une à une dans TraitementOpForm ; une ligne
    /// enregistrée peut être supprimée (TraitementOpDAO rend la quantité au stock).
    /// </summary>
    public partial class TraitementOpTabForm : MetroFramework.Forms.MetroForm
    {
        private InterventionChirurgicale interventionChirurgicale;
        private List<TraitementOp> traits;

        public InterventionChirurgicale InterventionChirurgicale
        {
            get { return interventionChirurgicale; }
            set { interventionChirurgicale = value; }
        }

        public List<TraitementOp> Traits
        {
            get { return traits; }
            set { traits = value; }
        }

        public TraitementOpTabForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Traits and InterventionChirurgicale must be set before this is called. Columns are
        /// created only on the first call, so calling load again only refreshes the rows.
        /// </summary>
        public void load()
        {
            // Turning off generation keeps the grid to the seven columns below, whatever else
            // TraitementOp exposes.
            dgvTraits.AutoGenerateColumns = false;
            if (dgvTraits.Columns.Count == 0)
            {
                ajouterColonne("Date", "Date");
                ajouterColonne("Heure", "Heure");
                ajouterColonne("Type d'opération", "TypeOpLibelle");
                ajouterColonne("Produit", "NomProduit");
                ajouterColonne("Quantité", "Quantite");
                ajouterColonne("Unité", "UniteProdLibelle");
                ajouterColonne("Voie d'administration", "VoieAdmLibelle");
            }
            rafraichir();
        }

        private void ajouterColonne(string titre, string propriete)
        {
            DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
            col.HeaderText = titre;
            col.DataPropertyName = propriete;
            col.ReadOnly = true;
            col.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dgvTraits.Columns.Add(col);
        }

        private void rafraichir()
        {
            // Reassigning the same list would not make the grid read it again, and a List<T>
            // raises no change events. Clearing the source first forces the grid to re-read the
            // rows.
            dgvTraits.DataSource = null;
            dgvTraits.DataSource = traits;
        }

        private TraitementOp traitSelectionne()
        {
            // The grid row index doubles as the index into traits, which relies on the grid
            // showing the list in its own order. The bound check covers a grid that still shows a
            // row the list no longer has.
            if (dgvTraits.CurrentRow == null || dgvTraits.CurrentRow.Index >= traits.Count)
                return null;
            return traits[dgvTraits.CurrentRow.Index];
        }

        private void ouvrir(TraitementOp trait)
        {
            TraitementOpForm form = new TraitementOpForm();
            // The dialog edits this same instance. Its changes are already in traits when
            // rafraichir runs after it closes.
            form.traitementOpBindingSource.DataSource = trait;
            form.load();
            form.ShowDialog(this);
            rafraichir();
        }

        private void btnModifier_Click(object sender, EventArgs e)
        {
            TraitementOp trait = traitSelectionne();
            if (trait != null)
                ouvrir(trait);
        }

        private void dgvTraits_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click on any cell does the same as the Modifier button.
            btnModifier_Click(sender, e);
        }

        /// <summary>
        /// Nouvelle ligne préremplie comme la dernière (date et heure), pour l'intervention.
        /// </summary>
        private void btnAjouter_Click(object sender, EventArgs e)
        {
            // When the list is empty, the defaults are the operation date, the current time as
            // short text and the connected user. The block below overrides all three from the last
            // row.
            TraitementOp trait = new TraitementOp();
            trait.InterventionChirurgicale = interventionChirurgicale;
            trait.Date = interventionChirurgicale.DateOperation;
            trait.Heure = DateTime.Now.ToShortTimeString();
            trait.Operateur = Gestionnaire.UtilisateurConnecte;
            if (traits.Count > 0)
            {
                TraitementOp dernier = traits[traits.Count - 1];
                trait.Date = dernier.Date;
                trait.Heure = dernier.Heure;
                trait.Operateur = dernier.getOperateur();
            }
            // The new row joins the list before the dialog opens. If the user closes the dialog
            // without saving, it stays with Id 0 until btnFermer removes it.
            traits.Add(trait);
            rafraichir();
            ouvrir(trait);
        }

        private void btnSupprimer_Click(object sender, EventArgs e)
        {
            TraitementOp trait = traitSelectionne();
            if (trait == null)
                return;
            DialogResult res = MessageBox.Show("Etes-vous sûr de vouloir supprimer le traitement " + trait + " ?",
                "Suppression traitement", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            // Only Yes and No are offered, so anything but No goes on to delete.
            if (res == DialogResult.No)
                return;
            // Only a saved row (non-zero Id) goes through the DAO. The intervention is made the
            // parent object first, immediately before delete is called.
            if (trait.Id != 0)
            {
                draverex.DraverexController.ObjetPere = interventionChirurgicale;
                new TraitementOpDAO().delete(trait);
            }
            traits.Remove(trait);
            rafraichir();
        }

        private void btnFermer_Click(object sender, EventArgs e)
        {
            // Les lignes jamais enregistrées ne sont pas gardées.
            traits.RemoveAll(t => t.Id == 0);
            // The list handed in by the caller is changed in place. After closing, it holds only
            // saved rows.
            Close();
        }
    }
}
