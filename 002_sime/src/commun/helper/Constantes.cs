/*
 * Holds shared application constants: version labels, names of CSV files, the local temporary
 * directory, and date and time patterns.
 */
namespace sime.commun.helper
{
    public static class Constantes
    {
        /// <summary>
        /// VERSION_NUMERO is the digits of VERSION_LIBELLE without the dots, so change both
        /// together.
        /// </summary>
        public static int VERSION_NUMERO = 210;
        public static string VERSION_LIBELLE = "2.1.0";
        public static string VERSION_DATE = "22/10/2018";
        
        public static string NOM_FICHIER_MARCENAT = "AldaRen_Marcenat-laitier.csv";
        public static string NOM_FICHIER_THEIX_OVINS = "AldaRen_Theix-ovins.csv";
        public static string NOM_FICHIER_LAQUEUILLE_ALLAITANT = "AldaRen_Laqueuille-allaitant.csv";
        public static string NOM_FICHIER_LAQUEUILLE_OVINS = "AldaRen_Laqueuille-ovins.csv";
        public static string NOM_FICHIER_THEIX_ANNEXE = "AldaRen_Theix-annexe.csv";
        public static string NOM_FICHIER_THEIX_LAITIER = "AldaRen_Theix-laitier.csv";
        public static string NOM_FICHIER_THEIX_BOVINS = "AldaRen_Theix-bovins.csv";
        /// <summary>
        /// XXXX is the part that MajFichierAster replaces with the year.
        /// </summary>
        public static string NOM_FICHIER_ASTER_MIRECOURT = "ASTER_XXXX.csv";
        public static string NOM_FICHIER_LERHEU = "AldaRen_UETP-LERHEU.csv";
        public static string NOM_FICHIER_UEPAO_EQUIN = "Ani_Equins_DRAVEREX_Sanitaire.csv";
        public static string NOM_FICHIER_UEPAO_EQUIN_LOGEMENT = "Logement_Equins_DRAVEREX_Sanitaire.csv";
        public static string REP_TEMP = "c:\\temp";
        /// <summary>
        /// Matches dd/MM/yyyy with day 01–31, month 01–12 and year 1000–2999. Days are not checked
        /// against the month, so 31/02 passes.
        /// </summary>
        public static string FORMAT_DATE = "^(([1-2]\\d|0[1-9]|[3][0-1])\\/([0][1-9]|[1][0-2])\\/[1-2][0-9]\\d{2})$";
        public static string FORMAT_HEURE = "HH:mm";

    }
}
