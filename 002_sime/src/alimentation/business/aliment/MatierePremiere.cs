using System.Collections.Generic;
using System.Runtime.CompilerServices;
using sime.alimentation.business.caracteristique;
using sime.commun.helper;
using sime.commun_alimentation.draverex;

namespace sime.alimentation.business.aliment
{
    /// <summary>
    /// Classe <c>MatierePremiere</c> :
    /// Matière première d'une famille d'aliments, dont peuvent être issus des aliments simples, avec
    /// ses propres valeurs de caractéristiques. Le nom est unique parmi toutes les matières premières.
    /// L'égalité est celle de <see cref="DRAVEREXBusinessBD"/> (identifiant), qui ne change pas quand
    /// la matière première est renommée.
    /// </summary>
    public class MatierePremiere : DRAVEREXBusinessBD
    {
        #region Champs statiques

        /// <summary>
        /// Noms des propriétés, utilisés pour les requêtes
        /// </summary>
        public static string CHAMP_NOM = Utilitaire.GetPropertyName<MatierePremiere, string>(m => m.Nom);
        public static string CHAMP_CATEGORIE = Utilitaire.GetPropertyName<MatierePremiere, CategorieAliment>(m => m.Categorie);

        /// <summary>
        /// Noms des collections, utilisables comme relations pour les chargements joints
        /// </summary>
        public static string CHAMP_VALEURS_CARACTERISTIQUES = Utilitaire.GetPropertyName<MatierePremiere, ISet<ValeurCaracteristiqueMatierePremiere>>(m => m.ValeursCaracteristiques);
        public static string CHAMP_ALIMENTS = Utilitaire.GetPropertyName<MatierePremiere, ISet<Aliment>>(m => m.Aliments);

        #endregion

        #region Attributs

        /// <summary>
        /// Code de hachage, figé à son premier calcul (voir <see cref="GetHashCode"/>)
        /// </summary>
        private int? hashCodeFige;

        #endregion

        /// <summary>
        /// Icône d'une matière première (feuille de l'arbre des familles)
        /// </summary>
        public override sime.commun_alimentation.form.DraverexBusinessBdForm Form
        {
            get { return new sime.alimentation.form.aliment.objet.MatierePremiereForm(this); }
        }

        public override int Icon
        {
            get { return 0; }
        }

        #region Proprietes persistantes

        /// <summary>
        /// Nom de la matière première
        /// </summary>
        public virtual string Nom { get; set; }

        /// <summary>
        /// Famille de la matière première (inverse de <see cref="CategorieAliment.MatieresPremieres"/>)
        /// </summary>
        public virtual CategorieAliment Categorie { get; set; }

        /// <summary>
        /// Valeurs des caractéristiques de la matière première
        /// </summary>
        public virtual ISet<ValeurCaracteristiqueMatierePremiere> ValeursCaracteristiques { get; set; }

        /// <summary>
        /// Aliments simples issus de la matière première (inverse de <see cref="Aliment.MatierePremiere"/>)
        /// </summary>
        public virtual ISet<Aliment> Aliments { get; set; }

        #endregion

        #region Constructeurs

        /// <summary>
        /// Constructeur par defaut : les collections sont vides.
        /// </summary>
        public MatierePremiere()
        {
            ValeursCaracteristiques = new HashSet<ValeurCaracteristiqueMatierePremiere>();
            Aliments = new HashSet<Aliment>();
        }

        #endregion

        #region Methodes

        /// <summary>
        /// Cohérent avec l'égalité de <see cref="DRAVEREXBusinessBD"/> (identifiant, sinon l'objet
        /// lui-même), mais figé à son premier calcul : une matière première neuve déjà rangée dans des
        /// ensembles (matières premières de sa famille) y reste retrouvable après l'attribution de son identifiant à
        /// l'enregistrement (la session NHibernate, ouverte pour toute la vie du programme, garde cet
        /// objet). Un objet chargé de la base a déjà son identifiant au premier calcul.
        /// </summary>
        public override int GetHashCode()
        {
            if (!hashCodeFige.HasValue)
            {
                hashCodeFige = Id != 0 ? Id.GetHashCode() : RuntimeHelpers.GetHashCode(this);
            }
            return hashCodeFige.Value;
        }

        /// <summary>
        /// Affichage de la matière première : son nom (null tant qu'il n'est pas renseigné)
        /// </summary>
        public override string ToString()
        {
            return Nom;
        }

        #endregion
    }
}
