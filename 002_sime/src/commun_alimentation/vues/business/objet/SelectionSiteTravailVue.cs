/*
 * Form model for picking the working site of the signed-in user. The choices are the sites
 * attached to that user in Gestionnaire. Checking, saving, loading and deleting the saved choice
 * go through the user service.
 */
using sime.alimentation.enums;
using sime.commun.helper;
using sime.commun_alimentation.business;
using sime.commun_alimentation.services;
using sime.commun_alimentation.draverex;
using sime.commun_alimentation.vues.util.classes;
using System.Collections.Generic;

namespace sime.commun_alimentation.vues.business.objet
{
    public class SelectionSiteTravailVue : AbstractDraverexBusinessBdVue
    {
        /// <summary>
        /// The cast is valid because the constructor only accepts a SiteTravailUtilisateur.
        /// </summary>
        public SiteTravailUtilisateur SiteTravailUtilisateur
        {
            get { return (SiteTravailUtilisateur)DraverexBusinessBD; }
        }

        /// <summary>
        /// Read on each access from the connected user, so it follows changes to that user's sites.
        /// </summary>
        public ISet<Site_Alimentation> Sites
        {
            get { return Gestionnaire.UtilisateurConnecteAlimentation.Sites; }
        }

        private IUtilisateurService utilisateurService = ServicesCommun.GetUtilisateurService();

        public SelectionSiteTravailVue(SiteTravailUtilisateur siteTravailUtilisateur)
            : base(siteTravailUtilisateur, false, EnumModeAffichage.visualisation)
        {
        }

        /// <summary>
        /// The user service fills errors and warnings for the chosen site.
        /// </summary>
        public override bool IsDraverexBusinessBdOK(out IDictionary<string, string> erreurs, out IDictionary<string, string> warnings)
        {
            return utilisateurService.IsSiteTravailUtilisateurOK(SiteTravailUtilisateur, out erreurs, out warnings);
        }

        public override bool Enregistrer()
        {
            return utilisateurService.SaveIsNew(SiteTravailUtilisateur);
        }

        /// <summary>
        /// Takes no argument: the service decides which saved working-site record to remove,
        /// independently of the object shown here.
        /// </summary>
        public void SupprimerSiteTravailUtilisateur()
        {
            utilisateurService.SupprimerSiteTravailUtilisateur();
        }

        /// <summary>
        /// Swaps in the service's form-ready copy of the working-site record.
        /// </summary>
        protected override DRAVEREXBusinessBD GetObjetCharge()
        {
            return utilisateurService.LoadSiteTravailUtilisateurForm(SiteTravailUtilisateur);
        }
    }
}
