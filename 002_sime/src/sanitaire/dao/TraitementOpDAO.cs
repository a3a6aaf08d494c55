/*
 * Saves and deletes TraitementOp records while keeping the linked product's stock in step. Unlike
 * TraitementDAO there is no validation state. Each save whose unit matches the product applies the
 * change in quantity since the stored version. Each delete with a matching unit puts the quantity
 * back and returns the product to EN_STOCK.
 */
using System;
using System.Collections.Generic;
using sime.sanitaire.business;
using draverex;

namespace sime.sanitaire.dao
{
    public class TraitementOpDAO : SuperSanitaireDao
    {

        public List<TraitementOp> getTraitementOpByInterv(InterventionChirurgicale interv)
        {
            return aldarenDao.getTraitementOpByInterv(interv);
        }

        public override void save(object objet)
        {
            TraitementOp traitAvant = null;
            //Si c'est une mise à jour, on va chercher les anciennes valeurs du produit.
            int idTrait = ((TraitementOp)objet).Id;
            // A non-zero Id means a stored version exists; it is read before base.save so majStock
            // can credit back its old quantity.
            if (idTrait != 0) 
            {
                NHibernateHelper<TraitementOp> nHDAO = new NHibernateHelper<TraitementOp>();
                traitAvant = nHDAO.getObjet(idTrait, "casamedao");
            }

            base.save(objet);
            majStock((TraitementOp)objet, traitAvant);
        }

        private void majStock(TraitementOp trait, TraitementOp tAvant)
        {
            ProduitDAO prodDao = new ProduitDAO();
            Produit prod = trait.Produit;
            if (prod != null && trait.getUniteProd().Equals(prod.UniteProd))
            {
                float anc = 0;
                // The old quantity is credited back only if the stored version used the product's
                // unit. Example: stock 10, stored 3 and new 5 give 10 + 3 - 5 = 8; a new record of
                // 5 (anc 0) gives 5.
                if (tAvant != null && tAvant.getUniteProd().Equals(prod.UniteProd))
                    anc = tAvant.Quantite;
                prod.Quantite = prod.Quantite + anc - trait.Quantite;
                //Si le produit est vide, on passe le code sortie à vide
                if (prod.Quantite <= 0.0001 && prod.Quantite != null)
                {
                    // At or below 0.0001, including negative results, the stock is set to 0 and
                    // the product is marked VIDE with the treatment date; otherwise a JETER
                    // outcome marks it JETE.
                    prod.Quantite = 0;
                    prod.CodeSortie = ProduitSortieCodeDAO.getProduitSortieCodeeByCode("VIDE").Code;
                    prod.DateSortie = trait.Date;
                }
                else {
                    if (trait.DevenirProduit != null && trait.DevenirProduit.Equals("JETER"))
                    {
                        prod.CodeSortie = ProduitSortieCodeDAO.getProduitSortieCodeeByCode("JETE").Code;
                        prod.DateSortie = trait.Date;
                    }
                }

                //Date ouverture commence un traitement
                if (prod.DateOuverture == null)
                    prod.DateOuverture = trait.Date;

                prodDao.save(prod);
            }
        }

        public override void delete(Object objet)
        {
            TraitementOp trait = objet as TraitementOp;
            if (trait != null)
            {
                Produit prod = trait.Produit;
                //Gestion des stocks agence
                if (prod != null && trait.getUniteProd().Equals(prod.UniteProd))
                {
                    // Deleting credits the whole quantity back and clears the exit, even if the
                    // product had been marked VIDE or JETE.
                    prod.Quantite = prod.Quantite + trait.Quantite;
                    //Le produit passe en stock
                    prod.CodeSortie = ProduitSortieCodeDAO.getProduitSortieCodeeByCode("EN_STOCK").Code;
                    prod.DateSortie = null;
                }

                base.delete(objet);

                //Sauvegarde du produit et des modifs effectués sur le stock du produit 
                ProduitDAO prodDao = new ProduitDAO();
                // The product is saved after the record is deleted, carrying the restored
                // quantity.
                prodDao.save(prod);
            }
        }
    }
}
