/*
 * Models a Regime for a Site_Alimentation over a span from DateDebut to DateFin, with a set of
 * AlimentRegime and a set of LienRegimeLot. The constructors derive a one-day span from a working
 * date and start both sets empty. Each Merge overload brings one set in line with a new list by
 * removing what is absent and adding what is new. The LienRegimeLot overload also appends a
 * PeriodeRegime to each link it adds. Equality and hashing use only Site, Nom and the two dates,
 * not the sets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using sime.commun.helper;
using sime.commun_alimentation;
using sime.commun_alimentation.form;
using NHibernate.Mapping;
using sime.alimentation.form.distribution.regime;
using sime.commun_alimentation.business;
using sime.commun_alimentation.draverex;
using sime.commun_alimentation.dao;
using sime.commun_alimentation.helper;
using sime.alimentation.business.analyses;

namespace sime.alimentation.business.distribution.regime
{
    public class Regime : DRAVEREXBusinessBD
    {
        public static string CHAMP_SITE = Utilitaire.GetPropertyName<Regime, Site_Alimentation>(r => r.Site);
        public static string CHAMP_NOM = Utilitaire.GetPropertyName<Regime, string>(r => r.Nom);
        public static string CHAMP_DATE_DEBUT = Utilitaire.GetPropertyName<Regime, DateTime>(r => r.DateDebut);
        public static string CHAMP_DATE_FIN = Utilitaire.GetPropertyName<Regime, DateTime>(r => r.DateFin);
        public static string CHAMP_COMMENTAIRE = Utilitaire.GetPropertyName<Regime, string>(r => r.Commentaire);
        public static string CHAMP_ALIMENTS = Utilitaire.GetPropertyName<Regime, ISet<AlimentRegime>>(r => r.Aliments);
        public static string CHAMP_LIENS_REGIME_LOT = Utilitaire.GetPropertyName<Regime, ISet<LienRegimeLot>>(r => r.LiensRegimeLot);
        
        /// <summary>
        /// The parameterless form takes DateTime.Today as the working date.
        /// </summary>
        public Regime() : this(DateTime.Today){}
        
        public Regime(DateTime dateTravail)
        {
            DateDebut = dateTravail;
            // DateFin is one day after DateDebut, so a working date D gives the span D to D+1.
            DateFin = dateTravail.AddDays(1);
            Aliments = new HashSet<AlimentRegime>();
            LiensRegimeLot = new HashSet<LienRegimeLot>();
        }

        public Regime(DateTime dateTravail, Site_Alimentation site) : this(dateTravail)
        {
            Site = site;
        }

        public override int Icon { get { return (int) IconsNames.LABEL; } }

        public override DraverexBusinessBdForm Form { get { return new RegimeForm(this); } }


        #region Proprietes persistantes

        private Site_Alimentation site;

        /// <summary>
        /// Site de la ration
        /// </summary>
        public virtual Site_Alimentation Site
        {
            get { return site; }
            set { site = value; }
        }

        private String nom;

        /// <summary>
        /// Nom de la ration
        /// </summary>
        public virtual String Nom
        {
            get { return nom; }
            set { nom = value; }
        }
        
        private DateTime dateDebut;

        /// <summary>
        /// Debut de validite de la ration
        /// </summary>
        public virtual DateTime DateDebut
        {
            get { return dateDebut; }
            set { dateDebut = value; }
        }

        private DateTime dateFin;

        /// <summary>
        /// Fin de validite de la ration
        /// </summary>
        public virtual DateTime DateFin
        {
            get { return dateFin; }
            set { dateFin = value; }
        }

        private String commentaire;

        /// <summary>
        /// Commentaire sur la ration
        /// </summary>
        public virtual String Commentaire
        {
            get { return commentaire; }
            set { commentaire = value; }
        }
        
        private ISet<AlimentRegime> aliments;

        /// <summary>
        /// Liste des aliments
        /// </summary>
        public virtual ISet<AlimentRegime> Aliments
        {
            get { return aliments; }
            set { aliments = value; }
        }

        private ISet<LienRegimeLot> liensRegimeLot;

        /// <summary>
        /// Liste des liens avec les lots
        /// </summary>
        public virtual ISet<LienRegimeLot> LiensRegimeLot
        {
            get { return liensRegimeLot; }
            set { liensRegimeLot = value; }
        }
        
        #endregion Proprietes persistantes

        #region Merge

        public virtual void Merge(IEnumerable<AlimentRegime> nouveauxAliments)
        {
            //On supprime les aliments n'etant plus dans la liste
            var aliTabou = new HashSet<AlimentRegime>();
            // Removals are collected first and applied after this loop, because removing from
            // Aliments while it is being enumerated would break the foreach. Contains on
            // nouveauxAliments uses AlimentRegime equality and runs once per existing aliment, so
            // the argument is enumerated several times.
            foreach (var alimentRegime in Aliments)
            {
                if (!nouveauxAliments.Contains(alimentRegime))
                    aliTabou.Add(alimentRegime);
            }
            foreach (var ali in aliTabou)
            {
                Aliments.Remove(ali);
            }

            //On ajoute les nouveaux aliments
            foreach (AlimentRegime nouvelAliment in nouveauxAliments)
            {
                // An aliment that is already present keeps its existing instance, so the new
                // object's values are not copied. For example, Aliments {A, B} merged with {B2,
                // C}, where B2 equals B, ends as {B, C}.
                if (!Aliments.Contains(nouvelAliment))
                {
                    Aliments.Add(nouvelAliment);
                }
            }
        }

        public virtual void Merge(IEnumerable<LienRegimeLot> nouveauxLots)
        {
            //On supprime les lots n'etant plus dans la liste
            var aliTabou = new HashSet<LienRegimeLot>();
            foreach (var alimentRegime in LiensRegimeLot)
            {
                if (!nouveauxLots.Contains(alimentRegime))
                    aliTabou.Add(alimentRegime);
            }
            foreach (var ali in aliTabou)
            {
                LiensRegimeLot.Remove(ali);
            }

            //On ajoute les nouveaux lots
            foreach (LienRegimeLot nouveauLot in nouveauxLots)
            {
                // Only links that are not already present get a new PeriodeRegime built from
                // themselves before being added; links that were already present keep their
                // periods unchanged. For example, links {L1, L2} merged with {L2, L3} remove L1,
                // leave L2 as it is and add L3, whose PeriodesRegime gains one entry.
                if (!LiensRegimeLot.Contains(nouveauLot))
                {
                    nouveauLot.PeriodesRegime.Add(new PeriodeRegime(nouveauLot));
                    LiensRegimeLot.Add(nouveauLot);
                }
            }
        }

        #endregion Merge

        #region Implémentation de Object

        public override bool Equals(object obj)
        {
            Regime regime = obj as Regime;
            // The two-argument Equals here is the static object.Equals, which treats two nulls as
            // equal and otherwise calls the first value's Equals.
            return !ReferenceEquals(null, regime) && Equals(Site, regime.Site) && Equals(Nom, regime.Nom) && Equals(DateDebut, regime.DateDebut) && Equals(DateFin, regime.DateFin);
        }

        public override int GetHashCode()
        {
            // Hashes the same four properties as Equals, with a null reference contributing 0, so
            // equal regimes always hash alike. Changing Site, Nom or a date on a Regime while it
            // sits in a hashed set makes it unfindable there.
            int hash = Utilitaire.HASHING_BASE;
            hash = (hash*16777619) ^ (ReferenceEquals(null, Site) ? 0 : Site.GetHashCode());
            hash = (hash*16777619) ^ (ReferenceEquals(null, Nom) ? 0 : Nom.GetHashCode());
            hash = (hash*16777619) ^ (ReferenceEquals(null, DateDebut) ? 0 : DateDebut.GetHashCode());
            hash = (hash*16777619) ^ (ReferenceEquals(null, DateFin) ? 0 : DateFin.GetHashCode());
            return hash;
        }

        public override string ToString()
        {
        	// Returns Nom unchanged, so a Regime with no name gives null.
        	return Nom;
        }

        #endregion Implémentation de Object
        
    }
}
