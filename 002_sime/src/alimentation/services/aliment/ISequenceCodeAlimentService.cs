/*
 * Declares reading a code sequence value for a site and a year, and saving a sequence record.
 */
using sime.commun_alimentation.business;
using sime.alimentation.business.aliment;

namespace sime.alimentation.services.aliment
{
    public interface ISequenceCodeAlimentService
    {
        int GetValeurSequenceCodeAliment(Site_Alimentation site, int annee);

        bool SaveIsNew(SequenceCodeAliment sequenceCodeAliment);
    }
}
