using NHibernate;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using sime.commun.business;
using sime.commun.helper;
using sime.commun_alimentation.draverex;

namespace sime.commun_alimentation.business
{
    /// <summary>
    /// Classe métier pour les espèces de ALIMENTATION
    /// </summary>
    public class Espece_Alimentation : DRAVEREXBusinessBD
    {
        /// <summary>
        /// Codes are numeric strings compared with string Equals, so a species matches only when
        /// its Code is exactly one of these texts. The values skip from 15 to 25.
        /// </summary>
        public static string CAPRIN = "1";//"CAPRIN";
        public static string OVIN = "2";//"OVIN";
        public static string BOVIN = "3";//"BOVIN";
        public static string LAPIN = "4";//"LAPIN";
        public static string PORCIN = "5";//"PORCIN";
        public static string CANARD = "6";//"CANARD";
        public static string OIE = "7";//"OIE";
        public static string POULE = "8";//"POULE";
        public static string CAILLE = "9";//"CAILLE";
        public static string DINDE = "10";//"DINDE";
        public static string PINTADE = "11";//"PINTADE";
        public static string FAISAN = "12";//FAISAN;
        public static string RAT = "13";//RAT;
        public static string SOURIS = "14";//SOURIS;
        public static string SALMONIDES = "15";//SALMONIDES;
        public static string EQUIN = "25";//EQUIN;
        public static string PETIT_CARNIVORE = "26";//PETIT_CARNIVORE;

        /// <summary>
        /// Field names come from a lambda on the property rather than a literal, so renaming a
        /// property changes these with it.
        /// </summary>
        public static string CHAMP_CODE = Utilitaire.GetPropertyName<Espece_Alimentation, string>(e => e.Code);
        public static string CHAMP_NOM = Utilitaire.GetPropertyName<Espece_Alimentation, string>(e => e.Nom);
        public static string CHAMP_SITES = Utilitaire.GetPropertyName<Espece_Alimentation, ISet<Site_Alimentation>>(e => e.Sites);

        public Espece_Alimentation() : base()
        {
            // A new species starts with an empty set, so Sites is never null before it is loaded
            // or assigned.
            Sites = new HashSet<Site_Alimentation>();
        }

        #region field
        private string code;
        private string nom;
        private ISet<Site_Alimentation> sites;
        #endregion

        #region IcnType
        public override int Icon
        {
            get
            {
                return 12;
            }
        }
        #endregion

        #region Properties
        public virtual string Code
        {
            get { return code; }
            set { this.code = value; }
        }

        public virtual string Nom
        {
            get { return nom; }
            set { this.nom = value; }
        }

        public virtual ISet<Site_Alimentation> Sites
        {
            get { return sites; }
            set { this.sites = value; }
        }
        #endregion

        #region Methods   

        /// <summary>
        /// Retourne true si l'espèce est une volaille
        /// </summary>
        /// <returns></returns>
        public virtual bool IsVolaille()
        {
            // Code must be set, because calling Equals on a null Code throws. Only these seven
            // codes count as poultry.
            return
                Code.Equals(CANARD)
                || Code.Equals(OIE)
                || Code.Equals(POULE)
                || Code.Equals(CAILLE)
                || Code.Equals(DINDE)
                || Code.Equals(PINTADE)
                || Code.Equals(FAISAN);
        }

        /// <summary>
        /// True only for codes "1", "2" and "3". Every other species, poultry included, gives
        /// false.
        /// </summary>
        public virtual bool IsLait()
        {
            return Code.Equals(CAPRIN) || Code.Equals(OVIN) || Code.Equals(BOVIN);
        }
        #endregion  Methods

        #region Convert to Común

        public virtual Espece GetEspeceCommun()
        {
            // Only Code, Id and Nom are copied. Sites is not carried to the common type.
            return new Espece() { Code = this.Code, Id = this.Id, Nom = this.Nom };
        }

        #endregion

        #region Object impl

        /// <summary>
        /// Redéfinit le check d'égalité entre les instances
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            //si l'argument est null
            Espece_Alimentation e = obj as Espece_Alimentation;
            // Two unsaved species (Id 0) are equal only if they are the same reference. A saved
            // species never equals an unsaved one, since their Ids differ.
            if (e == null)
                return false;

            //si les deux objets ne sont pas persistés alors Id=0 pour chacun,
            //on compare donc les références.
            if (this.Id == 0 && e.Id == 0)
                return this == e;

            // sinon tester l'égalité par sa propriété métier,
            //qui est Id pour cette calsse.
            else
                return this.Id.Equals(e.Id);
        }

        /// <summary>
        /// Redéfinit le hashcode de l'objet'
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // Hash depends only on the Id, so equal persisted instances, and a lazy proxy and its
            // loaded object, hash alike.
            return Id.GetHashCode();
        }

        /// <summary>
        /// Redéfinite l'affichage de l'objet dans les combobox ou autre composant graphique
        /// </summary>
        /// <returns>le nom de l'espèce.</returns>
        public override string ToString()
        {
            return Nom;
        }


        #endregion
    }
}
