/*
 * Edit-form model for one configuration table. It exposes the edited object as ParametrageTable
 * and leaves validation, saving and form loading to the configuration service. The form starts in
 * visualisation mode.
 */
using sime.alimentation.enums;
using sime.commun_alimentation.business;
using sime.commun_alimentation.services;
using sime.commun_alimentation.draverex;
using sime.commun_alimentation.vues.util.classes;
using System.Collections.Generic;

namespace sime.commun_alimentation.vues.business.objet
{
    public class ParametrageTableVue : AbstractDraverexBusinessBdVue
    {
        /// <summary>
        /// The cast is valid because the constructor only accepts a ParametrageTable.
        /// </summary>
        public ParametrageTable Table
        {
            get { return (ParametrageTable)DraverexBusinessBD; }
        }

        private IParametrageService parametrageService = ServicesCommun.GetParametrageService();

        public ParametrageTableVue(ParametrageTable table)
            : base(table, false, EnumModeAffichage.visualisation)
        {
        }

        /// <summary>
        /// Errors and warnings come back keyed by string, as the base form expects.
        /// </summary>
        public override bool IsDraverexBusinessBdOK(out IDictionary<string, string> erreurs, out IDictionary<string, string> warnings)
        {
            return parametrageService.IsParametrageTableOK(Table, out erreurs, out warnings);
        }

        public override bool Enregistrer()
        {
            return parametrageService.SaveIsNew(Table);
        }

        /// <summary>
        /// Replaces the constructor's instance with the version the service loads for the form.
        /// </summary>
        protected override DRAVEREXBusinessBD GetObjetCharge()
        {
            return parametrageService.LoadParametrageTableForm(Table);
        }
    }
}
