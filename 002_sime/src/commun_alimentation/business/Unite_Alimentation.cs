/*
 * Holds the named fields of a unit plus the set of sites attached to it, and gives it identity by
 * Id. The CHAMP_ fields expose the property names as strings. GetUniteCommun copies the scalar
 * fields into a sime.commun.business.Unite. getFlag picks an icon name from the DepTalbezo code.
 */
using System;
using System.Collections.Generic;
using sime.commun.helper;
using sime.commun_alimentation.draverex;
using System.Linq.Expressions;

namespace sime.commun_alimentation.business
{
    public class Unite_Alimentation : DRAVEREXBusinessBD
    {
        /// <summary>
        /// Each CHAMP_ name is read from the lambda once, when the type is first used, so renaming
        /// a property also changes the string.
        /// </summary>
        public static String CHAMP_NOM = Utilitaire.GetPropertyName<Unite_Alimentation, String>(u => u.Nom);
        public static String CHAMP_NOM_LONG = Utilitaire.GetPropertyName<Unite_Alimentation, String>(u => u.NomLong);
        public static String CHAMP_LIEU = Utilitaire.GetPropertyName<Unite_Alimentation, String>(u => u.Lieu);
        public static String CHAMP_DEP_GEO = Utilitaire.GetPropertyName<Unite_Alimentation, String>(u => u.DepGeo);
        public static String CHAMP_DEP_TALBEZO = Utilitaire.GetPropertyName<Unite_Alimentation, String>(u => u.DepTalbezo);
        public static String CHAMP_SITES = Utilitaire.GetPropertyName<Unite_Alimentation, ISet<Site_Alimentation>>(u => u.Sites);

        public override int Icon
        {
            get
            {
                return 1;
            }
        }

        public virtual String Nom { get; set; }
        public virtual String NomLong { get; set; }
        public virtual String Lieu { get; set; }
        public virtual String DepGeo { get; set; }
        public virtual String DepTalbezo { get; set; }

        /// <summary>
        /// The constructor sets this to an empty HashSet, so it is not null after construction
        /// unless a caller assigns null.
        /// </summary>
        public virtual ISet<Site_Alimentation> Sites { get; set; }



        public Unite_Alimentation()
        {
            this.Sites = new HashSet<Site_Alimentation>();
        }

        public virtual sime.commun.business.Unite GetUniteCommun()
        {
            // Only the scalar fields and Id are copied, and Sites is not carried into the returned
            // Unite.
            return new sime.commun.business.Unite { DepGeo = this.DepGeo, DepTalbezo = this.DepTalbezo, Id = this.Id, Lieu = this.Lieu, Nom = this.Nom, NomLong = this.NomLong };
        }

        public override bool Equals(object obj)
        {
            Unite_Alimentation other = obj as Unite_Alimentation;
               if (other == null) return false;

               // Two objects that both have Id 0 are equal only if they are the same instance.
               // Otherwise the Ids decide, so Id 0 against Id 5 gives false.
               if(this.Id == 0 && other.Id == 0){
                   return object.ReferenceEquals(this, other);
               }

               return (this.Id == other.Id);
        }

        public override int GetHashCode()
        {
            // The hash uses Id alone, which matches Equals. If Id changes while the object is in a
            // hashed set, the set can no longer find it.
            return this.Id.GetHashCode();
        }

        public override string ToString()
        {
            return Nom;
        }

        public virtual string getFlag()
        {
            // Any other code, null included, falls through to "flag_blue", the same result as
            // "SA".
            switch (this.DepTalbezo)
            { 
                case "GA":
                    return "flag";
                case "PHASE":
                    return "flag_red";
                case "EFPA":
                    return "flag_pink";
                case "SA":
                   return "flag_blue";
            }
            return "flag_blue";

        }
    }
}
