/*
 * Deletable list of configuration tables. The rows are reloaded from the configuration service on
 * each read of Objets. Whether a table can be deleted and the deletion itself are left to the
 * service, and this class supplies the French label used in messages.
 */
using sime.commun_alimentation.business;
using sime.commun_alimentation.services;
using sime.commun_alimentation.vues.util.classes;
using System;
using System.Collections.Generic;

namespace sime.commun_alimentation.vues.business.liste
{
    public class ListeTablesParametrageVue : AbstractListeAvecSuppressionVue<ParametrageTable>
    {
        public override IEnumerable<ParametrageTable> Objets
        {
            get { return parametrageService.GetTables(); }
        }

        private IParametrageService parametrageService = ServicesCommun.GetParametrageService();

        public ListeTablesParametrageVue(DateTime dateTravail, bool utiliserDateTravail = true)
            : base(dateTravail, utiliserDateTravail)
        {
        }

        public override bool IsSuppressionPossible(ParametrageTable table, out string message)
        {
            return parametrageService.IsSuppressionPossible(table, out message);
        }
        public override string GetDescription(ParametrageTable table)
        {
            // Uses the table's Code, so a table with code X is described as la table "X".
            return "la table \"" + table.Code + "\"";
        }
        public override void Supprimer(ParametrageTable table)
        {
            parametrageService.Supprimer(table);
        }
    }
}
