/*
 * Maps the pharmacy type codes E, S and H to their labels through the parallel CODES and LIBELLES
 * arrays, paired by index. getListe returns a new PharmacieType per pair, and
 * getPharmacieTypeByCode returns a new one for an exact match, or null.
 */
using sime.sanitaire.business;

namespace sime.sanitaire.dao
{
    class PharmacieTypeDAO
    {
        public static string[] CODES = { "E", "S", "H" };
        public static string[] LIBELLES = { "Expérimentation", "Elevage", "Hôpital" };

        public static System.Collections.Generic.List<PharmacieType> getListe()
        {
            System.Collections.Generic.List<PharmacieType> liste = new System.Collections.Generic.List<PharmacieType>();
            for (int i = 0; i < CODES.Length; i++)
            {
                PharmacieType pharmacieType = new PharmacieType();
                pharmacieType.Code = CODES[i];
                pharmacieType.Libelle = LIBELLES[i];
                liste.Add(pharmacieType);
            }
            return liste;
        }

        public static PharmacieType getPharmacieTypeByCode(string code)
        {
            PharmacieType pharmacieType = null;
            // A null code skips the loop and returns null instead of throwing; a lower-case code
            // such as "e" also returns null.
            if (code != null)
            {
                for (int i = 0; i < CODES.Length; i++)
                {
                    if (code.Equals(CODES[i]))
                    {
                        pharmacieType = new PharmacieType();
                        pharmacieType.Code = CODES[i];
                        pharmacieType.Libelle = LIBELLES[i];
                        break;
                    }
                }
            }
            return pharmacieType;
        }
    }
}
