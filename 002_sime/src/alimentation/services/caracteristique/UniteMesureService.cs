/*
 * Service behind unit-of-measure handling. It loads a unit with its conversions for editing, lists
 * units by kind and picks a default unit for a group of sites from parameter tables. It also
 * checks names before saving and checks links to foods before deleting. All database access goes
 * through UniteMesureDAO, and site defaults come from ParametrageService. The checks return a
 * boolean and put their messages in out parameters, so callers must read both.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using sime.alimentation.business.caracteristique;
using sime.alimentation.dao.caracteristique;
using sime.commun.helper;
using sime.commun_alimentation.business;
using sime.commun_alimentation.dao.util;
using sime.commun_alimentation.services;

namespace sime.alimentation.services.caracteristique
{
    /// <summary>
    /// Implémentation de <see cref="IUniteMesureService"/>.
    /// </summary>
    public sealed class UniteMesureService : IUniteMesureService
    {
        /// <summary>
        /// These are the parameter tables read by GetUniteMesureDefaut: the site table is tried
        /// first, and the species table is the fallback.
        /// </summary>
        private const string TABLE_PARAMETRAGE_UNITE_MESURE_ESPECES = "Unités mesure espèces";
        private const string TABLE_PARAMETRAGE_UNITE_MESURE_SITES = "Unités mesure sites";

        /// <summary>
        /// Neither dependency is assigned in this class, so both must be set from outside before
        /// any method uses them.
        /// </summary>
        private IParametrageService ParametrageService { get; set; }
        private IUniteMesureDAO UniteMesureDAO { get; set; }

        public UniteMesure LoadUniteMesureForm(UniteMesure uniteMesure)
        {
            // An Id of 0 marks a unit not yet saved, and that unit is returned unchanged. A saved
            // unit is replaced by a fresh load that carries its conversions and conversion
            // results.
            if (uniteMesure != null && uniteMesure.Id != 0)
            {
                Relation relationConversions = new Relation(UniteMesure.CHAMP_CONVERSIONS);
                Relation relationResultatsConversions = new Relation(UniteMesure.CHAMP_RESULTATS_CONVERSIONS);
                uniteMesure = UniteMesureDAO.GetObjet(uniteMesure.Id, relationConversions, relationResultatsConversions);
            }

            return uniteMesure;
        }

        /// <summary>
        /// Récupère toutes les unités de mesure.
        /// </summary>
        public IList<UniteMesure> GetUnitesMesure()
        {
            IList<UniteMesure> unitesMesure = new List<UniteMesure>();
            try
            {
                // A failed load is written to the console and an empty list is returned instead of
                // throwing, so callers cannot tell an error from having no units.
                unitesMesure = UniteMesureDAO.GetUnitesMesure();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }
            return unitesMesure;
        }
        public IList<UniteMesure> GetUnitesMesureAliment()
        {
            return UniteMesureDAO.GetUnitesMesure(new ConditionEgal(UniteMesure.CHAMP_IS_UNITE_ALIMENT, true));
        }

        public IList<UniteMesure> GetUnitesMesureCaracteristiques()
        {
            return UniteMesureDAO.GetUnitesMesure(new ConditionEgal(UniteMesure.CHAMP_IS_UNITE_CARACTERISTIQUE, true));
        }

        public UniteMesure GetUniteMesureDefaut(IList<Site_Alimentation> sites)
        {
            UniteMesure uRetour = null;

            // A null or empty site list gives null.
            if (sites != null && sites.Count > 0)
            {
                ISet<string> UnitesMesure = new HashSet<string>();
                string unite;
                foreach (Site_Alimentation site in sites)
                {
                    // A site's own parameter wins, and its species value is used only when the
                    // site has none. A site with neither adds nothing.
                    if (ParametrageService.TryGetValeur(TABLE_PARAMETRAGE_UNITE_MESURE_SITES, site.Code, out unite))
                    {
                        UnitesMesure.Add(unite);
                    }
                    else if (ParametrageService.TryGetValeur(TABLE_PARAMETRAGE_UNITE_MESURE_ESPECES, site.Espece.Code, out unite))
                    {
                        UnitesMesure.Add(unite);
                    }
                }

                // A default exists only when every site that resolved a value agrees. For example,
                // sites giving A and A leave one entry, so the unit with short name A is loaded.
                // Sites giving A and B leave two entries, so the result is null.
                if (UnitesMesure.Count == 1)
                {
                    uRetour = UniteMesureDAO.GetObjet(new ConditionEgal(Utilitaire.GetPropertyName<UniteMesure, string>(u => u.NomCourt), UnitesMesure.First()));
                }
            }

            return uRetour;
        }

        public bool IsSuppressionPossible(UniteMesure uniteMesure, out string message)
        {
            bool isSuppressionPossible = true;
            message = "";

            // The unit is reloaded with its foods so the count comes from the database and not
            // from the caller's copy. uniteMesure must not be null.
            UniteMesure unite = UniteMesureDAO.GetObjet(uniteMesure.Id, new Relation(UniteMesure.CHAMP_ALIMENTS));

            bool isUtiliseAliments = unite.Aliments.Count > 0;
            bool isUtiliseCaracteristiques = false;

            if (isUtiliseAliments || isUtiliseCaracteristiques)
            {
                isSuppressionPossible = false;
                // The message lists each kind of link found, separated by commas, then says the
                // unit cannot be deleted. When deletion is possible the message stays empty.
                message = "L'unité de mesure \"" + uniteMesure.ToString() + "\" est liée à des ";
                string virgule = "";
                if (isUtiliseAliments)
                {
                    message += virgule + "aliments";
                    virgule = ", ";
                }
                if (isUtiliseCaracteristiques)
                {
                    message += virgule + "caractéristiques";
                    virgule = ", ";
                }
                message += "." + Environment.NewLine + "Il n'est pas possible de la supprimer.";
            }

            return isSuppressionPossible;
        }

        public void Supprimer(UniteMesure uniteMesure)
        {
            UniteMesureDAO.Delete(uniteMesure);
        }

        public bool IsUniteMesureOK(UniteMesure uniteMesure, out IDictionary<string, string> erreurs, out IDictionary<string, string> warnings)
        {
            bool isUniteMesureOk = true;
            erreurs = new Dictionary<string, string>();
            warnings = new Dictionary<string, string>();

            #region contrôles erreurs statiques

            if (string.IsNullOrWhiteSpace(uniteMesure.NomLong))
            {
                isUniteMesureOk = false;
                erreurs[UniteMesure.CHAMP_NOM_LONG] = "Le nom long est obligatoire.";
            }
            else
            {
                // Duplicates are found by an exact, case-sensitive comparison against every stored
                // unit except this one, so saving a unit again under its own name passes. Each
                // check reloads the full list through GetUnitesMesure.
                var u = GetUnitesMesure().FirstOrDefault(u2 => u2.NomLong == uniteMesure.NomLong && u2.Id != uniteMesure.Id);
                if (u != null)
                {
                    isUniteMesureOk = false;
                    erreurs[UniteMesure.CHAMP_NOM_LONG] = "Le nom long \"" + uniteMesure.NomLong + "\" existe déjà.";
                }
            }

            // Both names are checked even after the first error, so erreurs can hold one entry for
            // each field.
            if (string.IsNullOrWhiteSpace(uniteMesure.NomCourt))
            {
                isUniteMesureOk = false;
                erreurs[UniteMesure.CHAMP_NOM_COURT] = "Le nom court est obligatoire.";
            }
            else
            {
                 var u = GetUnitesMesure().FirstOrDefault(u2 => u2.NomCourt == uniteMesure.NomCourt && u2.Id != uniteMesure.Id);
                if (u != null)
                {
                    isUniteMesureOk = false;
                    erreurs[UniteMesure.CHAMP_NOM_COURT] = "Le nom court \"" + uniteMesure.NomCourt + "\" existe déjà.";
                }
            }

            #endregion contrôles erreurs statiques

            // warnings is always returned empty by this method.
            return isUniteMesureOk;
        }

        public bool SaveIsNew(UniteMesure uniteMesure)
        {
            return UniteMesureDAO.SaveIsNew(uniteMesure);
        }

    }
}
