using System;
using System.Linq.Expressions;
using sime.commun.helper;

namespace sime.commun_alimentation.business
{
    /// <summary>
    /// Représente une fenêtre de l'application
    /// </summary>
    public class Fenetre : sime.commun_alimentation.draverex.DRAVEREXBusinessBD
    {
        /// <summary>
        /// Champ FullName de la classe
        /// </summary>
        public static string CHAMP_FULL_NAME = Utilitaire.GetPropertyName<Fenetre, string>(f => f.FullName);

        /// <summary>
        /// Nom complet de la fenêtre
        /// </summary>
        public virtual string FullName { get; set; }

        /// <summary>
        /// Every window shows the same list icon, whatever its state.
        /// </summary>
        public override int Icon
        {
            get { return IconeListeItem.Fenetre; }
        }

        public Fenetre() { }

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="fullName">Nom complet de la fenêtre</param>
        public Fenetre(string fullName)
        {
            FullName = fullName;
        }

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="type">Type de la fenêtre</param>
        public Fenetre(Type type)
            : this(type.FullName)
        { }

        public override bool Equals(object obj)
        {
            var fenetre = obj as Fenetre;
            if (fenetre == null)
                return false;

            // Two windows with Id 0 are equal only when they are the same instance, so distinct
            // new windows never match each other.
            if (Id == 0 && fenetre.Id == 0)
            {
                return ((object)this == (object)fenetre);
            }

            return Id == fenetre.Id;
        }

        /// <summary>
        /// Type hash plus Id keeps equal windows on equal hashes. All windows with Id 0 share one
        /// hash, which is allowed.
        /// </summary>
        public override int GetHashCode()
        {
            return base.Id.GetHashCode();
        }

        public override string ToString()
        {
            return FullName;
        }
    }
}
