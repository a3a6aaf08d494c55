using System.Linq;
using sime.commun_alimentation.business.animal;

namespace sime.commun_alimentation.business.lot
{
    /// <summary>
    /// Lot virtuel d'un élevage bovin (MARGAUB) : regroupement libre d'animaux, un animal pouvant
    /// appartenir à plusieurs lots virtuels.
    /// </summary>
    public class LotVirtuel : AbstractLotAnimauxAvecCodeUnique
    {
        private static TypeEntiteAnimal TYPE = TypeEntiteAnimal.LOT_VIRTUEL;

        /// <summary>
        /// Constructeur à partir des données du service web
        /// </summary>
        /// <param name="site">Site du lot</param>
        /// <param name="code">Code du lot virtuel</param>
        /// <param name="libelle">Libellé du lot virtuel</param>
        public LotVirtuel(Site_Alimentation site, string code, string libelle)
            : base(site, TYPE, code, libelle)
        {
        }

        /// <summary>
        /// Constructeur à partir d'un identifiant enregistré ("codeSite;code")
        /// </summary>
        public LotVirtuel(Site_Alimentation site, string id) : base(site, TYPE, id) {
        }

        /// <summary>
        /// Un bovin appartient au lot si l'un de ses lots virtuels a le code du lot.
        /// </summary>
        public override bool Correspondre(AnimalBovin animal) {
            return animal.ListeLotsVirtuels != null && animal.ListeLotsVirtuels.Any(code => Id.Equals(GetId(animal.Site, code)));
        }
    }
}
