/*
 * Product queries for pharmacies, sites, reference products and discarded stock, plus an
 * internal-reference duplicate check and a guarded delete. Most methods pass straight through to
 * aldarenDao. isRefInterneExisteDeja and getProduitByPharmacieNomRefInterne share one lookup by
 * pharmacy, internal reference and name. delete first asks TraitementDAO whether any treatment
 * uses the product.
 */
using System;
using System.Collections.Generic;
using MySql.Data.MySqlClient;
using sime.sanitaire.business;
using sime.commun.helper;
using System.Windows.Forms;
using draverex;
using sime.commun.business;
using sime.commun.dao;
using sime.commun;

namespace sime.sanitaire.dao
{
    class ProduitDAO : SuperSanitaireDao
    {
        public List<Produit> getProduitsByPharmacie(Pharmacie pharmacie)
        {
            return aldarenDao.getProduitsByPharmacie(pharmacie);
        }

        public List<Produit> getProduitsBySite(Site site)
        {
            return aldarenDao.getProduitsBySite(site);
        }

        /// <summary>
        /// Returns true when the lookup on the product's pharmacy, refInterne and nomProduit finds
        /// any product not Equal to produit, so an edited product that matches only itself passes.
        /// Example: matches [produit] give false, and matches [produit, other] give true.
        /// </summary>
        public bool isRefInterneExisteDeja(Produit produit, string refInterne, string nomProduit)
        {
            bool existe = false;

            List<Produit> produits = aldarenDao.getProduitsByPharmacieEtRefInterne(produit.Pharmacie, refInterne, nomProduit);
            foreach (Produit prod in produits)
            {
                // Si le produit est dejà en base
                if (!prod.Equals(produit))
                    existe = true;
            }
            return existe;
        }

        public Produit getProduitByPharmacieNomRefInterne(Pharmacie pharmacie, string refInterne, string nom)
        {
            Produit produit = null;

            List<Produit> produits = aldarenDao.getProduitsByPharmacieEtRefInterne(pharmacie, refInterne, nom);
            // Several matches may come back; only the first is returned, and null when the list is
            // null or empty.
            if (produits != null && produits.Count >= 1)
            {
                produit = produits[0];
            }

            return produit;
        }

        public override void delete(Object objet)
        {
            //Récupère le produit
            Produit produit = (Produit) objet;

            //Regarde s'il est utilisé
            TraitementDAO traitDao = new TraitementDAO();
            List<Traitement> traitements = traitDao.getTraitementsByProduit(produit);
            // A single linked treatment is enough to block deletion: the user sees an error box
            // and nothing is removed.
            if (traitements.Count > 0)
            {
                MessageBox.Show("Impossible de supprimer ce produit.\n" +
                                "Il est utilisé dans au moins un évènement sanitaire.",
                                "Opération impossible", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            //Si pas utilisé, détruit dans la base
            else {
                base.delete(produit);
            }
        }

        public List<Produit> getProduitsJetesBySiteAndDates(Site site, DateTime dateDebut, DateTime dateFin)
        {            
            return aldarenDao.getProduitsJetesBySiteAndDates(site, dateDebut, dateFin); 
        }

        public List<Produit> getProduitsByProdRef(ProduitRef pr)
        {
            return aldarenDao.getProduitsByProdRef(pr);
        }
    }
}
