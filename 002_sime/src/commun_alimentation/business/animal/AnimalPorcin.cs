/*
 * Holds one pig's record (identifiers, housing location, protocol, batch, RFID, status, age,
 * transgene code and exit date) as a subclass of Animal. Static field-name strings are built by
 * passing each property selector to Utilitaire.GetPropertyName, then reused to build the column
 * list and the entity-type map. getValue returns a property value from its name as a string, so
 * callers can read fields without knowing the concrete type.
 */
using System;
using System.Collections.Generic;
using sime.commun_alimentation.form;
using sime.commun.helper;

namespace sime.commun_alimentation.business.animal
{
    /// <summary>
    /// Built from a site and an id through the base constructor, and all other data is set
    /// afterwards through the public properties.
    /// </summary>
    public class AnimalPorcin : Animal
    {
        // Nom champ 
        public static String CHAMP_NUM_NATION = Utilitaire.GetPropertyName<AnimalPorcin, String>(a => a.NumNation);
        public static String CHAMP_NUM_TALBEZO = Utilitaire.GetPropertyName<AnimalPorcin, String>(a => a.NumTalbezo);
        public static String CHAMP_NOM = Utilitaire.GetPropertyName<AnimalPorcin, String>(a => a.Nom);
        public static String CHAMP_CODE_TYPE_GENE = Utilitaire.GetPropertyName<AnimalPorcin, String>(a => a.CodeTypeGene);
        public static String CHAMP_BATIMENT = Utilitaire.GetPropertyName<AnimalPorcin, String>(a => a.Batiment);
        public static String CHAMP_SALLE = Utilitaire.GetPropertyName<AnimalPorcin, String>(a => a.Salle);
        public static String CHAMP_LOGE = Utilitaire.GetPropertyName<AnimalPorcin, String>(a => a.Loge);
        public static String CHAMP_CODE_PROTOCOLE = Utilitaire.GetPropertyName<AnimalPorcin, String>(a => a.CodeProtocole);
        public static String CHAMP_CODE_EXPE = Utilitaire.GetPropertyName<AnimalPorcin, String>(a => a.CodeExpe);
        public static String CHAMP_BANDE_REPRO = Utilitaire.GetPropertyName<AnimalPorcin, String>(a => a.BandeRepro);
        public static String CHAMP_BANDE_CROIS = Utilitaire.GetPropertyName<AnimalPorcin, String>(a => a.BandeCrois);
        public static String CHAMP_NUM_RFID = Utilitaire.GetPropertyName<AnimalPorcin, String>(a => a.NumRfid);
        public static String CHAMP_STATUT = Utilitaire.GetPropertyName<AnimalPorcin, String>(a => a.Statut);
        /// <summary>
        /// The int type argument matches INT_Age being Int32, and the selector would not compile
        /// with String here.
        /// </summary>
        public static String CHAMP_AGE = Utilitaire.GetPropertyName<AnimalPorcin, int>(a => a.INT_Age);
        public static String CHAMP_TRANSGENE = Utilitaire.GetPropertyName<AnimalPorcin, String>(a => a.Transgene);
        /// <summary>
        /// DateTime? is needed because DATE_Sortie is nullable.
        /// </summary>
        public static String CHAMP_DATE_SORTIE = Utilitaire.GetPropertyName<AnimalPorcin, DateTime?>(a => a.DATE_Sortie);

        /// <summary>
        /// Static initializers run in textual order, so this list must stay below the CHAMP fields
        /// it reads, or it would be built from null names. Entries keep the order written here. The
        /// third argument is true only for the exit-date column and false for all fifteen others.
        /// </summary>
        public static IList<ColonneAnimauxTvlv> COLONNES = new List<ColonneAnimauxTvlv>()
        {
            new ColonneAnimauxTvlv(AnimalPorcin.CHAMP_NUM_NATION,"Numéro national",false),
            new ColonneAnimauxTvlv(AnimalPorcin.CHAMP_NUM_TALBEZO,"Numéro Talbezo",false),
            new ColonneAnimauxTvlv(AnimalPorcin.CHAMP_NOM,"Nom animal",false),
            new ColonneAnimauxTvlv(AnimalPorcin.CHAMP_CODE_TYPE_GENE,"Code type génétique",false),
            new ColonneAnimauxTvlv(AnimalPorcin.CHAMP_BATIMENT,"Bâtiment",false),
            new ColonneAnimauxTvlv(AnimalPorcin.CHAMP_SALLE,"Salle",false),
            new ColonneAnimauxTvlv(AnimalPorcin.CHAMP_LOGE,"Loge",false),
            new ColonneAnimauxTvlv(AnimalPorcin.CHAMP_CODE_PROTOCOLE,"Protocole",false),
            new ColonneAnimauxTvlv(AnimalPorcin.CHAMP_CODE_EXPE,"Lot expérimental",false),
            new ColonneAnimauxTvlv(AnimalPorcin.CHAMP_BANDE_REPRO,"Bande de reproduction",false),
            new ColonneAnimauxTvlv(AnimalPorcin.CHAMP_BANDE_CROIS,"Bande de croissance",false),
            new ColonneAnimauxTvlv(AnimalPorcin.CHAMP_NUM_RFID,"RFID",false),
            new ColonneAnimauxTvlv(AnimalPorcin.CHAMP_STATUT,"Statut",false),
            new ColonneAnimauxTvlv(AnimalPorcin.CHAMP_AGE,"Âge",false),
            new ColonneAnimauxTvlv(AnimalPorcin.CHAMP_TRANSGENE,"Code transgène",false),
            new ColonneAnimauxTvlv(AnimalPorcin.CHAMP_DATE_SORTIE,"Date de sortie",true)
        };

        /// <summary>
        /// Holds a single entry, so only LOT_EXPERIMENTAL resolves to a field (CodeExpe), and using
        /// the indexer with any other TypeEntiteAnimal throws KeyNotFoundException.
        /// </summary>
        public static IDictionary<TypeEntiteAnimal, String> MAP_TYPE_LOT_CHAMP = new Dictionary<TypeEntiteAnimal, String>
        {
            { TypeEntiteAnimal.LOT_EXPERIMENTAL  , CHAMP_CODE_EXPE}
        };

        public String NumNation { get; set; }
        public String NumTalbezo { get; set; }
        public String Nom { get; set; }
        public String CodeTypeGene { get; set; }
        public String Batiment { get; set; }
        public String Salle { get; set; }
        public String Loge { get; set; }
        public String CodeProtocole { get; set; }
        public String CodeExpe { get; set; }
        public String BandeRepro { get; set; }
        public String BandeCrois { get; set; }
        public String NumRfid { get; set; }
        public String Statut { get; set; }
        /// <summary>
        /// Defaults to 0 when never set, whereas the String properties default to null.
        /// </summary>
        public Int32 INT_Age { get; set; }
        public String Transgene { get; set; }
        /// <summary>
        /// Null means no exit date has been recorded.
        /// </summary>
        public DateTime? DATE_Sortie { get; set; }


        /// <summary>
        /// Leaves every property at its default, so getValue returns null (or 0 for age) until the
        /// fields are filled.
        /// </summary>
        public AnimalPorcin(Site_Alimentation site, String id) : base(site, id)
        {
        }

        /// <summary>
        /// String switch matching is ordinal and case-sensitive, so "nom" falls to the default
        /// branch while "Nom" returns Nom. Value-type results come back boxed: INT_Age as a boxed
        /// Int32, DATE_Sortie as null or a boxed DateTime.
        /// </summary>
        public override Object getValue(String code)
        {

            switch (code)
            {
                // "Ipg" falls through to the NumNation branch, so both codes return the national
                // number.
                case "Ipg":
                case "NumNation":
                    return NumNation;
                case "NumTalbezo":
                    return NumTalbezo;
                case "Nom":
                    return Nom;
                case "CodeTypeGene":
                    return CodeTypeGene;
                case "Batiment":
                    return Batiment;
                case "Salle":
                    return Salle;
                case "Loge":
                    return Loge;
                case "CodeProtocole":
                    return CodeProtocole;
                case "CodeExpe":
                    return CodeExpe;
                case "BandeRepro":
                    return BandeRepro;
                case "BandeCrois":
                    return BandeCrois;
                case "NumRfid":
                    return NumRfid;
                case "Statut":
                    return Statut;
                case "INT_Age":
                    return INT_Age;
                case "Transgene":
                    return Transgene;
                case "DATE_Sortie":
                    return DATE_Sortie;
                // An unknown code yields "" rather than null, which differs from an unset string
                // property (null) but matches a property explicitly set to "".
                default:
                    return "";
            }
        }
    }
}
