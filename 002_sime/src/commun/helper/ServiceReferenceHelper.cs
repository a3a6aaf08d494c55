/*
 * Keeps, for each animal source, a list of criterion codes and a parallel list of display labels,
 * and builds Critere objects from them. ANIMAL_CODES and ANIMAL_LIBELLES use the same switch on a
 * source key to pick one list of a pair. ANIMAL_CRITERES puts the four common criteria first, then
 * pairs the source's codes and labels by index. The pairing holds only while each codes list and
 * its labels list keep the same length and order, so an entry added to one needs its counterpart
 * at the same position in the other.
 */
using System;
using System.Collections.Generic;
using sime.commun.business;

namespace sime.commun.helper
{
    public static class ServiceReferenceHelper
    {
        /// <summary>
        /// Criteria shared by every source; CODES_COMMUN[i] is labelled by LIBELLES_COMMUN[i], both
        /// four long.
        /// </summary>
        public static string[] CODES_COMMUN= { "NUM_ANIMAL", "DATE_NAIS", "SEXE","DATE_PRESENCE" };
        public static string[] LIBELLES_COMMUN = { "Numéro Animal", "Date de naissance","Sexe" ,"Date de présence"};

        /// <summary>
        /// These private pairs are read only through the switches below; position i of a CODES list
        /// is labelled by position i of its LIBELLES list.
        /// </summary>
        private static List<string> CODES_TEST = new List<string>() { "Bande", "Batiment", "Cage", "Cellule" };
        private static List<string> LIBELLES_TEST = new List<string>() { "Bande", "Batiment", "Cage", "Cellule" };

        /// <summary>
        /// GEEDOC pairs 24 codes with 24 labels; for example LotPesse at position 18 is shown as
        /// Lot Pesée.
        /// </summary>
        private static List<string> CODES_GEEDOC = new List<string>() { "CampagneRepro", "Famille", "Ipg", "Lignee", "Millesime",
            "DATE_pesee","DATE_repro","EtatPhysio","DATE_EtatPhysio","GroupeMiseBas","LotLutte","SaisonRepro","TypGen",
            "ModeAllaitement","LotPhysique","Reproducteur","DATE_Sortie","CodePesee","LotPesse","DATE_Depart","LibCodeDepart",
        "LibCauseDepart","LibGroupeDepart","ReproActif" };
        private static List<string> LIBELLES_GEEDOC = new List<string>() {   "Campagne de reproduction", "Famille", "IPG",
            "Lignée", "Millésime"
          ,"Date dernière pesée","Date de reproduction","Etat physiologique","Date Etat Physio","Groupe Mise bas","Lot de lutte","Saison de reproduction",
        "Type génétique","Mode d'allaitement","Lot Physique","Reproducteur (O/N)","Date de sortie","Code Pesée","Lot Pesée","Date de départ",
        "Code Départ","Cause Départ","Groupe Départ","Actif"};

        /// <summary>
        /// SIVOL pairs 17 codes with 17 labels; ElvNais at position 11 is shown as Domaine de
        /// naissance.
        /// </summary>
        private static List<string> CODES_SIVOL = new List<string>() { "Campagne", "Lignee", "IdTraitement" ,"NoBatiment", "NoInuav", "NoCellule",
        "NoCage","NoIntraCage","DATE_Arrivee","NoNais","LotNais","ElvNais","AnneeNais","Generation","DATE_Reforme","LibCodeReforme","LibCategorieReforme"};
        private static List<string> LIBELLES_SIVOL = new List<string>() { "Campagne", "Lignée", "IdTrait Sivol", "Batiment",
            "Inuav", "Cellule","Cage", "Intra cage","Date d'arrivée", "N° de naissance", "Lot de naissance", "Domaine de naissance", 
        "Année de naissance", "Génération", "Date réforme", "Code réforme","Catégorie réforme"};

        private static List<string> CODES_MARGAUB = new List<string>() { "NumTrav", "CampagneNais", "CampagneRepro","Lignee", "Localisation", "LotExpe",
        "LotsVirtuel","Protocole","NumRfid","Ipg","DATE_Sortie"  };
        private static List<string> LIBELLES_MARGAUB = new List<string>() { "Numéro de travail", "Campagne de naissance", "Campagne de reproduction",
            "Lignée", "Localisation",
        "Lot Expérimental", "Lots virtuels", "Protocole", "Numéro Rfid","Ipg","Date de sortie"};

        /// <summary>
        /// MARGAUP pairs 16 codes with 16 labels; CodeProtocole is labelled Protocole and CodeExpe
        /// Lot Expérimental, so a label does not always echo its code.
        /// </summary>
        private static List<string> CODES_MARGAUP = new List<string>() { 
        "NumNation", "NumTalbezo", "Nom","CodeTypeGene","Transgene","Batiment","Salle",
        "Loge","CodeProtocole","CodeExpe","BandeRepro","BandeCrois","NumRfid","Statut", "INT_Age","DATE_Sortie" };
        private static List<string> LIBELLES_MARGAUP = new List<string>() { "Numéro national", "Numéro Talbezo","Nom Animal",
        "Code Type génétique","Code Transgène","Bâtiment","Salle","Loge","Protocole","Lot Expérimental",
        "Bande de reproduction","Bande de croissance","RFID","Statut","Age", "Date de sortie" };

        private static List<string> CODES_GEEL = new List<string>() { "Cellule", "Lot", "Cage","Genotype","DATE_Sevrage","Bdeng",
        "CodeSortie","DATE_Sortie","CodeMiseBas","DATE_DerniereMiseBas", "CodeSanitaire1","CodeSanitaire2"};
        private static List<string> LIBELLES_GEEL = new List<string>() { "Cellule", "Lot", "Cage", "Génotype", "Date Sevrage", "Bande d'engraissement",
        "Code Sortie","Date Sortie","Code Mise bas","Date dernière mise bas", "Code sanitaire 1", "Code sanitaire 2" };

        private static List<string> CODES_ALADIN = new List<string>() { "Nom", "NumTravail","Ipg", "Race","TypeAnimal","DATE_Loc","HeureLoc","Localisation" };
        private static List<string> LIBELLES_ALADIN = new List<string>() { "Nom", "Numéro de travail","Ipg", "Race","Type Animal","Date de localisation","Heure de localisation","Localisation" };

        private static List<string> CODES_POISSON = new List<string>() { "Genre", "Rfid","NbIndi", "EspecePoisson","Lot", "Bassin", "Zone" };
        private static List<string> LIBELLES_POISSON = new List<string>() { "Genre", "Rfid","Nb d'individus", "Espece", "Lot", "Bassin", "Zone" };

        private static List<string> CODES_PORSTA = new List<string>() { "NumTrav", "Batiment","Salle", "PCase","Bande","NumAnl","Race","Castre","CodeProto","SitePorsta" };
        private static List<string> LIBELLES_PORSTA = new List<string>() { "Numéro de travail", "Bâtiment", "Salle", "Case","Bande","Numéro animal","Race","Castré Oui/Non","Code Protocole","Site" };

        private static List<string> CODES_EQUIN = new List<string>() { "EspeceCsv","Transpondeur", "Categorie","Race", "DATE_Entree", "DATE_Sortie", "Lieu","DATE_Lieu" };
        private static List<string> LIBELLES_EQUIN = new List<string>() { "Espèce", "Transpondeur", "Catégorie", "Race", "Date d'entrée", "Date de sortie", "Lieu","Date du lieu" };

        /// <summary>
        /// ASTER pairs 18 codes with 18 labels, the last six splitting location and lot into day
        /// and night.
        /// </summary>
        private static List<string> CODES_ASTER = new List<string>() { "Nom", "NumTravail", "Ipg","Race", "DATE_Entree", "Systeme", "TypeAnimal","Groupe","Mere","Pere","DATE_Reforme",
        "Annee","LocalisationJour","LocalisationNuit","NumLotJour","NumLotNuit","NomLotJour","NomLotNuit"};
        private static List<string> LIBELLES_ASTER = new List<string>() { "Nom", "Numéro de travail", "Ipg", "Race", "Date d'entrée", "Système", 
        "Type Animal", "Groupe","Mère","Père","Date de réforme","Année","Localisation jour","Localisation nuit","Num. lot jour","Num. lot nuit","Nom lot jour","Nom lot nuit" };

        private static List<string> CODES_ZENVERIA = new List<string>() { "Nom", "AnneeNais", "Age","Local",  "Pere", "Mere","DATE_Arrivee", "DATE_Exit","DATE_Mort" };
        private static List<string> LIBELLES_ZENVERIA = new List<string>() { "Nom", "Année de Naissance", "Age", "Local", "Numéro du Père", "Numéro de la Mère", "Date d'arrivée", "Date de sortie", "Date de mort" };

        /// <summary>
        /// Returns a new list holding the source's codes, so callers can change it without touching
        /// the static lists. Matching is exact and case-sensitive: an unknown key, a lowercase key
        /// or null matches no case and returns an empty list.
        /// </summary>
        public static List<string> ANIMAL_CODES(string bd)
        {
            List<string> list = new List<string>();

            switch (bd)
            {
                case "TEST":
                    list.AddRange(CODES_TEST);
                    break;

                case "GEEDOC":
                    list.AddRange(CODES_GEEDOC);
                    break;
                case "SIVOL":
                    list.AddRange(CODES_SIVOL);
                    break;
                case "MARGAUB":
                    list.AddRange(CODES_MARGAUB);
                    break;
                case "GEEL":
                    list.AddRange(CODES_GEEL);
                    break;
                case "MARGAUP":
                    list.AddRange(CODES_MARGAUP);
                    break;
                case "ALADIN":
                    list.AddRange(CODES_ALADIN);
                    break;
                case "POISSON":
                    list.AddRange(CODES_POISSON);
                    break;
                case "PORSTA":
                    list.AddRange(CODES_PORSTA);
                    break;
                // The CSV_EQUINS key selects the EQUIN pair, so the key differs from the list
                // names.
                case "CSV_EQUINS":
                    list.AddRange(CODES_EQUIN);
                    break;
                case "ASTER":
                    list.AddRange(CODES_ASTER);
                    break;
                case "ZENVERIA":
                    list.AddRange(CODES_ZENVERIA);
                    break;
            }
            return list;
        }

        /// <summary>
        /// Must list the same keys as ANIMAL_CODES; a source added to only one switch leaves
        /// ANIMAL_CRITERES with codes and no labels.
        /// </summary>
        public static List<string> ANIMAL_LIBELLES(string bd)
        {
            List<string> list = new List<string>();

            switch (bd)
            {
                case "TEST":
                    list.AddRange(LIBELLES_TEST);
                    break;

                case "GEEDOC":
                    list.AddRange(LIBELLES_GEEDOC);
                    break;
                case "SIVOL":
                    list.AddRange(LIBELLES_SIVOL);
                    break;
                case "MARGAUB":
                    list.AddRange(LIBELLES_MARGAUB);
                    break;
                case "GEEL":
                    list.AddRange(LIBELLES_GEEL);
                    break;
                case "MARGAUP":
                    list.AddRange(LIBELLES_MARGAUP);
                    break;
                case "ALADIN":
                    list.AddRange(LIBELLES_ALADIN);
                    break;
                case "POISSON":
                    list.AddRange(LIBELLES_POISSON);
                    break;
                case "PORSTA":
                    list.AddRange(LIBELLES_PORSTA);
                    break;
                case "CSV_EQUINS":
                    list.AddRange(LIBELLES_EQUIN);
                    break;
                case "ASTER":
                    list.AddRange(LIBELLES_ASTER);
                    break;
                case "ZENVERIA":
                    list.AddRange(LIBELLES_ZENVERIA);
                    break;
            }
            return list;
        }

        /// <summary>
        /// Always starts with the four common criteria, so an unknown key still yields four. For
        /// POISSON the result has 4 + 7 = 11 criteria: NUM_ANIMAL with Numéro Animal first, then
        /// Genre with Genre through Zone with Zone.
        /// </summary>
        public static List<Critere> ANIMAL_CRITERES(string bd)
        {
            List<Critere> liste = new List<Critere>();
            // Indexes LIBELLES_COMMUN within the bound of CODES_COMMUN, so both arrays must keep
            // the same length.
            for (int i = 0; i < CODES_COMMUN.Length; i++)
            {
                Critere critere = new Critere();
                critere.Code = CODES_COMMUN[i];
                critere.Libelle = LIBELLES_COMMUN[i];
                liste.Add(critere);
            }

            List<string> listeCodes = ANIMAL_CODES(bd);
            List<string> listeLibelles = ANIMAL_LIBELLES(bd);
            // Bounded by the codes count and indexing the labels with the same i; a labels list
            // shorter than its codes list throws ArgumentOutOfRangeException here, and extra
            // labels are ignored.
            for (int i = 0; i < listeCodes.Count; i++)
            {
                Critere critere = new Critere();
                critere.Code= listeCodes[i];
                critere.Libelle = listeLibelles[i];
                liste.Add(critere); 
            }
            return liste;
        }
    }
}
