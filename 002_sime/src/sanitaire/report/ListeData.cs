/*
 * Defines two mutable report-row classes whose only behaviour is ordering and, for the second,
 * copying values from another row. ListeEvenementsData instances order by Date alone.
 * ListeMammitesData instances order first by NumAnimal and then by DateEvenement, so a sorted list
 * groups rows per animal in date order. Both implement IComparable<T>, so List<T>.Sort() or
 * Array.Sort without a comparer uses these CompareTo methods. No state is shared between
 * instances; each holds only what callers assign.
 */
using System;

namespace sime.sanitaire.report
{
    /// <summary>
    /// Ordering depends on Date only. Rows with equal Date compare as 0, and because
    /// List&lt;T&gt;.Sort is not a stable sort, their relative order after sorting is not
    /// guaranteed.
    /// </summary>
    public class ListeEvenementsData : IComparable<ListeEvenementsData>
    {
        private string unite;

        public string Unite
        {
            get { return unite; }
            set { unite = value; }
        }

        private string site;

        public string Site
        {
            get { return site; }
            set { site = value; }
        }

        private string filtre;

        public string Filtre
        {
            get { return filtre; }
            set { filtre = value; }
        }

        private String numAnimal;

        public String NumAnimal
        {
            get { return numAnimal; }
            set { numAnimal = value; }
        }

        private string famille;

        public string Famille
        {
            get { return famille; }
            set { famille = value; }
        }

        private string evenement;

        public string Evenement
        {
            get { return evenement; }
            set { evenement = value; }
        }

        /// <summary>
        /// Date is the only sort key. A row whose Date was never set holds DateTime.MinValue and
        /// sorts before any dated row.
        /// </summary>
        private DateTime date;

        public DateTime Date
        {
            get { return date; }
            set { date = value; }
        }

        /// <summary>
        /// Dates is a separate string with no link to Date. Nothing in this class keeps the two
        /// consistent, so callers must fill both.
        /// </summary>
        private string dates;

        public string Dates
        {
            get { return dates; }
            set { dates = value; }
        }

        private string libelle;

        public string Libelle
        {
            get { return libelle; }
            set { libelle = value; }
        }

        private string commentaire;

        public string Commentaire
        {
            get { return commentaire; }
            set { commentaire = value; }
        }

        private string localisation;

        public string Localisation
        {
            get { return localisation; }
            set { localisation = value; }
        }

        /// <summary>
        /// Returns the sign of DateTime.CompareTo. For example, this.Date 2 March against
        /// other.Date 5 March gives a negative value, so this row sorts first. A null other throws
        /// NullReferenceException when other.Date is read.
        /// </summary>
        public int CompareTo(ListeEvenementsData other)
        {
            return this.Date.CompareTo(other.Date);
        }
    }

    /// <summary>
    /// Most properties are plain int or string slots. The class applies no range or consistency
    /// rule to them, so any value a caller sets is kept as is.
    /// </summary>
    public class ListeMammitesData : IComparable<ListeMammitesData>
    {
        private string unite;

        public string Unite
        {
            get { return unite; }
            set { unite = value; }
        }

        private string site;

        public string Site
        {
            get { return site; }
            set { site = value; }
        }

        private string filtre;

        public string Filtre
        {
            get { return filtre; }
            set { filtre = value; }
        }

        private string evenement;

        public string Evenement
        {
            get { return evenement; }
            set { evenement = value; }
        }

        private String numAnimal;

        public String NumAnimal
        {
            get { return numAnimal; }
            set { numAnimal = value; }
        }

        /// <summary>
        /// DateEvenement is the secondary sort key, used only when two rows have equal NumAnimal.
        /// </summary>
        private DateTime dateEvenement;

        public DateTime DateEvenement
        {
            get { return dateEvenement; }
            set { dateEvenement = value; }
        }

        private string stadeMammaire;

        public string StadeMammaire
        {
            get { return stadeMammaire; }
            set { stadeMammaire = value; }
        }

        private int etatGeneralNormal;

        public int EtatGeneralNormal
        {
            get { return etatGeneralNormal; }
            set { etatGeneralNormal = value; }
        }

        private int etatGeneralChuteAppetit;

        public int EtatGeneralChuteAppetit
        {
            get { return etatGeneralChuteAppetit; }
            set { etatGeneralChuteAppetit = value; }
        }

        private int etatGeneralAnimalAbattu;

        public int EtatGeneralAnimalAbattu
        {
            get { return etatGeneralAnimalAbattu; }
            set { etatGeneralAnimalAbattu = value; }
        }

        /// <summary>
        /// The general temperature is stored as a float, while TrayonTemperature is a string. Code
        /// that reads both must handle the two types separately.
        /// </summary>
        private float etatGeneralTemperature;

        public float EtatGeneralTemperature
        {
            get { return etatGeneralTemperature; }
            set { etatGeneralTemperature = value; }
        }

        private int etatMamelleNormal;

        public int EtatMamelleNormal
        {
            get { return etatMamelleNormal; }
            set { etatMamelleNormal = value; }
        }

        private int etatMamelleEnflee;

        public int EtatMamelleEnflee
        {
            get { return etatMamelleEnflee; }
            set { etatMamelleEnflee = value; }
        }

        private int etatMamelleChaude;

        public int EtatMamelleChaude
        {
            get { return etatMamelleChaude; }
            set { etatMamelleChaude = value; }
        }

        private int etatMamelleDure;

        public int EtatMamelleDure
        {
            get { return etatMamelleDure; }
            set { etatMamelleDure = value; }
        }

        private int aspectLaitNormal;

        public int AspectLaitNormal
        {
            get { return aspectLaitNormal; }
            set { aspectLaitNormal = value; }
        }

        private int aspectLaitGrumeaux;

        public int AspectLaitGrumeaux
        {
            get { return aspectLaitGrumeaux; }
            set { aspectLaitGrumeaux = value; }
        }

        private int aspectLaitAutre;

        public int AspectLaitAutre
        {
            get { return aspectLaitAutre; }
            set { aspectLaitAutre = value; }
        }

        private int aspectLaitReponseImpossible;

        public int AspectLaitReponseImpossible
        {
            get { return aspectLaitReponseImpossible; }
            set { aspectLaitReponseImpossible = value; }
        }

        private int aggravationNon;

        public int AggravationNon
        {
            get { return aggravationNon; }
            set { aggravationNon = value; }
        }

        private int aggravationEtatGeneral;

        public int AggravationEtatGeneral
        {
            get { return aggravationEtatGeneral; }
            set { aggravationEtatGeneral = value; }
        }

        private int aggravationEtatMamelle;

        public int AggravationEtatMamelle
        {
            get { return aggravationEtatMamelle; }
            set { aggravationEtatMamelle = value; }
        }

        private int aggravationAspectLait;

        public int AggravationAspectLait
        {
            get { return aggravationAspectLait; }
            set { aggravationAspectLait = value; }
        }

        private string observation1;

        public string Observation1
        {
            get { return observation1; }
            set { observation1 = value; }
        }

        private string observation2;

        public string Observation2
        {
            get { return observation2; }
            set { observation2 = value; }
        }

        private string trayon;

        public string Trayon
        {
            get { return trayon; }
            set { trayon = value; }
        }

        private string trayonNoteGravite;

        public string TrayonNoteGravite
        {
            get { return trayonNoteGravite; }
            set { trayonNoteGravite = value; }
        }

        private int trayonEtatNormal;

        public int TrayonEtatNormal
        {
            get { return trayonEtatNormal; }
            set { trayonEtatNormal = value; }
        }

        private int trayonCrevasseGercure;

        public int TrayonCrevasseGercure
        {
            get { return trayonCrevasseGercure; }
            set { trayonCrevasseGercure = value; }
        }

        private int trayonNoduleVerrue;

        public int TrayonNoduleVerrue
        {
            get { return trayonNoduleVerrue; }
            set { trayonNoduleVerrue = value; }
        }

        private int trayonBlessureCoupure;

        public int TrayonBlessureCoupure
        {
            get { return trayonBlessureCoupure; }
            set { trayonBlessureCoupure = value; }
        }

        private string trayonTemperature;

        public string TrayonTemperature
        {
            get { return trayonTemperature; }
            set { trayonTemperature = value; }
        }

        /// <summary>
        /// Equal NumAnimal strings fall back to date order; otherwise the NumAnimal strings decide.
        /// For example, "A12" on 3 Jan against "A12" on 1 Jan returns positive, so the later event
        /// sorts after the earlier one. NumAnimal is compared as text, not as a number, so "10"
        /// sorts before "9".
        /// </summary>
        public int CompareTo(ListeMammitesData other)
        {
            // String.Equals is an ordinal comparison, while String.CompareTo below uses the
            // current culture. Two identifiers that differ only in ways culture-aware comparison
            // treats as equal can reach the else branch and still return 0. A null NumAnimal on
            // this instance throws NullReferenceException.
            if (this.NumAnimal.Equals(other.NumAnimal))
            {
                return this.DateEvenement.CompareTo(other.DateEvenement);
            }
            else
            {
                return this.NumAnimal.CompareTo(other.NumAnimal);
            }
        }

        /// <summary>
        /// Overwrites 25 of this row's properties with the values from lmd. String properties end
        /// up referring to the same string instances, which is harmless because strings are
        /// immutable. The seven Trayon properties (Trayon, TrayonNoteGravite, TrayonEtatNormal,
        /// TrayonCrevasseGercure, TrayonNoduleVerrue, TrayonBlessureCoupure, TrayonTemperature) are
        /// not assigned, so they keep this instance's own values. A null lmd throws
        /// NullReferenceException on the first read.
        /// </summary>
        public void copieInfos(ListeMammitesData lmd)
        {
            this.AggravationAspectLait = lmd.AggravationAspectLait;
            this.AggravationEtatGeneral = lmd.AggravationEtatGeneral;
            this.AggravationEtatMamelle = lmd.AggravationEtatMamelle;
            this.AggravationNon = lmd.AggravationNon;
            this.AspectLaitAutre = lmd.AspectLaitAutre;
            this.AspectLaitGrumeaux = lmd.AspectLaitGrumeaux;
            this.AspectLaitNormal = lmd.AspectLaitNormal;
            this.AspectLaitReponseImpossible = lmd.AspectLaitReponseImpossible;
            // This changes one of the two sort keys. If this row already sits in a sorted list,
            // the list must be sorted again after copying.
            this.DateEvenement = lmd.DateEvenement;
            this.EtatGeneralAnimalAbattu = lmd.EtatGeneralAnimalAbattu;
            this.EtatGeneralChuteAppetit = lmd.EtatGeneralChuteAppetit;
            this.EtatGeneralNormal = lmd.EtatGeneralNormal;
            this.EtatGeneralTemperature = lmd.EtatGeneralTemperature;
            this.EtatMamelleChaude = lmd.EtatMamelleChaude;
            this.EtatMamelleDure = lmd.EtatMamelleDure;
            this.EtatMamelleEnflee = lmd.EtatMamelleEnflee;
            this.EtatMamelleNormal = lmd.EtatMamelleNormal;
            this.Evenement = lmd.Evenement;
            this.Filtre = lmd.Filtre;
            // NumAnimal is the primary sort key, so copying it can move this row into another
            // animal's group on the next sort.
            this.NumAnimal = lmd.NumAnimal;
            this.Observation1 = lmd.Observation1;
            this.Observation2 = lmd.Observation2;
            this.Site = lmd.Site;
            this.StadeMammaire = lmd.StadeMammaire;
            this.Unite = lmd.Unite;
        }
    }
}
