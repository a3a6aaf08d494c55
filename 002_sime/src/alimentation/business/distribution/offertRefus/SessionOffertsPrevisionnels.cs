using System;
using System.Collections.Generic;
using System.Linq;
using NHibernate;
using sime.alimentation.business.aliment;
using sime.alimentation.business.distribution.session;
using sime.commun.helper;

namespace sime.alimentation.business.distribution.offertRefus
{
    /// <summary>
    /// Classe <c>SessionOffertsPrevisionnels</c> :
    /// Session (une date de distribution) d'une période d'offerts prévisionnels, regroupant les
    /// offerts prévus ce jour-là pour l'aliment de la période, un par entité animale.
    /// </summary>
    public class SessionOffertsPrevisionnels : AbstractSessionDistribution
    {
        #region Champs statiques

        /// <summary>
        /// Nom de la propriété <see cref="OffertsPrevisionnels"/>, utilisé pour les requêtes.
        /// </summary>
        public static string CHAMP_OFFERTS_PREVISIONNELS = Utilitaire.GetPropertyName<SessionOffertsPrevisionnels, ISet<OffertPrevisionnel>>(s => s.OffertsPrevisionnels);

        #endregion

        #region Proprietes persistantes

        private PeriodeOffertsPrevisionnels periodeOffertsPrevisionnels;

        /// <summary>
        /// Accès : Lecture/Écriture
        /// Description :
        /// Période à laquelle appartient la session
        /// (inverse de <see cref="offertRefus.PeriodeOffertsPrevisionnels.SessionsOffertsPrevisionnels"/>).
        /// </summary>
        public virtual PeriodeOffertsPrevisionnels PeriodeOffertsPrevisionnels
        {
            get { return periodeOffertsPrevisionnels; }
            set { periodeOffertsPrevisionnels = value; }
        }

        private Aliment aliment;

        /// <summary>
        /// Accès : Lecture/Écriture
        /// Description :
        /// Aliment de la session, celui de sa période (recopié par
        /// <see cref="offertRefus.PeriodeOffertsPrevisionnels.Aliment"/>). Un nouvel aliment est aussi
        /// donné aux offerts prévisionnels déjà chargés de la session, qui doivent porter l'aliment de
        /// la période (voir OffertRefusService.IsPeriodeOffertsPrevisionnelsOK).
        /// </summary>
        public virtual Aliment Aliment
        {
            get { return aliment; }
            set
            {
                aliment = value;
                // Rien à faire tant que la collection n'est pas chargée (pendant le chargement par
                // NHibernate notamment) : les offerts gardent alors l'aliment enregistré.
                if (offertsPrevisionnels != null && NHibernateUtil.IsInitialized(offertsPrevisionnels))
                {
                    List<OffertPrevisionnel> aModifier = offertsPrevisionnels.Where(o => !Object.Equals(o.Aliment, value)).ToList();
                    // L'aliment entre dans le code de hachage des offerts : ils sont retirés de
                    // l'ensemble avant d'être modifiés puis remis.
                    foreach (OffertPrevisionnel offertPrevisionnel in aModifier)
                    {
                        offertsPrevisionnels.Remove(offertPrevisionnel);
                        offertPrevisionnel.Aliment = value;
                        offertsPrevisionnels.Add(offertPrevisionnel);
                    }
                }
            }
        }

        private ISet<OffertPrevisionnel> offertsPrevisionnels;

        /// <summary>
        /// Accès : Lecture/Écriture
        /// Description :
        /// Offerts prévisionnels de la session
        /// (inverse de <see cref="OffertPrevisionnel.SessionOffertsPrevisionnels"/>).
        /// </summary>
        public virtual ISet<OffertPrevisionnel> OffertsPrevisionnels
        {
            get { return offertsPrevisionnels; }
            set { offertsPrevisionnels = value; }
        }

        #endregion Proprietes persistantes

        /// <summary>
        /// Accès : R
        /// Description :
        /// Icône d'une session d'offerts prévisionnels.
        /// </summary>
        public override int Icon
        {
            get { return 0; }
        }

        #region Constructeurs

        /// <summary>
        /// Constructeur par défaut, requis par NHibernate.
        /// </summary>
        public SessionOffertsPrevisionnels()
        {
            OffertsPrevisionnels = new HashSet<OffertPrevisionnel>();
        }

        /// <summary>
        /// Nouvelle session de la période à la date donnée, sans offert, avec le site et l'aliment de
        /// la période. La session n'est pas ajoutée à la période : c'est à l'appelant de le faire
        /// (<see cref="offertRefus.PeriodeOffertsPrevisionnels.AddSession"/>).
        /// </summary>
        /// <param name="periodeOffertsPrevisionnels">Période, non nulle</param>
        /// <param name="date">Date de distribution</param>
        public SessionOffertsPrevisionnels(PeriodeOffertsPrevisionnels periodeOffertsPrevisionnels, DateTime date)
            : base(periodeOffertsPrevisionnels.Site, date)
        {
            OffertsPrevisionnels = new HashSet<OffertPrevisionnel>();
            PeriodeOffertsPrevisionnels = periodeOffertsPrevisionnels;
            Aliment = periodeOffertsPrevisionnels.Aliment;
        }

        #endregion Constructeurs

        #region Methodes

        /// <summary>
        /// Reprend les quantités d'une ancienne session (la même date, ou une autre quand les valeurs
        /// sont décalées, voir <see cref="offertRefus.PeriodeOffertsPrevisionnels.ReinitSessions"/>) :
        /// pour chaque offert prévisionnel de <paramref name="autreSession"/>, l'offert de la même entité
        /// dans cette session prend sa quantité, ou il est créé pour cette session (à sa date et avec son
        /// aliment) s'il n'existe pas. Les offerts de cette session sans équivalent gardent leur quantité.
        /// </summary>
        /// <param name="autreSession">Ancienne session ; rien n'est fait si elle est nulle ou si c'est celle-ci</param>
        public virtual void FusionnerQuantites(SessionOffertsPrevisionnels autreSession)
        {
            if (autreSession == null || ReferenceEquals(autreSession, this) || autreSession.OffertsPrevisionnels == null)
            {
                return;
            }
            foreach (OffertPrevisionnel ancien in autreSession.OffertsPrevisionnels)
            {
                OffertPrevisionnel offertPrevisionnel = OffertsPrevisionnels.FirstOrDefault(o =>
                    Object.Equals(o.EntiteBd, ancien.EntiteBd)
                    && o.EntiteTypeId == ancien.EntiteTypeId
                    && Object.Equals(o.EntiteId, ancien.EntiteId));
                if (offertPrevisionnel == null)
                {
                    offertPrevisionnel = ancien.Entite != null
                        ? new OffertPrevisionnel(this, ancien.Entite)
                        : new OffertPrevisionnel(this, ancien.EntiteBd, ancien.EntiteTypeId, ancien.EntiteId);
                    offertPrevisionnel.Quantite = ancien.Quantite;
                    OffertsPrevisionnels.Add(offertPrevisionnel);
                }
                else
                {
                    // La quantité n'entre pas dans le code de hachage : l'offert reste en place.
                    offertPrevisionnel.Quantite = ancien.Quantite;
                }
            }
        }

        #endregion Methodes

        #region Implémentation de Object

        /// <summary>
        /// Égales pour la même période et la même date : une période n'a qu'une session par date.
        /// </summary>
        public override bool Equals(object obj)
        {
            SessionOffertsPrevisionnels autre = obj as SessionOffertsPrevisionnels;
            return !ReferenceEquals(null, autre)
                && Object.Equals(Date, autre.Date)
                && Object.Equals(PeriodeOffertsPrevisionnels, autre.PeriodeOffertsPrevisionnels);
        }

        /// <summary>
        /// Calculé sur la date seule (des sessions égales ont la même date) : les champs de la période,
        /// qui entrent dans son propre code, peuvent changer pendant la saisie sans déplacer les
        /// sessions de <see cref="offertRefus.PeriodeOffertsPrevisionnels.SessionsOffertsPrevisionnels"/>.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = Utilitaire.HASHING_BASE;
            hash = hash * 16777619 ^ Date.GetHashCode();
            return hash;
        }

        public override string ToString()
        {
            string resultat = "[SESSION OFFERTS PREVISIONNELS]";
            resultat += " id : " + Id;
            resultat += ", date : " + Date.ToString();
            resultat += ", aliment : " + (Aliment == null ? "" : Aliment.ToString());
            return resultat;
        }

        #endregion Implémentation de Object
    }
}
