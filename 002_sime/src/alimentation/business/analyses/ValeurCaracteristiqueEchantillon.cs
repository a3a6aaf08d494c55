using System;
using sime.alimentation.business.caracteristique;
using sime.alimentation.enums;
using sime.commun.helper;

namespace sime.alimentation.business.analyses
{
    /// <summary>
    /// Classe <c>ValeurCaracteristiqueEchantillon</c> :
    /// Valeur d'une caractéristique analysée sur un échantillon ; l'échantillon est l'élément de la
    /// classe de base, <see cref="Echantillon"/> et Element désignent donc le même objet.
    /// </summary>
    public class ValeurCaracteristiqueEchantillon : AbstractValeurCaracteristiqueElement<Echantillon>
    {
        #region Champs statiques

        /// <summary>
        /// Noms des propriétés, utilisés pour les requêtes
        /// </summary>
        public static string CHAMP_ECHANTILLON = Utilitaire.GetPropertyName<ValeurCaracteristiqueEchantillon, Echantillon>(v => v.Echantillon);
        public static string CHAMP_CARACTERISTIQUE = Utilitaire.GetPropertyName<ValeurCaracteristiqueEchantillon, Caracteristique>(v => v.Caracteristique);

        #endregion

        #region Proprietes

        /// <summary>
        /// Échantillon analysé (inverse de <see cref="analyses.Echantillon.ValeursCaracteristiques"/>)
        /// </summary>
        public virtual Echantillon Echantillon
        {
            get { return Element; }
            set { Element = value; }
        }

        /// <summary>
        /// Le type de l'element pour lequel la valeur de la caractéristique est donnée : un échantillon
        /// </summary>
        public override EnumElementCaracteristique TypeElement
        {
            get { return EnumElementCaracteristique.ECHANTILLON; }
        }

        /// <summary>
        /// Libellé de l'élément, précisé par l'élément prélevé, par exemple "Échantillon de la
        /// session d'offerts"
        /// </summary>
        public override string LibelleTypeElement
        {
            get
            {
                string libelle = EnumElementCaracteristique.ECHANTILLON.Valeur;
                return Echantillon == null ? libelle : libelle + " " + Echantillon.ElementPreleveLibellePreposition;
            }
        }

        /// <summary>
        /// Date de l'élément prélevé (jour de la session, de fabrication...), à défaut date du
        /// prélèvement ; null sans échantillon
        /// </summary>
        public override DateTime? DateElement
        {
            get
            {
                if (Echantillon == null)
                {
                    return null;
                }
                DateTime dateReference = Echantillon.ElementPreleveDateReference;
                return Utilitaire.IsDateNull(dateReference) ? Echantillon.Date : dateReference;
            }
        }

        #endregion

        #region Constructeurs

        /// <summary>
        /// Constructeur par defaut, requis par NHibernate
        /// </summary>
        public ValeurCaracteristiqueEchantillon() : base() { }

        /// <summary>
        /// Nouvelle valeur de la caractéristique pour l'échantillon, ajoutée aux valeurs de
        /// l'échantillon (la saisie des échantillons ne garde que les échantillons qui ont des valeurs).
        /// </summary>
        /// <param name="echantillon">Échantillon analysé</param>
        /// <param name="caracteristique">Caractéristique analysée</param>
        public ValeurCaracteristiqueEchantillon(Echantillon echantillon, Caracteristique caracteristique)
            : base(echantillon, caracteristique)
        {
            if (echantillon != null && echantillon.ValeursCaracteristiques != null && !echantillon.ValeursCaracteristiques.Contains(this))
            {
                echantillon.ValeursCaracteristiques.Add(this);
            }
        }

        #endregion
    }
}
