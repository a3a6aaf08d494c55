/*
 * Treatment queries, plus the save and delete paths that keep product stock in step with treatment
 * validation. save reads the stored treatment before writing; majStock then compares old and new
 * Valide and adjusts the linked Produit through ProduitDAO. saveSansMajStock writes without
 * touching stock. supprTraitements runs interactive deletions inside one session transaction,
 * deleting one treatment or, via deleteAll, a whole lot.
 */
using System;
using System.Collections.Generic;
using sime.sanitaire.business;
using draverex;
using System.Windows.Forms;
using sime.commun.business;
using sime.commun.helper;
using NHibernate;

namespace sime.sanitaire.dao
{
    public class TraitementDAO : SuperSanitaireDao
    {
        /// <summary>
        /// Every returned treatment's Evenement gets the Animal of the event passed in.
        /// </summary>
        public List<Traitement> getTraitementByEvenement(Evenement evenement)
        {
            List<Traitement> traits = aldarenDao.getTraitementByEvenement(evenement);
            foreach(Traitement trait in traits) {
                trait.Evenement.Animal = evenement.Animal;
            }
            return traits;
        }

        public List<Traitement> getTraitementsByProduit(Produit produit)
        {
            return aldarenDao.getTraitementsByProduit(produit);
        }

        public List<Traitement> getTraitementsLieParLot(Traitement traitement)
        {
            return aldarenDao.getTraitementsLieParLot(traitement);
        }

        public List<Traitement> getTraitementsLiesParRepet(Traitement traitement)
        {
            return aldarenDao.getTraitementsLiesParRepet(traitement);
        }

        /// <summary>
        /// Collects treatments event by event for the animal, so order follows the event list, and
        /// an animal with no events gives an empty list.
        /// </summary>
        public List<Traitement> getTraitementsByAnimal(Animal animal)
        {
            List<Traitement> traitements = new List<Traitement>();
            EvenementDAO evtDao = new EvenementDAO();
            List<Evenement> evts = evtDao.getEvenementByAnimal(animal);
            foreach (Evenement evt in evts)
            {
                traitements.AddRange(getTraitementByEvenement(evt));
            }

            return traitements;
        }

        public List<Traitement> getTraitementsBySite(Site site)
        {
            return aldarenDao.getTraitementsBySite(site);
        }

        public List<Traitement> getTraitementsValidesBySite(Site site, DateTime dateDebut, DateTime dateFin)
        {
            List<Traitement> traitements = aldarenDao.getTraitementsValidesBySite(site, dateDebut, dateFin);
            if (traitements != null)
            {
                // Animals are resolved from each event's AnimalBD and AnimalID through
                // Gestionnaire; a null list skips this step and is returned as null.
                foreach (Traitement trait in traitements)
                    trait.Evenement.Animal = Gestionnaire.getAnimalByBdEtId(trait.Evenement.AnimalBD, trait.Evenement.AnimalID);
            }
            return traitements;   
        }

        public List<Traitement> getTraitementsNonValidesBySite(Site site)
        {
            return aldarenDao.getTraitementsNonValidesBySite(site);
        }

        public Traitement getTraitementById(int id)
        {
            return aldarenDao.getTraitementById(id);
        }

        /// <summary>
        /// Writes the treatment without majStock, so product quantities stay as they are; refresh
        /// picks base.save over saveSansRefresh.
        /// </summary>
        public void saveSansMajStock(Object objet, bool refresh)
        {
            if (refresh)
            {
                base.save(objet);
            }
            else
            {
                base.saveSansRefresh(objet);
            }
        }

        public override void save(object objet)
        {
            Traitement traitAvant = null;
            //Si c'est une mise à jour, on va chercher les anciennes valeurs du produit.
            int idTrait = ((Traitement)objet).Id;
            // An Id of 0 marks a new treatment with nothing stored yet. Otherwise the stored copy
            // is read before base.save, so majStock can compare the previous Valide with the new
            // one.
            if (idTrait != 0) 
            {
                NHibernateHelper<Traitement> nHDAO = new NHibernateHelper<Traitement>();
                traitAvant = nHDAO.getObjet(idTrait, "casamedao");
            }

            base.save(objet);
            // Stock is adjusted only if base.save returns without throwing.
            majStock((Traitement)objet, traitAvant);
        }

        /// <summary>
        /// Stock is taken out only when a treatment becomes validated (1) and put back when it
        /// leaves that state. Going from 0 to -1 changes Valide but leaves the stock quantity as it is.
        /// </summary>
        private void majStock(Traitement trait, Traitement tAvant)
        {
            ProduitDAO prodDao = new ProduitDAO();
            // A new treatment counts as previously 0, so saving a fresh treatment already at
            // Valide 1 takes its quantity out of stock.
            int vAvant = 0;
            if (tAvant != null)
                vAvant = tAvant.Valide;
            //Si il y a eut un changement de 0 ou -1 en 1, ou de 1 vers 0 ou -1
            if (trait.Valide != vAvant)
            {
                Produit prod = trait.Produit;
                // Stock moves only when the product exists and the treatment's unit equals the
                // product's UniteProd; other units leave the product untouched and unsaved.
                if (prod != null && trait.getUniteProd().Equals(prod.UniteProd))
                {
                    // On leaving state 1, the quantity is added back, but CodeSortie, DateSortie
                    // and DateOuverture keep their values.
                    if (trait.Valide == 1)
                    {
                        // Example: a product at 10 with a 4-unit treatment validated drops to 6;
                        // if the treatment later leaves state 1, the branch below brings it back
                        // to 10.
                        prod.Quantite = prod.Quantite - trait.Quantite;
                        //Si le produit est vide, on passe le code sortie à vide
                        if (prod.Quantite <= 0.0001 && prod.Quantite != null)
                        {
                            // Any result at or below 0.0001, including negatives, lands here. For
                            // example, 0.5 minus 0.5 is forced to 0, and the product is marked
                            // VIDE with the treatment date as exit date.
                            prod.Quantite = 0;
                            prod.CodeSortie = ProduitSortieCodeDAO.getProduitSortieCodeeByCode("VIDE").Code;
                            prod.DateSortie = trait.Date;
                        }
                        else
                        {
                            // A product that is not emptied but whose treatment says JETER is
                            // marked JETE, taking the treatment date as exit date.
                            if (trait.DevenirProduit != null && trait.DevenirProduit.Equals("JETER"))
                            {
                                prod.CodeSortie = ProduitSortieCodeDAO.getProduitSortieCodeeByCode("JETE").Code;
                                prod.DateSortie = trait.Date;
                            }
                        }

                        //Date ouverture commence un traitement
                        if (prod.DateOuverture == null)
                            prod.DateOuverture = trait.Date;
                    }
                    else if (vAvant == 1)
                    {
                        // Leaving the validated state adds the quantity back.
                        prod.Quantite = prod.Quantite + trait.Quantite;
                    }

                    //enregistrement
                    prodDao.save(prod);
                }
            }
        }

        /// <summary>
        /// Validated treatments are refused, as is the only treatment of a TRAIT event; the rest
        /// are deleted only after the user confirms. Under majStock's rules, treatments that are
        /// not validated hold no taken-out stock, so plain delete is used without any stock change.
        /// </summary>
        public void supprTraitements(List<Traitement> traits)
        {
            // One transaction spans the whole loop; it is committed after flushAndClear unless it
            // was already committed during the loop.
            ITransaction tx = this.GetSession().BeginTransaction();
            foreach (Traitement trait in traits)
            {
                if (trait.Valide == 1)
                {
                    MessageBox.Show("Le traitement " + trait.ToString() + " est validé. Il ne peut donc pas être supprimé.", 
                                    "Suppression impossible", 
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (trait.Evenement.Type.Equals("TRAIT") && trait.Evenement.Traits.Count == 1)
                {
                    MessageBox.Show("Le traitement " + trait.ToString() + " ne peut pas être supprimé " +
                                    "car c'est le seul traitement d'un évènement de type traitement.", 
                                    "Suppression impossible", 
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    // A treatment whose event has a lot reference offers two choices in turn:
                    // delete every linked treatment or, if declined, delete this one alone;
                    // declining both keeps it.
                    if (trait.Evenement.getEventRefLot() != null)
                    {
                        DialogResult res = MessageBox.Show("Ce traitement est lié à un lot d'évènement." + Environment.NewLine +
                                                           "Souhaitez-vous supprimer l'ensemble des traitements liés ?",
                                                           "Traitement lié à un lot",
                                                           MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        //Traitement à delete, il faut supprimer tous les traitements
                        if (res == DialogResult.Yes)
                        {
                            DraverexController.ObjetPere = trait.Evenement;
                            this.deleteAll(trait);
                        }
                        else
                        {
                            DialogResult res2 = MessageBox.Show("Souhaitez-vous supprimer le traitement indépendamment du lot ?",
                                                                "Suppression du traitement",
                                                                MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                            if (res2 == DialogResult.Yes)
                            {
                                DraverexController.ObjetPere = trait.Evenement;
                                delete(trait);
                            }
                        }
                    }
                    else
                    {
                        DialogResult res = MessageBox.Show("Souhaitez-vous supprimer le traitement " + trait.ToString() + " ?",
                                                            "Suppression du traitement",
                                                            MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (res == DialogResult.Yes)
                        {
                            DraverexController.ObjetPere = trait.Evenement;
                            delete(trait);
                        }
                    }
                }
            }
            flushAndClear();
            if (!tx.WasCommitted)
                tx.Commit();
        }

        /// <summary>
        /// Removes all treatments tied to traitRefLot through aldarenDao in one call, then notifies
        /// DraverexController with that treatment; no stock adjustment is made here.
        /// </summary>
        public void deleteAll(Traitement traitRefLot)
        {
            aldarenDao.deleteAll(traitRefLot);
            //Refresh
            DraverexController.refreshDelete((Object)traitRefLot);
        }
    }
}
