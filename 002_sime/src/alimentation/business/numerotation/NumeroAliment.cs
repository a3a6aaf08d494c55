/*
 * Holds one number value of a given TypeNumero attached to an Aliment, as a persisted entity with
 * its own edit form. Identity follows the database Id once set, and unsaved instances are told
 * apart by reference. The copy constructor lets a number from one aliment be reproduced on
 * another.
 */
using sime.alimentation.business.aliment;
using sime.commun.helper;
using sime.commun_alimentation.draverex;
namespace sime.alimentation.business.numerotation
{
    public class NumeroAliment : DRAVEREXBusinessBD
    {
        #region Champs
        /// <summary>
        /// Property-name strings read from the lambdas through Utilitaire.GetPropertyName, so they
        /// follow a rename of the property.
        /// </summary>
        public static string CHAMP_ALIMENT = Utilitaire.GetPropertyName<NumeroAliment, Aliment>(n => n.Aliment);
        public static string CHAMP_TYPE_NUMERO = Utilitaire.GetPropertyName<NumeroAliment, TypeNumero>(n => n.TypeNumero);
        public static string CHAMP_VALEUR = Utilitaire.GetPropertyName<NumeroAliment, string>(n => n.Valeur);
        #endregion
        #region Propriétés

        public override sime.commun_alimentation.form.DraverexBusinessBdForm Form
        {
            // Each read of Form builds a new form bound to this object.
            get { return new sime.alimentation.form.aliment.objet.NumeroAlimentForm(this); }
        }

        public override int Icon
        {
            get
            {
                return 0;
            }
        }

        public virtual Aliment Aliment
        {
            get;
            set;
        }

        public virtual TypeNumero TypeNumero
        {
            get;
            set;
        }

        public virtual string Valeur { get; set; }
        #endregion
        public NumeroAliment()
        {
        }
         
        /// <summary>
        /// Copies TypeNumero and Valeur from modele but attaches the copy to aliment and does not
        /// copy Id, so the copy is a separate entity; modele must not be null.
        /// </summary>
        public NumeroAliment(Aliment aliment, NumeroAliment modele)
            : this()
        {
            Aliment = aliment;
            TypeNumero = modele.TypeNumero;
            Valeur = modele.Valeur;
        }

        public override bool Equals(object obj)
        {
            NumeroAliment numero = obj as NumeroAliment;
            if (numero == null)
            {
                return false;
            }
            else if (Id == 0 && numero.Id == 0)
            {
                // Two unsaved objects (both Id 0) are equal only when they are the same instance;
                // if just one is unsaved, the Id comparison below makes them unequal.
                return this == numero;
            }
            else
            {
                return Id.Equals(numero.Id);
            }
        }

        public override int GetHashCode()
        {
            return Id.GetHashCode();
        }

        public override string ToString()
        {
            string resultat = "[NUMERO ALIMENT]";
            resultat += " id : " + Id;
            // Aliment and TypeNumero must both be set, since their Nom is read directly.
            resultat += ", aliment : " + Aliment.Nom;
            resultat += ", type de numéro : " + TypeNumero.Nom;
            resultat += ", valeur : " + Valeur;
            return resultat;
        }
    }
}
