/*
 * Records one number value of a given TypeNumero for an Approvisionnement. Equality and hashing
 * follow Id, and two unsaved objects compare by reference.
 */
using sime.alimentation.business.approvisionnement;
using sime.commun.helper;
using sime.commun_alimentation.draverex;
namespace sime.alimentation.business.numerotation
{
    public class NumeroApprovisionnement : DRAVEREXBusinessBD
    {
        #region Champs
        public static string CHAMP_APPROVISIONNEMENT = Utilitaire.GetPropertyName<NumeroApprovisionnement, Approvisionnement>(n => n.Approvisionnement);
        public static string CHAMP_TYPE_NUMERO = Utilitaire.GetPropertyName<NumeroApprovisionnement, TypeNumero>(n => n.TypeNumero);
        public static string CHAMP_VALEUR = Utilitaire.GetPropertyName<NumeroApprovisionnement, string>(n => n.Valeur);
        #endregion
        #region Propriétés

        public override int Icon
        {
            get
            {
                return 0;
            }
        }

        public virtual Approvisionnement Approvisionnement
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

        /// <summary>
        /// Example: objects with Id 7 loaded in two sessions are equal; two new objects with Id 0
        /// are equal only if they are the same reference.
        /// </summary>
        public override bool Equals(object obj)
        {
            NumeroApprovisionnement numero = obj as NumeroApprovisionnement;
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
            // Matches Equals, so objects equal by Id share a hash code.
            return Id.GetHashCode();
        }

        public override string ToString()
        {
            string resultat = "[NUMERO APPROVISIONNEMENT]";
            resultat += " id : " + Id;
            // Reads Approvisionnement.Aliment and Approvisionnement.Site, so the approvisionnement
            // and both of those must be set before calling ToString.
            resultat += ", approvisionnement : " + Approvisionnement.Aliment.Nom + " - " + Approvisionnement.Site.Nom;
            resultat += ", type de numéro : " + TypeNumero.Nom;
            resultat += ", valeur : " + Valeur;
            return resultat;
        }
    }
}
