using System;
using System.Collections.Generic;
using System.Linq;
using sime.alimentation.business.distribution.consommation;
using sime.alimentation.business.distribution.offertRefus;
using sime.alimentation.business.distribution.ration;
using sime.commun.helper;
using sime.commun_alimentation.business;
using sime.commun_alimentation.business.animal;
using sime.commun_alimentation.business.lot;

namespace sime.alimentation.business.distribution.session
{
    /// <summary>
    /// Classe <c>SessionOfferts</c> :
    /// Distribution d'une ration à une date et heure sur un site : un offert par entité animale
    /// (animal, ou lot pour une distribution collective), les lieux de consommation utilisés, le type
    /// de distribution, et les sessions de refus qui relèvent ce qui n'a pas été consommé.
    /// Une session de refus peut clore plusieurs sessions d'offerts et une session d'offerts peut
    /// avoir plusieurs sessions de refus (<see cref="SessionsRefus"/>, <see cref="SessionRefus.SessionsOfferts"/>).
    /// </summary>
    public class SessionOfferts : AbstractSessionDistributionReelle
    {
        #region Champs statiques

        /// <summary>
        /// Nom de la propriété <see cref="AbstractSessionDistribution.Site"/>, utilisé pour les requêtes.
        /// </summary>
        public static string CHAMP_SITE = Utilitaire.GetPropertyName<SessionOfferts, Site_Alimentation>(s => s.Site);

        /// <summary>
        /// Nom de la propriété <see cref="AbstractSessionDistribution.Date"/> (date et heure de l'offert),
        /// utilisé pour les requêtes.
        /// </summary>
        public static string CHAMP_DATE = Utilitaire.GetPropertyName<SessionOfferts, DateTime>(s => s.Date);

        /// <summary>
        /// Nom de la propriété <see cref="TypeDistribution"/>, utilisé pour les requêtes.
        /// </summary>
        public static string CHAMP_TYPE_DISTRIBUTION = Utilitaire.GetPropertyName<SessionOfferts, TypeDistribution>(s => s.TypeDistribution);

        /// <summary>
        /// Nom de la propriété <see cref="Offerts"/>, utilisé pour les requêtes.
        /// </summary>
        public static string CHAMP_OFFERTS = Utilitaire.GetPropertyName<SessionOfferts, ISet<Offert>>(s => s.Offerts);

        /// <summary>
        /// Nom de la propriété <see cref="SessionsRefus"/>, utilisé pour les requêtes.
        /// </summary>
        public static string CHAMP_SESSION_REFUS = Utilitaire.GetPropertyName<SessionOfferts, ISet<SessionRefus>>(s => s.SessionsRefus);

        /// <summary>
        /// Nom de la propriété <see cref="LieuxConsommation"/>, utilisé pour les requêtes.
        /// </summary>
        public static string CHAMP_LIEUX_CONSOMMATION = Utilitaire.GetPropertyName<SessionOfferts, ISet<LieuConsommation>>(s => s.LieuxConsommation);

        /// <summary>
        /// Nom de la propriété <see cref="Lot"/> (affichage).
        /// </summary>
        public static string CHAMP_LOT = Utilitaire.GetPropertyName<SessionOfferts, AbstractLotAnimaux>(s => s.Lot);

        /// <summary>
        /// Nom de la propriété <see cref="LibelleEntites"/> (affichage).
        /// </summary>
        public static string CHAMP_LIBELLE_ENTITES = Utilitaire.GetPropertyName<SessionOfferts, string>(s => s.LibelleEntites);

        #endregion

        #region Proprietes persistantes

        private TypeDistribution typeDistribution;

        /// <summary>
        /// Accès : Lecture/Écriture
        /// Description :
        /// Type de distribution de la session (peut être nul).
        /// </summary>
        public virtual TypeDistribution TypeDistribution
        {
            get { return typeDistribution; }
            set { typeDistribution = value; }
        }

        private ISet<Offert> offerts;

        /// <summary>
        /// Accès : Lecture/Écriture
        /// Description :
        /// Offerts de la session, un par entité animale (inverse de <see cref="Offert.SessionOfferts"/>).
        /// </summary>
        public virtual ISet<Offert> Offerts
        {
            get { return offerts; }
            set { offerts = value; }
        }

        private ISet<SessionRefus> sessionsRefus;

        /// <summary>
        /// Accès : Lecture/Écriture
        /// Description :
        /// Sessions de refus qui relèvent les refus de cette session
        /// (plusieurs à plusieurs avec <see cref="SessionRefus.SessionsOfferts"/>).
        /// </summary>
        public virtual ISet<SessionRefus> SessionsRefus
        {
            get { return sessionsRefus; }
            set { sessionsRefus = value; }
        }

        private ISet<LieuConsommation> lieuxConsommation;

        /// <summary>
        /// Accès : Lecture/Écriture
        /// Description :
        /// Lieux de consommation (auges, ...) où la ration est distribuée
        /// (plusieurs à plusieurs avec <see cref="LieuConsommation.SessionsOfferts"/>).
        /// </summary>
        public virtual ISet<LieuConsommation> LieuxConsommation
        {
            get { return lieuxConsommation; }
            set { lieuxConsommation = value; }
        }

        private SessionOffertsLot sessionOffertsLot;

        /// <summary>
        /// Accès : Lecture/Écriture
        /// Description :
        /// Lot pour lequel la session a été saisie, gardé par ses trois clés (nul si la session n'a pas
        /// été saisie pour un lot). C'est la forme enregistrée de <see cref="Lot"/>.
        /// </summary>
        public virtual SessionOffertsLot SessionOffertsLot
        {
            get { return sessionOffertsLot; }
            set { sessionOffertsLot = value; }
        }

        #endregion Proprietes persistantes

        #region Proprietes calculees

        /// <summary>
        /// Accès : Lecture/Écriture
        /// Description :
        /// Lot pour lequel la session a été saisie (nul si aucun), lu et écrit au travers de
        /// <see cref="SessionOffertsLot"/> : donner un autre lot met à jour les clés du lot enregistré,
        /// donner nul le retire.
        /// </summary>
        public virtual AbstractLotAnimaux Lot
        {
            get { return SessionOffertsLot == null ? null : SessionOffertsLot.Lot; }
            set
            {
                if (value == null)
                {
                    SessionOffertsLot = null;
                }
                else if (SessionOffertsLot == null)
                {
                    SessionOffertsLot = new SessionOffertsLot(value);
                }
                else if (!value.Equals(SessionOffertsLot.Lot))
                {
                    // Les clés sont remplacées dans l'enregistrement existant : aucune ligne orpheline
                    // n'est laissée en base. L'entité est donnée en dernier pour garder le lot tel quel.
                    SessionOffertsLot.EntiteBd = value.Site.NomBD;
                    SessionOffertsLot.EntiteTypeId = value.TypeEntite.Id;
                    SessionOffertsLot.EntiteId = value.Id;
                    SessionOffertsLot.Entite = value;
                }
            }
        }

        /// <summary>
        /// Accès : R
        /// Description :
        /// Entités animales des offerts de la session, sans doublon (les offerts dont l'entité n'est
        /// pas connue sont ignorés).
        /// </summary>
        public virtual IEnumerable<AbstractEntiteAnimal> Entites
        {
            get
            {
                return Offerts == null
                    ? new List<AbstractEntiteAnimal>()
                    : Offerts.Where(o => o.Entite != null).Select(o => o.Entite).Distinct().ToList();
            }
        }

        /// <summary>
        /// Accès : R
        /// Description :
        /// Libellé des entités des offerts, triés et séparés par des virgules (par exemple "1024, 1025"),
        /// vide sans offert.
        /// </summary>
        public virtual string LibelleEntites
        {
            get { return string.Join(", ", Entites.Select(e => e.ToString()).OrderBy(s => s)); }
        }

        /// <summary>
        /// Accès : R
        /// Description :
        /// Indique si la distribution est individuelle (offerts par animal) plutôt que collective
        /// (offerts par lot) : vrai quand aucun offert ne porte sur autre chose qu'un animal, ou, sans
        /// offert, quand la session n'est pas saisie pour un lot.
        /// </summary>
        public virtual bool IsDistributionIndividuelle
        {
            get
            {
                return Offerts != null && Offerts.Count > 0
                    ? Offerts.All(o => o.EntiteTypeId == TypeEntiteAnimal.ANIMAL.Id)
                    : Lot == null;
            }
        }

        /// <summary>
        /// Accès : R
        /// Description :
        /// Indique si la session a exactement une session de refus.
        /// </summary>
        public virtual bool IsUneSeuleSessionRefus
        {
            get { return SessionsRefus != null && SessionsRefus.Count == 1; }
        }

        /// <summary>
        /// Accès : R
        /// Description :
        /// Les offerts de la session.
        /// </summary>
        public override IEnumerable<AbstractElementDistributionReel> ElementsDistribution
        {
            get { return Offerts == null ? new List<AbstractElementDistributionReel>() : Offerts.Cast<AbstractElementDistributionReel>().ToList(); }
        }

        /// <summary>
        /// Accès : R
        /// Description :
        /// Libellé des lieux de consommation de la session (voir <see cref="LieuConsommation.GetLibelle"/>),
        /// vide sans lieu.
        /// </summary>
        public override string LibelleLieuxConsommation
        {
            get { return LieuxConsommation == null ? "" : LieuConsommation.GetLibelle(LieuxConsommation); }
        }

        /// <summary>
        /// Accès : R
        /// Description :
        /// Icône d'une session d'offerts.
        /// </summary>
        public override int Icon
        {
            get { return 0; }
        }

        #endregion Proprietes calculees

        #region Constructeurs

        /// <summary>
        /// Constructeur par défaut (NHibernate, nouvelle session) : sans site, ration ni offert.
        /// </summary>
        public SessionOfferts()
        {
            Offerts = new HashSet<Offert>();
            SessionsRefus = new HashSet<SessionRefus>();
            LieuxConsommation = new HashSet<LieuConsommation>();
        }

        /// <summary>
        /// Nouvelle session d'offerts du site, sans offert.
        /// </summary>
        /// <param name="site">Site de la distribution</param>
        /// <param name="ration">Ration distribuée (peut être nulle, choisie ensuite)</param>
        /// <param name="lot">Lot pour lequel la session est saisie (peut être nul)</param>
        public SessionOfferts(Site_Alimentation site, AbstractRation ration, AbstractLotAnimaux lot)
            : this()
        {
            Site = site;
            Ration = ration;
            Lot = lot;
        }

        #endregion Constructeurs

        #region Offerts

        /// <summary>
        /// Donne la quantité offerte à l'entité : l'offert existant de l'entité est mis à jour, sinon un
        /// offert est créé et ajouté à la session.
        /// </summary>
        /// <param name="entite">Entité animale (animal ou lot), non nulle</param>
        /// <param name="quantite">Quantité offerte</param>
        /// <returns>L'offert de l'entité</returns>
        public virtual Offert SetOffert(AbstractEntiteAnimal entite, decimal quantite)
        {
            Offert offert = GetOffert(entite);
            if (offert == null)
            {
                offert = new Offert(this, entite);
                offert.Quantite = quantite;
                Offerts.Add(offert);
            }
            else
            {
                // La quantité n'entre pas dans le code de hachage : l'offert reste en place.
                offert.Quantite = quantite;
            }
            return offert;
        }

        /// <summary>
        /// Offert de l'entité (mêmes trois clés), nul si l'entité n'a pas d'offert dans la session.
        /// </summary>
        private Offert GetOffert(AbstractEntiteAnimal entite)
        {
            string entiteBd = entite.Site == null ? null : entite.Site.NomBD;
            int entiteTypeId = entite.TypeEntite == null ? -1 : entite.TypeEntite.Id;
            return Offerts.FirstOrDefault(o => Object.Equals(o.EntiteBd, entiteBd)
                                               && o.EntiteTypeId == entiteTypeId
                                               && Object.Equals(o.EntiteId, entite.Id));
        }

        #endregion Offerts

        #region Sessions de refus

        /// <summary>
        /// Relie la session de refus à cette session, des deux côtés. La session de refus prend la
        /// ration et le site de cette session si elle n'en a pas.
        /// </summary>
        /// <param name="sessionRefus">Session de refus, non nulle</param>
        public virtual void AjouterSessionRefus(SessionRefus sessionRefus)
        {
            if (sessionRefus.Ration == null)
            {
                sessionRefus.Ration = Ration;
            }
            if (sessionRefus.Site == null)
            {
                sessionRefus.Site = Site;
            }
            SessionsRefus.Add(sessionRefus);
            sessionRefus.SessionsOfferts.Add(this);
        }

        /// <summary>
        /// Crée la session de refus de cette session à la date donnée, avec la même ration et le même
        /// site, et un refus de quantité nulle pour chaque entité des offerts (voir le constructeur
        /// de <see cref="SessionRefus"/> à partir d'une ration et de sessions d'offerts). Les quantités refusées sont
        /// ensuite données par <see cref="SessionRefus.GetRefus"/> ou <see cref="SessionRefus.SetRefus"/>.
        /// </summary>
        /// <param name="date">Date et heure du refus</param>
        /// <returns>La session de refus créée, déjà reliée à cette session</returns>
        public virtual SessionRefus AjouterSessionRefus(DateTime date)
        {
            SessionRefus sessionRefus = new SessionRefus(Ration, new HashSet<SessionOfferts> { this });
            sessionRefus.Date = date;
            return sessionRefus;
        }

        #endregion Sessions de refus

        #region Implémentation de Object

        public override string ToString()
        {
            string resultat = "[SESSION OFFERTS]";
            resultat += " id : " + Id;
            resultat += ", date : " + Date.ToString();
            resultat += ", ration : " + (Ration == null ? "" : Ration.ToString());
            if (Lot != null)
            {
                resultat += ", lot : " + Lot.ToString();
            }
            resultat += ", offerts : " + (Offerts == null ? 0 : Offerts.Count);
            return resultat;
        }

        #endregion Implémentation de Object
    }
}
