/*
 * Holds a role as Id, Code and Libelle, with constant role codes and property-name strings beside
 * them. Equality and hashing depend on Id alone, so instances loaded separately for the same row
 * match in sets and dictionaries. Display goes through ToString, which shows the label.
 */
using NHibernate;
using System;
using System.Linq.Expressions;
using sime.commun.helper;
using sime.commun_alimentation.draverex;

namespace sime.commun_alimentation.business
{
    /// <summary>
    /// Classe de domaine pour les rôles
    /// </summary>
    public class Role_Alimentation
    {
        public const string RESP_ELE = "RESP_ELE";
        public const string ANIMALIER = "ANIMALIER";
        public const string GEST_PHARM = "GEST_PHARM";
        public const string GEST_ALIM = "GEST_ALIM";
        public const string PERS_COMP = "PERS_COMP";
        public const string VETO = "VETO";
        public const string SCIENTI = "SCIENTI";
        public const string SUPER = "SUPER";

        public static string CHAMP_CODE = Utilitaire.GetPropertyName<Role_Alimentation, String>(r => r.Code);
        public static string CHAMP_LIBELLE = Utilitaire.GetPropertyName<Role_Alimentation, String>(r => r.Libelle);

        #region Attribute
        private int id;
        private string code;
        private string libelle;
        #endregion

        #region Properties

        public virtual int Id
        {
            get { return id; }
            set { this.id = value; }
        }

        public virtual String Code
        {
            get { return code; }
            set { this.code = value; }
        }

        public virtual String Libelle
        {
            get { return libelle; }
            set { this.libelle = value; }
        }

        /// <summary>
        /// Returns the instance itself, so a binding that only reads properties can reach the whole
        /// role object.
        /// </summary>
        public virtual Role_Alimentation Self
        {
            get { return this; }
        }
        #endregion

        #region Methodes
       
        /// <summary>
        /// Méthode requise pour que le remplissage de tableau par daoFrame marche
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Yields null while Libelle is unset.
            return Libelle;
        }

        /// <summary>
        /// Redéfinit le check d'égalité entre les instances
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            //si l'argument est null
            Role_Alimentation r = obj as Role_Alimentation;
            if (r == null)
                return false;

            // Only Id is compared, so two unsaved roles that both still have Id 0 count as equal,
            // unlike Espece_Alimentation, which compares references in that case.
            return this.Id.Equals(r.Id);
        }

        public override int GetHashCode()
        {
            // Built from Id alone, matching Equals: roles with Id 7 give the same hash whatever
            // their Code or Libelle.
            return this.Id.GetHashCode();
        } 
        #endregion
    }
}
