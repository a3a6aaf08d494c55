using System;
using System.Collections.Generic;
using System.Linq;
using sime.sanitaire.business;
using sime.commun.business;
using sime.commun.dao;
using sime.commun.helper;

namespace sime.sanitaire.dao
{
    /// <summary>
    /// The constants are list codes passed to getListeByCode; some are cut to 10 characters, such
    /// as "LOCALISATI" and "DESTINATIO", so they must be used exactly as written.
    /// </summary>
    public class ListeDAO : SuperSanitaireDao
    {

        public const string CLASSE_PRE = "CLASSE_PRE";
        public const string TYPE_PRELE = "TYPE_PRELE";

        public const string TYPE_RECHE = "TYPE_RECHE";

        public const string RESULTAT = "RESULTAT";

        public const string CATEG_AGE = "CATEG_AGE";

        public const string LOCALISATION = "LOCALISATI";

        public const string TYPE_OPERATION = "TYPE_OP";

        public const string DESTINATION = "DESTINATIO";

        public List<CategListe> getCategListes()
        {
            return aldarenDao.getCategListes();
        }

        public List<Liste> getListesByCateg(CategListe cl)
        {
            return aldarenDao.getListesByCateg(cl);
        }

        public List<Element> getElementsByListe(Liste tl)
        {
            return aldarenDao.getElementsByListe(tl);
        }

        public Liste getListeByCode(string code)
        {
            return aldarenDao.getListeByCode(code);
        }

        public Liste getListeByCodeEtEspece(string code, Espece espece)
        {
            return aldarenDao.getListeByCodeEtEspece(code, espece);
        }

        /// <summary>
        /// Returns the distinct non-null values of field code1 over the current animals, sorted as
        /// strings. When valeur1 and code2 are given, it returns the code2 values of only the
        /// animals whose code1 value is one of the ";"-separated values of valeur1.
        /// </summary>
        public List<string> getValeurs(string code1, string valeur1, string code2, Site site)
        {
            List<string> lstString = new List<string>();
            // When no animals are loaded, the animals on site for today are loaded first; the
            // call's return value is not used, and the data is expected to reach
            // Gestionnaire.animauxEnCours.
            if (Gestionnaire.animauxEnCours.Count == 0)
            {
                AnimalDAO aniDAO = new AnimalDAO();
                aniDAO.getAnimauxBySiteAndDate(site, DateTime.Today);
            }
            List<object> lstO = Gestionnaire.animauxEnCours.Select(l => l.getValue(code1)).Distinct().ToList();
            //si modification dans listes déroulantes rapides
            if (valeur1 != null && code2 != null)
            {
                //comparaison avec le critère selecctionnés dans la première liste déroulante
                List<string> valeursChoisies = valeur1.Split(';').ToList();
                List<Animal> lstAni_tmp = Gestionnaire.animauxEnCours.Where(a => a.getValue(code1) != null && valeursChoisies.Contains(a.getValue(code1).ToString())).ToList();
                // Only animals whose value is exactly one of the chosen values match.
                lstO = lstAni_tmp.Select(l => l.getValue(code2)).Distinct().ToList();
            }

            if (lstO != null && lstO.Count > 0)
            {
                foreach (Object o in lstO)
                {
                    if (o != null)
                        lstString.Add(o.ToString());
                }
            }
            // Ordinal-free culture string sort, so "10" comes before "9".
            List<string> lstTriee = lstString.OrderBy(s => s.ToString()).ToList();
            return lstTriee;
        }
    }
}
