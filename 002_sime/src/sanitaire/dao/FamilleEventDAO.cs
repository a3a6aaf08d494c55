/*
 * Passes event family lookups to aldarenDao: either the families for a species code, or the single
 * family with a given family code.
 */
using System.Collections.Generic;
using sime.sanitaire.business;

namespace sime.sanitaire.dao
{
    public class FamilleEventDAO : SuperSanitaireDao
    {
        public List<FamilleEvent> getFamilleEventByCodeEspece(string codeEspece)
        {
            return aldarenDao.getFamilleEventByCodeEspece(codeEspece);
        }

        public FamilleEvent getFamilleEventByCodeFamille(string codeFamille)
        {
            return aldarenDao.getFamilleEventByCodeFamille(codeFamille);
        }

    }
}
