using System;
using sime.alimentation.business.aliment;
using sime.alimentation.enums;
using sime.commun.helper;

namespace sime.alimentation.business.caracteristique
{
    /// <summary>
    /// Classe <c>ValeurCaracteristiqueAliment</c> :
    /// Valeur d'une caractéristique pour un aliment ; l'aliment est l'élément de la classe de base,
    /// <see cref="Aliment"/> et Element désignent donc le même objet.
    /// </summary>
    public class ValeurCaracteristiqueAliment : AbstractValeurCaracteristiqueElement<Aliment>
    {
        #region Champs statiques

        /// <summary>
        /// Noms des propriétés, utilisés pour les requêtes
        /// </summary>
        public static string CHAMP_ALIMENT = Utilitaire.GetPropertyName<ValeurCaracteristiqueAliment, Aliment>(v => v.Aliment);
        public static string CHAMP_CARACTERISTIQUE = Utilitaire.GetPropertyName<ValeurCaracteristiqueAliment, Caracteristique>(v => v.Caracteristique);

        #endregion

        #region Proprietes

        /// <summary>
        /// Aliment caractérisé (inverse de <see cref="aliment.Aliment.ValeursCaracteristiques"/>)
        /// </summary>
        public virtual Aliment Aliment
        {
            get { return Element; }
            set { Element = value; }
        }

        /// <summary>
        /// Le type de l'element pour lequel la valeur de la caractéristique est donnée : un aliment
        /// </summary>
        public override EnumElementCaracteristique TypeElement
        {
            get { return EnumElementCaracteristique.ALIMENT; }
        }

        /// <summary>
        /// Libellé du type de l'élément
        /// </summary>
        public override string LibelleTypeElement
        {
            get { return EnumElementCaracteristique.ALIMENT.Valeur; }
        }

        /// <summary>
        /// Date de l'aliment ; null sans aliment ou sans date
        /// </summary>
        public override DateTime? DateElement
        {
            get
            {
                if (Aliment == null || Utilitaire.IsDateNull(Aliment.Date))
                {
                    return null;
                }
                return Aliment.Date;
            }
        }

        #endregion

        #region Constructeurs

        /// <summary>
        /// Constructeur par defaut, requis par NHibernate
        /// </summary>
        public ValeurCaracteristiqueAliment() : base() { }

        /// <summary>
        /// Nouvelle valeur, vide, de la caractéristique pour l'aliment.
        /// </summary>
        /// <param name="aliment">Aliment caractérisé</param>
        /// <param name="caracteristique">Caractéristique</param>
        public ValeurCaracteristiqueAliment(Aliment aliment, Caracteristique caracteristique)
            : base(aliment, caracteristique)
        { }

        #endregion
    }
}
