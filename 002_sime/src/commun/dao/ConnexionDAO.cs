using System;

using sime.commun.business;
using sime.commun.dao;
using System.Net;
using sime.commun.helper;

namespace sime.commun.dao
{
    /// <summary>
    /// Fills a Connexion with details of the current workstation. It does not persist it.
    /// </summary>
    public class ConnexionDAO : SuperDao
    {
        public void recupereInfoMachine(Connexion connexion)
        {
            // On recupere le hostname
            connexion.NomMachine = System.Environment.MachineName;

            // Systeme d'exploitation
            connexion.SystemeExploit = System.Environment.OSVersion.VersionString;

            // User de sime sur l'ordinateur
            connexion.UserWindows = System.Environment.UserName;

            // Nom de domaine
            connexion.Domaine = System.Environment.UserDomainName;

            // Hosname complet
            connexion.Hostname = Dns.GetHostName();

            // IP (renvoi en fait toutes les IP mais on boucle pour avoir seulement la V4
            IPHostEntry ipEntry = Dns.GetHostEntry(System.Environment.MachineName);
            // The resolved address list can hold several entries. Only the first IPv4
            // (InterNetwork) address is kept. If there is none, AdresseIP keeps whatever value it
            // had before.
            IPAddress[] addrs = ipEntry.AddressList;
            foreach (IPAddress addr in addrs)
            {
                // Dns.GetHostEntry can throw SocketException when the machine name does not
                // resolve, and that exception propagates to the caller.
                if (addr.AddressFamily.ToString().Equals("InterNetwork"))
                {
                    connexion.AdresseIP = addr.ToString();
                    break;
                }
            }

            // On indique qu'on est sur IHM
            connexion.Outil = "IHM";

            // On met la version de sime qu'on utilie
            connexion.VersionOutil = Constantes.VERSION_LIBELLE;

        }
    }
}
