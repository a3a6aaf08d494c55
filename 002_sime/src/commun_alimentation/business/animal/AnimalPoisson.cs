/*
 * Holds one fish record: identifier, RFID, number of individuals, species, genre, and id/name
 * pairs for zone, basin, experiment, test and lot, all as plain get/set properties. Static CHAMP_
 * strings are built once, when the class is first used, by passing a lambda that selects each
 * property to Utilitaire.GetPropertyName. COLONNES then pairs some of these with display labels.
 * getValue lets callers read any of the properties by a string code instead of by direct access.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Spring.Context.Support;
using System.Linq.Expressions;
using sime.commun.helper;
using sime.commun_alimentation.form;

namespace sime.commun_alimentation.business.animal
{
    public class AnimalPoisson : Animal
    {
        /// <summary>
        /// Each property is named through a lambda rather than a literal, so renaming a property
        /// without updating these lines fails to compile instead of silently leaving a stale name.
        /// </summary>
        public static string CHAMP_IDENTIFIANT = Utilitaire.GetPropertyName<AnimalPoisson, string>(a => a.Identifiant);
        public static string CHAMP_RFID = Utilitaire.GetPropertyName<AnimalPoisson, string>(a => a.Rfid);
        public static string CHAMP_NBINDI = Utilitaire.GetPropertyName<AnimalPoisson, int>(a => a.NbIndi);
        public static string CHAMP_ESPECE_POISSON = Utilitaire.GetPropertyName<AnimalPoisson, string>(a => a.EspecePoisson);
        public static string CHAMP_GENRE = Utilitaire.GetPropertyName<AnimalPoisson, string>(a => a.Genre);
        public static string CHAMP_ID_ZONE = Utilitaire.GetPropertyName<AnimalPoisson, int>(a => a.IdZone);
        public static string CHAMP_NOM_ZONE = Utilitaire.GetPropertyName<AnimalPoisson, string>(a => a.NomZone);
        public static string CHAMP_ID_BASSIN = Utilitaire.GetPropertyName<AnimalPoisson, int>(a => a.IdBassin);
        public static string CHAMP_NOM_BASSIN = Utilitaire.GetPropertyName<AnimalPoisson, string>(a => a.NomBassin);
        public static string CHAMP_ID_EXPE = Utilitaire.GetPropertyName<AnimalPoisson, int>(a => a.IdExpe);
        public static string CHAMP_NOM_EXPE = Utilitaire.GetPropertyName<AnimalPoisson, string>(a => a.NomExpe);
        public static string CHAMP_ID_TEST = Utilitaire.GetPropertyName<AnimalPoisson, int>(a => a.IdTest);
        public static string CHAMP_NOM_TEST = Utilitaire.GetPropertyName<AnimalPoisson, string>(a => a.NomTest);
        public static string CHAMP_ID_LOT = Utilitaire.GetPropertyName<AnimalPoisson, int>(a => a.IdLot);
        public static string CHAMP_NOM_LOT = Utilitaire.GetPropertyName<AnimalPoisson, string>(a => a.NomLot);

   

        /// <summary>
        /// Only the name fields and Genre, RFID, NbIndi and Espece get columns, in this order.
        /// Identifiant and the numeric Id fields are not listed here, although getValue can still
        /// return them.
        /// </summary>
        public static IList<ColonneAnimauxTvlv> COLONNES = new List<ColonneAnimauxTvlv> 
        {
            new ColonneAnimauxTvlv (CHAMP_GENRE, "Genre", false, null),
            new ColonneAnimauxTvlv (CHAMP_RFID, "RFID", false, null),
            new ColonneAnimauxTvlv (CHAMP_NBINDI, "Nb d'individus", false, null),
            new ColonneAnimauxTvlv (CHAMP_ESPECE_POISSON, "Espèce", false, null),
            new ColonneAnimauxTvlv (CHAMP_NOM_LOT, "Lot", false, null),
            new ColonneAnimauxTvlv (CHAMP_NOM_EXPE, "Expérience", false, null),
            new ColonneAnimauxTvlv (CHAMP_NOM_TEST, "Test", false, null),
            new ColonneAnimauxTvlv(CHAMP_NOM_BASSIN,"Bassin", false, null),
            new ColonneAnimauxTvlv(CHAMP_NOM_ZONE,"Zone", false, null),
           
        };

        /// <summary>
        /// Starts empty, and nothing in this class adds entries, so lookups only find what other
        /// code puts in.
        /// </summary>
        public static IDictionary<TypeEntiteAnimal, string> MAP_TYPE_LOT_CHAMP = new Dictionary<TypeEntiteAnimal, string>();

        private string identifiant;
        public string Identifiant {
            get { return identifiant; }
            set { identifiant = value; }
        }

        private string rfid;
        public string Rfid
        {
            get { return rfid; }
            set { rfid = value; }
        }

      
             
        /// <summary>
        /// Not set by the constructor, so it reads 0 until assigned. This cannot be told apart from
        /// a real count of zero.
        /// </summary>
        private int nbIndi;
        public int NbIndi
        {
            get { return nbIndi; }
            set { nbIndi = value; }
        }

        private string especePoisson;
        public string EspecePoisson
        {
            get { return especePoisson; }
            set { especePoisson = value; }
        }
  
        private string genre;
        public string Genre
        {
            get { return genre; }
            set { genre = value; }
        }

        private int idZone;
        public int IdZone
        {
            get { return idZone; }
            set { idZone = value; }
        }
        private string nomZone;
        public string NomZone
        {
            get { return nomZone; }
            set { nomZone = value; }
        }

        private int idBassin;
        public int IdBassin
        {
            get { return idBassin; }
            set { idBassin = value; }
        }
        private string nomBassin;
        public string NomBassin
        {
            get { return nomBassin; }
            set { nomBassin = value; }
        }

        private int idExpe;
        public int IdExpe
        {
            get { return idExpe; }
            set { idExpe = value; }
        }

        private string nomExpe;
        public string NomExpe
        {
            get { return nomExpe; }
            set { nomExpe = value; }
        }

        private int idTest;
        public int IdTest
        {
            get { return idTest; }
            set { idTest = value; }
        }

        private string nomTest;
        public string NomTest
        {
            get { return nomTest; }
            set { nomTest = value; }
        }

        private int idLot;
        public int IdLot
        {
            get { return idLot; }
            set { idLot = value; }
        }

        private string nomLot;
        public string NomLot
        {
            get { return nomLot; }
            set { nomLot = value; }
        }

        /// <summary>
        /// Hands site and id to the base Animal constructor and sets none of this class's own
        /// properties, so every string here starts null and every int starts 0.
        /// </summary>
        public AnimalPoisson(Site_Alimentation site, string id) 
            : base(site, id)
        {
        }




        /// <summary>
        /// The case labels are literal strings written as the property names. The CHAMP_ constants
        /// are derived from lambdas instead, so if those constants are used as codes, a rename must
        /// be applied here by hand too.
        /// </summary>
        public override object getValue(string code)
        {
            // The string switch is case-sensitive: "nbindi" falls through to the default and
            // yields "", not the count.
            switch (code)
            {
                case "Identifiant":
                    return Identifiant;
                case "Rfid":
                    return Rfid;
                case "NbIndi":
                    // Int properties are returned boxed, so a caller gets an int inside an object,
                    // for example 0 for an unset IdLot, and must cast to compare numerically.
                    return NbIndi;
                case "EspecePoisson":
                    return EspecePoisson;
                case "Genre":
                    return Genre;
                case "IdZone":
                    return IdZone;
                case "NomZone":
                    return NomZone;
                case "IdBassin":
                    return IdBassin;
                case "NomBassin":
                    return NomBassin;
                case "IdExpe":
                    return IdExpe;
                case "NomExpe":
                    return NomExpe;
                case "IdTest":
                    return IdTest;
                case "NomTest":
                    return NomTest;
                case "IdLot":
                    return IdLot;
                case "NomLot":
                    return NomLot;


                // An unknown or null code gives an empty string rather than null or an exception,
                // so callers cannot tell a missing code from a name property that holds "".
                default:
                    return "";
            }
        }
    }
}
