using sime.commun_alimentation.business.animal;
using sime.commun_alimentation.business.lot;
using System.Linq.Expressions;
using sime.commun.helper;

namespace sime.alimentation.business.distribution.session
{
    /// <summary>
    /// Classe <c>SessionOffertsLot</c> :
    /// Représente les informations d'offert d'un même lot sur une session.
    /// </summary>
    public class SessionOffertsLot : AbstractElementAvecEntiteAnimal
    {
        /// <summary>
        /// Name of the Lot property, filled by the static constructor.
        /// </summary>
        public static string CHAMP_LOT;

        /// <summary>
        /// Accès : R
        /// Description :
        /// Retourne l'icône de type d'animal à associer à l'élément.
        /// <seealso cref="sime.ihm.UIConstants.ICONS_SET_TYPES_ANIMAUX_ALLAITANTS"/>
        /// <seealso cref="Animal.Icon"/>
        /// </summary>
        public override int Icon
        {
            get { return 0; }
        }

        /// <summary>
        /// Accès : R
        /// Description : 
        /// Retourne le lot winMuP.
        /// </summary>
        public AbstractLotAnimaux Lot
        {
            // Null when the entity is not a lot or was never resolved.
            get { return this.Entite as AbstractLotAnimaux; }
        }

        /// <summary>
        /// Constructeur par défaut, requis par NHibernate
        /// </summary>
        public SessionOffertsLot()
        {
        }

        public SessionOffertsLot(AbstractLotAnimaux lot)
            : base(lot)
        {
        }

        /// <summary>
        /// Builds the lot from its stored keys; the lot is looked up only when all three are set.
        /// </summary>
        public SessionOffertsLot(string lotBd, int lotTypeId, string lotId)
            : base(lotBd, lotTypeId, lotId)
        {
        }

        static SessionOffertsLot()
        {
            CHAMP_LOT = Utilitaire.GetPropertyName<SessionOffertsLot, AbstractLotAnimaux>((l) => l.Lot);
        }
    }
}
