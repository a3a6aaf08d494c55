using System;
using System.Collections.Generic;
using sime.commun_alimentation.business.animal;
using sime.commun.helper;
using System.IO;
using System.Windows.Forms;
using System.Linq;
using sime.commun_alimentation.business;

namespace sime.commun_alimentation.helper
{
    /// <summary>
    /// Reads the semicolon-separated animal exports placed in Constantes.REP_TEMP for the three
    /// source systems. The first line of every file is a header and is skipped.
    /// </summary>
    public class TraiterFicherCSV_Alimentation
    {
        /// <summary>
        /// Analyse le fichier .csv et retourne la liste des animaux correspondants.
        /// </summary>
        /// <param name="site">
        /// Objet contenant les informations relatives au site.
        /// </param>
        /// <param name="nomFichier">
        /// Nom du fichier .csv à traiter.
        /// </param>
        public static List<AnimalAladin> GetAnimauxAladin(Site_Alimentation site, string nomFichier)
        {

            // An empty list is returned when the file does not exist, so a missing file cannot be
            // told apart from a file with only a header.
            List<AnimalAladin> listeAnimaux = new List<AnimalAladin>();

            // Chemin complet du fichier .csv
            string nom_fic = Constantes.REP_TEMP + System.IO.Path.DirectorySeparatorChar + nomFichier;

            if (System.IO.File.Exists(nom_fic))
            {
                string line;
                int ligne = 0;

                // The reader is closed only after the loop ends, so a short line
                // (IndexOutOfRangeException) or a bad date (FormatException) leaves the file open
                // and passes the exception to the caller.
                System.IO.StreamReader readSR = new System.IO.StreamReader(nom_fic);


                //Pour chaque ligne          
                while ((line = readSR.ReadLine()) != null)
                {
                    ligne++;
                    if (ligne == 1) //On ignore la première ligne qui ne contient pas de données
                        continue;

                    // Expects at least 11 columns: numéro, nom, n° travail, IPG, naissance, race,
                    // sexe code, type, date loc, heure loc, localisation.
                    string[] values = line.Split(';');

                    //Création de l'instance
                    AnimalAladin animal = new AnimalAladin(site, values[3]);

                    animal.Ipg = values[3];
                    animal.Numero = values[0];
                    animal.NumTravail = values[2];
                    animal.Nom = values[1];
                    // Convert.ToDateTime follows the current culture, so dates are read in the
                    // workstation's format.
                    animal.DateNaissance = Convert.ToDateTime(values[4]);
                    animal.Race = values[5];
                    animal.Sexe = "N/A";
                    // Split never yields null elements, so the sex code decides alone: "1" gives
                    // M, "2" gives F, and anything else stays N/A.
                    if (values[6] != null)
                    {
                        if (values[6].Equals("1"))
                            animal.Sexe = "M";
                        if (values[6].Equals("2"))
                            animal.Sexe = "F";
                    }
                    animal.TypeAnimal = values[7];
                    animal.DATE_Loc = Convert.ToDateTime(values[8]);
                    animal.HeureLoc = values[9];
                    animal.Localisation = values[10];

                    listeAnimaux.Add(animal);
                }
                readSR.Close();
            }
            return listeAnimaux;
        }


        /// <summary>
        /// Analyse le fichier .csv et retourne la liste des animaux correspondants.
        /// </summary>
        /// <param name="site">
        /// Objet contenant les informations relatives au site.
        /// </param>
        /// <param name="nomFichier">
        /// Nom du fichier .csv à traiter.
        /// </param>
        public static List<AnimalPorsta> GetAnimauxPorsta(Site_Alimentation site, string nomFichier)
        {
            List<AnimalPorsta> listeAnimaux = new List<AnimalPorsta>();

            // Chemin complet du fichier .csv
            string nom_fic = Constantes.REP_TEMP + System.IO.Path.DirectorySeparatorChar + nomFichier;

            if (System.IO.File.Exists(nom_fic))
            {
                string line;
                int ligne = 0;

                System.IO.StreamReader readSR = new System.IO.StreamReader(nom_fic);


                //Pour chaque ligne          
                while ((line = readSR.ReadLine()) != null)
                {
                    ligne++;
                    if (ligne == 1) //On ignore la première ligne qui ne contient pas de données
                        continue;

                    // Expects at least 12 columns. Column 7 (N° ANL) is used both as the identity
                    // passed to the constructor and as Numero.
                    string[] values = line.Split(';');

                    //Création de l'instance
                    AnimalPorsta animal = new AnimalPorsta(site, values[7]);

                    animal.Numero = values[7]; //N° ANL
                    animal.SitePorsta = values[0];
                    animal.Batiment = values[1];
                    animal.Salle = values[2];
                    animal.PCase = values[3];
                    animal.Bande = values[4];
                    animal.NumTravPs = values[5];
                    animal.NumTravEng = values[6];
                    animal.NumAnl = values[7];
                    animal.DateNaissance = Convert.ToDateTime(values[8]);
                    animal.Race = values[9];
                    animal.Sexe = "N/A";

                    // Column 10 holds both sex and castration, e.g. "2012E1305W CASTRE". The
                    // leading digit gives sex (1 = F, 2 or 3 = M) and the trailing word gives
                    // castration (CASTRE = Oui, ENTIER = Non, otherwise empty).
                    if (values[10] != null)
                    {
                        if (values[10].StartsWith("1"))
                            animal.Sexe = "F";
                        if (values[10].StartsWith("2") ||  values[10].StartsWith("3"))
                            animal.Sexe = "M";
                    }
                    //castré ? 2012E1305W CASTRE
                    animal.Castre = "";
                    if (values[10] != null)
                    {
                        if (values[10].EndsWith("CASTRE"))
                            animal.Castre = "Oui";
                        if (values[10].EndsWith("ENTIER"))
                            animal.Castre = "Non";
                    }
                    
                    animal.CodeProto = values[11];

                    listeAnimaux.Add(animal);
                }
                readSR.Close();
            }
            return listeAnimaux;
        }


        /// <summary>
        /// Analyse les fichiers .csv des animaux et du logement et retourne les animaux présents à la date donnée.
        /// </summary>
        /// <param name="site">
        /// Objet contenant les informations relatives au site.
        /// </param>
        /// <param name="nomFichierAnimal">
        /// Nom du fichier .csv des animaux.
        /// </param>
        /// <param name="nomFichierLogement">
        /// Nom du fichier .csv du logement.
        /// </param>
        /// <param name="date">
        /// Date de présence des animaux.
        /// </param>
        public static List<AnimalEquin> GetAnimauxEquin(Site_Alimentation site, string nomFichierAnimal, string nomFichierLogement, DateTime date)
        {
            // Reads the animal file first, then uses the housing file to set location on animals
            // already loaded. It returns only animals present on the given date.
            List<AnimalEquin> listeAnimaux = new List<AnimalEquin>();

            int ligne = 0;

            // Chemin complet du fichier .csv

            try
            {

                //Ficheir des animaux:N°EU;ESPECE;N° TRANSPO;CATEG;RACE;ENTREE;Né le;SORTIE/MORT
                //CH1144797 - NN038;EQUIDE;;HASA;FROGNER;15/10/2012;01/01/2008;;
                string line;
                System.IO.StreamReader readSR;
                // This path is built with a literal backslash, unlike the other methods that use
                // Path.DirectorySeparatorChar.
                readSR = new System.IO.StreamReader(Constantes.REP_TEMP + System.IO.Path.DirectorySeparatorChar + nomFichierAnimal);
                while ((line = readSR.ReadLine()) != null)// //Pour chaque ligne
                {
                    ligne++;
                    if (ligne == 1) //On ignore la première ligne qui ne contient pas de données
                        continue;
                    string[] values = line.Split(';');

                    //Création de l'instance
                    AnimalEquin animal = new AnimalEquin(site, values[0]);

                   /* "N°EU;ESPECE;N° TRANSPO;CATEG;RACE;ENTREE;Né le;SORTIE/MORT"
                    "CH1144797 - NN038;EQUIDE;;HASA;FROGNER;15/10/2012;01/01/2008;"*/
                    animal.Numero = values[0];
                    animal.EspeceCsv = values[1];
                    animal.Transpondeur = values[2];
                    animal.Categorie = values[3];
                    animal.Race = values[4];
                    // Empty dates are left unset rather than parsed, because Convert.ToDateTime
                    // would throw on "".
                    if (values[5] != null && !values[5].Equals(""))
                        animal.DATE_Entree = Convert.ToDateTime(values[5]);
                    if (values[6] != null && !values[6].Equals(""))
                        animal.DateNaissance = Convert.ToDateTime(values[6]);
                    if (values[7] != null && !values[7].Equals(""))
                        animal.DATE_Sortie = Convert.ToDateTime(values[7]);
                    animal.Sexe = "N/A";
                    // Sex is inferred from the EU number prefix: MW or AM gives M, W or AF gives
                    // F. If a number matched both, the second test would win.
                    if (values[0].StartsWith("MW")||values[0].StartsWith("AM"))
                    {
                        animal.Sexe = "M";
                    }
                    if (values[0].StartsWith("W")||values[0].StartsWith("AF"))
                        animal.Sexe = "F";
                    listeAnimaux.Add(animal);
                }

                readSR.Close();
                ligne = 0;
                //Ficheir du logement:N°EU;LOC;DATE DEBUT
                //CH1175871;E03;16/07/2015
                readSR = new System.IO.StreamReader(Constantes.REP_TEMP + System.IO.Path.DirectorySeparatorChar + nomFichierLogement);
                while ((line = readSR.ReadLine()) != null)// //Pour chaque ligne
                {
                    ligne++;
                    if (ligne == 1) //On ignore la première ligne qui ne contient pas de données
                        continue;
                    string[] values = line.Split(';');

                    //Création de l'instance
                    var animal = new AnimalEquin(site, values[0]);
                    // Matching relies on AnimalEquin.Equals against an instance built from the
                    // same site and number. Housing rows for unknown animals are ignored, and a
                    // later row for the same animal overwrites an earlier one.
                    var animalCourant = listeAnimaux.Find(e => e.Equals(animal));
                    if (animalCourant != null)
                    {
                        animalCourant.Lieu = values[1];
                        if (values[2] != null && !values[2].Equals(""))
                            animalCourant.DATE_Lieu = Convert.ToDateTime(values[2]);
                    }
                       
                }

                readSR.Close();

            }
            catch (Exception error)
            {
                // Any read or parse error is shown to the user and the method goes on. Animals
                // read before the failure are still filtered and returned, so the result may be
                // partial.
                MessageBox.Show(error.Message, "Erreur lecture du fichier csv", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // An animal is kept if it entered on or before the date and has not left before it.
            // Without an exit date, today is used as the exit, so a date after today excludes it.
            // Example: entry 15/10/2012 with no exit is kept for 01/01/2015, but not for tomorrow.
            var animauxFiltres = listeAnimaux.Where(e => e.DATE_Entree.CompareTo(date) <= 0 && (!((e.DATE_Sortie.HasValue ? e.DATE_Sortie.GetValueOrDefault() : DateTime.Today).CompareTo(date)<0))).ToList();
            return animauxFiltres;
        }
    }
}
