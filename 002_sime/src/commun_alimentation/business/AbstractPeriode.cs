using System;
using System.Collections.Generic;
using System.Linq;
using sime.commun.helper;
using sime.commun_alimentation.draverex;

namespace sime.commun_alimentation.business
{
    /// <summary>
    /// Classe <c>AbstractPeriode</c> :
    /// Période enregistrée en base, bornée par une date de début et une date de fin.
    /// Les bornes sont des jours entiers et sont toutes deux incluses : une période du 1er au 3 mars
    /// couvre le 1er mars à 0h jusqu'au 3 mars à 23h59:59.
    /// Une date de fin "nulle" (<c>new DateTime()</c>, voir <see cref="Utilitaire.IsDateNull"/>)
    /// signifie que la période n'a pas de fin.
    /// </summary>
    public abstract class AbstractPeriode : DRAVEREXBusinessBD
    {
        #region Champs statiques

        /// <summary>
        /// Nom de la propriété <see cref="DateDebut"/>, utilisé pour les requêtes.
        /// </summary>
        public static string CHAMP_DATE_DEBUT = Utilitaire.GetPropertyName<AbstractPeriode, DateTime>(p => p.DateDebut);

        /// <summary>
        /// Nom de la propriété <see cref="DateFin"/>, utilisé pour les requêtes.
        /// </summary>
        public static string CHAMP_DATE_FIN = Utilitaire.GetPropertyName<AbstractPeriode, DateTime>(p => p.DateFin);

        #endregion

        #region Proprietes persistantes

        private DateTime dateDebut;

        /// <summary>
        /// Accès : Lecture/Écriture
        /// Description :
        /// Premier jour de la période (inclus).
        /// </summary>
        public virtual DateTime DateDebut
        {
            get { return dateDebut; }
            set { dateDebut = value; }
        }

        private DateTime dateFin;

        /// <summary>
        /// Accès : Lecture/Écriture
        /// Description :
        /// Dernier jour de la période (inclus) ; date nulle pour une période sans fin.
        /// </summary>
        public virtual DateTime DateFin
        {
            get { return dateFin; }
            set { dateFin = value; }
        }

        #endregion Proprietes persistantes

        #region Constructeurs

        /// <summary>
        /// Constructeur par défaut, requis par NHibernate : les deux dates restent nulles.
        /// </summary>
        protected AbstractPeriode()
        {
        }

        /// <summary>
        /// Période aux bornes données, enregistrées telles quelles.
        /// </summary>
        /// <param name="dateDebut">Premier jour de la période</param>
        /// <param name="dateFin">Dernier jour de la période, date nulle pour une période sans fin</param>
        protected AbstractPeriode(DateTime dateDebut, DateTime dateFin)
        {
            DateDebut = dateDebut;
            DateFin = dateFin;
        }

        /// <summary>
        /// Nouvelle période commençant à la date de travail (jour seul, sans l'heure).
        /// <para>
        /// Sans <paramref name="initDates"/>, les bornes sont la date de travail et
        /// <paramref name="dateFin"/>, et les périodes existantes ne sont pas regardées : plusieurs
        /// périodes peuvent alors se chevaucher (un aliment peut avoir plusieurs numéros à la fois).
        /// </para>
        /// <para>
        /// Avec <paramref name="initDates"/>, la nouvelle période s'insère parmi les périodes existantes
        /// pour qu'une seule période couvre chaque jour (un animal n'a qu'un numéro à la fois) :
        /// les périodes existantes commencées avant la date de travail et encore en cours ce jour-là
        /// sont closes la veille de la date de travail, et si aucune date de fin n'est donnée, la
        /// nouvelle période se termine la veille de la première période existante qui commence
        /// après la date de travail (sans fin s'il n'y en a pas).
        /// Exemple : une période existante du 1er mars sans fin et une date de travail au 10 mars
        /// donnent une période existante du 1er au 9 mars et une nouvelle période à partir du 10 mars.
        /// </para>
        /// </summary>
        /// <param name="initDates">Ajuster les dates avec celles des périodes existantes</param>
        /// <param name="periodesExistantes">Périodes déjà présentes (peut être nul), sans la nouvelle</param>
        /// <param name="dateTravail">Date de travail : premier jour de la nouvelle période</param>
        /// <param name="dateFin">Dernier jour de la nouvelle période, date nulle pour la calculer ou la laisser ouverte</param>
        protected AbstractPeriode(bool initDates, IEnumerable<AbstractPeriode> periodesExistantes, DateTime dateTravail, DateTime dateFin)
        {
            DateDebut = dateTravail.Date;
            DateFin = dateFin;
            if (initDates && periodesExistantes != null)
            {
                // La liste est copiée : modifier les dates des périodes pendant le parcours ne
                // change rien à l'énumération.
                IList<AbstractPeriode> autres = periodesExistantes.Where(p => p != null && !ReferenceEquals(p, this)).ToList();
                DateTime veille = DateDebut.AddDays(-1);
                foreach (AbstractPeriode periode in autres)
                {
                    // Période commencée avant la nouvelle et toujours en cours le jour de début.
                    if (periode.DateDebut.Date < DateDebut && periode.Contains(DateDebut))
                    {
                        periode.DateFin = veille;
                    }
                }
                if (Utilitaire.IsDateNull(DateFin))
                {
                    AbstractPeriode suivante = autres.Where(p => p.DateDebut.Date > DateDebut)
                                                     .OrderBy(p => p.DateDebut)
                                                     .FirstOrDefault();
                    if (suivante != null)
                    {
                        DateFin = suivante.DateDebut.Date.AddDays(-1);
                    }
                }
            }
        }

        #endregion Constructeurs

        #region Bornes

        /// <summary>
        /// Indique si la période n'a pas de date de fin.
        /// </summary>
        private bool IsSansFin
        {
            get { return Utilitaire.IsDateNull(DateFin); }
        }

        /// <summary>
        /// Premier instant couvert : le jour de début à 0h.
        /// </summary>
        private DateTime Debut
        {
            get { return DateDebut.Date; }
        }

        /// <summary>
        /// Premier instant après la période (borne exclue) : le lendemain du jour de fin à 0h,
        /// ou <see cref="DateTime.MaxValue"/> pour une période sans fin.
        /// </summary>
        private DateTime FinExclue
        {
            get
            {
                DateTime jourFin = DateFin.Date;
                return IsSansFin || jourFin >= DateTime.MaxValue.Date ? DateTime.MaxValue : jourFin.AddDays(1);
            }
        }

        #endregion Bornes

        #region Contains, Matches

        /// <summary>
        /// Indique si la date (heure comprise) tombe dans la période.
        /// Exemple : la période du 1er au 3 mars contient le 3 mars à 18h, mais pas le 4 mars à 0h.
        /// </summary>
        /// <param name="date">Date à tester</param>
        /// <returns>Vrai si la période contient la date</returns>
        public virtual bool Contains(DateTime date)
        {
            return Debut <= date && date < FinExclue;
        }

        /// <summary>
        /// Indique si l'intervalle [<paramref name="debut"/>, <paramref name="fin"/>] est entièrement
        /// compris dans la période (les deux bornes de l'intervalle sont dans la période).
        /// Exemple : la période du 1er au 3 mars contient l'intervalle du 2 mars 8h au 3 mars 7h59,
        /// mais pas celui du 3 mars 8h au 4 mars 7h59.
        /// </summary>
        /// <param name="debut">Début de l'intervalle</param>
        /// <param name="fin">Fin de l'intervalle</param>
        /// <returns>Vrai si la période contient tout l'intervalle</returns>
        public virtual bool Contains(DateTime debut, DateTime fin)
        {
            // Bornes dans le désordre : l'intervalle est pris dans le bon sens.
            if (fin < debut)
            {
                DateTime temp = debut;
                debut = fin;
                fin = temp;
            }
            return Contains(debut) && Contains(fin);
        }

        /// <summary>
        /// Indique si la période a au moins un instant en commun avec l'intervalle
        /// [<paramref name="debut"/>, <paramref name="fin"/>[ dont la fin est exclue.
        /// Exemple : pour la semaine du lundi 4 mars (fin exclue au lundi 11 mars), une période du
        /// 1er au 4 mars ou commençant le 10 mars correspond, une période commençant le 11 mars non.
        /// </summary>
        /// <param name="debut">Début de l'intervalle (inclus)</param>
        /// <param name="fin">Fin de l'intervalle (exclue)</param>
        /// <returns>Vrai si la période et l'intervalle se chevauchent</returns>
        public virtual bool Matches(DateTime debut, DateTime fin)
        {
            return Debut < fin && debut < FinExclue;
        }

        #endregion Contains, Matches

        #region Implémentation de Object

        /// <summary>
        /// Exemples : "du 01/03/2024 au 03/03/2024", "à partir du 01/03/2024".
        /// </summary>
        public override string ToString()
        {
            return IsSansFin
                ? "à partir du " + DateDebut.ToShortDateString()
                : "du " + DateDebut.ToShortDateString() + " au " + DateFin.ToShortDateString();
        }

        #endregion Implémentation de Object
    }
}
