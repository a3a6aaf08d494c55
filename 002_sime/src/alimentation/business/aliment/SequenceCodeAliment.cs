using sime.commun.helper;
using sime.commun_alimentation.business;
using sime.commun_alimentation.draverex;

namespace sime.alimentation.business.aliment
{
    /// <summary>
    /// Classe <c>SequenceCodeAliment</c> :
    /// Compteur des codes d'aliments, un par site principal et par année : <see cref="Valeur"/> est
    /// le prochain numéro à attribuer, lu puis incrémenté à chaque nouveau code.
    /// </summary>
    public class SequenceCodeAliment : DRAVEREXBusinessBD
    {
        #region Constantes

        /// <summary>
        /// Premier numéro d'une séquence : le premier aliment de l'année reçoit le numéro 001.
        /// </summary>
        private const int VALEUR_INITIALE = 1;

        #endregion

        #region Champs statiques

        /// <summary>
        /// Noms des propriétés, utilisés pour les requêtes
        /// </summary>
        public static string CHAMP_SITE = Utilitaire.GetPropertyName<SequenceCodeAliment, Site_Alimentation>(s => s.Site);
        public static string CHAMP_ANNEE = Utilitaire.GetPropertyName<SequenceCodeAliment, int>(s => s.Annee);

        #endregion

        /// <summary>
        /// Icône d'une séquence (jamais affichée dans un arbre)
        /// </summary>
        public override int Icon
        {
            get { return 0; }
        }

        #region Proprietes persistantes

        /// <summary>
        /// Site principal des aliments numérotés par la séquence
        /// </summary>
        public virtual Site_Alimentation Site { get; set; }

        /// <summary>
        /// Année des aliments numérotés par la séquence
        /// </summary>
        public virtual int Annee { get; set; }

        /// <summary>
        /// Prochain numéro à attribuer
        /// </summary>
        public virtual int Valeur { get; set; }

        #endregion

        #region Constructeurs

        /// <summary>
        /// Constructeur par defaut, requis par NHibernate
        /// </summary>
        public SequenceCodeAliment()
        {
        }

        /// <summary>
        /// Nouvelle séquence du site et de l'année donnés, au premier numéro.
        /// </summary>
        /// <param name="site">Site principal</param>
        /// <param name="annee">Année</param>
        public SequenceCodeAliment(Site_Alimentation site, int annee)
        {
            Site = site;
            Annee = annee;
            Valeur = VALEUR_INITIALE;
        }

        #endregion

        #region Methodes

        /// <summary>
        /// Le site doit être renseigné, sinon cette méthode lève une exception.
        /// </summary>
        public override string ToString()
        {
            string resultat = "[SEQUENCE CODE ALIMENT]";
            resultat += " id : " + Id;
            resultat += ", site : " + Site.Nom;
            resultat += ", année : " + Annee;
            resultat += ", valeur : " + Valeur;
            return resultat;
        }

        #endregion
    }
}
