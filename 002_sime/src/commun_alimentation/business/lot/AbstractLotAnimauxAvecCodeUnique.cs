/*
 * Animal lot whose identifier joins the site code and lot code with a semicolon. The first
 * constructor builds that identifier for the base class, while the second splits a received
 * identifier to recover the lot code.
 */
namespace sime.commun_alimentation.business.lot
{
    public abstract class AbstractLotAnimauxAvecCodeUnique : AbstractLotAnimaux
    {
        public string Code { get; private set; }


        protected AbstractLotAnimauxAvecCodeUnique(Site_Alimentation site, sime.commun_alimentation.business.animal.TypeEntiteAnimal type, string codeLot, string libelle) : base(site, type, GetId(site, codeLot), libelle)
        {
            Code = codeLot;
        }


        protected AbstractLotAnimauxAvecCodeUnique(Site_Alimentation site, sime.commun_alimentation.business.animal.TypeEntiteAnimal type, string id) : base(site, type, id, null)
        {
            string codeSite, codeLot;
            ParseId(id, out codeSite, out codeLot);
            Code = codeLot;
        }


        protected static string GetId(Site_Alimentation site, string codeLot)
        {
            // For site code S1 and lot L7 this gives S1;L7, the form ParseId splits.
            return site.Code + ';' + codeLot;
        }


        private static void ParseId(string id, out string codeSite, out string codeLot)
        {
            codeSite = "";
            codeLot = "";
            if (!string.IsNullOrWhiteSpace(id))
            {
                var tab = id.Split(';');
                // Any other part count, as when a code holds ';', leaves both outputs empty, so
                // Code becomes "".
                if (tab.Length == 2)
                {
                    codeSite = tab[0];
                    codeLot = tab[1];
                }
            }
        }


        public override string ToString()
        {
            return Code;
        }
    }
}
