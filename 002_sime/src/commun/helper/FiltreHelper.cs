using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using sime.commun.business;
using MetroFramework.Controls;
using System.Windows.Forms;

namespace sime.commun.helper
{
    /// <summary>
    /// Each predicate reads one animal field through Animal.getValue(code) and tests it against a
    /// filter value given as text. For text fields the field is trimmed and both sides are
    /// upper-cased; valeur itself is not trimmed.
    /// </summary>
    public static class FiltreHelper
    {


        //retourne true si animal.valeur(code) = valeur
        public static bool Equals(Animal animal, String code,String valeur)
        {

            // A null field counts as "". Date fields compare by day only. Convert.ToDateTime and
            // Int32.Parse throw on a valeur they cannot read. Fields of any other type never
            // match.
            bool retour = false;

            //on récupère la valeur du champ de l'animal
            Object champ = animal.getValue(code);
            if (champ == null) champ = "";
            if (champ is System.String)
            {
                String str_champ = (String)champ;
                retour = str_champ.Trim().ToUpper().Equals(valeur.ToUpper());
            }
            else if(champ is System.DateTime || champ is System.Nullable<System.DateTime>)
            {
                DateTime datChamp = (DateTime) champ;
                DateTime datValeur = Convert.ToDateTime(valeur);
                retour = datChamp.Date.CompareTo(datValeur.Date) == 0;  
            }
            else if (champ is System.Int32)
            {
                Int32 intChamp = (Int32)champ;
                Int32 intValeur = Int32.Parse(valeur);
                retour = intChamp.Equals(intValeur);
            }
        
            
            return retour;
            
        }


        //retourne true si animal.valeur(code) != valeur
        public static bool NotEquals(Animal animal, String code,String valeur)
        {

            // Only text fields can give true; date and integer fields always give false here.
            bool retour = false;

            //on récupère la valeur du champ de l'animal
            Object champ = animal.getValue(code);
            if (champ == null) champ = "";
            if (champ is System.String)
            {
                String str_champ = (String)champ;
                retour = !str_champ.Trim().ToUpper().Equals(valeur.ToUpper());
            }
           
            
            return retour;
            
        }


        //retourne true si animal.valeur(code) commence par valeur
        public static bool Starts(Animal animal, String code, String valeur)
        {

            // An empty valeur matches every text field, including a null one.
            bool retour = false;

            //on récupère la valeur du champ de l'animal
            Object champ = animal.getValue(code);
            if (champ == null) champ = "";
            if (champ is System.String)
            {
                String str_champ = (String)champ;
                retour = str_champ.Trim().ToUpper().StartsWith(valeur.ToUpper());
            }

            return retour;
        }

        //retourne true si animal.valeur(code) finit par valeur
        public static bool Ends(Animal animal, String code, String valeur)
        {

            bool retour = false;

            //on récupère la valeur du champ de l'animal
            Object champ = animal.getValue(code);
            if (champ == null) champ = "";
            if (champ is System.String)
            {
                String str_champ = (String)champ;
                retour = str_champ.Trim().ToUpper().EndsWith(valeur.ToUpper());
            }

            return retour;
        }

        // retourne Vrai si animal.valeur(code) contient le texte valeur
        public static bool Contains(Animal animal, String code, String valeur)
        {
            bool retour = false;

            //on récupère la valeur du champ de l'animal
            Object champ = animal.getValue(code);
            if (champ == null) champ = "";
            if (champ is System.String)
            {
                String str_champ = (String)champ;
                retour = str_champ.Trim().ToUpper().Contains(valeur.ToUpper());
            }

            return retour;
        }


        // retourne Vrai si animal.valeur(code) est compris dans valeur (ou est égal à la chaine vide)
        public static bool Into(Animal animal, String code, String valeur)
        {
            // Containment runs the other way: the field must appear inside valeur, which holds the
            // accepted values.
            bool retour = false;

            //on récupère la valeur du champ de l'animal
            Object champ = animal.getValue(code);
            if (champ == null) champ = "_"; // attention à cette valeur, si jamais elle est présente dans valeur cela pose problème. c'est  valeur par défaut.
            if (champ is System.String)
            {
                String str_champ = (String)champ;
                retour = ContientElement(valeur.ToUpper(), str_champ.Trim().ToUpper());
            }
            else if (champ is System.DateTime || champ is System.Nullable<System.DateTime>)
            {
                DateTime dat_champ = (DateTime)champ;
                // Dates are matched as "month/year", the month with or without a leading zero, so
                // month 3 of year Y is searched as "3/Y" or "03/Y".
                retour = ContientMoisAnnee(valeur, dat_champ);
            }
           

            return retour;
        }

        // retourne Vrai si le mois et l'année de date apparaissent dans valeur comme une entrée
        // entière, le mois avec ou sans zéro devant ("3/2024" ou "03/2024")
        internal static bool ContientMoisAnnee(String valeur, DateTime date)
        {
            String moisAnnee = date.Month + "/" + date.Year;
            return ContientElement(valeur, moisAnnee) || ContientElement(valeur, "0" + moisAnnee);
        }

        // retourne Vrai si cible apparaît dans valeur sans lettre ni chiffre collé avant ou après
        internal static bool ContientElement(String valeur, String cible)
        {
            int index = valeur.IndexOf(cible, StringComparison.Ordinal);
            while (index >= 0)
            {
                int fin = index + cible.Length;
                bool debutOk = index == 0 || !Char.IsLetterOrDigit(valeur[index - 1]);
                bool finOk = fin == valeur.Length || !Char.IsLetterOrDigit(valeur[fin]);
                if (debutOk && finOk) return true;
                index = valeur.IndexOf(cible, index + 1, StringComparison.Ordinal);
            }
            return false;
        }

        //retourne true si animal.valeur(code) > valeur
        public static bool Sup(Animal animal, String code, String valeur)
        {

            // The test is inclusive (>=). A null field falls through to the last branch as "".
            bool retour = false;

            //on récupère la valeur du champ de l'animal
            Object champ = animal.getValue(code);
            if (champ is System.DateTime || champ is System.Nullable<System.DateTime>)
            {
                DateTime datChamp = (DateTime)champ;
                DateTime datValeur = Convert.ToDateTime(valeur);
                retour = datChamp.Date.CompareTo(datValeur.Date) >= 0;
            }
            else if (champ is System.Int32)
            {
                Int32 intChamp = (Int32)champ;
                Int32 intValeur = Int32.Parse(valeur);
                retour = intChamp.CompareTo(intValeur)>= 0;
            }
            else
            {
                String str_champ = "" + champ; //au lieu de (STRING)champ  car le Cast fail si c'est un nombre sous forme de texte
                int champNumerique, valeurNumerique;
                bool isNumerique = int.TryParse(str_champ, out champNumerique);
                bool isValeurNumerique = int.TryParse(valeur, out valeurNumerique);
                // Numbers stored as text compare by value when valeur is numeric too. "9" against
                // "10" gives false, whereas text comparison would place "9" after "10".
                if (isNumerique && isValeurNumerique)
                {
                    retour = champNumerique.CompareTo(valeurNumerique) >= 0 ;
                }
                else
                {
                    retour = str_champ.CompareTo(valeur) >= 0;
                }
                
            }

            return retour;

        }

        //retourne true si animal.valeur(code) < valeur
        public static bool Inf(Animal animal, String code, String valeur)
        {

            // Mirror of Sup, also inclusive (<=), with the same null and numeric-text rules.
            bool retour = false;

            //on récupère la valeur du champ de l'animal
            Object champ = animal.getValue(code);
            if (champ is System.DateTime || champ is System.Nullable<System.DateTime>)
            {
                DateTime datChamp = (DateTime)champ;
                DateTime datValeur = Convert.ToDateTime(valeur);
                retour = datChamp.Date.CompareTo(datValeur.Date) <= 0;
            }
            else if (champ is System.Int32)
            {
                Int32 intChamp = (Int32)champ;
                Int32 intValeur = Int32.Parse(valeur);
                retour = intChamp.CompareTo(intValeur) <= 0;
            }
            else
            {
                String str_champ = "" + champ;
                int champNumerique, valeurNumerique;
                bool isNumerique = int.TryParse(str_champ, out champNumerique);
                bool isValeurNumerique = int.TryParse(valeur, out valeurNumerique);
                if (isNumerique && isValeurNumerique)
                {
                    retour = champNumerique.CompareTo(valeurNumerique) <= 0;
                }
                else
                {
                    retour = str_champ.CompareTo(valeur) <= 0;
                }

            }

            return retour;

        }


        public static String Traduction(List<Filtre> filtres)
        {
            // Builds the label for a filter list, one " [critère opérateur valeur]" part per
            // filter. A null list gives "".
            StringBuilder sb = new StringBuilder();
            if (filtres != null)
            {
                foreach (Filtre f in filtres)
                {
                    String part = null;
                    // CHECK_ criteria show their label only, and only when Valeur is "True".
                    if (f.Critere.Code.StartsWith("CHECK_"))
                    {
                        if (f.Valeur.Equals("True")) part = " [" + f.Critere.Libelle + "]";
                    }
                    else
                    {
                        part = " [" + f.Critere.Libelle + " " + f.Operateur.Libelle + " " + f.Valeur.ToString() + "]";
                    }
                    // Parts already present in the text are not appended again, so repeated
                    // filters print once.
                    if (part != null && !sb.ToString().Contains(part)) sb.Append(part);
                }
            }

            return sb.ToString();
        }
    }
}
