/*
 * Static helpers for the rest of the program: formatting dates, times and durations, parsing
 * numbers in the current culture, reading and writing properties by name through reflection,
 * syncing a set in place, stripping accents and looking up a directory user. Most methods stand
 * alone, but several share the current culture's decimal separator and the default DateTime as the
 * marker for a missing date. EnumSeparateurDateHeure supplies the fixed separators that
 * FormatShortDateShortTime places between the date and the time.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Text;

namespace sime.commun.helper
{
    public static class Utilitaire
    {
        public const int HASHING_MULTIPLIER = 16777619;

        public static int HASHING_BASE
        {
            // The literal is larger than int.MaxValue, so the unchecked cast keeps its bit pattern
            // and yields a negative int instead of a compile error.
            get { return unchecked((int)2166136261); }
        }

        public static char SeparateurDecimal
        {
            // Read on every access, so it follows whatever culture the calling thread has at that
            // moment.
            get { return CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator[0]; }
        }

        public static string AFFICHE_DATE(DateTime date)
        {
            string retour = "";
            // new DateTime(1, 1, 1) is the default DateTime, so a missing date prints as an empty
            // string.
            if (!date.Equals(new DateTime(1, 1, 1))) retour = date.ToShortDateString();
            return retour;
        }

        public static bool IsDateNull(DateTime date)
        {
            return date.Equals(new DateTime());
        }

        public static string FormatShortDateNullable(DateTime date, string chaineSiNulle = "")
        {
            return IsDateNull(date) ? chaineSiNulle : date.ToShortDateString();
        }

        public static string FormatShortDateShortTime(DateTime date)
        {
            return FormatShortDateShortTime(date, EnumSeparateurDateHeure.ESPACE);
        }

        public static string FormatShortDateShortTime(DateTime date, EnumSeparateurDateHeure separateurDateHeure)
        {
            // The hour has no leading zero, and minutes are appended only when non-zero: 14:05
            // gives "14h05" and 9:00 gives "9h", placed after the date and the separator's string
            // form.
            return date.ToShortDateString() + separateurDateHeure + date.ToString("H\\h") + (date.Minute == 0 ? "" : date.ToString("mm"));
        }

        public static string FormatDateISO(DateTime date)
        {
            return date.ToString("yyyy-MM-dd");
        }

        public static string FormatDateJourMois(DateTime date)
        {
            // In a .NET custom format '/' is the culture's date separator, not a literal slash.
            return date.ToString("dd/MM");
        }

        public static string FormatTimeSpan(TimeSpan timeSpan)
        {
            IList<string> sousChaines = new List<string>();
            // TotalHours folds days into hours, so 1 day 2 hours gives "26h".
            int heures = (int) timeSpan.TotalHours;
            int minutes = heures == 0 ? (int) timeSpan.TotalMinutes : timeSpan.Minutes;
            int secondes = timeSpan.Seconds;
            if (heures > 0)
            {
                sousChaines.Add(string.Format("{0:d}h", heures));
            }
            if (minutes > 0)
            {
                sousChaines.Add(string.Format("{0:d}mn", minutes));
            }
            // Seconds are also written when hours and minutes are both zero, so a zero span gives
            // "0s" and never an empty string; 90 minutes gives "1h 30mn".
            if (secondes > 0 || (heures == 0 && minutes == 0))
            {
                sousChaines.Add(string.Format("{0:d}s", secondes));
            }
            return string.Join(" ", sousChaines);
        }

        public static string GetNomJour(DateTime date)
        {
            return date.ToString("dddd", new CultureInfo("fr-FR"));
        }

        public static int GetIndiceJour(DateTime jour)
        {
            // Monday maps to 0 and Saturday to 5; Sunday (DayOfWeek 0) would be -1 and is moved to
            // 6.
            int retour = (int) jour.DayOfWeek - 1;
            return retour < 0 ? 6 : retour;
        }

        public static DateTime GetLundi(DateTime jour)
        {
            // Keeps the time of day of the input.
            return jour.AddDays(-GetIndiceJour(jour));
        }

        public static int? ToNullableInt(this string s)
        {
            int i;
            return int.TryParse(s, out i) ? i : (int?)null;
        }

        public static string GetPropertyName<TObject, TResult>(Expression<Func<TObject, TResult>> exp)
        {
            // Throws InvalidCastException if the lambda body is not a plain member access, for
            // example when a value-type result is wrapped in a conversion.
            return ((MemberExpression)exp.Body).Member.Name;
        }

        public static object GetValue(object objet, string propriete)
        {
            // Reads one level only; an unknown property name gives a null PropertyInfo and a
            // NullReferenceException.
            return objet.GetType().GetProperty(propriete).GetValue(objet, null);
        }

        public static bool SetValue(object objet, string cheminProprietes, object valeur)
        {
            bool succes = false;
            if (objet != null && !string.IsNullOrWhiteSpace(cheminProprietes))
            {
                Type typeParent = null;
                PropertyInfo propriete = null;
                object parent = null;
                object objetCourant = objet;
                // After the loop, parent is the object owning the last segment and propriete is
                // that segment's property. For "A.B" with A null, the second pass sets parent to
                // null and the method returns false.
                foreach (string nomPropriete in cheminProprietes.Split('.'))
                {
                    typeParent = objetCourant == null ? null : objetCourant.GetType();
                    propriete = typeParent == null ? null : typeParent.GetProperty(nomPropriete);
                    parent = objetCourant;
                    objetCourant = parent == null || propriete == null ? null : propriete.GetValue(parent, null);
                }
                if (parent != null && propriete != null)
                {
                    try
                    {
                        if (valeur != null && !propriete.PropertyType.IsAssignableFrom(valeur.GetType()))
                        {
                            // Lets a value of another type be written, for example the string "12"
                            // into an int property.
                            valeur = TypeDescriptor.GetConverter(propriete.PropertyType).ConvertFrom(valeur);
                        }
                        propriete.SetValue(parent, valeur, null);
                        succes = true;
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            // Any conversion or assignment failure, including null into a value-type property, is
            // swallowed and reported only as false.
            return succes;
        }

        public static void Merge<T>(ISet<T> anciensObjets, IEnumerable<T> nouveauxObjets)
        {
            // ToList captures the items to remove before the set is changed, since Except reads
            // the set lazily. Afterwards the set holds exactly the distinct items of
            // nouveauxObjets, which is enumerated twice.
            foreach (T objetASupprimer in anciensObjets.Except(nouveauxObjets).ToList())
            {
                anciensObjets.Remove(objetASupprimer);
            }
            foreach (T objetAAjouter in nouveauxObjets.Except(anciensObjets))
            {
                anciensObjets.Add(objetAAjouter);
            }
        }

        public static bool StringEqualsOrBlank(string str1, string str2)
        {
            // null, "" and "  " all match each other, but "a" and "a " do not.
            return (string.IsNullOrWhiteSpace(str1) && string.IsNullOrWhiteSpace(str2)) || str1 == str2;
        }

        public static string GetStringSeparateurDecimal(string s)
        {
            char separateurDecimal = SeparateurDecimal;
            // Both '.' and ',' become the local separator, so "3,5" and "3.5" both parse as 3.5. A
            // string that uses both, such as "1,234.5", ends up with two separators.
            return s == null ? "" : s.Replace('.', separateurDecimal).Replace(',', separateurDecimal);
        }

        public static bool TryGetInt(string chaine, out int valeur, bool videToZero = false)
        {
            if (videToZero && string.IsNullOrWhiteSpace(chaine))
            {
                // Blank input becomes 0 only when requested; otherwise it fails the parse.
                chaine = "0";
            }
            return int.TryParse(chaine, out valeur);
        }

        public static bool IsInt(string chaine, bool videToZero = false)
        {
            int valeur;
            return TryGetInt(chaine, out valeur, videToZero);
        }

        public static bool TryGetDecimal(string chaine, out decimal valeur, bool videToZero = false)
        {
            string chaineSep = GetStringSeparateurDecimal(chaine);
            if (videToZero && string.IsNullOrWhiteSpace(chaineSep))
            {
                chaineSep = "0";
            }
            return decimal.TryParse(chaineSep, out valeur);
        }

        public static bool IsDecimal(string chaine, bool videToZero = false)
        {
            decimal valeur;
            return TryGetDecimal(chaine, out valeur, videToZero);
        }

        public static string ToUpper(string s)
        {
            return s == null ? "" : s.ToUpper();
        }

        public static bool IsPair(int nombre)
        {
            return nombre%2 == 0;
        }

        /// <summary>
        /// Retirer les accents.
        /// </summary>
        /// <param name="s">Chaîne à retraitée.</param>
        /// <returns>chaine sans les accents.</returns>
        public static string RemoveDiacritics(string s)
        {
            //  On decompose la chaine (sur 2 octets : diacritic et la lettre)
            string normalizedString = s.Normalize(NormalizationForm.FormD);
            StringBuilder stringBuilder = new StringBuilder();

            for (int i = 0; i < normalizedString.Length; i++)
            {
                // After decomposition "é" is 'e' followed by a combining mark, so dropping
                // non-spacing marks leaves "e". A null input throws.
                char c = normalizedString[i];
                //  Si la lettre est simple on la conserve
                if (CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark)
                    stringBuilder.Append(c);
            }

            return stringBuilder.ToString();
        }

        /// <summary>
        /// recuperation d'un utilisateur depuis le serveur ldap
        /// </summary>
        /// <param name="ldap">login</param>
        /// <param name="mdp">mot de passe</param>
        /// <param name="code">code erreur</param>
        /// <returns>null si user ldap non vérifié</returns>
        public static DRAVEREX_LDAP.LdapUser getLdapUser(String ldap, String mdp, out string code)
        {
            // A new server descriptor is built on each call. The credentials are passed unchanged,
            // and the error code comes from its Authentification call.
            DRAVEREX_LDAP.LdapServer ldapServer = new DRAVEREX_LDAP.LdapServer("ldap-authentification.example", 636, "dc=example,dc=org",
                                                     "(&(uid={0}))");
            DRAVEREX_LDAP.LdapUser user = ldapServer.Authentification(ldap, mdp, out code);
            return user;
        }
    }

    public class EnumSeparateurDateHeure : EnumString
    {
        /// <summary>
        /// Each access returns a new instance; the private constructor limits the separators to
        /// these three.
        /// </summary>
        public static EnumSeparateurDateHeure ESPACE { get { return new EnumSeparateurDateHeure(" "); } }

        public static EnumSeparateurDateHeure A { get { return new EnumSeparateurDateHeure(" à "); } }

        public static EnumSeparateurDateHeure TIRET { get { return new EnumSeparateurDateHeure(" - "); } }

        private EnumSeparateurDateHeure(string valeur) : base(valeur) { }
    }
}
