/*
 * Tests one filter condition against one Animal: each method reads the field named by code through
 * animal.getValue, compares it with the filter text valeur and returns true when the animal
 * passes. Text comparisons trim the field value and ignore case by upper-casing both sides; valeur
 * itself is not trimmed. Dates compare by calendar day and ints numerically, with valeur parsed by
 * Convert.ToDateTime or Int32.Parse, which throw on text they cannot parse. Sup and Inf are
 * inclusive bounds that fall back to numeric or text order for other types, and Into passes list
 * and month-year matching to FiltreHelper.
 */
using System;
using sime.commun.helper;
using sime.commun_alimentation.business.animal;

namespace sime.commun.helper_alimentation
{
    public static class FiltreHelper_Alimentation
    {
        public static bool Equals(Animal animal, String code, String valeur)
        {
            bool resultat = false;
            object valeurAnimal = animal.getValue(code);
            // A missing field counts as empty text, so it matches only when valeur is "".
            if(valeurAnimal == null)
                valeurAnimal = "";
            
            if (valeurAnimal is String)
            {
                String valAnimal = (String)valeurAnimal;
                resultat = valAnimal.Trim().ToUpper().Equals(valeur.ToUpper());
            }
            else if(valeurAnimal is DateTime || valeurAnimal is DateTime? )
            {
                // A boxed DateTime? that has a value is a DateTime, so it lands here; the time of
                // day is dropped, so 14:30 and midnight on the same day are equal.
                DateTime valAnimal = (DateTime)valeurAnimal;
                DateTime dtValeur = Convert.ToDateTime(valeur);
                resultat = (valAnimal.Date.CompareTo(dtValeur.Date) == 0);
            }
            else if (valeurAnimal is int)
            {
                int valAnimal = (int) valeurAnimal;
                int val = Int32.Parse(valeur);
                resultat = valAnimal.Equals(val);
            }
            // Any field type other than string, date or int leaves resultat false.
            return resultat;
        }

        public static bool NotEquals(Animal animal, String code, String valeur)
        {
            bool resultat = false;
            object valeurAnimal = animal.getValue(code);
            if(valeurAnimal == null)
                valeurAnimal = "";

            // Only text fields are tested, so for a date or int field both NotEquals and Equals
            // can be false; a missing field counts as "" and differs from any non-empty valeur.
            if (valeurAnimal is String)
            {
                String valAnimal = (String)valeurAnimal;
                resultat = !valAnimal.Trim().ToUpper().Equals(valeur.ToUpper());
            }
            return resultat;

        }

        public static bool Starts(Animal animal, String code, String valeur)
        {
            bool resultat = false;
            object valeurAnimal = animal.getValue(code);
            if(valeurAnimal == null)
                valeurAnimal = "";

            if (valeurAnimal is String)
            {
                String valAnimal = (String)valeurAnimal;
                // A field of "  ab12 " with valeur "ab" compares "AB12" with "AB" and gives true;
                // an empty valeur passes every text field here, and in Ends and Contains.
                resultat = valAnimal.Trim().ToUpper().StartsWith(valeur.ToUpper());
            }
            return resultat;
        }

        public static bool Ends(Animal animal, String code, String valeur)
        {
            bool resultat = false;
            object valeurAnimal = animal.getValue(code);
            if(valeurAnimal == null)
                valeurAnimal = "";

            if (valeurAnimal is String)
            {
                String valAnimal = (String)valeurAnimal;
                resultat = valAnimal.Trim().ToUpper().EndsWith(valeur.ToUpper());
            }
            return resultat;
        }

        public static bool Contains(Animal animal, String code, String valeur)
        {
            bool resultat = false;
            object valeurAnimal = animal.getValue(code);
            if(valeurAnimal == null)
                valeurAnimal = "";

            if (valeurAnimal is String)
            {
                String valAnimal = (String)valeurAnimal;
                resultat = valAnimal.Trim().ToUpper().Contains(valeur.ToUpper());
            }
            return resultat;
        }

        public static bool Into(Animal animal, String code, String valeur)
        {
            bool resultat = false;
            object valeurAnimal = animal.getValue(code);
            if(valeurAnimal == null)
                valeurAnimal = "_";

            if (valeurAnimal is String)
            {
                String valAnimal = (String)valeurAnimal;
                resultat = FiltreHelper.ContientElement(valeur.ToUpper(), valAnimal.Trim().ToUpper());
            }
            else if (valeurAnimal is DateTime || valeurAnimal is DateTime?)
            {
                DateTime valAnimal = (DateTime)valeurAnimal;
                // A date matches by month and year, the month with or without a leading zero, for
                // example March 2024 gives "3/2024" or "03/2024".
                resultat = FiltreHelper.ContientMoisAnnee(valeur, valAnimal);
            }
            return resultat;
        }

        public static bool Sup(Animal animal, String code, String valeur)
        {
            bool resultat = false;
            object valeurAnimal = animal.getValue(code);

            // A null field is not replaced here; it fails both type tests and reaches the text
            // branch as "".
            if (valeurAnimal is DateTime || valeurAnimal is DateTime?)
            {
                DateTime valAnimal = (DateTime)valeurAnimal;
                DateTime dtValeur = Convert.ToDateTime(valeur);
                resultat = (valAnimal.Date.CompareTo(dtValeur.Date) >= 0);
            }
            else if (valeurAnimal is int)
            {
                int valAnimal = (int)valeurAnimal;
                int val = Int32.Parse(valeur);
                resultat = (valAnimal.CompareTo(val) >= 0);
            }
            else
            {
                // Other values are compared as text unless both sides parse as int; then they
                // compare as numbers, so "10" against "9" passes, where text order would put "10"
                // first.
                String strValAnimal = valeurAnimal + "";
                int valAnimal=0, val=0;
                bool okValAnimal = Int32.TryParse(strValAnimal, out valAnimal);
                bool okVal = Int32.TryParse(valeur, out val);
                if(okValAnimal && okVal)
                {
                    resultat = valAnimal.CompareTo(val) >= 0;
                } 
                else
                {

                    // String.CompareTo follows the current culture; a missing field arrives as ""
                    // and passes only when valeur also compares equal to "".
                    resultat = strValAnimal.CompareTo(valeur) >= 0;
                }
            }
            return resultat;
        }

        public static bool Inf(Animal animal, String code, String valeur)
        {
            bool resultat = false;
            object valeurAnimal = animal.getValue(code);

            if (valeurAnimal is DateTime || valeurAnimal is DateTime?)
            {
                DateTime valAnimal = (DateTime)valeurAnimal;
                DateTime dtValeur = Convert.ToDateTime(valeur);
                resultat = (valAnimal.Date.CompareTo(dtValeur.Date) <= 0);
            }
            else if (valeurAnimal is int)
            {
                int valAnimal = (int)valeurAnimal;
                int val = Int32.Parse(valeur);
                resultat = (valAnimal.CompareTo(val) <= 0);
            }
            else
            {
                String strValAnimal = valeurAnimal + "";
                int valAnimal = 0, val = 0;
                bool okValAnimal = Int32.TryParse(strValAnimal, out valAnimal);
                bool okVal = Int32.TryParse(valeur, out val);
                if (okValAnimal && okVal)
                {
                    resultat = valAnimal.CompareTo(val) <= 0;
                }
                else
                {

                    // Same fallback as Sup with the test reversed: "" never compares above a
                    // non-null valeur, so a missing field passes here.
                    resultat = strValAnimal.CompareTo(valeur) <= 0;
                }
            }
            return resultat;
        }
    }
}
