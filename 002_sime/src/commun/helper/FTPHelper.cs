/*
 * Downloads one named file from a fixed SFTP directory into the local temporary directory given by
 * Constantes.REP_TEMP. Each public method picks a remote directory and passes a file name to
 * MajFichier. MajFichier opens its own connection, checks the server key against known_hosts,
 * lists the directory and copies the matching file.
 */
using System;
using Renci.SshNet;
using System.IO;
using System.Linq;

namespace sime.commun.helper
{
    public class FTPHelper
    {
        private static String host = "sftp.example";
        private static int port = 22;
        private static String login = "aldaren";
        private static String mdp = "<SFTP_PASSWORD>";

        /// <summary>
        /// Remote directories, one per export. The Maj methods choose among them, and MajFichier
        /// changes into the chosen one before listing.
        /// </summary>
        private static String cheminDepotAladin = "/utou/aldaren/export/alladin";
        private static String cheminDepotPorsta = "/utou/aldaren/export/porsta";
        private static String cheminDepotEquin = "/utou/aldaren/export/equins";
        private static String cheminDepotAster = "/utou/aldaren/export/aster";


        public static void MajFichierAladin(String nomFichier)
        {
            MajFichier(nomFichier, cheminDepotAladin);
        }

        public static void MajFichierPorsta(String nomFichier)
        {
            MajFichier(nomFichier, cheminDepotPorsta);
        }

        /// <summary>
        /// These are two separate MajFichier calls, so they open two connections. If the first call
        /// throws, the second file is not fetched.
        /// </summary>
        public static void MajFichiersEquin(String nomFichierAnimal, String nomFichierLogement)
        {
            MajFichier(nomFichierAnimal, cheminDepotEquin);
            MajFichier(nomFichierLogement, cheminDepotEquin);
        }

        public static void MajFichierAster(String nomfichier, int annee)
        {
            // Every occurrence of XXXX in the name is replaced by annee written in decimal.
            MajFichier(nomfichier.Replace("XXXX",annee+""), cheminDepotAster);
        }

        /// <summary>
        /// The remote name must match exactly, including case. If no file matches, nothing is
        /// downloaded and no error is raised. FileMode.Create overwrites any earlier local copy.
        /// Connection and directory errors from SSH.NET propagate to the caller, as does the refusal
        /// of a server whose host key is not given for the host in the user's ~/.ssh/known_hosts.
        /// </summary>
        private static void MajFichier(String nomFichier, String dossier)
        {
            String cheminTemp = Constantes.REP_TEMP;

            // The directory is created if missing, so the local FileStream below has a directory
            // to write into.
            if (!Directory.Exists(cheminTemp))
                Directory.CreateDirectory(cheminTemp);

            using (var sftp = new SftpClient(host, port, login, mdp))
            {
                String knownHosts = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".ssh", "known_hosts");
                // A known_hosts line trusts the key when its first field, split on commas, holds
                // host verbatim and its third field equals the Base64 of the received key bytes.
                // Lines with fewer than three space-separated fields are skipped, and hashed or
                // bracketed host entries do not match.
                sftp.HostKeyReceived += (sender, e) => e.CanTrust = File.Exists(knownHosts) && File.ReadLines(knownHosts)
                    .Select(ligne => ligne.Split(' '))
                    .Any(champs => champs.Length >= 3 && champs[0].Split(',').Contains(host) && champs[2] == Convert.ToBase64String(e.HostKey));
                sftp.Connect();
                sftp.ChangeDirectory(dossier);
                var files = sftp.ListDirectory(".");
                foreach (var file in files)
                {
                    if (file.Name.Equals(nomFichier))
                    {
                        using (var tmpFile = new FileStream(cheminTemp + Path.DirectorySeparatorChar + file.Name, FileMode.Create))
                        {
                            sftp.DownloadFile(file.FullName, tmpFile);
                        }   
                    }                    
                }                                   
            }
        }
    }
}
