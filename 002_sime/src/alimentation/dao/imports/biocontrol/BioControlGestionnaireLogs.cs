/*
 * Serves the same data interface as the MySQL source, but reads BioControl text log files from a
 * folder instead. TestAccesDonnees must run first, because it indexes the folder's log files by
 * the date in their names and the lookups read that index. GetVisites and GetNumsAnimauxEtAliments
 * both go through ParcourirLogs, which parses the files for a requested time range once and caches
 * the visits, animal numbers and food numbers for each start/end pair. The distribution-time,
 * trough-weight and offered-the-day-before methods give empty results or leave their input
 * unchanged.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using sime.alimentation.business.imports.bioControl;

namespace sime.alimentation.dao.imports.biocontrol
{
    public class BioControlGestionnaireLogs : IBioControlGestionnaireDonnees
    {
        #region Propriétés

        public string DossierLogs { get; private set; }

        /// <summary>
        /// Fichiers de logs par date de fichier.
        /// </summary>
        public IDictionary<DateTime, string> CheminsFichiersLogsParDate { get; private set; }

        #endregion Propriétés

        #region Variables d'instance

        /// <summary>
        /// Données des logs sélectionnées (pour accès plus rapide). 0 = dateDebut, 1 = dateFin.
        /// </summary>
        private IDictionary<DateTime, IDictionary<DateTime, DonneesLogs>> donneesParDates
            = new Dictionary<DateTime, IDictionary<DateTime, DonneesLogs>>();

        #endregion Variables d'instance

        #region IBioControlGestionnaireDonnees

        public BioControlGestionnaireLogs(string dossierLogs)
        {
            DossierLogs = dossierLogs;
        }

        public void TestAccesDonnees()
        {
            if (Directory.Exists(DossierLogs))
            {
                Regex regexFichierBC = new Regex("BC[0-9]{6}.LOG");
                // The wildcard pattern accepts any six characters, so the regex then keeps only
                // the names whose six characters are digits.
                IEnumerable<string> candidats = Directory.GetFiles(DossierLogs, "BC??????.LOG")
                    .Where(f => regexFichierBC.IsMatch(Path.GetFileName(f)));

                if (candidats.Any())
                {
                    // The six digits after "BC" are read as a two-digit year, month and day. An
                    // impossible date, such as month 13, makes ParseExact throw a FormatException.
                    CheminsFichiersLogsParDate = candidats
                        .ToDictionary(c => DateTime.ParseExact(Path.GetFileName(c).Substring(2, 6), "yyMMdd", System.Globalization.CultureInfo.CurrentCulture));
                }
                else
                {
                    throw new Exception(string.Format("Le dossier '{0}' ne contient aucun fichier de log BioControl.", DossierLogs));
                }
            }
            else
            {
                throw new Exception(string.Format("Erreur d'accès au dossier '{0}'.", DossierLogs));
            }
        }

        /// <summary>
        /// Nothing needs releasing here, because File.ReadAllLines opens and closes each file on
        /// every read.
        /// </summary>
        public void FermerAccesDonnees()
        {
            
        }

        /// <summary>
        /// Leaves joursDistribution unchanged, so callers get no distribution times from this
        /// source.
        /// </summary>
        public void RechercherDatesHeuresJournees(IDictionary<DateTime, BioControlJourDistribution> joursDistribution, DateTime dateDebutInclusive, DateTime dateFinExclusive)
        {
            return;
        }

        public IEnumerable<BioControlVisite> GetVisites(DateTime dateHeureDebut, DateTime dateHeureFin, ISet<BioControlNumeroAliment> numsAliments = null, bool exclureAliments = false)
        {
            // Fills the cache for this exact start/end pair if it is missing, and the indexer on
            // the next line relies on that.
            ParcourirLogs(dateHeureDebut, dateHeureFin);
            IEnumerable<BioControlVisite> visites = donneesParDates[dateHeureDebut][dateHeureFin].Visites;

            // A null or empty set means no food filter. Otherwise exclureAliments chooses between
            // keeping only the listed foods and keeping every food except them.
            if (numsAliments != null && numsAliments.Count > 0)
            {
                if (exclureAliments)
                {
                    // The Where is deferred, so the filter runs when the caller enumerates, over
                    // the cached set.
                    visites = visites.Where(v => !numsAliments.Contains(v.NumAliment));
                }
                else
                {
                    visites = visites.Where(v => numsAliments.Contains(v.NumAliment));
                }
            }

            return visites;
        }

        public void GetNumsAnimauxEtAliments(DateTime dateHeureDebut, DateTime dateHeureFin,
            out ISet<BioControlNumeroAnimal> numsAnimaux, out ISet<BioControlNumeroAliment> numsAliments)
        {
            ParcourirLogs(dateHeureDebut, dateHeureFin);
            // The out sets are the cached instances for this range, so a later call with the same
            // pair hands back these same objects.
            numsAnimaux = donneesParDates[dateHeureDebut][dateHeureFin].NumsAnimaux;
            numsAliments = donneesParDates[dateHeureDebut][dateHeureFin].NumsAliments;
        }

        /// <summary>
        /// Returns a new empty dictionary on each call, so no trough weights come from the logs.
        /// </summary>
        public IDictionary<BioControlNumeroAuge, int> GetPoidsAuge(DateTime dateHeure)
        {
            return new Dictionary<BioControlNumeroAuge, int>();
        }

        public ISet<BioControlNumeroAuge> GetAugesOffertVeille(DateTime dateHeure)
        {
            return new HashSet<BioControlNumeroAuge>();
        }

        #endregion IBioControlGestionnaireDonnees

        #region Méthodes privées

        /// <summary>
        /// The cache key is the exact pair, so a range that only overlaps an earlier one is parsed
        /// from the files again.
        /// </summary>
        private void ParcourirLogs(DateTime dateHeureDebut, DateTime dateHeureFin)
        {
            // Parcourir les logs si nécessaire.
            if (!donneesParDates.ContainsKey(dateHeureDebut))
            {
                donneesParDates.Add(dateHeureDebut,
                    new Dictionary<DateTime, DonneesLogs>());
            }
            if (!donneesParDates[dateHeureDebut].ContainsKey(dateHeureFin))
            {
                donneesParDates[dateHeureDebut]
                    .Add(dateHeureFin, new DonneesLogs());

                // Files are chosen by calendar day, with both ends inclusive. A range from 08:00
                // on day D to 08:00 on day D+1 reads the files of D and D+1, and the time test
                // below drops the visits outside it.
                foreach (KeyValuePair<DateTime, string> c in CheminsFichiersLogsParDate
                    .Where(c => c.Key >= dateHeureDebut.Date && c.Key <= dateHeureFin.Date))
                {
                    BioControlVisite visite;
                    foreach (string ligne in File.ReadAllLines(c.Value))
                    {
                        // The range test uses the visit's DateHeureFin and is inclusive at both
                        // ends.
                        if (TryParseLigneLog(ligne, out visite)
                            && visite.DateHeureFin >= dateHeureDebut && visite.DateHeureFin <= dateHeureFin)
                        {
                            // The three sets keep each value once, as judged by the element types'
                            // equality.
                            donneesParDates[dateHeureDebut][dateHeureFin].Visites.Add(visite);
                            donneesParDates[dateHeureDebut][dateHeureFin].NumsAliments.Add(visite.NumAliment);
                            donneesParDates[dateHeureDebut][dateHeureFin].NumsAnimaux.Add(visite.NumAnimal);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns false and a null visit for a line that does not split into exactly 24 fields or
        /// that carries the error code. Other malformed numbers make int.Parse throw instead.
        /// </summary>
        private bool TryParseLigneLog(string ligne, out BioControlVisite visite)
        {
            bool estVisiteValide = false;
            visite = null;

            // A null separator array splits on any white space, and the empty entries left by
            // repeated spaces are dropped.
            string[] valeurs = ligne.Trim().Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            if (valeurs.Length == 24)
            {
                // Visite en erreur si ?
                int codeErreur = int.Parse(valeurs[10]);
                // Field 10 holds the error code, and only the exact value VISITE_ERREUR_100000
                // rejects the line.
                estVisiteValide = codeErreur != BioControlVisite.VISITE_ERREUR_100000;

                // Visite valide.
                if (estVisiteValide)
                {
                    BioControlNumeroAnimal numAnimal = new BioControlNumeroAnimal(int.Parse(valeurs[0]));
                    BioControlNumeroAuge numAuge = new BioControlNumeroAuge(int.Parse(valeurs[2]));

                    // The year is stored on two digits, so 15 becomes 2015.
                    int an = int.Parse(valeurs[3]) + 2000;
                    int mois = int.Parse(valeurs[4]);
                    int jour = int.Parse(valeurs[5]);
                    int heure = int.Parse(valeurs[6]);
                    int minute = int.Parse(valeurs[7]);
                    int seconde = int.Parse(valeurs[8]);
                    // An invalid combination, such as month 0, makes the DateTime constructor
                    // throw.
                    DateTime dateHeure = new DateTime(an, mois, jour, heure, minute, seconde);

                    BioControlNumeroAliment numAliment = new BioControlNumeroAliment(int.Parse(valeurs[9]));
                    // Field 11 is the consumed quantity and field 21 the duration in seconds.
                    // Fields 1, 12 to 20, 22 and 23 are ignored.
                    int consommation = int.Parse(valeurs[11]);
                    int dureeEnSec = int.Parse(valeurs[21]);
                    visite = new BioControlVisite(numAnimal, numAuge, numAliment, dateHeure, dureeEnSec, consommation);
                }
            }

            return estVisiteValide;
        }

        #endregion Méthodes privées

        #region Sous-types privés

        /// <summary>
        /// Cache entry for one start/end range, filled only by ParcourirLogs.
        /// </summary>
        private class DonneesLogs
        {
            public ISet<BioControlVisite> Visites { get; private set; }
            public ISet<BioControlNumeroAnimal> NumsAnimaux { get; private set; }
            public ISet<BioControlNumeroAliment> NumsAliments { get; private set; }

            public DonneesLogs()
            {
                Visites = new HashSet<BioControlVisite>();
                NumsAnimaux = new HashSet<BioControlNumeroAnimal>();
                NumsAliments = new HashSet<BioControlNumeroAliment>();
            }
        }

        #endregion Sous-types privés
    }
}
