using System;
using sime.commun_alimentation.business.animal;
using sime.alimentation.business.aliment;
using sime.alimentation.business.distribution.session;

namespace sime.alimentation.business.distribution.offertRefus
{
    /// <summary>
    /// Représente un ensemble d'information sur une offert prévisionnel
    /// </summary>
    public class OffertPrevisionnel  : AbstractElementDistribution
    {
        /// <summary>
        /// Nom du champ "aliment"
        /// </summary>
        public static string CHAMP_ALIMENT = sime.commun.helper.Utilitaire.GetPropertyName<OffertPrevisionnel, Aliment>(o => o.Aliment);

        /// <summary>
        /// Nom du champ "date de distribution"
        /// </summary>
        public static string CHAMP_DATE_DISTRIBUTION = sime.commun.helper.Utilitaire.GetPropertyName<OffertPrevisionnel, DateTime>(o => o.DateDistribution);

        /// <summary>
        /// Nom du champ "quantité"
        /// </summary>
        public static string CHAMP_QUANTITE = sime.commun.helper.Utilitaire.GetPropertyName<OffertPrevisionnel, decimal>(o => o.Quantite);

        /// <summary>
        /// Nom du champ "session offerts previsionnels"
        /// </summary>
        public static string CHAMP_SESSION_OFFERTS_PREVISIONNELS = sime.commun.helper.Utilitaire.GetPropertyName<OffertPrevisionnel, SessionOffertsPrevisionnels>(o => o.SessionOffertsPrevisionnels);

        /// <summary>
        /// Aliment associée à l'offert prévisionnel
        /// </summary>
        private Aliment aliment;

        /// <summary>
        /// Aliment associée à l'offert prévisionnel
        /// </summary>
        public virtual Aliment Aliment
        {
            // Aliment is part of equality and hashing, so reassigning it on an entity held in a
            // hashed set leaves it in the wrong bucket.
            get { return aliment; }
            set { aliment = value; }
        }

        /// <summary>
        /// Date de l'offert prévisionnel
        /// </summary>
        private DateTime dateDistribution;

        /// <summary>
        /// Date de l'offert prévisionnel
        /// </summary>
        public virtual DateTime DateDistribution
        {
            // DateDistribution is part of equality and hashing, so the same bucket rule as for
            // Aliment applies to it.
            get { return dateDistribution; }
            set { dateDistribution = value; }
        }

        /// <summary>
        /// Type de la liste déroulante
        /// </summary>
        public override int Icon
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// Session associée
        /// </summary>
        public virtual SessionOffertsPrevisionnels SessionOffertsPrevisionnels
        {
            // A null session comes back as null, but any session that is not a
            // SessionOffertsPrevisionnels throws InvalidCastException on read.
            get { return (SessionOffertsPrevisionnels)Session; }
            set { Session = value; }
        }

        /// <summary>
        /// Constructeur
        /// </summary>
        public OffertPrevisionnel()
        {
        }

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="session">Session associée</param>
        /// <param name="entite">Entité associée</param>
        public OffertPrevisionnel(SessionOffertsPrevisionnels session, AbstractEntiteAnimal entite)
            : base(session, entite) 
        {
            // The food and date are copied from the session at construction time. Later changes to
            // the session do not reach this offering.
            this.Aliment = session.Aliment;
            // The session must not be null, since its Date is read here.
            this.DateDistribution = session.Date;
        }

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="session">Session associée</param>
        /// <param name="entiteBd">BD de l'entité associée</param>
        /// <param name="entiteTypeId">Type de l'entité associée</param>
        /// <param name="entiteId">Id de l'entité associée</param>
        public OffertPrevisionnel(SessionOffertsPrevisionnels session, string entiteBd, int entiteTypeId, string entiteId)
            : base(session, entiteBd, entiteTypeId, entiteId) 
        {
            // This does the same copy as the entity-based constructor. It is for callers that know
            // only the database, type and id of the entity.
            this.Aliment = session.Aliment;
            this.DateDistribution = session.Date;
        }

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="entite">Entité racine associée</param>
        /// <param name="date">Date de l'offert</param>
        /// <param name="aliment">Aliment</param>
        /// <param name="quantite">Quantité</param>
        public OffertPrevisionnel(AbstractEntiteAnimal entite, DateTime date, Aliment aliment, decimal quantite)
            : base(entite)
        {
            // Without a session, the food, date and quantity must all be given directly. Session
            // stays unset, so SessionOffertsPrevisionnels returns whatever the base holds.
            this.Aliment = aliment;
            this.DateDistribution = date;
            // Only this constructor sets Quantite. The session-based constructors leave it at the
            // value the base gives it.
            this.Quantite = quantite;
        }

        /// <summary>
        /// Permet de définir si deux objets sont égaux ou non
        /// </summary>
        /// <param name="obj">Objet représentant un élément de distribution</param>
        /// <returns>True si les objets sont égaux, false sinon</returns>
        public override bool Equals(object obj)
        {
            OffertPrevisionnel x = obj as OffertPrevisionnel;
            if (ReferenceEquals(null, x)) return false;
            // Equality requires the same distribution date and an equal Aliment, using Aliment's
            // own Equals, on top of the base comparison. A null Aliment equals only another null
            // Aliment.
            return Equals(DateDistribution, x.DateDistribution)
                && Equals(Aliment, x.Aliment)
                && base.Equals(obj);
        }

        /// <summary>
        /// Permet d'obtenir le code de hashage de l'objet
        /// </summary>
        /// <returns>Code de hashage de l'objet</returns>
        public override int GetHashCode()
        {
            // The hash follows the fields used in Equals: date, then food, then base.
            int hash = sime.commun.helper.Utilitaire.HASHING_BASE;
            hash = hash * 16777619 ^
                (ReferenceEquals(null, DateDistribution) ? 0 : DateDistribution.GetHashCode());
            // A null Aliment adds 0, which matches Equals treating two null foods as equal.
            hash = hash * 16777619 ^
                (ReferenceEquals(null, Aliment) ? 0 : Aliment.GetHashCode());
            // The base hash goes in last. Every field that Equals compares feeds the hash, so
            // equal offerings hash alike.
            hash = hash * 16777619 ^ base.GetHashCode();
            return hash;
        }
    }
}
