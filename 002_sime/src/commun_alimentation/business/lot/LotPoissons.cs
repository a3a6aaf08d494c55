using sime.commun_alimentation.business.animal;

namespace sime.commun_alimentation.business.lot
{
    /// <summary>
    /// Accès aux méthodes partagées dans le métier pour les lots de poissons
    /// </summary>
    public class LotPoissons : AbstractLotAnimauxAvecCodeUnique
    {
        private static TypeEntiteAnimal TYPE = TypeEntiteAnimal.LOT_POISSONS;

        public LotPoissons(Site_Alimentation site, int idLot, string nomLot)
            : base(site, TYPE, idLot.ToString(), nomLot)
        {
        }

        public LotPoissons(Site_Alimentation site, string id) : base(site, TYPE, id) {
        }

        /// <summary>
        /// Membership is decided by the animal's fish-lot number.
        /// </summary>
        public override bool Correspondre(AnimalPoisson animal) {
            return Id.Equals(GetId(animal.Site, animal.IdLot.ToString()));
        }
    }
}

namespace sime.commun_alimentation.business.lot
{
    /// <summary>
    /// Accès aux méthodes partagées dans le métier pour les lots de poissons
    /// </summary>
    public class LotTest : AbstractLotAnimauxAvecCodeUnique
    {
        private static TypeEntiteAnimal TYPE = TypeEntiteAnimal.TEST;

        public LotTest(Site_Alimentation site, int idTest, string nomTest)
            : base(site, TYPE, idTest.ToString(), nomTest)
        {
        }

        public LotTest(Site_Alimentation site, string id) : base(site, TYPE, id) {
        }

        /// <summary>
        /// Membership is decided by the animal's test number.
        /// </summary>
        public override bool Correspondre(AnimalPoisson animal) {
            return Id.Equals(GetId(animal.Site, animal.IdTest.ToString()));
        }
    }
}

namespace sime.commun_alimentation.business.lot
{
    /// <summary>
    /// Accès aux méthodes partagées dans le métier pour les lots de poissons
    /// </summary>
    public class LotZone : AbstractLotAnimauxAvecCodeUnique
    {
        private static TypeEntiteAnimal TYPE = TypeEntiteAnimal.ZONE;

        public LotZone(Site_Alimentation site, int idZone, string nomZone)
            : base(site, TYPE, idZone.ToString(), nomZone)
        {
        }

        public LotZone(Site_Alimentation site, string id) : base(site, TYPE, id) {
        }

        /// <summary>
        /// Membership is decided by the animal's zone number.
        /// </summary>
        public override bool Correspondre(AnimalPoisson animal) {
            return Id.Equals(GetId(animal.Site, animal.IdZone.ToString()));
        }
    }
}
