using System;
using System.Collections.Generic;
using System.Linq;
using sime.alimentation.business.distribution.consommation;
using sime.alimentation.business.distribution.offertRefus;
using sime.alimentation.business.distribution.ration;
using sime.commun.helper;
using sime.commun_alimentation.business;
using sime.commun_alimentation.business.animal;

namespace sime.alimentation.business.distribution.session
{
    /// <summary>
    /// Classe <c>SessionRefus</c> :
    /// Relevé, à une date et heure, de ce qui a été refusé d'une ration offerte lors d'une ou plusieurs
    /// sessions d'offerts : un refus par entité animale, qui regroupe les offerts de l'entité dans ces
    /// sessions.
    /// </summary>
    public class SessionRefus : AbstractSessionDistributionReelle
    {
        #region Champs statiques

        /// <summary>
        /// Nom de la propriété <see cref="AbstractSessionDistribution.Date"/> (date et heure du refus),
        /// utilisé pour les requêtes.
        /// </summary>
        public static string CHAMP_DATE = Utilitaire.GetPropertyName<SessionRefus, DateTime>(s => s.Date);

        /// <summary>
        /// Nom de la propriété <see cref="Refus"/>, utilisé pour les requêtes.
        /// </summary>
        public static string CHAMP_REFUS = Utilitaire.GetPropertyName<SessionRefus, ISet<Refus>>(s => s.Refus);

        /// <summary>
        /// Nom de la propriété <see cref="SessionsOfferts"/>, utilisé pour les requêtes.
        /// </summary>
        public static string CHAMP_SESSIONS_OFFERTS = Utilitaire.GetPropertyName<SessionRefus, ISet<SessionOfferts>>(s => s.SessionsOfferts);

        #endregion

        #region Proprietes persistantes

        private ISet<Refus> refus;

        /// <summary>
        /// Accès : Lecture/Écriture
        /// Description :
        /// Refus de la session, un par entité animale (inverse de <see cref="offertRefus.Refus.SessionRefus"/>).
        /// </summary>
        public virtual ISet<Refus> Refus
        {
            get { return refus; }
            set { refus = value; }
        }

        private ISet<SessionOfferts> sessionsOfferts;

        /// <summary>
        /// Accès : Lecture/Écriture
        /// Description :
        /// Sessions d'offerts dont cette session relève les refus
        /// (plusieurs à plusieurs avec <see cref="SessionOfferts.SessionsRefus"/>).
        /// </summary>
        public virtual ISet<SessionOfferts> SessionsOfferts
        {
            get { return sessionsOfferts; }
            set { sessionsOfferts = value; }
        }

        #endregion Proprietes persistantes

        #region Proprietes calculees

        /// <summary>
        /// Accès : R
        /// Description :
        /// Date de la première session d'offerts relevée (date nulle sans session d'offerts).
        /// </summary>
        public virtual DateTime PremierOffert
        {
            get { return SessionsOfferts == null || SessionsOfferts.Count == 0 ? new DateTime() : SessionsOfferts.Min(s => s.Date); }
        }

        /// <summary>
        /// Accès : R
        /// Description :
        /// Date de la dernière session d'offerts relevée (date nulle sans session d'offerts) : le refus
        /// doit lui être postérieur (voir OffertRefusService.IsSessionRefusOK).
        /// </summary>
        public virtual DateTime DernierOffert
        {
            get { return SessionsOfferts == null || SessionsOfferts.Count == 0 ? new DateTime() : SessionsOfferts.Max(s => s.Date); }
        }

        /// <summary>
        /// Accès : R
        /// Description :
        /// Indique si les refus sont détaillés par ingrédient (ration mélangée, voir
        /// <see cref="offertRefus.Refus.InitRefusIngredient"/>) : vrai dès qu'un refus a des parts par ingrédient.
        /// </summary>
        public virtual bool IsIngredients
        {
            get { return Refus != null && Refus.Any(r => r.RefusIngredients != null && r.RefusIngredients.Count > 0); }
        }

        /// <summary>
        /// Accès : R
        /// Description :
        /// Les refus de la session.
        /// </summary>
        public override IEnumerable<AbstractElementDistributionReel> ElementsDistribution
        {
            get { return Refus == null ? new List<AbstractElementDistributionReel>() : Refus.Cast<AbstractElementDistributionReel>().ToList(); }
        }

        /// <summary>
        /// Accès : R
        /// Description :
        /// Libellé des lieux de consommation des sessions d'offerts relevées (voir
        /// <see cref="LieuConsommation.GetLibelle"/>), vide sans lieu.
        /// </summary>
        public override string LibelleLieuxConsommation
        {
            get
            {
                ISet<LieuConsommation> lieux = new HashSet<LieuConsommation>();
                if (SessionsOfferts != null)
                {
                    foreach (SessionOfferts sessionOfferts in SessionsOfferts)
                    {
                        if (sessionOfferts.LieuxConsommation != null)
                        {
                            lieux.UnionWith(sessionOfferts.LieuxConsommation);
                        }
                    }
                }
                return LieuConsommation.GetLibelle(lieux);
            }
        }

        /// <summary>
        /// Accès : R
        /// Description :
        /// Icône d'une session de refus.
        /// </summary>
        public override int Icon
        {
            get { return 0; }
        }

        #endregion Proprietes calculees

        #region Constructeurs

        /// <summary>
        /// Constructeur par défaut (NHibernate, nouvelle session) : sans site, ration ni refus.
        /// </summary>
        public SessionRefus()
        {
            Refus = new HashSet<Refus>();
            SessionsOfferts = new HashSet<SessionOfferts>();
        }

        /// <summary>
        /// Nouvelle session de refus du site pour la ration, sans session d'offerts ni refus : elle est
        /// reliée ensuite par <see cref="SessionOfferts.AjouterSessionRefus(SessionRefus)"/> et les refus
        /// sont donnés par <see cref="SetRefus"/>.
        /// </summary>
        /// <param name="site">Site</param>
        /// <param name="ration">Ration refusée</param>
        public SessionRefus(Site_Alimentation site, AbstractRation ration)
            : this()
        {
            Site = site;
            Ration = ration;
        }

        /// <summary>
        /// Nouvelle session de refus des sessions d'offerts données, reliée à chacune d'elles, avec un
        /// refus de quantité nulle par entité animale des offerts ; chaque refus regroupe les offerts
        /// de son entité dans ces sessions (et devient le refus de ces offerts). Le site est celui de la
        /// ration, ou celui de la première session d'offerts si la ration est nulle.
        /// </summary>
        /// <param name="ration">Ration refusée</param>
        /// <param name="sessionsOfferts">Sessions d'offerts relevées (peut être nul)</param>
        public SessionRefus(AbstractRation ration, ISet<SessionOfferts> sessionsOfferts)
            : this()
        {
            Ration = ration;
            if (ration != null)
            {
                Site = ration.Site;
            }
            if (sessionsOfferts != null)
            {
                foreach (SessionOfferts sessionOfferts in sessionsOfferts)
                {
                    if (Site == null)
                    {
                        Site = sessionOfferts.Site;
                    }
                    SessionsOfferts.Add(sessionOfferts);
                    sessionOfferts.SessionsRefus.Add(this);
                }
                InitRefus();
            }
        }

        /// <summary>
        /// Crée un refus par entité animale des offerts des sessions relevées.
        /// </summary>
        private void InitRefus()
        {
            IEnumerable<IGrouping<string, Offert>> offertsParEntite = SessionsOfferts
                .Where(s => s.Offerts != null)
                .SelectMany(s => s.Offerts)
                .GroupBy(o => o.EntiteBd + "|" + o.EntiteTypeId + "|" + o.EntiteId);
            foreach (IGrouping<string, Offert> offertsEntite in offertsParEntite)
            {
                Offert premier = offertsEntite.First();
                AbstractEntiteAnimal entite = offertsEntite.Select(o => o.Entite).FirstOrDefault(e => e != null);
                Refus refusEntite = new Refus(this, entite, new HashSet<Offert>(offertsEntite));
                if (entite == null)
                {
                    // Entité inconnue : le refus garde les clés de l'offert.
                    refusEntite.EntiteBd = premier.EntiteBd;
                    refusEntite.EntiteTypeId = premier.EntiteTypeId;
                    refusEntite.EntiteId = premier.EntiteId;
                }
                Refus.Add(refusEntite);
            }
        }

        #endregion Constructeurs

        #region Refus

        /// <summary>
        /// Refus de l'entité (mêmes trois clés), nul si l'entité n'a pas de refus dans la session.
        /// </summary>
        /// <param name="entite">Entité animale, non nulle</param>
        /// <returns>Le refus de l'entité</returns>
        public virtual Refus GetRefus(AbstractEntiteAnimal entite)
        {
            string entiteBd = entite.Site == null ? null : entite.Site.NomBD;
            int entiteTypeId = entite.TypeEntite == null ? -1 : entite.TypeEntite.Id;
            return GetRefus(entiteBd, entiteTypeId, entite.Id);
        }

        /// <summary>
        /// Refus de l'entité donnée par ses trois clés, nul si aucun.
        /// </summary>
        private Refus GetRefus(string entiteBd, int entiteTypeId, string entiteId)
        {
            return Refus.FirstOrDefault(r => Object.Equals(r.EntiteBd, entiteBd)
                                             && r.EntiteTypeId == entiteTypeId
                                             && Object.Equals(r.EntiteId, entiteId));
        }

        /// <summary>
        /// Donne la quantité refusée de l'offert : le refus de l'entité de l'offert est créé s'il
        /// n'existe pas, l'offert lui est rattaché (et sa quantité comptée dans
        /// <see cref="offertRefus.Refus.QuantiteOfferte"/>), et la session d'offerts de l'offert est reliée à
        /// cette session si elle ne l'est pas encore.
        /// </summary>
        /// <param name="offert">Offert refusé, non nul</param>
        /// <param name="quantite">Quantité refusée</param>
        public virtual void SetRefus(Offert offert, decimal quantite)
        {
            SessionOfferts sessionOfferts = offert.SessionOfferts;
            if (sessionOfferts != null && !SessionsOfferts.Contains(sessionOfferts))
            {
                sessionOfferts.AjouterSessionRefus(this);
            }

            Refus refusEntite = GetRefus(offert.EntiteBd, offert.EntiteTypeId, offert.EntiteId);
            if (refusEntite == null)
            {
                refusEntite = new Refus(this, offert.Entite, new HashSet<Offert> { offert });
                if (offert.Entite == null)
                {
                    refusEntite.EntiteBd = offert.EntiteBd;
                    refusEntite.EntiteTypeId = offert.EntiteTypeId;
                    refusEntite.EntiteId = offert.EntiteId;
                }
                Refus.Add(refusEntite);
            }
            else
            {
                ISet<Offert> offertsRefus = refusEntite.Offerts;
                if (!offertsRefus.Any(o => ReferenceEquals(o, offert)))
                {
                    offertsRefus.Add(offert);
                }
                // Réaffecter l'ensemble relie chaque offert au refus et recalcule la quantité offerte,
                // qui tient alors compte des quantités actuelles des offerts.
                refusEntite.Offerts = offertsRefus;
            }
            refusEntite.Quantite = quantite;
        }

        #endregion Refus

        #region Implémentation de Object

        public override string ToString()
        {
            string resultat = "[SESSION REFUS]";
            resultat += " id : " + Id;
            resultat += ", date : " + Date.ToString();
            resultat += ", ration : " + (Ration == null ? "" : Ration.ToString());
            resultat += ", refus : " + (Refus == null ? 0 : Refus.Count);
            return resultat;
        }

        #endregion Implémentation de Object
    }
}
