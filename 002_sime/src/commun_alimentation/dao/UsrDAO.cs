/*
 * Checks role assignments for a user on a site before handing them to the SuperDao save and
 * delete, which write through the shared data access object and then notify DraverexController. A
 * save is refused when another record already gives the same user the same role on that site. A
 * delete is refused for a "GEST_PHARM" role while the user is responsible for a pharmacy on that
 * site, or for an "ANIMALIER" role while the user is operator on any event there. A refusal only
 * shows an error box: nothing is written and no notification is sent.
 */
using sime.commun_alimentation.business;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using sime.sanitaire.dao;

namespace sime.commun_alimentation.dao
{
    public class UsrDAO : SuperDao
    {
        public List<Usr_Alimentation> getUsrByUtilisateurEtSite(Utilisateur_Alimentation user, Site_Alimentation site)
        {
            return this.simeCommunDao.getUsrByUtilisateurEtSite(user, site);
        }

        public override void save(object objet)
        {
            Usr_Alimentation valeurSaisie = (Usr_Alimentation)objet;
            // This list holds every record for this user and site, which can include the record
            // being edited.
            List<Usr_Alimentation> listRoleUtilisateurSite = this.getUsrByUtilisateurEtSite(valeurSaisie.Utilisateur, valeurSaisie.Site);
            bool existRoleDejaParametrePourSite = false;

            foreach (Usr_Alimentation current in listRoleUtilisateurSite)
            {
                // The second test leaves out the edited record itself. Example: a user holds roles
                // A and B. Re-saving the B record unchanged is allowed, but changing it to A is
                // refused.
                if (current.Role.Equals(valeurSaisie.Role) && !current.Equals(valeurSaisie))
                    existRoleDejaParametrePourSite = true;
            }

            if (existRoleDejaParametrePourSite)
            {
                MessageBox.Show("Le rôle " + valeurSaisie.Role.Libelle + " est déjà attribué à " + valeurSaisie.Utilisateur.ToString(),
                                "Opération impossible", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
                base.save(objet);
        }

        public override void delete(object objet)
        {
            Usr_Alimentation valeur = (Usr_Alimentation)objet;

            switch (valeur.Role.Code)
            {
                case "GEST_PHARM":
                    PharmacieDAO pharmaciedao = new PharmacieDAO();
                    // The pharmacies and the user are compared through their common-module
                    // counterparts.
                    List<sime.sanitaire.business.Pharmacie> listPharmacieTravail = pharmaciedao.getPharmacieBySite(valeur.Site.GetSiteCommun());
                    bool isResponsable = false;

                    foreach (sime.sanitaire.business.Pharmacie pharmacie in listPharmacieTravail)
                    {
                        if (pharmacie.Responsable.Equals(valeur.Utilisateur.GetUtilisateurCommun()))
                            isResponsable = true;
                    }

                    if (isResponsable)
                    {
                        System.Windows.Forms.MessageBox.Show("Impossible de supprimer ce rôle.\nL'utilisateur est responsable d'une pharmacie.", "Opération impossible", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // Returning here skips base.delete, so neither the deletion nor the
                        // refresh happens.
                        return;
                    }

                    break;

                case "ANIMALIER":
                    EvenementDAO eveDao = new EvenementDAO();
                    IList<sime.sanitaire.business.Evenement> listEvents = eveDao.getEvenementsByUserEtSite(valeur.Utilisateur.GetUtilisateurCommun(), valeur.Site.GetSiteCommun());

                    // A single event is enough to block the deletion.
                    if (listEvents.Count > 0)
                    {
                        System.Windows.Forms.MessageBox.Show("Impossible de supprimer ce rôle.\nL'utilisateur est déclaré comme opérateur sur au moins un évènement sanitaire.", "Opération impossible", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    break;

                // Other role codes are deleted without any check.
                default:
                    break;
            }

            base.delete(valeur);
        }
    }
}
