using System;
using sime.alimentation.business.aliment;
using sime.commun.helper;
using sime.commun_alimentation.draverex;

namespace sime.alimentation.business.caracteristique
{
    /// <summary>
    /// Classe <c>LienEspeceCategorieAlimentCaracteristique</c> :
    /// Caractéristique retenue pour une famille d'aliments et une espèce, avec l'indication qu'elle
    /// peut être mesurée sur les échantillons (analyses).
    /// </summary>
    public class LienEspeceCategorieAlimentCaracteristique : DRAVEREXBusinessBD
    {
        #region Champs statiques

        /// <summary>
        /// Noms des propriétés, utilisés pour les requêtes
        /// </summary>
        public static string CHAMP_LIEN_ESPECE_CATEGORIE_ALIMENT = Utilitaire.GetPropertyName<LienEspeceCategorieAlimentCaracteristique, LienEspeceCategorieAliment>(l => l.LienEspeceCategorieAliment);
        public static string CHAMP_CARACTERISTIQUE = Utilitaire.GetPropertyName<LienEspeceCategorieAlimentCaracteristique, Caracteristique>(l => l.Caracteristique);
        public static string CHAMP_IS_CARACTERISTIQUE_ECHANTILLON = Utilitaire.GetPropertyName<LienEspeceCategorieAlimentCaracteristique, bool>(l => l.IsCaracteristiqueEchantillon);

        #endregion

        /// <summary>
        /// Icône de la caractéristique liée
        /// </summary>
        public override int Icon
        {
            get { return 0; }
        }

        #region Proprietes persistantes

        /// <summary>
        /// Lien espèce / famille d'aliments (inverse de
        /// <see cref="aliment.LienEspeceCategorieAliment.LiensEspeceCategorieAlimentCaracteristique"/>)
        /// </summary>
        public virtual LienEspeceCategorieAliment LienEspeceCategorieAliment { get; set; }

        /// <summary>
        /// Caractéristique retenue
        /// </summary>
        public virtual Caracteristique Caracteristique { get; set; }

        /// <summary>
        /// Vrai quand la caractéristique peut être saisie sur les échantillons de la famille pour
        /// l'espèce
        /// </summary>
        public virtual bool IsCaracteristiqueEchantillon { get; set; }

        #endregion

        #region Constructeurs

        /// <summary>
        /// Constructeur par defaut
        /// </summary>
        public LienEspeceCategorieAlimentCaracteristique()
        {
        }

        #endregion

        #region Methodes

        /// <summary>
        /// Un lien espèce / famille ne retient une caractéristique qu'une fois : deux liens sont
        /// égaux pour le même lien espèce / famille et la même caractéristique.
        /// </summary>
        public override bool Equals(Object obj)
        {
            LienEspeceCategorieAlimentCaracteristique lien = obj as LienEspeceCategorieAlimentCaracteristique;
            return !ReferenceEquals(null, lien)
                && Object.Equals(LienEspeceCategorieAliment, lien.LienEspeceCategorieAliment)
                && Object.Equals(Caracteristique, lien.Caracteristique);
        }

        /// <summary>
        /// Mêmes champs que <see cref="Equals"/> ; un champ nul compte pour 0.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = Utilitaire.HASHING_BASE;
            unchecked
            {
                hash = (hash * Utilitaire.HASHING_MULTIPLIER) ^ (ReferenceEquals(null, LienEspeceCategorieAliment) ? 0 : LienEspeceCategorieAliment.GetHashCode());
                hash = (hash * Utilitaire.HASHING_MULTIPLIER) ^ (ReferenceEquals(null, Caracteristique) ? 0 : Caracteristique.GetHashCode());
            }
            return hash;
        }

        /// <summary>
        /// Affichage du lien : la caractéristique
        /// </summary>
        public override string ToString()
        {
            return ReferenceEquals(null, Caracteristique) ? "" : Caracteristique.ToString();
        }

        #endregion
    }
}
