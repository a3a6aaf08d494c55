using sime.commun_alimentation.business.animal;

namespace sime.commun_alimentation.business.lot
{
    /// <summary>
    /// Lot physique d'un élevage GEEDOC : animaux logés ensemble.
    /// </summary>
    public class LotPhysique : AbstractLotAnimauxAvecCodeUnique
    {
        private static TypeEntiteAnimal TYPE = TypeEntiteAnimal.LOT_PHYSIQUE;

        /// <summary>
        /// Constructeur à partir des données du service web
        /// </summary>
        /// <param name="site">Site du lot</param>
        /// <param name="code">Code du lot physique</param>
        /// <param name="libelle">Libellé du lot physique</param>
        public LotPhysique(Site_Alimentation site, string code, string libelle)
            : base(site, TYPE, code, libelle)
        {
        }

        /// <summary>
        /// Constructeur à partir d'un identifiant enregistré ("codeSite;code")
        /// </summary>
        public LotPhysique(Site_Alimentation site, string id) : base(site, TYPE, id) {
        }

        /// <summary>
        /// Un animal GEEDOC appartient au lot si son lot physique a le code du lot.
        /// </summary>
        public override bool Correspondre(AnimalGeedoc animal) {
            return Id.Equals(GetId(animal.Site, animal.LotPhysique));
        }
    }
}
