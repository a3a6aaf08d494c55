/*
 * Edit-form model for the rights of a window. It exposes the edited object with its type, plus the
 * windows and roles read from their services. Validation, saving and loading are delegated to the
 * rights service.
 */
using sime.alimentation.enums;
using sime.commun_alimentation.business;
using sime.commun_alimentation.services;
using sime.commun_alimentation.draverex;
using sime.commun_alimentation.vues.util.classes;
using System.Collections.Generic;

namespace sime.commun_alimentation.vues.business.objet
{
    public class DroitsFenetreVue : AbstractDraverexBusinessBdVue
    {
        /// <summary>
        /// A cast of the object held by the base, which is valid only because the constructor
        /// always passes a DroitsFenetre.
        /// </summary>
        public DroitsFenetre DroitsFenetre
        {
            get { return (DroitsFenetre)DraverexBusinessBD; }
        }

        /// <summary>
        /// Read from the service on each access, with no caching between reads.
        /// </summary>
        public IList<Fenetre> Fenetres
        {
            get { return fenetreService.GetFenetres(); }
        }

        public IList<Role_Alimentation> Roles
        {
            get { return roleService.GetRoles(); }
        }

        private IDroitsFenetreService droitsFenetreService = ServicesCommun.GetDroitsFenetreService();
        private IFenetreService fenetreService = ServicesCommun.GetFenetreService();
        private IRoleService roleService = ServicesCommun.GetRoleService();

        /// <summary>
        /// Starts in visualisation display mode.
        /// </summary>
        public DroitsFenetreVue(DroitsFenetre droitsFenetre)
            : base(droitsFenetre, false, EnumModeAffichage.visualisation)
        {
        }

        public override bool IsDraverexBusinessBdOK(out IDictionary<string, string> erreurs, out IDictionary<string, string> warnings)
        {
            // The service fills field-keyed errors and warnings, and the base form decides what to
            // show.
            return droitsFenetreService.IsDroitsFenetreOK(DroitsFenetre, out erreurs, out warnings);
        }

        public override bool Enregistrer()
        {
            return droitsFenetreService.SaveIsNew(DroitsFenetre);
        }

        /// <summary>
        /// Returns the form-ready object that the service loads from the current one, which may
        /// differ from the instance given to the constructor.
        /// </summary>
        protected override DRAVEREXBusinessBD GetObjetCharge()
        {
            return droitsFenetreService.LoadDroitsFenetreForm(DroitsFenetre);
        }
    }
}
