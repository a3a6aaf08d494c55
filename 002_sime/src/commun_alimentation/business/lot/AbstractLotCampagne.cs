using System;
using sime.commun.helper;
using sime.commun_alimentation.business.animal;

namespace sime.commun_alimentation.business.lot
{
    /// <summary>
    /// Un lot d'animaux connu par sa campagne ou sa saison de naissance ou de reproduction (ou les deux)
    /// </summary>
    public abstract class AbstractLotCampagne : AbstractLotAnimaux
    {
        // le no de campagne
        public string Campagne { get; private set; }

        // le libellé de la campagne
        public string LibelleCampagne { get; private set; }

        // la saison
        public string Saison { get; private set; }

        /// <summary>
        /// The Id is built from the site code, campaign and season. For example, site "S1",
        /// campaign "C1" and season "P" give "S1;C1;P".
        /// </summary>
        protected AbstractLotCampagne(Site_Alimentation site, TypeEntiteAnimal type, String campagne, String libelleCampagne, String saison)
            : base(site, type, GetId(site, campagne, saison), libelleCampagne) {
            Campagne = campagne;
            LibelleCampagne = libelleCampagne;
            Saison = saison;
        }

        /// <summary>
        /// Rebuilds a lot from a stored Id. The campaign label is not part of the Id, so
        /// LibelleCampagne stays null here.
        /// </summary>
        protected AbstractLotCampagne(Site_Alimentation site, TypeEntiteAnimal type, String id)
            : base(site, type, id) {
            if (!string.IsNullOrWhiteSpace(id)) {
                // id = <codeSite> ; <campagne> ; <saison>
                String[] identifiants = id.Split(';');
                // Only an Id with exactly three parts is read. A campaign or season holding ';'
                // adds parts, and then Campagne and Saison stay null.
                if (identifiants.Length == 3) {
                    Campagne = identifiants[1];
                    Saison = identifiants[2];
                }
            }
        }

        /// <summary>
        /// Must match the split in the Id constructor: the same ';' separator and the same order.
        /// </summary>
        protected static String GetId(Site_Alimentation site, String campagne, String saison) {
            return site.Code + ';' + campagne + ';' + saison;
        }

        public override String ToString() {
            return Campagne + " - " + Saison;
        }
    }
}

namespace sime.commun_alimentation.business.lot
{
    /// <summary>
    /// Accès aux méthodes partagées dans le métier pour les lots de naissance
    /// </summary>
    public class LotCampagneNaissance : AbstractLotCampagne
    {
        private static TypeEntiteAnimal TYPE = TypeEntiteAnimal.CAMPAGNE_NAISSANCE;

        public LotCampagneNaissance(Site_Alimentation site, string campagne, string libelleCampagne, string saison)
            : base(site, TYPE, campagne, libelleCampagne, saison)
        {
        }

        public LotCampagneNaissance(Site_Alimentation site, String id) : base(site, TYPE, id) {
        }

        /// <summary>
        /// A Geedoc animal belongs when its birth campaign and season give the same Id as this lot.
        /// </summary>
        public override bool Correspondre(AnimalGeedoc animal) {
            return Id.Equals(GetId(animal.Site, animal.CampagneNaissance, animal.SaisonNaissance));
        }
    }
}

namespace sime.commun_alimentation.business.lot
{
    /// <summary>
    /// Accès aux méthodes partagées dans le métier pour les lots de reproduction
    /// </summary>
    public class LotCampagneReproduction : AbstractLotCampagne
    {
        private static TypeEntiteAnimal TYPE = TypeEntiteAnimal.CAMPAGNE_REPRODUCTION;

        public LotCampagneReproduction(Site_Alimentation site, string campagne, string libelleCampagne, string saison)
            : base(site, TYPE, campagne, libelleCampagne, saison)
        {
        }

        public LotCampagneReproduction(Site_Alimentation site, String id) : base(site, TYPE, id) {
        }

        /// <summary>
        /// Uses the breeding campaign and season instead of the birth ones.
        /// </summary>
        public override bool Correspondre(AnimalGeedoc animal) {
            return Id.Equals(GetId(animal.Site, animal.CampagneRepro, animal.SaisonRepro));
        }
    }
}
