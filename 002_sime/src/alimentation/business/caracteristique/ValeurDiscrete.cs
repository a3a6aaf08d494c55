/*
 * Models one allowed discrete value of a characteristic: the owning Caracteristique, the value
 * text, a comment and a separate set of associated characteristics. Identity is the pair of owning
 * characteristic and value text, used in the same way by Equals and GetHashCode, and ToString
 * shows the value. LabelCaracteristiquesAssociees turns the associated set into one
 * comma-separated string. Form wraps the instance in a new edit form on each read.
 */
using sime.alimentation.form.caracteristique;
using sime.commun_alimentation.form;
using sime.commun.helper;
using System.Collections.Generic;
using System;
using System.Linq;
using sime.commun_alimentation.draverex;

namespace sime.alimentation.business.caracteristique
{
    public class ValeurDiscrete : DRAVEREXBusinessBD
    {
        public static string CHAMP_CARACTREISTIQUE = Utilitaire.GetPropertyName<ValeurDiscrete, Caracteristique>(v => v.Caracteristique);
        public static string CHAMP_VALEUR = Utilitaire.GetPropertyName<ValeurDiscrete, string>(v => v.Valeur);
        public static string CHAMP_COMMENTAIRE = Utilitaire.GetPropertyName<ValeurDiscrete, string>(v => v.Commentaire);
        public static string CHAMP_CARACTERISTIQUES_ASSOCIEES = Utilitaire.GetPropertyName<ValeurDiscrete, ISet<Caracteristique>>(v => v.CaracteristiquesAssociees);
        public static string CHAMP_LABEL_CARACTERISTIQUES_ASSOCIEES = Utilitaire.GetPropertyName<ValeurDiscrete, string>(v => v.LabelCaracteristiquesAssociees);


        public override int Icon
        {
            get { return 0; }
        }

        public override DraverexBusinessBdForm Form
        {
            get { return new ValeurDiscreteForm(this); }
        }


        private Caracteristique caracteristique;
        private string valeur;
        private string commentaire;
        /// <summary>
        /// This set is separate from the caracteristique field: it holds further characteristics
        /// linked to the value and plays no part in equality.
        /// </summary>
        private ISet<Caracteristique> caracteristiquesAssociees;

        public virtual Caracteristique Caracteristique
        {
            get
            {
                return caracteristique;
            }
            set
            {
                this.caracteristique = value;
            }

        }

        public virtual string Valeur
        {
            get
            {
                return valeur;
            }
            set
            {
                this.valeur = value;
            }
        }

        public virtual string Commentaire
        {
            get
            {
                return commentaire;
            }
            set
            {
                this.commentaire = value;
            }
        }

        public virtual ISet<Caracteristique> CaracteristiquesAssociees
        {
            get
            {
                return caracteristiquesAssociees;
            }
            set
            {
                this.caracteristiquesAssociees = value;
            }
        }

        public virtual string LabelCaracteristiquesAssociees
        {
            get
            {
                // Joins each associated characteristic's string form with ", ". An empty set gives
                // an empty string, and a null set makes string.Join throw.
                return string.Join<Caracteristique>(", ", CaracteristiquesAssociees);
            }
        }

        public ValeurDiscrete()
        {
            // Only the associated set is created here, so Caracteristique stays null until it is
            // assigned.
            CaracteristiquesAssociees = new HashSet<Caracteristique>();
        }

        /// <summary>
        /// Cette classe 'empiete' la definition de Equals.
        /// Il faut donc redeclarer un GetHashCode pour respecter le contrat d'Equals
        /// </summary>
        public override bool Equals(Object obj)
        {
            // Two values are equal when the owning characteristic (through its own Equals) and the
            // value text match. For example, "Oui" of characteristic C equals another "Oui" of C,
            // but "Oui" of a different characteristic does not.
            ValeurDiscrete castedObject = obj as ValeurDiscrete;
            return !Object.ReferenceEquals(null, castedObject)
                && Object.Equals(this.Caracteristique, castedObject.Caracteristique)
                && Object.Equals(this.Valeur, castedObject.Valeur);
        }

        public override int GetHashCode()
        {

            // Mixes the characteristic's hash and the value's hash in the same order Equals checks
            // them, with 0 for null. Changing either field while the value sits in a hash-based
            // set leaves it under its old hash.
            int retour = Utilitaire.HASHING_BASE;
            unchecked
            {
                retour = (retour * 0x1000193) ^ (Object.ReferenceEquals(null, Caracteristique) ? 0 : Caracteristique.GetHashCode());
                retour = (retour * 0x1000193) ^ (Object.ReferenceEquals(null, Valeur) ? 0 : Valeur.GetHashCode());
            }
            return retour;

        }
        public override string ToString()
        {
            return Valeur;
        }
    }
}
