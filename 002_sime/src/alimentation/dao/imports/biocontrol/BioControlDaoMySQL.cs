#region Références

using sime.alimentation.business.imports.bioControl;
using sime.commun.helper;
using sime.commun_alimentation.dao.sql;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

#endregion Références

namespace sime.alimentation.dao.imports.biocontrol
{
    /// <summary>
    /// Accès aux données de la base de données de BioControl.
    /// </summary>
    public class BioControlDaoMySQL : AbstractDaoMySQL, IBioControlGestionnaireDonnees
    {
        #region Constructeurs

        /// <summary>
        /// Constructeur.
        /// </summary>
        /// <param name="server"></param>
        /// <param name="port"></param>
        /// <param name="database"></param>
        /// <param name="uid"></param>
        /// <param name="password"></param>
        public BioControlDaoMySQL(string server, string port, string database, string uid, string password) :
            base(server, port, database, uid, password)
        {
        }

        #endregion Constructeurs

        #region IBioControlGestionnaireDonnees

        /// <summary>
        /// Teste l'accès aux données.
        /// </summary>
        public void TestAccesDonnees()
        {
            TestConnexion();
        }

        /// <summary>
        /// Ferme l'accès aux données.
        /// </summary>
        public void FermerAccesDonnees()
        {
            CloseConnection();
        }

        /// <summary>
        /// Recherche les dates et heures de distribution pour un aliment par jour.
        /// Recherche ces données entre deux dates incluses.
        /// </summary>
        /// <param name="joursDistribution">
        /// Associe les dates jours à la date contenant les heures de distribution.
        /// Modifie, ajoute ces données.
        /// </param>
        /// <param name="dateDebutInclusive">Date incluse.</param>
        /// <param name="dateFinExclusive">Date incluse.</param>
        public void RechercherDatesHeuresJournees(IDictionary<DateTime, BioControlJourDistribution> joursDistribution,
            DateTime dateDebutInclusive, DateTime dateFinExclusive)
        {
            string dateHeureDebut = GetDateMySQL(dateDebutInclusive);
            // The end bound is pushed one day past dateFinExclusive because the refusal of the
            // last day falls on the next calendar day; BETWEEN is inclusive on both ends, so a row
            // stamped exactly at midnight of that following day is also read.
            string dateHeureFin = GetDateMySQL(dateFinExclusive.AddDays(1));

            string requete = string.Format("SELECT `date_heure`, `type`, `offert_veille` from `heure_distribution` WHERE `date_heure` BETWEEN '{0}' AND '{1}' ORDER BY `date_heure`",
                dateHeureDebut, dateHeureFin);

            using (IDataReader reader = ExecuteQuery(requete))
            {
                if (reader != null)
                {
                    while (reader.Read())
                    {
                        DateTime dateHeure = reader.GetDateTime(0);
                        char type = reader.GetChar(1);
                        bool offertVeille = reader.GetInt32(2) == 1;
                        
                        // Offert A.M. : on prend la date J de l'heure d'offert.
                        // Offert P.M. : on prend la veille de l'heure de refus.
                        DateTime dateJourDistribution = dateHeure.Date;
                        // A refusal row ('R') belongs to the day before its own date, so the
                        // refusal of day J is filed under J even when it is logged on J+1.
                        DateTime dateVeilleDistribution = dateJourDistribution.AddDays(-1);
                        if (type == 'R')
                        {
                            dateJourDistribution = dateVeilleDistribution;
                        }

                        // Ajout ou maintien si nécessaire.
                        if (!joursDistribution.ContainsKey(dateJourDistribution))
                        {
                            // Entries the caller passes in are kept and only updated, so calling
                            // this again over overlapping ranges overwrites the offer and refusal
                            // times rather than duplicating days.
                            joursDistribution.Add(dateJourDistribution,
                                new BioControlJourDistribution(dateJourDistribution));
                        }

                        // Distribution sur 1 jour ou sur 2 jours ?
                        if (type == 'O')
                        {
                            joursDistribution[dateJourDistribution].DateHeureOffert = dateHeure;

                            // A two-day distribution needs the previous day's entry to exist
                            // already; rows come in date_heure order, so that entry is present
                            // only if its offer or refusal was read earlier in this range or the
                            // caller filled it in beforehand.
                            if (offertVeille)
                            {
                                // Vérif.
                                if (!joursDistribution.ContainsKey(dateVeilleDistribution))
                                {
                                    // An offer marked offert_veille on the first day of the range
                                    // fails here, since no earlier row can have created the
                                    // previous day.
                                    throw new Exception("Erreur : distribution sur 2 jours non gérée.");
                                }

                                // Distribution sur 2 jours.
                                joursDistribution[dateVeilleDistribution].IsDistributionJournaliere = false;
                                joursDistribution[dateVeilleDistribution].IsJour1DistributionSur2Jours = true;
                                joursDistribution[dateJourDistribution].IsDistributionJournaliere = false;
                                joursDistribution[dateJourDistribution].IsJour2DistributionSur2Jours = true;
                            }
                            else
                            {
                                // Distribution sur 1 jour.
                                joursDistribution[dateJourDistribution].IsDistributionJournaliere = true;
                            }
                        }
                        else if (type == 'R')
                        {
                            joursDistribution[dateJourDistribution].DateHeureRefus = dateHeure;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Recherche les prises dont les dates de fin sont au sein des dates indiquées.
        /// /!\ La date de début est incluse, celle de fin est exclue /!\
        /// Les 2 dates doivent correspondre à des horaires de distribution.
        /// Possibilité de rechercher les prises d'un aliment ou les prises autre qu'un aliment (selon la valeur booléenne exclureAliments).
        /// Les prises en erreur ne sont pas renvoyées.
        /// </summary>
        /// <param name="dateHeureDebut"></param>
        /// <param name="dateHeureFin"></param>
        /// <param name="numsAliments"></param>
        /// <param name="exclureAliments"></param>
        /// <returns></returns>
        public IEnumerable<BioControlVisite> GetVisites(DateTime dateHeureDebut, DateTime dateHeureFin,
            ISet<BioControlNumeroAliment> numsAliments = null, bool exclureAliments = false)
        {
            // A HashSet drops visits that compare equal, so identical rows are returned once; the
            // ORDER BY order is not kept by the set.
            ISet<BioControlVisite> visites = new HashSet<BioControlVisite>();

            string sqlDateHeureDebut = GetDateMySQL(dateHeureDebut);
            string sqlDateHeureFin = GetDateMySQL(dateHeureFin);

            // A null or empty set adds no feed filter, so exclureAliments is ignored and every
            // feed is returned.
            bool isMultiAliment = numsAliments != null && numsAliments.Count > 0;
            string sqlNumsAliment = "";
            if (isMultiAliment)
            {
                // Feed numbers are joined straight into the SQL text, for example {3, 7} gives
                // "AND `num_aliment_bc` IN (3, 7)".
                string numsAlimentStr = string.Join(", ", numsAliments.Select(n => n.Valeur));
                string operateurCondition = exclureAliments ? "NOT IN" : "IN";

                sqlNumsAliment = string.Format("AND `num_aliment_bc` {0} ({1})",
                    operateurCondition, numsAlimentStr);
            }

            // BETWEEN includes both ends, so a visit stamped exactly at dateHeureFin is returned
            // here even though the summary says the end date is excluded.
            string requete = string.Format("SELECT `num_animal_bc`, `num_auge`, `num_aliment_bc`, `date_heure`, `duree`, `quantite_consommee` FROM `consommation` WHERE `erreur` = 0 {0} AND `date_heure` BETWEEN '{1}' AND '{2}' ORDER BY `date_heure`",
                sqlNumsAliment, sqlDateHeureDebut, sqlDateHeureFin);
            
            using (IDataReader reader = ExecuteQuery(requete))
            {
                if (reader != null)
                {
                    BioControlNumeroAnimal numAnimal;
                    BioControlNumeroAuge numAuge;
                    BioControlNumeroAliment numAliment;
                    DateTime dateHeure;
                    int duree;
                    int quantiteGrN;

                    while (reader.Read())
                    {
                        numAnimal = new BioControlNumeroAnimal(reader.GetInt32(0));
                        numAuge = new BioControlNumeroAuge(reader.GetInt32(1));
                        numAliment = new BioControlNumeroAliment(reader.GetInt32(2));
                        dateHeure = reader.GetDateTime(3);
                        duree = reader.GetInt32(4);
                        quantiteGrN = reader.GetInt32(5);

                        visites.Add(new BioControlVisite(numAnimal, numAuge, numAliment, dateHeure, duree, quantiteGrN));
                    }
                }
            }

            return visites;
        }

        /// <summary>
        /// Renvoie les numéros d'animaux et d'aliments dont la date de visite correspond à la plage donnée.
        /// Les numéros ne seront pas dupliqués.
        /// Les paramètres doivent correspondre à des dates de distribution.
        /// </summary>
        /// <param name="numsAnimaux"></param>
        /// <param name="numsAliments"></param>
        public void GetNumsAnimauxEtAliments(DateTime dateHeureDebut, DateTime dateHeureFin,
            out ISet<BioControlNumeroAnimal> numsAnimaux, out ISet<BioControlNumeroAliment> numsAliments)
        {
            numsAnimaux = new HashSet<BioControlNumeroAnimal>();
            numsAliments = new HashSet<BioControlNumeroAliment>();

            // With either date unset, both output sets come back empty without querying.
            if (!Utilitaire.IsDateNull(dateHeureDebut) && !Utilitaire.IsDateNull(dateHeureFin))
            {
                string sqlDateHeureDebut = GetDateMySQL(dateHeureDebut);
                string sqlDateHeureFin = GetDateMySQL(dateHeureFin);

                string requete = string.Format("SELECT DISTINCT `num_animal_bc`, `num_aliment_bc` FROM `consommation` WHERE `date_heure` BETWEEN '{0}' AND '{1}' AND `erreur` = 0",
                    sqlDateHeureDebut, sqlDateHeureFin);

                using (IDataReader reader = ExecuteQuery(requete))
                {
                    if (reader != null)
                    {
                        while (reader.Read())
                        {
                            numsAnimaux.Add(new BioControlNumeroAnimal(reader.GetInt32(0)));
                            numsAliments.Add(new BioControlNumeroAliment(reader.GetInt32(1)));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Recherche les poids des augés à une date et heure donnée, via la table `poids_auge`.
        /// Les numéros d'augés ne seront pas en double.
        /// </summary>
        /// <param name="dateHeure"></param>
        /// <returns></returns>
        public IDictionary<BioControlNumeroAuge, int> GetPoidsAuge(DateTime dateHeure)
        {
            IDictionary<BioControlNumeroAuge, int> poidsAuges = new Dictionary<BioControlNumeroAuge, int>();
            string sqlDateHeure = GetDateMySQL(dateHeure);
            string requete = string.Format("SELECT `num_auge`, `poids_logweigt`, `poids_rapidlog` FROM `poids_auge` WHERE `date_heure` = '{0}'",
                sqlDateHeure);

            using (IDataReader reader = ExecuteQuery(requete))
            {
                if (reader != null)
                {
                    while (reader.Read())
                    {
                        // Despite the names, these flags are true when the column holds a value.
                        bool isPoidsLogweigtNull = !reader.IsDBNull(1);
                        bool isPoidsRapidLogNull = !reader.IsDBNull(2);
                        if (isPoidsLogweigtNull || isPoidsRapidLogNull)
                        {
                            BioControlNumeroAuge numAuge = new BioControlNumeroAuge(reader.GetInt32(0));

                            // The rapidlog weight is preferred whenever it is present; the
                            // logweigt weight is used only when rapidlog is NULL. Rows with both
                            // NULL are skipped.
                            int poids = isPoidsRapidLogNull ? reader.GetInt32(2) : reader.GetInt32(1);
                            
                            // Add throws if the same trough appears twice for the same timestamp.
                            poidsAuges.Add(numAuge, poids);
                        }
                    }
                }
            }

            return poidsAuges;
        }

        /// <summary>
        /// Renvoie les numéros d'augés qui ont offert l'aliment la veille de l'heure donnée.
        /// </summary>
        /// <param name="dateHeure"></param>
        /// <returns></returns>
        public ISet<BioControlNumeroAuge> GetAugesOffertVeille(DateTime dateHeure)
        {
            ISet<BioControlNumeroAuge> numsAuge = new HashSet<BioControlNumeroAuge>();
            string sqlDateHeure = GetDateMySQL(dateHeure);
            string requete = string.Format("SELECT `num_auge` FROM `poids_auge` WHERE `date_heure` = '{0}' and `offert_veille` = 1",
                sqlDateHeure);

            using (IDataReader reader = ExecuteQuery(requete))
            {
                if (reader != null)
                {
                    while (reader.Read())
                    {
                        numsAuge.Add(new BioControlNumeroAuge(reader.GetInt32(0)));
                    }
                }
            }

            return numsAuge;
        }

        #endregion IBioControlGestionnaireDonnees
    }
}
