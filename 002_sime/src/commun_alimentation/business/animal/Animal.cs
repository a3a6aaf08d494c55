/*
 * Models a single animal as a feeding entity: it holds a number, birth date, sex and death flag,
 * and derives its list icon from the sex. A static constructor runs once before first use, turning
 * the property selectors into name strings so that the shared column list and the search criteria
 * refer to those properties by name. Equality and hashing go through the base entity, after a type
 * check that only admits other animals.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using sime.commun_alimentation.business.animal;
using sime.commun_alimentation.business.lot;
using sime.commun.business;
using sime.commun_alimentation.form;
using sime.commun_alimentation.draverex;
using sime.commun.helper;

namespace sime.commun_alimentation.business.animal
{
    public class Animal : AbstractEntiteAnimal
    {
        public static string CHAMP_NUMERO;
        public static string CHAMP_DATE_NAISSANCE;
        public static string CHAMP_SEXE;
        public static string CHAMP_MORT;

        public static IList<ColonneAnimauxTvlv> COLONNES_COMMUNES;
        public static IList<Critere> CRITERES;

        private string numero;
        private DateTime dateNaissance;
        private string sexe;
        private bool mort;

        #region Accesseurs

        /// <summary>
        /// Sex "M" gives 3 and "F" gives 4; any other value, including null or lower case, falls to
        /// 5.
        /// </summary>
        public override int Icon
        {
            get
            {
                switch (Sexe)
                {
                    case "M":
                        return 3;
                    case "F":
                        return 4;
                    default:
                        return 5;
                }
            }
        }

        /// <summary>
        /// Get the animal's number
        /// </summary>
        public string Numero
        {
            get { return numero; }
            set { numero = value; }
        }

        /// <summary>
        /// Get the animal's birth date
        /// </summary>
        public DateTime DateNaissance
        {
            get { return dateNaissance; }
            set { dateNaissance = value; }
        }

        /// <summary>
        /// Get the animal's birth date as a string
        /// </summary>
        public string DateNaisString
        {
            // Uses the current culture's short date format, so the text changes with regional
            // settings.
            get { return DateNaissance.ToShortDateString(); }
        }

        /// <summary>
        /// Get the animal's sex
        /// </summary>
        public string Sexe
        {
            get { return sexe; }
            set { sexe = value; }
        }

        /// <summary>
        /// Get the animal's status
        /// </summary>
        public bool Mort
        {
            get { return mort; }
            set { mort = value; }
        }

        #endregion

        static Animal()
        {
            // Taking names from lambdas instead of literals keeps these constants in step if a
            // property is renamed; the lists below must be built after them because they read
            // these fields.
            CHAMP_NUMERO = Utilitaire.GetPropertyName((Animal a) => a.Numero);
            CHAMP_DATE_NAISSANCE =
                Utilitaire.GetPropertyName((Animal a) => a.DateNaissance);
            CHAMP_SEXE = Utilitaire.GetPropertyName((Animal a) => a.Sexe);
            CHAMP_MORT = Utilitaire.GetPropertyName((Animal a) => a.Mort);

            // Only number, birth date and sex become columns; the death flag has a name constant
            // but no column here, and only the number column carries the icon.
            COLONNES_COMMUNES = new List<ColonneAnimauxTvlv>
                                    {
                                        new ColonneAnimauxTvlv(CHAMP_NUMERO, "Numéro", false, DRAVEREXBusiness.CHAMP_ICON),
                                        new ColonneAnimauxTvlv(CHAMP_DATE_NAISSANCE, "Date de Naissance", true, null),
                                        new ColonneAnimauxTvlv(CHAMP_SEXE, "Sexe", false, null),
                                    };

            CRITERES = new List<Critere>
                           {
                               new Critere("NUM_ANIMAL", "Numéro Animal"),
                               new Critere("DATE_NAIS", "Date de naissance"),
                               new Critere("SEXE", "Sexe"),
                               new Critere("DATE_PRESENCE", "Date de présence"),
                           };
        }

        /// <summary>
        /// The entity type is always fixed to ANIMAL, so callers supply only the site and the
        /// identifier.
        /// </summary>
        public Animal(Site_Alimentation site, string id)
            : base(site, TypeEntiteAnimal.ANIMAL, id)
        {
        }

        public virtual object getValue(string code)
        {
            return "";
        }

        public override bool Equals(object obj)
        {
            Animal animal = obj as Animal;
            // Anything that is not an Animal, null included, is unequal even if the base
            // comparison would match it.
            if (ReferenceEquals(null, animal))
            {
                return false;
            }
            return base.Equals(obj);
        }

        /// <summary>
        /// Kept on the base hash so that animals equal under Equals also hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override string ToString()
        {
            // Falls back to the base text when the number is null, empty or only whitespace.
            return string.IsNullOrWhiteSpace(Numero) ? base.ToString() : Numero;
        }
    }
}
