/*
 * Moves part of a product's stock from its pharmacy to another pharmacy of the same unit. load
 * must run first: it fills the source fields and the destination list. Picking a destination
 * either finds the matching product there or builds an empty copy in produit2. The transfer button
 * only previews both new quantities in read-only boxes. Saving parses those box texts back and
 * saves both products, so it stores whatever quantities are on screen.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using draverex;
using sime.sanitaire.business;
using sime.sanitaire.dao;

namespace sime.sanitaire.form
{
    public partial class TransfertProduitForm : MetroFramework.Forms.MetroForm
    {
        /// <summary>
        /// Source product given to load; the handlers dereference it without a null check.
        /// </summary>
        private Produit produit;
        /// <summary>
        /// Destination product: null until a pharmacy is picked, then either the stored match or a
        /// new copy not yet saved.
        /// </summary>
        private Produit produit2;

		public TransfertProduitForm()
		{
			InitializeComponent();
		}

		private void btnAnnuler_Click(object sender, EventArgs e)
		{
			this.Close();
		}

        public void load(Produit produit)
        {
            this.produit = produit;

            this.textBoxPharmacie1.Text = produit.Pharmacie.Nom;
            this.textBoxProduit1.Text = produit.Nom;
            this.textBoxRefInterne1.Text = produit.RefInterne;
            this.textBoxQuantite1.Text = "" + produit.Quantite;
            this.labelUnite.Text = produit.UniteProdLibelle;
            this.labelUnite2.Text = produit.UniteProdLibelle;
            this.labelUniteT.Text = produit.UniteProdLibelle;

            alimenteComboPharmacie();
            // With init true the quantity box is still empty, so parsing fails and the box is
            // flagged with the required icon rather than the error icon.
            validation(true);
        }

        private void alimenteComboPharmacie()
        {
            PharmacieDAO pharmacieDAO = new PharmacieDAO();
            IList<Pharmacie> lstPharmacies = pharmacieDAO.getPharmaciesByUnite(produit.Pharmacie.Site.Unite);
            // Takes the source pharmacy out of the list, as far as Remove finds it equal, so it
            // cannot be its own destination.
            lstPharmacies.Remove(produit.Pharmacie);

            this.comboBoxPharmacie.DataSource = lstPharmacies;
            this.comboBoxPharmacie.DisplayMember = "Libelle";
            this.comboBoxPharmacie.ValueMember = "Self";
            // Clears the selection after binding so that no destination is picked by default.
            this.comboBoxPharmacie.SelectedItem = null;
        }

        private void btnTransferer_Click(object sender, EventArgs e)
        {
            if (validation(false))
            {
                float quantiteT = 0;
                // Either separator is accepted by rewriting it to the culture's own: with ",",
                // "2.5" becomes "2,5" and parses to 2.5. If the culture uses neither, quantiteT
                // stays 0.
                string decimalSeparator = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
                if (decimalSeparator.Equals(","))
                    quantiteT = float.Parse(this.textBoxQuantiteT.Text.Replace(".", ","));
                if (decimalSeparator.Equals("."))
                    quantiteT = float.Parse(this.textBoxQuantiteT.Text.Replace(",", "."));
                // Example: stock 10 and transfer 12 give -2, which is refused.
                float? quantite1 = produit.Quantite - quantiteT;

                if (quantite1 < 0)
                {
                    errorProviderForm.SetError(textBoxQuantiteT, "La quantité à transférer est trop importante.");
                }
                else if (produit2 == null)
                {
                    errorProviderForm.SetError(comboBoxPharmacie, "Veuillez choisir une pharmacie de destination.");
                }
                else
                {
                    // Both results start from the stored quantities, not the boxes, so pressing
                    // the button again does not add up; nothing is stored until Enregistrer.
                    this.textBoxQuantite1.Text = "" + quantite1;
                    float? quantite2 = produit2.Quantite + quantiteT;
                    this.textBoxQuantite2.Text = "" + quantite2;
                }
            }
        }

        /// <summary>
        /// Returns true only when the transfer quantity parses to a positive number; init only
        /// chooses between the "required" and "erreur" images for the error icon.
        /// </summary>
        private bool validation(bool init)
        {
            Bitmap closeImage;

            if (init)
            {
                closeImage = new Bitmap(imageListForm.Images[1]);
            }
            else
            {
                closeImage = new Bitmap(imageListForm.Images[0]);
            }
            errorProviderForm.Icon = System.Drawing.Icon.FromHandle(closeImage.GetHicon());

            bool bValidation = true;
            this.errorProviderForm.Clear();
            this.errorProviderForm.BlinkStyle = ErrorBlinkStyle.NeverBlink;
            try
            {
                float quantiteT = 0;
                string decimalSeparator = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
                if (decimalSeparator.Equals(","))
                    quantiteT = float.Parse(this.textBoxQuantiteT.Text.Replace(".", ","));
                if (decimalSeparator.Equals("."))
                    quantiteT = float.Parse(this.textBoxQuantiteT.Text.Replace(",", "."));

                // Zero is rejected, and so is an unparsed value, which also stays 0. Negative
                // values are rejected as well.
                if (quantiteT.Equals(0))
                {
                    errorProviderForm.SetError(textBoxQuantiteT, "La quantité ne peut pas être égale à zéro.");
                    bValidation = false;
                }
                else if (quantiteT < 0)
                {
                    errorProviderForm.SetError(textBoxQuantiteT, "La quantité ne peut pas être négative.");
                    bValidation = false;
                }
            }
            catch
            {
                errorProviderForm.SetError(textBoxQuantiteT, "La saisie de la quantité n'est pas correcte");
                bValidation = false;
            }

            return bValidation;
        }

        private void comboBoxPharmacie_TextChanged(object sender, EventArgs e)
        {
            ProduitDAO produitDAO = new ProduitDAO();
            Pharmacie pharmacie = (Pharmacie)comboBoxPharmacie.SelectedItem;
            if (pharmacie != null)
            {
                string refInterne = "";
                if (produit.RefInterne != null)
                    refInterne = produit.RefInterne;
                // Matches by destination pharmacy, internal reference (null becomes "") and name.
                produit2 = produitDAO.getProduitByPharmacieNomRefInterne(pharmacie, refInterne, produit.Nom);
                if (produit2 == null)
                {
                    produit2 = new Produit();
                    produit2.copieInfos(produit);
                    produit2.Quantite = 0;
                    produit2.DateOuverture = produit.DateOuverture;
                    produit2.RefInterne = produit.RefInterne;
                    produit2.Pharmacie = pharmacie;
                }
                // Overwrites the destination boxes with stored values, so any earlier preview is
                // lost when the destination changes.
                initProduit2();
            }
        }

        private void initProduit2()
        {
            this.textBoxNomProduit2.Text = produit2.Nom;
            this.textBoxRefInterne2.Text = produit2.RefInterne;
            this.textBoxQuantite2.Text = "" + produit2.Quantite;
        }

        private void btnEnregistrer_Click(object sender, EventArgs e)
        {
            ProduitDAO produitDAO = new ProduitDAO();

            if (produit2 == null)
            {
                errorProviderForm.SetError(comboBoxPharmacie, "Veuillez choisir une pharmacie de destination.");
                return;
            }

            // On enregistre le produit source
            draverex.DraverexController.ObjetPere = produit.Pharmacie;
            // Reads the previewed text. It was written with the current culture, so it parses back
            // the same way; e.g. moving all 10 of 10 leaves 0 and the product is marked "VIDE".
            produit.Quantite = float.Parse(this.textBoxQuantite1.Text);
            if (produit.Quantite <= 0) produit.CodeSortie = "VIDE";
            produitDAO.save(produit);

            // On enregistre le produit destination
            draverex.DraverexController.ObjetPere = produit2.Pharmacie;
            produit2.Quantite = float.Parse(this.textBoxQuantite2.Text);
            produitDAO.save(produit2);

            this.Close();
        }
    }
}
