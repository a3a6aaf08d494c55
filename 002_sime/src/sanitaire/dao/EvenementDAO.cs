/*
 * Loads events through aldarenDao, attaches each one's Animal, and deletes events together with
 * the records that hang off them. Most getters resolve each event's animal from its own AnimalBD
 * and AnimalID through Gestionnaire.getAnimalByBdEtId, and they return a null list unchanged. When
 * the event being deleted is the reference of its repetition series, delete first gives the series
 * a new reference. It then removes the event's treatments or mastitis data and calls the base
 * delete last. deleteAll delegates to aldarenDao and then tells DraverexController.
 */
using System;
using System.Collections.Generic;
using sime.sanitaire.business;
using sime.commun.business;
using sime.commun.helper;

namespace sime.sanitaire.dao
{
    public class EvenementDAO : SuperSanitaireDao
    {
        /// <summary>
        /// Every loaded event gets the given animal, so there is no lookup per event; this loop
        /// assumes aldarenDao never returns null here, unlike the other getters.
        /// </summary>
        public List<Evenement> getEvenementByAnimal(Animal animal)
        {
            List<Evenement> lstEv = aldarenDao.getEvenementByAnimal(animal);
            foreach (Evenement ev in lstEv)
                ev.Animal = animal;
            return lstEv;
        }

        /// <summary>
        /// Unlike getEvenementByAnimal, the Animal here is looked up per event from that event's
        /// own AnimalBD and AnimalID, not copied from an argument.
        /// </summary>
        public List<Evenement> getEvenmentsLieParLot(Evenement evenement)
        {
            List<Evenement> lstEv = aldarenDao.getEvenmentLieParLot(evenement);
            if (lstEv != null)
            {
                foreach (Evenement ev in lstEv)
                {
                    ev.Animal = Gestionnaire.getAnimalByBdEtId(ev.AnimalBD, ev.AnimalID);
                }
            }
            return lstEv;
        }

        /// <summary>
        /// Returns the members of the given event's repetition series; delete uses this list to
        /// choose and apply a new series reference.
        /// </summary>
        public List<Evenement> getEvevementLieParRepet(Evenement evenement)
        {
            List<Evenement> lstEv = aldarenDao.getEvevementLieParRepet(evenement);
            if (lstEv != null)
            {
                foreach (Evenement ev in lstEv)
                {
                    ev.Animal = Gestionnaire.getAnimalByBdEtId(ev.AnimalBD, ev.AnimalID);
                }
            }
            return lstEv;
        }

        public List<Evenement> getEvenementsByUser(Utilisateur utilisateur)
        {
            List<Evenement> lstEv = aldarenDao.getEvenementsByUser(utilisateur);
            if (lstEv != null)
            {
                foreach (Evenement ev in lstEv)
                {
                    ev.Animal = Gestionnaire.getAnimalByBdEtId(ev.AnimalBD, ev.AnimalID);
                }
            }
            return lstEv;
        }

        public List<Evenement> getEvenementsBySite(Site site)
        {
            List<Evenement> lstEv = aldarenDao.getEvenementsBySite(site);
            if (lstEv != null)
            {
                foreach (Evenement ev in lstEv)
                {
                    ev.Animal = Gestionnaire.getAnimalByBdEtId(ev.AnimalBD, ev.AnimalID);
                }
            }
            return lstEv;
        }

        public List<Evenement> getEvenementsBySiteAndDates(Site site, DateTime dateDebut, DateTime dateFin)
        {
            List<Evenement> lstEv = aldarenDao.getEvenementsBySiteAndDates(site, dateDebut, dateFin);
            if (lstEv != null)
            {
                foreach (Evenement ev in lstEv)
                {
                    ev.Animal = Gestionnaire.getAnimalByBdEtId(ev.AnimalBD, ev.AnimalID);
                }
            }
            return lstEv;
        }

        public List<Evenement> getEvenementsByUserEtSite(Utilisateur utilisateur, Site site)
        {
            List<Evenement> lstEv = aldarenDao.getEvenementsByUserEtSite(utilisateur, site);
            if (lstEv != null)
            {
                foreach (Evenement ev in lstEv)
                {
                    ev.Animal = Gestionnaire.getAnimalByBdEtId(ev.AnimalBD, ev.AnimalID);
                }
            }
            return lstEv;
        }

        public List<Evenement> getEvenementsByBD(string bd)
        {
            List<Evenement> lstEv = aldarenDao.getEvenementsByBD(bd);
            if (lstEv != null)
            {
                foreach (Evenement ev in lstEv)
                {
                    ev.Animal = Gestionnaire.getAnimalByBdEtId(ev.AnimalBD, ev.AnimalID);
                }
            }
            return lstEv;
        }

        /// <summary>
        /// The cast assumes objet is an Evenement, and any other type throws InvalidCastException.
        /// Series repair, treatments and mastitis data are all handled before base.delete removes
        /// the event itself.
        /// </summary>
        public override void delete(object objet)
        {
            Evenement ev = (Evenement)objet;
            if (ev.getEventRefRepet() != null)
            {
                // A new reference is needed only when the deleted event is the reference of its
                // own series; otherwise the remaining members would keep pointing at the deleted
                // event.
                if (ev.getEventRefRepet().Equals(ev) == true)
                {
                    List<Evenement> lstEv = getEvevementLieParRepet(ev);
                    Evenement evenToReplace = null;
                    // The first member that is not the current reference becomes the new one: in a
                    // series A (reference), B, C where A is deleted, B is picked.
                    foreach (Evenement tempEv in lstEv)
                    {
                        if (ev.getEventRefRepet().Equals(tempEv) == false)
                        {
                            evenToReplace = tempEv;
                            break;
                        }
                    }
                    if (evenToReplace != null)
                    {
                        // Every member except the old reference is repointed and saved, the new
                        // reference included, so B and C both get EventRefRepet = B. If A is the
                        // only member, evenToReplace stays null and nothing is saved.
                        foreach (Evenement tempEv in lstEv)
                        {
                            if (ev.getEventRefRepet().Equals(tempEv) == false)
                            {
                                tempEv.EventRefRepet = evenToReplace;
                                save(tempEv);
                            }
                        }
                    }
                }
            }
            // TRAIT is the same code string as in EventTypeDAO.CODES; each Traitement of the event
            // is deleted separately through TraitementDAO.
            if (ev.Type.Equals("TRAIT"))
            {
                TraitementDAO traitementDAO = new TraitementDAO();
                System.Collections.Generic.List<Traitement> lstTr = traitementDAO.getTraitementByEvenement(ev);
                foreach (Traitement trai in lstTr)
                {
                    traitementDAO.delete(trai);
                }
            }
            // Teats are deleted before the mammite record they belong to; the record is fetched
            // once for each of the two steps.
            if (ev.EventRef.isMammite())
            {
                MammiteDAO mammiteDAO = new MammiteDAO();
                System.Collections.Generic.List<Trayon> lstTr = mammiteDAO.getTrayonsByMammite(mammiteDAO.getMammiteByEvenement(ev));
                foreach (Trayon tr in lstTr)
                {
                    mammiteDAO.delete(tr);
                }
                mammiteDAO.delete(mammiteDAO.getMammiteByEvenement(ev));
            }
            base.delete(objet);
        }

        /// <summary>
        /// Bulk delete through aldarenDao, then DraverexController is told about the removal.
        /// </summary>
        public void deleteAll(Evenement evenement)
        {
            aldarenDao.deleteAll(evenement);
            draverex.DraverexController.refreshDelete(evenement);
        }

        /// <summary>
        /// Clears DateFin, sets Valide to 1 and persists the event through the inherited save.
        /// </summary>
        public void validationSansTraitement(Evenement evenement)
        {
            evenement.DateFin = null;
            evenement.Valide = 1;
            save(evenement);
        }
    }
}
