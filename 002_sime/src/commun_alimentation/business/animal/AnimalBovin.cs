/*
 * Extends Animal with bovine attributes: campaign, lineage, location, lot, protocol and identifier
 * strings, an optional exit date and a set of virtual lot names. The static constructor fills each
 * CHAMP_ field by passing Utilitaire.GetPropertyName a lambda that selects the matching property.
 * It then builds COLONNES and MAP_TYPE_LOT_CHAMP from those fields. getValue returns a property
 * value from a code string, and ToString prefers the work number.
 */
using sime.commun.helper;
using sime.commun_alimentation.form;
using System;
using System.Collections.Generic;

namespace sime.commun_alimentation.business.animal
{
    public class AnimalBovin : Animal
    {

        /// <summary>
        /// These public static fields are set only in the static constructor, which runs before any
        /// of them is read, and they serve as keys in COLONNES and MAP_TYPE_LOT_CHAMP.
        /// </summary>
        public static String CHAMP_CAMPAGNE_NAISSANCE;
        public static String CHAMP_CAMPAGNE_REPRO;
        public static String CHAMP_LIGNEE;
        public static String CHAMP_LOCALISATION;
        public static String CHAMP_LOT_EXPE;
        public static String CHAMP_LOTS_VIRTUELS;
        public static String CHAMP_LISTE_LOTS_VIRTUELS;
        public static String CHAMP_PROTOCOLE;
        public static String CHAMP_NUM_TALBEZO;
        public static String CHAMP_IPG;
        public static String CHAMP_NUM_TRAV;
        public static String CHAMP_NUM_RFID;
        public static String CHAMP_DATE_SORTIE;

        /// <summary>
        /// The list order sets the order of the column entries, and only the exit-date entry passes
        /// true as the third argument.
        /// </summary>
        public static IList<ColonneAnimauxTvlv> COLONNES;

        /// <summary>
        /// An experimental lot maps to the single LotExpe string, while a virtual lot maps to the
        /// ListeLotsVirtuels set rather than to the LotsVirtuel string.
        /// </summary>
        public static IDictionary<TypeEntiteAnimal, String> MAP_TYPE_LOT_CHAMP;

        private string campagneNaissance;
        private string campagneRepro;
        private string lignee;
        private string localisation;
        private string lotExpe;
        private string lotsVirtuel;
        /// <summary>
        /// The constructor sets this to an empty HashSet, but the public setter can replace it with
        /// any set, including null.
        /// </summary>
        private ISet<string> listeLotsVirtuels;
        private string protocole;
        private string numTalbezo;
        private string ipg;
        private string numTrav;
        private string numRfid;
        /// <summary>
        /// Nullable, so it stays null while the animal has no exit date.
        /// </summary>
        private DateTime? dateSortie;

        static AnimalBovin()
        {
            CHAMP_CAMPAGNE_NAISSANCE = Utilitaire.GetPropertyName<AnimalBovin, String>(a => a.CampagneNaissance);
            CHAMP_CAMPAGNE_REPRO = Utilitaire.GetPropertyName<AnimalBovin, String>(a => a.CampagneRepro);
            CHAMP_LIGNEE = Utilitaire.GetPropertyName<AnimalBovin, String>(a => a.Lignee);
            CHAMP_LOCALISATION = Utilitaire.GetPropertyName<AnimalBovin, String>(a => a.Localisation);
            CHAMP_LOT_EXPE = Utilitaire.GetPropertyName<AnimalBovin, String>(a => a.LotExpe);
            CHAMP_LOTS_VIRTUELS = Utilitaire.GetPropertyName<AnimalBovin, String>(a => a.LotsVirtuel);
            // The second type argument differs here because this property is a set rather than a
            // string.
            CHAMP_LISTE_LOTS_VIRTUELS = Utilitaire.GetPropertyName<AnimalBovin, ISet<string>>(a => a.ListeLotsVirtuels);
            CHAMP_PROTOCOLE = Utilitaire.GetPropertyName<AnimalBovin, String>(a => a.Protocole);
            CHAMP_NUM_TALBEZO = Utilitaire.GetPropertyName<AnimalBovin, String>(a => a.NumTalbezo);
            CHAMP_IPG = Utilitaire.GetPropertyName<AnimalBovin, String>(a => a.Ipg);
            CHAMP_NUM_TRAV = Utilitaire.GetPropertyName<AnimalBovin, String>(a => a.NumTrav);
            CHAMP_NUM_RFID = Utilitaire.GetPropertyName<AnimalBovin, String>(a => a.NumRfid);
            // The property is named DATE_Sortie, so this field gets that name and not a
            // "DateSortie" form.
            CHAMP_DATE_SORTIE = Utilitaire.GetPropertyName<AnimalBovin, DateTime?>(a => a.DATE_Sortie);

            COLONNES = new List<ColonneAnimauxTvlv>()
            {
                new ColonneAnimauxTvlv(CHAMP_NUM_TRAV, "Numéro de travail", false),
                new ColonneAnimauxTvlv(CHAMP_CAMPAGNE_NAISSANCE, "Campagne de naissance", false),
                new ColonneAnimauxTvlv(CHAMP_CAMPAGNE_REPRO, "Campagne de reproduction", false),
                new ColonneAnimauxTvlv(CHAMP_LIGNEE, "Lignée", false),
                new ColonneAnimauxTvlv(CHAMP_LOCALISATION, "Localisation", false),
                new ColonneAnimauxTvlv(CHAMP_LOT_EXPE, "Lot expérimental", false),
                new ColonneAnimauxTvlv(CHAMP_LOTS_VIRTUELS, "Lots virtuels", false),
                new ColonneAnimauxTvlv(CHAMP_PROTOCOLE, "Protocole", false),
                new ColonneAnimauxTvlv(CHAMP_NUM_RFID, "Numéro RFID", false),
                new ColonneAnimauxTvlv(CHAMP_IPG, "IPG", false),
                new ColonneAnimauxTvlv(CHAMP_DATE_SORTIE, "Date de sortie", true)
            };

            MAP_TYPE_LOT_CHAMP = new Dictionary<TypeEntiteAnimal, String>()
            {
                { TypeEntiteAnimal.LOT_EXPERIMENTAL, CHAMP_LOT_EXPE },
                { TypeEntiteAnimal.LOT_VIRTUEL, CHAMP_LISTE_LOTS_VIRTUELS }
            };
        }

        public string CampagneNaissance
        {
            get { return campagneNaissance; }
            set { campagneNaissance = value; }
        }

        public string CampagneRepro
        {
            get { return campagneRepro; }
            set { campagneRepro = value; }
        }

        public string Lignee
        {
            get { return lignee; }
            set { lignee = value; }
        }

        public string Localisation
        {
            get { return localisation; }
            set { localisation = value; }
        }

        public string LotExpe
        {
            get { return lotExpe; }
            set { lotExpe = value; }
        }

        public string LotsVirtuel
        {
            get { return lotsVirtuel; }
            set { lotsVirtuel = value; }
        }

        public ISet<string> ListeLotsVirtuels
        {
            get { return listeLotsVirtuels; }
            set { listeLotsVirtuels = value; }
        }

        public string Protocole
        {
            get { return protocole; }
            set { protocole = value; }
        }

        public string NumTalbezo
        {
            get { return numTalbezo; }
            set { numTalbezo = value; }
        }

        public string Ipg
        {
            get { return ipg; }
            set { ipg = value; }
        }

        public string NumTrav
        {
            get { return numTrav; }
            set { numTrav = value; }
        }

        public string NumRfid
        {
            get { return numRfid; }
            set { numRfid = value; }
        }

        public DateTime? DATE_Sortie
        {
            get { return dateSortie; }
            set { dateSortie = value; }
        }

        public AnimalBovin(Site_Alimentation site, string id)
            : base(site, id)
        {
            // Starting with an empty set lets callers add lot names without a null check, and the
            // HashSet keeps each name only once.
            ListeLotsVirtuels = new HashSet<string>();
        }

        /// <summary>
        /// The case labels are literal strings that equal the property names, not the CHAMP_
        /// constants. Any code not listed returns an empty string and does not fall back to Animal;
        /// for example, "ListeLotsVirtuels" returns "". A listed property that was never set
        /// returns null, which is distinct from that "" default.
        /// </summary>
        public override object getValue(string code)
        {
            switch (code)
            {
                case "CampagneNaissance":
                    return CampagneNaissance;
                case "CampagneRepro":
                    return CampagneRepro;
                case "Lignee":
                    return Lignee;
                case "Localisation":
                    return Localisation;
                case "LotExpe":
                    return LotExpe;
                case "LotsVirtuel":
                    return LotsVirtuel;
                case "Protocole":
                    return Protocole;
                case "NumTalbezo":
                    return NumTalbezo;
                case "Ipg":
                    return Ipg;
                case "NumTrav":
                    return NumTrav;
                case "NumRfid":
                    return NumRfid;
                // The nullable date is returned boxed, so callers get null when no exit date is
                // set and a DateTime otherwise.
                case "DATE_Sortie":
                    return DATE_Sortie;
                default:
                    return "";
            }
        }

        public override string ToString()
        {
            // A NumTrav that is null, empty or only whitespace, such as "  ", falls back to
            // Animal's ToString, so the work number is shown only when it has visible text.
            return string.IsNullOrWhiteSpace(NumTrav) ? base.ToString() : NumTrav;
        }
    }
}
