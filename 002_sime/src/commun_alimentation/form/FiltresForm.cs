using System.Collections.Generic;
using System.Windows.Forms;
using sime.commun.business;
using sime.commun.helper;
using sime.commun_alimentation.filter;

namespace sime.commun_alimentation.form
{
    /// <summary>
    /// Fenêtre de base de saisie des filtres d'un composant filtrable (IFiltres) : les sous-classes
    /// lisent les filtres existants par type et appliquent ceux saisis.
    /// </summary>
    /// <typeparam name="T">Le type d'objets filtrés.</typeparam>
    public class FiltresForm<T> : Form
    {
        #region Propriétés

        private IFiltres<T> filtres;

        /// <summary>
        /// Les filtres du composant, modifiés par la fenêtre.
        /// </summary>
        public IFiltres<T> Filtres
        {
            get { return filtres; }
        }

        #endregion

        #region Constructeurs

        protected FiltresForm(IFiltres<T> filtres)
        {
            this.filtres = filtres;
        }

        #endregion

        #region Méthodes

        /// <summary>
        /// Filtres existants du type donné, null s'il n'y en a jamais eu.
        /// </summary>
        public IList<Filtre> GetFiltres(EnumTypeFiltre typeFiltre)
        {
            return Filtres.GetFiltres(typeFiltre);
        }

        /// <summary>
        /// Indique si le composant a des filtres du type donné.
        /// </summary>
        public bool IsFiltres(EnumTypeFiltre typeFiltre)
        {
            return Filtres.IsFiltres(typeFiltre);
        }

        /// <summary>
        /// Applique au composant les filtres saisis, par type (les types absents gardent leurs
        /// filtres), après avoir rechargé ses données si reinitDonnees ; puis ferme la fenêtre
        /// avec le résultat OK.
        /// </summary>
        protected void AppliquerFiltres(IDictionary<EnumTypeFiltre, IList<Filtre>> filtresParType, bool reinitDonnees)
        {
            FormHelper.CurseurAttente();
            try
            {
                Filtres.AppliquerFiltres(filtresParType, reinitDonnees);
            }
            finally
            {
                FormHelper.CurseurDefaut();
            }

            // Une fenêtre modale se ferme en recevant son résultat.
            DialogResult = DialogResult.OK;
            if (!Modal)
            {
                Close();
            }
        }

        #endregion
    }
}
