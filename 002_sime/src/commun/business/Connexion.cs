/*
 * Holds one Connexion record: start and end times, machine name, operating system, Windows user,
 * domain, host name, IP address, browser and tool with their versions, and the linked Utilisateur.
 * Every member is a plain virtual property over a private field, with no checks or derived values.
 * The class keeps the default reference equality, so two instances with the same Id are still
 * distinct objects in sets and lists.
 */
using System;

namespace sime.commun.business
{
    public class Connexion
    {
        /// <summary>
        /// Stays 0 until a value is assigned; nothing in this class generates it.
        /// </summary>
        private int id;
        private DateTime debut;
        /// <summary>
        /// Being a DateTime, this field is never null; a record whose end was never set reads as
        /// DateTime.MinValue.
        /// </summary>
        private DateTime fin;
        private String nomMachine;
        private String systemeExploit;
        private String userWindows;
        private String domaine;
        private String hostname;
        private String adresseIP;
        private String navigateur;
        private String versionNav;
        private String outil;
        private String versionOutil;
        /// <summary>
        /// The reference is held as given and is null until set; unlike Site's getters, nothing is
        /// loaded when it is read.
        /// </summary>
        private Utilisateur utilisateur;

        /// <summary>
        /// All members are virtual, which lets a proxy-generating mapper such as NHibernate, used
        /// by Site in this namespace, override them.
        /// </summary>
        public virtual int Id
        {
            get { return id; }
            set { id = value; }
        }

        public virtual DateTime Debut
        {
            get { return debut; }
            set { debut = value; }
        }

        public virtual DateTime Fin
        {
            get { return fin; }
            set { fin = value; }
        }

        public virtual String NomMachine
        {
            get { return nomMachine; }
            set { nomMachine = value; }
        }

        public virtual String SystemeExploit
        {
            get { return systemeExploit; }
            set { systemeExploit = value; }
        }

        public virtual String UserWindows
        {
            get { return userWindows; }
            set { userWindows = value; }
        }

        public virtual String Domaine
        {
            get { return domaine; }
            set { domaine = value; }
        }

        public virtual String Hostname
        {
            get { return hostname; }
            set { hostname = value; }
        }

        public virtual String AdresseIP
        {
            get { return adresseIP; }
            set { adresseIP = value; }
        }

        public virtual String Navigateur
        {
            get { return navigateur; }
            set { navigateur = value; }
        }

        public virtual String VersionNav
        {
            get { return versionNav; }
            set { versionNav = value; }
        }

        public virtual String Outil
        {
            get { return outil; }
            set { outil = value; }
        }

        public virtual String VersionOutil
        {
            get { return versionOutil; }
            set { versionOutil = value; }
        }

        public virtual Utilisateur Utilisateur
        {
            get { return utilisateur; }
            set { utilisateur = value; }
        }
    }
}
