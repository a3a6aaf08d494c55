using System;
using System.Collections.Generic;
using System.Linq;
using sime.commun.helper;
using sime.commun_alimentation.business;

namespace sime.alimentation.business.aliment
{
    /// <summary>
    /// Classe <c>LienSiteAliment</c> :
    /// Utilisation d'un aliment sur un site, avec ses dates de début et de fin d'utilisation.
    /// Une date non renseignée vaut <c>default(DateTime)</c> (voir <see cref="Utilitaire.IsDateNull"/>).
    /// L'égalité est celle de <see cref="AbstractLienSiteElement"/> : même site et même aliment,
    /// quelles que soient les dates.
    /// </summary>
    public class LienSiteAliment : AbstractLienSiteElement
    {
        #region Champs statiques

        /// <summary>
        /// Nom de la propriété Aliment, utilisé pour les requêtes
        /// </summary>
        public static string CHAMP_ALIMENT = Utilitaire.GetPropertyName<LienSiteAliment, Aliment>(l => l.Aliment);

        /// <summary>
        /// Nom de la propriété DateDebutUtilisation, utilisé pour les requêtes
        /// </summary>
        public static string CHAMP_DATE_DEBUT_UTILISATION = Utilitaire.GetPropertyName<LienSiteAliment, DateTime>(l => l.DateDebutUtilisation);

        /// <summary>
        /// Nom de la propriété DateFinUtilisation, utilisé pour les requêtes
        /// </summary>
        public static string CHAMP_DATE_FIN_UTILISATION = Utilitaire.GetPropertyName<LienSiteAliment, DateTime>(l => l.DateFinUtilisation);

        #endregion

        #region Proprietes

        /// <summary>
        /// Aliment utilisé sur le site (inverse de <see cref="aliment.Aliment.LiensSiteAliment"/>)
        /// </summary>
        public virtual Aliment Aliment
        {
            // Element is cast, so reading throws InvalidCastException when the base holds
            // something other than an Aliment.
            get { return (Aliment)Element; }
            set { Element = value; }
        }

        /// <summary>
        /// Date à partir de laquelle l'aliment est utilisé sur le site (non renseignée : depuis toujours)
        /// </summary>
        public virtual DateTime DateDebutUtilisation { get; set; }

        /// <summary>
        /// Date jusqu'à laquelle l'aliment est utilisé sur le site (non renseignée : sans fin)
        /// </summary>
        public virtual DateTime DateFinUtilisation { get; set; }

        #endregion

        #region Constructeurs

        /// <summary>
        /// Constructeur par defaut
        /// </summary>
        public LienSiteAliment()
        {
        }

        /// <summary>
        /// Utilisation de l'aliment sur le site à partir de la date donnée, sans date de fin.
        /// Le lien n'est pas ajouté à <see cref="aliment.Aliment.LiensSiteAliment"/> : c'est à
        /// l'appelant de le faire.
        /// </summary>
        /// <param name="site">Site</param>
        /// <param name="aliment">Aliment</param>
        /// <param name="dateDebutUtilisation">Date de début d'utilisation</param>
        public LienSiteAliment(Site_Alimentation site, Aliment aliment, DateTime dateDebutUtilisation)
            : base(site, aliment)
        {
            DateDebutUtilisation = dateDebutUtilisation;
        }

        #endregion

        #region Methodes statiques

        /// <summary>
        /// Aliments des liens, chacun une seule fois (un aliment utilisé sur plusieurs sites a
        /// plusieurs liens), triés par nom. Une liste nulle ou vide donne une liste vide.
        /// </summary>
        /// <param name="liensSiteAliment">Liens site / aliment</param>
        /// <returns>Les aliments des liens</returns>
        public static IEnumerable<Aliment> GetAliments(IEnumerable<LienSiteAliment> liensSiteAliment)
        {
            if (liensSiteAliment == null || !liensSiteAliment.Any())
                return new List<Aliment>();
            // Materialized, so the links are read once and the result can be enumerated again
            // without querying them.
            return liensSiteAliment.Select(lienSiteAliment => lienSiteAliment.Aliment)
                                   .Where(aliment => aliment != null)
                                   .Distinct()
                                   .OrderBy(aliment => aliment.Nom)
                                   .ToList();
        }

        #endregion
    }
}
