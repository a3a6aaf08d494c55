/*
 * Models a category of characteristics as a node in a tree. Each instance has a name and may point
 * to a parent category, and it holds sets of sub-categories, member characteristics and food
 * categories. The constructor starts all three sets empty, and NomsCaracteristiques builds a
 * display string from the characteristic set. Identity is the name plus the parent, so Equals and
 * GetHashCode walk up the parent chain and must stay consistent with each other. Form hands the
 * instance to a new edit form on every access.
 */
using sime.commun.helper;
using System.Collections.Generic;
using System;
using System.Linq;
using sime.alimentation.form.caracteristique;
using sime.commun_alimentation.form;
using sime.alimentation.business.aliment;
using sime.commun_alimentation.draverex;

namespace sime.alimentation.business.caracteristique
{
    public class CategorieCaracteristique : DRAVEREXBusinessBD
    {
        /// <summary>
        /// The field-name constants come from property expressions rather than string literals, so
        /// each string follows the property it names.
        /// </summary>
        public static string CHAMP_NOM = Utilitaire.GetPropertyName<CategorieCaracteristique, string>(c => c.Nom);
        public static string CHAMP_COMMENTAIRE = Utilitaire.GetPropertyName<CategorieCaracteristique, string>(c => c.Commentaire);
        public static string CHAMP_CATEGORIE_PARENTE = Utilitaire.GetPropertyName<CategorieCaracteristique, CategorieCaracteristique>(c => c.CategorieParente);
        public static string CHAMP_SOUS_CATEGORIES = Utilitaire.GetPropertyName<CategorieCaracteristique,ISet<CategorieCaracteristique>>(c => c.SousCategories);
        public static string CHAMP_CARACTERISTIQUES = Utilitaire.GetPropertyName<CategorieCaracteristique, ISet<Caracteristique>>(c => c.Caracteristiques);
        public static string CHAMP_CATEGORIES_ALIMENTS = Utilitaire.GetPropertyName<CategorieCaracteristique, ISet<CategorieAliment>>(c => c.CategoriesAliments);


        public override int Icon
        {
            get { return 0; }
        }

        public override DraverexBusinessBdForm Form
        {
            // A new form wrapping this instance is built each time the property is read, and
            // nothing is cached.
            get { return new CategorieCaracteristiqueForm(this); }
        }
        

        private string nom;
        private string commentaire;
        private CategorieCaracteristique categorieParente;
        private ISet<CategorieCaracteristique> sousCategories;
        private ISet<Caracteristique> caracteristiques;
        private ISet<CategorieAliment> categoriesAliments;

        public virtual string Nom
        {
            get
            {
                return nom;
            }
            set
            {
                this.nom = value;
            }
        }

        public virtual string Commentaire
        {
            get
            {
                return commentaire;
            }
            set
            {
                this.commentaire = value;
            }
        }

        public virtual CategorieCaracteristique CategorieParente
        {
            get
            {
                return categorieParente;
            }
            set
            {
                this.categorieParente = value;
            }
        }

        public virtual ISet<CategorieCaracteristique> SousCategories
        {
            get
            {
                return sousCategories;
            }
            set
            {
                this.sousCategories = value;
            }
        }

        public virtual ISet<Caracteristique> Caracteristiques
        {
            get
            {
                return caracteristiques;
            }
            set
            {
                this.caracteristiques = value;
            }
        }

        public virtual ISet<CategorieAliment> CategoriesAliments
        {
            get
            {
                return categoriesAliments;
            }
            set
            {
                this.categoriesAliments = value;
            }
        }

        public virtual string NomsCaracteristiques
        {
            get
            {
                // Joins the string form of each characteristic with ", " in whatever order the set
                // enumerates them. An empty set yields an empty string, and a null set assigned
                // through the setter makes string.Join throw.
                return string.Join<Caracteristique>(", ", Caracteristiques);
            }
        }



        public CategorieCaracteristique()
        {
            // Starting with empty sets lets callers add members and read NomsCaracteristiques
            // without null checks.
            SousCategories = new HashSet<CategorieCaracteristique>();
            Caracteristiques = new HashSet<Caracteristique>();
            CategoriesAliments = new HashSet<CategorieAliment>();
        }

        /// <summary>
        /// Cette classe 'empiete' la definition de Equals.
        /// Il faut donc redeclarer un GetHashCode pour respecter le contrat d'Equals
        /// </summary>
        public override bool Equals(Object obj)
        {
            // Two categories are equal when their parents (compared recursively through Equals)
            // and their names match, whatever their comments or sets hold. For example,
            // "Vitamines" under parent P equals another "Vitamines" under P, but not a root
            // "Vitamines" whose parent is null.
            CategorieCaracteristique castedObject = obj as CategorieCaracteristique;
            return !Object.ReferenceEquals(null, castedObject)
                && Object.Equals(this.CategorieParente, castedObject.CategorieParente)
                && Object.Equals(this.Nom, castedObject.Nom);
        }

        public override int GetHashCode()
        {

            // The hash mixes the same two fields that Equals compares, so equal objects hash
            // alike, and a null parent or name adds 0. Changing Nom or CategorieParente while the
            // object sits in a hash-based set leaves it stored under its old hash.
            int retour = Utilitaire.HASHING_BASE;
            unchecked
            {
                retour = (retour * 0x1000193) ^ (Object.ReferenceEquals(null, CategorieParente) ? 0 : CategorieParente.GetHashCode());
                retour = (retour * 0x1000193) ^ (Object.ReferenceEquals(null, Nom) ? 0 : Nom.GetHashCode());
            }
            return retour;

        }
        public override string ToString()
        {
            // Returns null when no name has been set.
            return Nom;
        }
    }
}
