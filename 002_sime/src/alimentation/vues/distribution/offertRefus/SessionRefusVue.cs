/*
 * Edits a session of refusals for a ration. A new session is built from the ration, reloaded
 * through the ration service, and from its offer sessions, then dated today at 9:00; an existing
 * session is opened as is. The animal entities given with a new session serve only to label
 * entities, and validation, loading and saving go to the offer and refusal service.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using sime.alimentation.business.distribution.ration;
using sime.alimentation.business.distribution.session;
using sime.alimentation.enums;
using sime.alimentation.services.distribution;
using sime.alimentation.services;
using sime.commun.helper;
using sime.commun_alimentation.business.animal;
using sime.commun_alimentation.vues.util.classes;
using sime.commun_alimentation.draverex;

namespace sime.alimentation.vues.distribution.offertRefus
{
    public class SessionRefusVue : AbstractDraverexBusinessBdVue
    {
        #region Attributs métiers
        private IOffertRefusService offertRefusService = ServicesAlimentation.GetOffertRefusService();
        /// <summary>
        /// Entities passed at creation; this stays null for a session opened through the second
        /// constructor.
        /// </summary>
        private IEnumerable<AbstractEntiteAnimal> entites = null;
        public SessionRefus SessionRefus
        {
            get { return (SessionRefus)DraverexBusinessBD; }
        }
        #endregion

        #region Constructeurs
        public SessionRefusVue(AbstractRation ration, ISet<SessionOfferts> sessionsOfferts, IEnumerable<AbstractEntiteAnimal> entites) : this(new SessionRefus(ServicesAlimentation.GetRationService().LoadRation(ration), sessionsOfferts))
        {
            this.entites = entites;
            // Runs after the chained constructor, so this default replaces any date set by the
            // SessionRefus constructor: today at 09:00:00.
            SessionRefus.Date = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day, 9, 0, 0);
        }

        public SessionRefusVue(SessionRefus sessionRefus) : base(sessionRefus, false, EnumModeAffichage.visualisation)
        {
        }
        #endregion

        #region Methodes Publiques
        /// <summary>
        /// Uses the matching instance from entites, found through Equals, for the ToString label;
        /// without entites or without a match, the given entity's own text is used.
        /// </summary>
        public string GetLabelEntite(AbstractEntiteAnimal entite)
        {
            if (entites != null)
            {
                AbstractEntiteAnimal entiteTrouvee = entites.FirstOrDefault(e => e.Equals(entite));
                if (entiteTrouvee != null)
                {
                    entite = entiteTrouvee;
                }
            }
            return entite.ToString();
        }
        #endregion

        #region Methodes d'AbstractDraverexBusinessBdVue
        public override bool IsDraverexBusinessBdOK(out IDictionary<string, string> erreurs, out IDictionary<string, string> warnings)
        {
            return offertRefusService.IsSessionRefusOK(SessionRefus, out erreurs, out warnings);
        }
        #endregion

        #region Methodes redéfinies AbstractAfficheurAvecModification
        protected override DRAVEREXBusinessBD GetObjetCharge()
        {
            return offertRefusService.LoadSessionRefusForm(SessionRefus);
        }

        public override bool Enregistrer()
        {
            return offertRefusService.SaveIsNew(SessionRefus);
        }
        #endregion
    }
}
