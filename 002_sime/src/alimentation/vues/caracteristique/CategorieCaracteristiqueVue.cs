using System.Collections.Generic;
using sime.alimentation.business.caracteristique;
using sime.alimentation.enums;
using sime.alimentation.services;
using sime.alimentation.services.caracteristique;
using sime.commun_alimentation.draverex;
using sime.commun_alimentation.vues.util.classes;

namespace sime.alimentation.vues.caracteristique
{
    /// <summary>
    /// Classe représentant la vue associée au formulaire d'ajout/saisie d'informations sur une catégorie de caractéristiques.
    /// </summary>
    public class CategorieCaracteristiqueVue : AbstractDraverexBusinessBdVue
    {

        #region SERVICES ET PROPS

        private ICategorieCaracteristiqueService categorieCaracteristiqueService = ServicesAlimentation.GetCategorieCaracteristiqueService();

        public CategorieCaracteristique CategorieCaracteristique
        {
            // The object held by the base class is always the category passed to the constructor,
            // so this cast holds.
            get { return (CategorieCaracteristique)DraverexBusinessBD; }
        }
        #endregion

        #region CONSTRUCTOR

        /// <summary>
        /// Constructeur vue catégorie de caractéristiques.
        /// </summary>
        /// <param name="categorieCaracteristique">Catégorie de caractéristiques.</param>
        public CategorieCaracteristiqueVue(CategorieCaracteristique categorieCaracteristique) : base(categorieCaracteristique, false, EnumModeAffichage.visualisation) { }


        #endregion

        #region ACTIONS

        /// <summary>
        /// <see cref="AbstractDraverexBusinessBdVue.IsDraverexBusinessBdOK"/>
        /// </summary>
        /// <param name="erreurs">Liste des erreurs trouvées.</param>
        /// <param name="warnings">Liste des avertissements trouvées.</param>
        /// <returns><c>true</c>si la catégorie de caractéristiques est OK, sinon <c>false</c>.</returns>
        public override bool IsDraverexBusinessBdOK(out IDictionary<string, string> erreurs, out IDictionary<string, string> warnings)
        {
            // Validation is delegated to the service, which fills the error and warning
            // dictionaries.
            return categorieCaracteristiqueService.IsCategorieCaracteristiqueOK(CategorieCaracteristique, out erreurs, out warnings);
        }

        /// <summary>
        /// <see cref="AbstractDraverexBusinessBdVue.Enregistrer"/>.
        /// </summary>
        /// <returns><see cref="AbstractDraverexBusinessBdVue.Enregistrer"/></returns>
        public override bool Enregistrer()
        {
            // The service decides whether to insert or update, and its result is returned to the
            // base class unchanged.
            return categorieCaracteristiqueService.SaveIsNew(CategorieCaracteristique);
        }
        #endregion

        #region METHODS PRIVEES

        /// <summary>
        /// <see cref="AbstractDraverexBusinessBdVue.GetObjetCharge"/>.
        /// </summary>
        /// <returns><see cref="AbstractDraverexBusinessBdVue.GetObjetCharge"/>.</returns>
        protected override DRAVEREXBusinessBD GetObjetCharge()
        {
            // The loaded object is the same category instance that the view wraps.
            return CategorieCaracteristique;
        }

        #endregion
    }
}
