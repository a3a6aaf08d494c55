using System;
using System.Collections.Generic;
using sime.alimentation.business.caracteristique;
using sime.commun.helper;
using sime.commun_alimentation.business;
using sime.commun_alimentation.draverex;

namespace sime.alimentation.business.aliment
{
    /// <summary>
    /// Classe <c>LienEspeceCategorieAliment</c> :
    /// Famille d'aliments utilisée pour une espèce, avec les caractéristiques retenues pour cette
    /// espèce et cette famille (<see cref="LiensEspeceCategorieAlimentCaracteristique"/>).
    /// </summary>
    public class LienEspeceCategorieAliment : DRAVEREXBusinessBD
    {
        #region Champs statiques

        /// <summary>
        /// Noms des propriétés, utilisés pour les requêtes
        /// </summary>
        public static string CHAMP_ESPECE = Utilitaire.GetPropertyName<LienEspeceCategorieAliment, Espece_Alimentation>(l => l.Espece);
        public static string CHAMP_CATEGORIE_ALIMENT = Utilitaire.GetPropertyName<LienEspeceCategorieAliment, CategorieAliment>(l => l.CategorieAliment);

        /// <summary>
        /// Nom de la collection des caractéristiques, utilisable comme relation
        /// </summary>
        public static string CHAMP_LIENS_ESPECE_CATEGORIE_ALIMENT_CARACTERISTIQUE = Utilitaire.GetPropertyName<LienEspeceCategorieAliment, ISet<LienEspeceCategorieAlimentCaracteristique>>(l => l.LiensEspeceCategorieAlimentCaracteristique);

        #endregion

        /// <summary>
        /// Icône d'un lien espèce / famille
        /// </summary>
        public override int Icon
        {
            get { return 0; }
        }

        #region Proprietes persistantes

        /// <summary>
        /// Espèce
        /// </summary>
        public virtual Espece_Alimentation Espece { get; set; }

        /// <summary>
        /// Famille d'aliments (inverse de <see cref="aliment.CategorieAliment.LiensEspeceCategorieAliment"/>)
        /// </summary>
        public virtual CategorieAliment CategorieAliment { get; set; }

        /// <summary>
        /// Caractéristiques retenues pour l'espèce et la famille
        /// </summary>
        public virtual ISet<LienEspeceCategorieAlimentCaracteristique> LiensEspeceCategorieAlimentCaracteristique { get; set; }

        #endregion

        #region Constructeurs

        /// <summary>
        /// Constructeur par defaut : aucune caractéristique.
        /// </summary>
        public LienEspeceCategorieAliment()
        {
            LiensEspeceCategorieAlimentCaracteristique = new HashSet<LienEspeceCategorieAlimentCaracteristique>();
        }

        /// <summary>
        /// Lien de l'espèce avec la famille, sans caractéristique. Le lien n'est pas ajouté à
        /// <see cref="aliment.CategorieAliment.LiensEspeceCategorieAliment"/> : c'est à l'appelant de
        /// le faire.
        /// </summary>
        /// <param name="espece">Espèce</param>
        /// <param name="categorieAliment">Famille d'aliments</param>
        public LienEspeceCategorieAliment(Espece_Alimentation espece, CategorieAliment categorieAliment) : this()
        {
            Espece = espece;
            CategorieAliment = categorieAliment;
        }

        #endregion

        #region Methodes

        /// <summary>
        /// Deux liens sont égaux pour la même espèce et la même famille, quels que soient leurs
        /// identifiants : un lien recréé par la sélection des espèces retrouve le lien enregistré.
        /// </summary>
        public override bool Equals(Object obj)
        {
            LienEspeceCategorieAliment lien = obj as LienEspeceCategorieAliment;
            return !ReferenceEquals(null, lien)
                && Object.Equals(Espece, lien.Espece)
                && Object.Equals(CategorieAliment, lien.CategorieAliment);
        }

        /// <summary>
        /// Mêmes champs que <see cref="Equals"/> ; un champ nul compte pour 0.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = Utilitaire.HASHING_BASE;
            unchecked
            {
                hash = (hash * Utilitaire.HASHING_MULTIPLIER) ^ (ReferenceEquals(null, Espece) ? 0 : Espece.GetHashCode());
                hash = (hash * Utilitaire.HASHING_MULTIPLIER) ^ (ReferenceEquals(null, CategorieAliment) ? 0 : CategorieAliment.GetHashCode());
            }
            return hash;
        }

        /// <summary>
        /// Affichage du lien : l'espèce (c'est elle que l'on choisit pour une famille)
        /// </summary>
        public override string ToString()
        {
            return ReferenceEquals(null, Espece) ? "" : Espece.ToString();
        }

        #endregion
    }
}
