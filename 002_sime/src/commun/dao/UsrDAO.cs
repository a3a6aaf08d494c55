/*
 * Manages user-site-role assignments (Usr) and adds business checks around the inherited save and
 * delete. A role may be given only once per user and site. A pharmacy-manager or animal-care role
 * cannot be removed while data still depends on it. When a check fails, the method shows an error
 * dialog and returns without touching the database, so callers receive no exception or return
 * value telling them the operation was refused.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using sime.commun.business;
using sime.sanitaire.dao;
using sime.sanitaire.business;

namespace sime.commun.dao
{
    /// <summary>
    /// Description résumée de UsrDAO
    /// </summary>
    public class UsrDAO:SuperDao
    {
        

        public List<Usr> getUsrByUtilisateurEtSite(Utilisateur user, Site site)
        {
            return simeCommunDao.getUsrByUtilisateurEtSite(user, site);
        }

        public override void save(object objet)
        {
            // Throws InvalidCastException if objet is not a Usr.
            Usr usr = (Usr)objet;
            List<Usr> usrs = getUsrByUtilisateurEtSite(usr.Utilisateur, usr.Site);
            Boolean estDejaAttribue = false;
            foreach (Usr user in usrs)
            {
                // Any other assignment for the same user and site with an equal role blocks the
                // save. The !user.Equals(usr) test skips the object being edited, so updating an
                // existing row passes.
                if (user.Role.Equals(usr.Role) && !user.Equals(usr)) estDejaAttribue = true;
            }
            if (estDejaAttribue)
            {
                MessageBox.Show("Le rôle " + usr.Role.Libelle + " est déjà attribué à " + usr.Utilisateur.ToString(), "Opération impossible", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                base.save(objet);
            }
        }

        public override void delete(object objet)
        {
            Usr usr = (Usr)objet;
            // Only GEST_PHARM and ANIMALIER get checks; every other role code is deleted directly.
            switch (usr.Role.Code)
            {
                case "GEST_PHARM":
                    PharmacieDAO pdao = new PharmacieDAO();
                    List<Pharmacie> pharmacies = pdao.getPharmacieBySite(usr.Site);
                    Boolean estResponsable = false;
                    foreach (Pharmacie p in pharmacies)
                    {
                        // A single pharmacy on the site naming this user as responsible is enough
                        // to refuse the deletion.
                        if (p.Responsable.Equals(usr.Utilisateur)) estResponsable = true;
                    }
                    if (estResponsable)
                    {
                        MessageBox.Show("Impossible de supprimer ce rôle.\nL'utilisateur est responsable d'une pharmacie.", "Opération impossible", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else 
                    {
                        base.delete(objet);
                    }
                    break;

                case "ANIMALIER":
                    EvenementDAO edao = new EvenementDAO();
                    List<Evenement> evenements = edao.getEvenementsByUserEtSite(usr.Utilisateur,usr.Site);
                    // Any sanitary event on this site that lists the user as operator blocks the
                    // deletion.
                    if (evenements.Count > 0)
                    {
                        MessageBox.Show("Impossible de supprimer ce rôle.\nL'utilisateur est déclaré comme opérateur sur au moins un évènement sanitaire.", "Opération impossible", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        base.delete(objet);
                    }
                    break;
                default:
                    base.delete(objet);
                    break;
            }
            
        }

        


    }
}
