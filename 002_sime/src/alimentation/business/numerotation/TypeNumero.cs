/*
 * Defines a kind of number, with a name, a regular expression and a comment, and links it to the
 * aliment numbers, approvisionnement numbers and species it applies to. The constructor starts all
 * three collections as empty sets so callers can add to them at once. Equality and hashing follow
 * Id, with reference comparison while both sides are unsaved, and ToString yields the name for
 * display.
 */
using System;
using System.Collections.Generic;
using sime.commun_alimentation.draverex;
using sime.commun.helper;
using sime.commun_alimentation.business;
using sime.commun_alimentation.form;
using sime.alimentation.form.numerotation;
namespace sime.alimentation.business.numerotation
{
    public class TypeNumero : DRAVEREXBusinessBD
    {
        #region Champs
        public static string CHAMP_NOM = Utilitaire.GetPropertyName<TypeNumero, string>(t => t.Nom);
        public static string CHAMP_EXPRESSION_REGULIERE = Utilitaire.GetPropertyName<TypeNumero, string>(t => t.ExpressionReguliere);
        public static string CHAMP_COMMENTAIRE = Utilitaire.GetPropertyName<TypeNumero, string>(t => t.Commentaire);

        /// <summary>
        /// Names of the collection properties, read from the lambdas so they track renames.
        /// </summary>
        public static string CHAMP_NUMEROS_ALIMENTS = Utilitaire.GetPropertyName<TypeNumero, ISet<NumeroAliment>>(t => t.NumerosAliments);
        public static string CHAMP_NUMEROS_APPROVISIONNEMENTS = Utilitaire.GetPropertyName<TypeNumero, ISet<NumeroApprovisionnement>>(t => t.NumerosApprovisionnements);

        public static string CHAMP_ESPECES = Utilitaire.GetPropertyName<TypeNumero, ISet<Espece_Alimentation>>(t => t.Especes);
        #endregion
        #region Propriétés

        public override int Icon
        {
            get
            {
                return 0;
            }
        }
        
        public override DraverexBusinessBdForm Form
        {
            get
            {
                // Each read creates a fresh TypeNumeroForm for this instance.
                return new TypeNumeroForm(this);
            }
        }

        public virtual string Nom
        {
            get;
            set;
        }

        public virtual string ExpressionReguliere
        {
            get;
            set;
        }

        public virtual string Commentaire
        {
            get;
            set;
        }
        /// <summary>
        /// The setters let a whole set be replaced; assigning null removes the empty set the
        /// constructor provides.
        /// </summary>
        public virtual ISet<NumeroAliment> NumerosAliments
        {
            get;
            set;
        }
        public virtual ISet<NumeroApprovisionnement> NumerosApprovisionnements
        {
            get;
            set;
        }
        public virtual ISet<Espece_Alimentation> Especes
        {
            get;
            set;
        }
        #endregion

        public TypeNumero()
            : base()
        {
            //Les espèces
            Especes = new HashSet<Espece_Alimentation>();
            //Les numéros
            NumerosAliments = new HashSet<NumeroAliment>();
            // All three sets start empty, so a new type has no numbers and no species until some
            // are added.
            NumerosApprovisionnements = new HashSet<NumeroApprovisionnement>();
        }

        public override bool Equals(object obj)
        {
            TypeNumero numero = obj as TypeNumero;
            if (numero == null)
            {
                return false;
            }
            else if (Id == 0 && numero.Id == 0)
            {
                return this == numero;
            }
            else
            {
                return Id.Equals(numero.Id);
            }
        }

        public override int GetHashCode()
        {
            // Unsaved instances all share Id 0 and so the same hash code; Equals still separates
            // them by reference.
            return Id.GetHashCode();
        }

        public override string ToString()
        {
            // Returns null when Nom is not set.
            return Nom;
        }

    }
}
