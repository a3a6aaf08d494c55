/*
 * Reads semicolon-separated export files from Constantes.REP_TEMP and turns each data row into an
 * animal object of the matching source type. Each reader skips the first line as a header and
 * splits every later line on ';' with no quoting rules. It assigns fields by column position, so a
 * row with too few columns throws IndexOutOfRangeException. A date that does not parse throws
 * FormatException from Convert.ToDateTime, which uses the current culture. GetAnimauxEquin merges
 * a second housing file into the animals read from the first, and GetAnimauxEquin and
 * GetAnimauxAster then keep only the animals that match a given date.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using sime.commun.business;
using System.Windows.Forms;

namespace sime.commun.helper
{
    public class TraiterFicherCSV
    {



        /// <summary>
        /// Returns an empty list when the file does not exist. Columns 8 to 10 carry the
        /// localisation date, time and place, and the caller's espece is copied onto every animal.
        /// </summary>
        public static List<AnimalAladin> GetAnimauxAladin(string nomFichier,string espece)
        {
            List<AnimalAladin> liste = new List<AnimalAladin>();
            string line;
            int nb_ligne = 0;
            if (File.Exists(Constantes.REP_TEMP + Path.DirectorySeparatorChar + nomFichier))
            {
                StreamReader ligne = new System.IO.StreamReader(Constantes.REP_TEMP + Path.DirectorySeparatorChar + nomFichier);

                while ((line = ligne.ReadLine()) != null)
                {

                    nb_ligne++;
                    if (nb_ligne == 1)
                    {
                        //la premiere ligne est l'entete
                    }
                    else
                    {
                        //Numero,Nom,ID National,Ipg,DATE_Nais,Race,Sexe,Type Animal
                        string[] tabL = line.Split(';');
                        AnimalAladin a = new AnimalAladin();
                        a.Id = tabL[3]; //on utilise l'ipg en clé primaire
                        a.Ipg = tabL[3];
                        a.Numero = tabL[0];
                        a.NumTravail = tabL[2];
                        a.Nom = tabL[1];
                        a.DateNaissance = Convert.ToDateTime(tabL[4]);
                        a.Race = tabL[5];
                        a.Sexe = "N/A";
                        if (tabL[6] != null)
                        {
                            // Exact comparison: "1" gives M and "2" gives F, while a value such as
                            // " 1" with a leading space stays N/A.
                            if (tabL[6].Equals("1")) a.Sexe = "M";
                            if (tabL[6].Equals("2")) a.Sexe = "F";
                        }

                        a.TypeAnimal = tabL[7];

                        //Date de localisation;Heure de localisation;Loc/Aire;
                        a.DATE_Loc = Convert.ToDateTime(tabL[8]);
                        // The time of localisation stays text, separate from the parsed DATE_Loc.
                        a.HeureLoc = tabL[9];
                        a.Localisation = tabL[10];

                        a.Espece = espece;
                        liste.Add(a);
                    }
               
                }
                ligne.Close();
            }
            return liste;
        }



        /// <summary>
        /// Opens the file without an existence check, so a missing file makes the StreamReader
        /// constructor throw out of this method.
        /// </summary>
        public static List<AnimalPorsta> GetAnimauxPorsta(string nomFichier)
        {
            List<AnimalPorsta> liste = new List<AnimalPorsta>();
            string line;
            int nb_ligne = 0;
            StreamReader ligne = new System.IO.StreamReader(Constantes.REP_TEMP + Path.DirectorySeparatorChar + nomFichier);

            while ((line = ligne.ReadLine()) != null)
            {

                nb_ligne++;
                if (nb_ligne == 1)
                {
                    //la premiere ligne est l'entete
                }
                else
                {
                    string[] tabL = line.Split(';');
                    AnimalPorsta a = new AnimalPorsta();
                    a.Id = tabL[6]; //on utilise le num anl en clé primaire
                    a.Numero= tabL[6];
                    a.SitePorsta = tabL[0];
                    a.Batiment = tabL[1];
                    a.Salle= tabL[2];
                    a.PCase = tabL[3];
                    a.Bande = tabL[4];
                    a.NumTrav = tabL[5];
                    a.NumAnl = tabL[6];
                    a.DateNaissance = Convert.ToDateTime(tabL[7]);
                    a.Race = tabL[8];
                    a.Sexe = "N/A";
                    if (tabL[9] != null)
                    {
                        // Column 9 holds sex and castration in one value. Its first character
                        // gives the sex (1 is F, 2 or 3 is M, anything else N/A), and its ending
                        // gives Castre (CASTRE is Oui, ENTIER is Non, anything else empty). For
                        // example "2 CASTRE" yields M and Oui, while "1" yields F and an empty
                        // Castre.
                        if (tabL[9].StartsWith("1")) a.Sexe = "F";
                        if (tabL[9].StartsWith("2") || tabL[9].StartsWith("3")) a.Sexe = "M";
                    }
                    a.Castre = "";
                    if (tabL[9] != null)
                    {
                        if (tabL[9].EndsWith("CASTRE")) a.Castre = "Oui";
                        if (tabL[9].EndsWith("ENTIER")) a.Castre = "Non";
                    }
                    a.CodeProto = tabL[10];
                    //espece = porcs
                    a.Espece = "5";
                    liste.Add(a);
                }

            }
            ligne.Close();
            return liste;
        }

        /// <summary>
        /// Both files are read inside one try block. Any exception shows a message box and is
        /// swallowed, and the date filter still runs on the animals read so far, so the caller gets
        /// a possibly partial list rather than an error.
        /// </summary>
        public static List<AnimalEquin> GetAnimauxEquin(string nomFichierAnimal, string nomFichierLogement,DateTime date)
        {
            List<AnimalEquin> liste = new List<AnimalEquin>();
            string line;
            int nb_ligne = 0;
            try
            {
                StreamReader ligne = new System.IO.StreamReader(Constantes.REP_TEMP + Path.DirectorySeparatorChar + nomFichierAnimal);

                while ((line = ligne.ReadLine()) != null)
                {
                    nb_ligne++;
                    if (nb_ligne == 1)
                    {
                        //la premiere ligne est l'entete
                    }
                    else
                    {
                        //Transpondeur
                        //Espèce
                        //Sexe
                        //Code catégorie
                        //Race
                        //Date d'entrée
                        //Date de naissance
                        //Date de sortie
                        string[] tabL = line.Split(';');
                        AnimalEquin a = new AnimalEquin();
                        a.Id = tabL[0]; //on utilise le transpondeur en clé primaire
                        a.Numero = tabL[0];
                        a.EspeceCsv = tabL[1];
                        a.Sexe = tabL[2];
                        a.Transpondeur = tabL[3];
                        a.Categorie = tabL[4];
                        a.Race = tabL[5];
                        // Empty date cells are skipped, leaving that property unset instead of
                        // failing in Convert.ToDateTime.
                        if (tabL[6] != null && !tabL[6].Equals("")) a.DATE_Entree = Convert.ToDateTime(tabL[6]);
                        if (tabL[7] != null && !tabL[7].Equals("")) a.DateNaissance = Convert.ToDateTime(tabL[7]);
                        if (tabL[8] != null && !tabL[8].Equals("")) a.DATE_Sortie = Convert.ToDateTime(tabL[8]);
                        a.Espece = "25";
                        liste.Add(a);
                       
                    }

                }
                ligne.Close();

                //Transpondeur
                //Date du lieu
                //Lieu
                int nb_ligne2 = 0;
                // The housing file is read after the animal file has been fully loaded, because
                // its rows only update animals already in the list.
                StreamReader ligneLog = new System.IO.StreamReader(Constantes.REP_TEMP + Path.DirectorySeparatorChar + nomFichierLogement);
                while ((line = ligneLog.ReadLine()) != null)
                {
                    nb_ligne2++;
                    if (nb_ligne2 == 1)
                    {
                        //la premiere ligne est l'entete
                    }
                    else
                    {
                        string[] tabL = line.Split(';');
                        AnimalEquin animal = new AnimalEquin();
                        animal.Id = tabL[0]; //on utilise le transpondeur en clé primaire
                        // Finds the animal through AnimalEquin.Equals against a probe holding only
                        // Id; Find returns the first match, and housing rows for unknown animals
                        // are ignored. If several rows name the same animal, the last one read
                        // sets Lieu, and the last non-empty date sets DATE_Lieu.
                        AnimalEquin animalExistant = liste.Find(e => e.Equals(animal));
                        if(animalExistant!=null)
                        {
                            animalExistant.Lieu = tabL[1];
                            if (tabL[2] != null && !tabL[2].Equals("")) animalExistant.DATE_Lieu = Convert.ToDateTime(tabL[2]);
                        }
                    }
                }
                ligneLog.Close();
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message,"Erreur lecture du fichier csv",MessageBoxButtons.OK,MessageBoxIcon.Error);
            }

            //on ne prend que les animaux actuellements presents dans le centre
            liste = liste.Where((e) =>
            {
                // An animal with no exit date counts as leaving today. It is kept when it entered
                // on or before date and its exit is not before date; with no exit date, date =
                // today keeps it and date = tomorrow drops it.
                DateTime dateSortie = e.DATE_Sortie ?? DateTime.Today;
                return e.DATE_Entree.CompareTo(date) <= 0 && !(dateSortie.CompareTo(date) < 0);
            }).ToList();
            return liste;
        }

        /// <summary>
        /// The XXXX marker in the file name is replaced by the four-digit year of datePresence, so
        /// each year has its own file; if that file is missing the list is empty.
        /// </summary>
        public static List<AnimalAster> GetAnimauxAster(string nomFichier,string espece,DateTime datePresence)
        {
            List<AnimalAster> liste = new List<AnimalAster>();
            string line;
            int nb_ligne = 0;
            string nouveauNom = nomFichier.Replace("XXXX", "" + datePresence.Year);
            if (File.Exists(Constantes.REP_TEMP + Path.DirectorySeparatorChar + nouveauNom))
            {
                StreamReader ligne = new System.IO.StreamReader(Constantes.REP_TEMP + Path.DirectorySeparatorChar + nouveauNom);

                while ((line = ligne.ReadLine()) != null)
                {
                    nb_ligne++;
                    if (nb_ligne == 1)
                    {
                        //la premiere ligne est l'entete
                    }
                    else
                    {
                        //Numero,Nom,IPG,Transpondeur,Date de naissance,Catégorie,Systeme,Groupe,Sexe
                        string[] tabL = line.Split(';');
                        AnimalAster a = new AnimalAster();

                        a.Id = tabL[0];
                        a.Numero = tabL[0];
                        a.Nom = tabL[1];
                        a.NumTravail = tabL[2];
                        a.Ipg = tabL[3];
                        a.Sexe = "N/A";
                        if (tabL[4] != null)
                        {
                            // Sex is found by substring, so any value containing Mâle gives M and
                            // any containing Femelle gives F; the Femelle test runs second and
                            // wins if both appear.
                            if (tabL[4].Contains("Mâle")) a.Sexe = "M";
                            if (tabL[4].Contains("Femelle")) a.Sexe = "F";
                        }
                        a.Race = tabL[5];
                        if (tabL[6] != null && !tabL[6].Equals("")) a.DATE_Entree = Convert.ToDateTime(tabL[6]);
                        if (tabL[7] != null && !tabL[7].Equals("")) a.DateNaissance = Convert.ToDateTime(tabL[7]);

                        a.Systeme = tabL[8];
                        a.TypeAnimal = tabL[9];
                        // Column 10 is the presence date used by the final filter; an empty cell
                        // leaves DATE_Presence unset.
                        if (tabL[10] != null && !tabL[10].Equals("")) a.DATE_Presence = Convert.ToDateTime(tabL[10]);
                        a.Groupe = tabL[11];
                        a.Mere = tabL[12];
                        a.Pere = tabL[13];
                        if (tabL[14] != null && !tabL[14].Equals("")) a.DATE_Reforme = Convert.ToDateTime(tabL[14]);
                        a.Annee = tabL[15];
                        a.LocalisationJour = tabL[16];
                        a.LocalisationNuit = tabL[17];
                        a.NumLotJour = tabL[18];
                        a.NumLotNuit = tabL[19];
                        a.NomLotJour = tabL[20];
                        a.NomLotNuit = tabL[21];

                        a.Espece = espece;
                        liste.Add(a);
                    }

                }
                ligne.Close();
            }

            //on ne prend que les animaux actuellements presents a la bonne date
            liste = liste.Where((a) => { return a.DATE_Presence.Equals(datePresence); }).ToList();
            // Only rows whose presence date equals datePresence exactly, time of day included, are
            // returned. Convert.ToDateTime gives midnight for a date-only cell, so a datePresence
            // that carries a time matches none of those rows.
            return liste;
        }
    }
}
