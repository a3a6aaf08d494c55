/*
 * Maps a database name to the animal columns and criteria the client shows for it.
 * GetColonnesAnimaux picks a fixed column list for each known name, and GetCriteresAnimaux builds
 * on it by adding each column as a criterion after the common animal criteria.
 */
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel.Channels;
using System.Windows.Forms;
using Critere = sime.commun.business.Critere;
using sime.commun.form;
using sime.commun_alimentation.business.animal;
using sime.commun_alimentation.form;
using Binding = System.ServiceModel.Channels.Binding;

namespace sime.commun_alimentation.helper
{
    /// <summary>
    /// coté client : classe statique donnant les colonnes et critères animaux selon la base
    /// </summary>
    public static class ServiceReferenceHelper_Alimentation
    {
        /// <summary>
        /// retourner les colonnes animaux
        /// </summary>
        /// <param name="bd"></param>
        /// <returns></returns>
        public static IList<ColonneAnimauxTvlv> GetColonnesAnimaux(string bd)
        {
            // The match is exact and case-sensitive; a null or unknown name gets a new empty list,
            // which means no extra columns or criteria.
            switch (bd)
            {
                case "TEST": return AnimalTest.COLONNES;
                case "GEEDOC": return AnimalGeedoc.COLONNES;
                case "SIVOL": return AnimalSivol.COLONNES;
                case "MARGAUB": return AnimalBovin.COLONNES;
                case "GEEL": return AnimalGeel.COLONNES;
                case "MARGAUP": return AnimalPorcin.COLONNES;
                case "ALADIN": return AnimalAladin.COLONNES;
                case "POISSON": return AnimalPoisson.COLONNES;
                case "PORSTA": return AnimalPorsta.COLONNES;
                case "CSV_EQUINS": return AnimalEquin.COLONNES;
                default: return new List<ColonneAnimauxTvlv>();
            }
        }

        /// <summary>
        /// retourner les critères animaux
        /// </summary>
        /// <param name="bd"></param>
        /// <returns></returns>
        public static List<Critere> GetCriteresAnimaux(string bd)
        {
            List<Critere> criteres = new List<Critere>();
            criteres.AddRange(Animal.CRITERES);
            // Each column becomes a criterion built from its Champ and Libelle, placed after all
            // entries of Animal.CRITERES.
            criteres.AddRange(GetColonnesAnimaux(bd).Select(c => new Critere(c.Champ, c.Libelle)));
            return criteres;
        }
    }
}
