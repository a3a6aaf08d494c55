/*
 * Edit view for one raw material. It validates through the raw-material service, saves through it,
 * and offers the category list for the current user, limited to that user's sites. Because false
 * is passed for hasModeVisualisation, the base constructor picks modification for an object with a
 * non-zero Id and creation for Id 0. PasserEnModeVisualisation then has no effect.
 */
using System;
using System.Collections.Generic;
using sime.alimentation.business.aliment;
using sime.alimentation.enums;
using sime.alimentation.services;
using sime.alimentation.services.aliment;
using sime.commun.helper;
using sime.commun_alimentation.draverex;
using sime.commun_alimentation.vues.util.classes;
using sime.commun_alimentation.vues.util.interfaces;

namespace sime.alimentation.vues.aliment.objet
{
    public class MatierePremiereVue : AbstractDraverexBusinessBdDateTravailVue
    {
        public MatierePremiere MatierePremiere
        {
            get { return (MatierePremiere)DraverexBusinessBD; }
        }

        public IEnumerable<CategorieAliment> CategoriesAliments
        {
            get { return categorieAlimentService.GetCategoriesAliment(Gestionnaire.UtilisateurConnecteAlimentation, true); }
        }

        /// <summary>
        /// Field initializers run before the base constructor, so both services exist even while
        /// that constructor runs. Unlike the tree views, they are fetched without a
        /// Program.IsRunning check.
        /// </summary>
        private ICategorieAlimentService categorieAlimentService = ServicesAlimentation.GetCategorieAlimentService();
        private IMatierePremiereService matierePremiereService = ServicesAlimentation.GetMatierePremiereService();

        public MatierePremiereVue(MatierePremiere matierePremiere, DateTime dateTravail) : base(matierePremiere, dateTravail, false, EnumModeAffichage.visualisation)
        {
        }

        public override bool IsDraverexBusinessBdOK(out IDictionary<string, string> erreurs, out IDictionary<string, string> warnings)
        {
            return matierePremiereService.IsMatierePremiereOK(MatierePremiere, out erreurs, out warnings);
        }

        public override bool Enregistrer()
        {
            // The success flag returned to callers is whatever SaveIsNew reports.
            return matierePremiereService.SaveIsNew(MatierePremiere);
        }

        /// <summary>
        /// Returns the object already stored, so loading keeps the instance given to the
        /// constructor.
        /// </summary>
        protected override DRAVEREXBusinessBD GetObjetCharge()
        {
            return MatierePremiere;
        }
    }
}
