/*
 * Holds one characteristic value attached to an element of type TElement, with the value's date
 * and comment, and derives display strings from the linked Caracteristique. Subclasses supply the
 * element type, its label and its date. Every label below reads Caracteristique, so it must be set
 * before any label is read, either by the two-argument constructor or by the setter.
 */
using System;
using System.Linq;
using sime.commun.helper;
using sime.commun_alimentation.draverex;

namespace sime.alimentation.business.caracteristique
{
    /// <summary>
    /// Valeur d'une caractéristique portée par un élément (aliment, matière première, échantillon).
    /// </summary>
    public abstract class AbstractValeurCaracteristiqueElement<TElement> : DRAVEREXBusinessBD, IValeurCaracteristique
    {
        #region Propriétés

        public virtual TElement Element { get; set; }

        public virtual Caracteristique Caracteristique { get; set; }

        public virtual string Valeur { get; set; }

        public virtual DateTime DateValeur { get; set; }

        public virtual string Commentaire { get; set; }

        public abstract EnumElementCaracteristique TypeElement { get; }

        public abstract string LibelleTypeElement { get; }

        public abstract DateTime? DateElement { get; }

        public virtual string LibelleDateElement
        {
            // An element without a date gives an empty string, so the formatter is never called
            // with a missing date.
            get { return DateElement.HasValue ? Utilitaire.FormatShortDateNullable(DateElement.Value) : ""; }
        }

        public virtual string LibelleDateValeur
        {
            get { return Utilitaire.FormatShortDateNullable(DateValeur); }
        }

        public virtual string NomCaracteristique
        {
            get { return Caracteristique.Nom; }
        }

        public virtual string NomAdminCaracteristique
        {
            get { return Caracteristique.NomAdmin; }
        }

        /// <summary>
        /// Nom de la caractéristique suivi de son unité de mesure.
        /// </summary>
        public virtual string LabelCaracteristique
        {
            // Example: a name X whose unit has short name kg gives "X (kg)". Without a unit, the
            // name is shown alone.
            get { return Caracteristique.UniteMesure == null ? Caracteristique.Nom : Caracteristique.Nom + " (" + Caracteristique.UniteMesure.NomCourt + ")"; }
        }

        public virtual string NomCategorieCaracteristique
        {
            // A characteristic without a category gives an empty string rather than failing.
            get { return Caracteristique.Categorie == null ? "" : Caracteristique.Categorie.Nom; }
        }

        /// <summary>
        /// La valeur discrète correspondante pour une caractéristique à valeurs discrètes, la valeur
        /// saisie sinon.
        /// </summary>
        public virtual string LabelValeur
        {
            get
            {
                // Compares the stored text with each discrete value by exact string equality and
                // keeps the first match. A value matching none is shown as stored.
                // ValeursDiscretes is read without a null check.
                ValeurDiscrete valeurDiscrete = Caracteristique.ValeursDiscretes.FirstOrDefault(v => v.Valeur == Valeur);
                return valeurDiscrete == null ? Valeur : valeurDiscrete.ToString();
            }
        }

        public override int Icon
        {
            get { return 0; }
        }

        #endregion Propriétés

        #region Constructeurs

        /// <summary>
        /// Leaves Element and Caracteristique unset, so they must be assigned before any label that
        /// reads Caracteristique is used.
        /// </summary>
        protected AbstractValeurCaracteristiqueElement() { }

        protected AbstractValeurCaracteristiqueElement(TElement element, Caracteristique caracteristique)
        {
            Element = element;
            Caracteristique = caracteristique;
        }

        #endregion Constructeurs
    }
}
