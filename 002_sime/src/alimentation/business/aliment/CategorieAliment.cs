using NHibernate;
using sime.commun.helper;
using sime.alimentation.business.caracteristique;
using sime.alimentation.form.aliment.objet;
using sime.alimentation.services;
using sime.commun_alimentation.business;
using sime.commun_alimentation.form;
using sime.commun_alimentation.draverex;
using System.Collections.Generic;
using NHibernate.Criterion;

namespace sime.alimentation.business.aliment
{
    public class CategorieAliment : DRAVEREXBusinessBD
	{

        public static string CHAMP_NOM;
        public static string CHAMP_CODE;
        public static string CHAMP_LIBELLE_DATE;
        public static string CHAMP_COMMENTAIRE;
        public static string CHAMP_CATEGORIE_PARENTE;
        public static string CHAMP_SOUS_CATEGORIES;
        public static string CHAMP_LIENS_ESPECE_CATEGORIE_ALIMENT ;
        public static string CHAMP_LIENS_SITE_CATEGORIE_ALIMENT ;
        public static string CHAMP_MATIERES_PREMIERES;
        public static string CHAMP_ALIMENTS;
        public static string CHAMP_CATEGORIES_CARACTERISTIQUES ;

        static CategorieAliment()
        {
            // Field names come from property expressions, so they follow a property rename.
            CHAMP_NOM = Utilitaire.GetPropertyName<CategorieAliment, string>(c => c.Nom);
            CHAMP_CODE = Utilitaire.GetPropertyName<CategorieAliment, string>(c => c.Code);
            CHAMP_LIBELLE_DATE = Utilitaire.GetPropertyName<CategorieAliment, string>(c => c.LibelleDate);
            CHAMP_COMMENTAIRE = Utilitaire.GetPropertyName<CategorieAliment, string>(c => c.Commentaire);
            CHAMP_CATEGORIE_PARENTE = Utilitaire.GetPropertyName<CategorieAliment, CategorieAliment>(c => c.CategorieParente);
            CHAMP_SOUS_CATEGORIES = Utilitaire.GetPropertyName<CategorieAliment, ISet<CategorieAliment>>(c => c.SousCategories);
            CHAMP_LIENS_ESPECE_CATEGORIE_ALIMENT = Utilitaire.GetPropertyName<CategorieAliment, ISet<LienEspeceCategorieAliment >>(c => c.LiensEspeceCategorieAliment);
            CHAMP_LIENS_SITE_CATEGORIE_ALIMENT = Utilitaire.GetPropertyName<CategorieAliment, ISet<LienSiteCategorieAliment>>(c => c.LiensSiteCategorieAliment);
            CHAMP_MATIERES_PREMIERES = Utilitaire.GetPropertyName<CategorieAliment, ISet<MatierePremiere>>(c => c.MatieresPremieres);
            CHAMP_ALIMENTS = Utilitaire.GetPropertyName<CategorieAliment, ISet<Aliment>>(c => c.Aliments);
            CHAMP_CATEGORIES_CARACTERISTIQUES = Utilitaire.GetPropertyName<CategorieAliment, ISet<CategorieCaracteristique>>(c => c.CategoriesCaracteristiques);
		}
		
		/// <summary>
        /// Icone pour afficher le formulaire
		/// </summary>
		public override int Icon
		{
			get
			{
                return 0;
			}
		}
		
		/// <summary>
		/// Formulaire pour affichage et edition
		/// </summary>
		public override DraverexBusinessBdForm Form
		{
			get
			{
                // A new form is built on every read.
                return new CategorieAlimentForm(this);
			}
		}

        #region Proprietes

        /// <summary>
        /// Nom de la categorie d'aliment
        /// </summary>
        public virtual string Nom
    	{
    		get;
    		set;
    	}

        /// <summary>
        /// Code de la categorie d'aliment
        /// </summary>
        public virtual string Code
        {
            get;
			set;
    	}

        /// <summary>
        /// Label de la categorie d'aliment
        /// </summary>
        public virtual string LibelleDate
        {
            get;
    		set;
    	}
				
		/// <summary>
        /// Commentaire de la categorie d'aliment
		/// </summary>
		public virtual string Commentaire
		{
			get;
			set;
    	}
			
		/// <summary>
        /// La categorie parente de la categorie d'aliment actuelle
		/// </summary>
        public virtual CategorieAliment CategorieParente
		{
			get;
			set;
    	}

        public virtual CategorieAliment CategorieRacine
        {
            get
            {
                // The walk starts from this, so a category without a parent is its own root. It
                // never ends if the parent chain loops back on itself.
                CategorieAliment categorieRacine = this;
                while (categorieRacine.CategorieParente != null)
                {
                    categorieRacine = categorieRacine.CategorieParente;
                }
                return categorieRacine;
            }
        }

        /// <summary>
        /// Liste des sous categories de la categorie d'aliment
        /// </summary>
        public virtual ISet<CategorieAliment> SousCategories
    	{
    		get;
    		set;
        }

        /// <summary>
        /// Liste des liens de la categorie d'aliment avec les especes
        /// </summary>
        public virtual ISet<LienEspeceCategorieAliment> LiensEspeceCategorieAliment
        {
            get;
            set;
        }

        /// <summary>
        /// Liste des liens de la categorie d'aliment avec les sites
        /// </summary>
        public virtual ISet<LienSiteCategorieAliment> LiensSiteCategorieAliment
        {
            get;
            set;
        }

        /// <summary>
        /// Liste des matieres premieres de la categorie
        /// </summary>
        public virtual ISet<MatierePremiere> MatieresPremieres
        {
            get;
            set;
        }
        /// <summary>
        /// Liste des aliments de la categorie
        /// </summary>
        public virtual ISet<Aliment> Aliments
        {
            get;
			set;
        }
        /// <summary>
        /// Liste des categories de caracteristiques associés à cette catégorie aliment 
        /// </summary>
        public virtual ISet<CategorieCaracteristique> CategoriesCaracteristiques
        {
            get;
            set;
        }
        #endregion

        #region Constructeurs

        /// <summary>
        /// Constructeur par defaut
        /// </summary>
        public CategorieAliment()
        {
            // Every collection starts empty, so a new category never exposes a null set.
            SousCategories = new HashSet<CategorieAliment>();
            LiensEspeceCategorieAliment = new HashSet<LienEspeceCategorieAliment>();
            LiensSiteCategorieAliment = new HashSet<LienSiteCategorieAliment>();
            MatieresPremieres = new HashSet<MatierePremiere>();
            Aliments = new HashSet<Aliment>();
            CategoriesCaracteristiques = new HashSet<CategorieCaracteristique>();
        }
		
		#endregion 

        #region Methodes

		/// <summary>
		/// Comparer deux objets
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		public override bool Equals(object obj)
		{
			var castObject = obj as CategorieAliment;
            // Identity is Nom plus the parent, compared up to the root, not the database id. Two
            // categories with the same name under the same parent are equal, and so are two roots
            // with equal names. Null names match each other. This must stay in step with
            // GetHashCode.
            return !ReferenceEquals(null, castObject) && Equals(Nom, castObject.Nom) && Equals(CategorieParente, castObject.CategorieParente);
		}
		
		/// <summary>
		/// Obtenir le hashcode de l'objet
		/// </summary>
		/// <returns></returns>
        public override int GetHashCode()
        {
            //On recupere la categorie parente de la categorie
            if (!NHibernateUtil.IsInitialized(CategorieParente))
            {
                // When the parent proxy is not yet initialized, it is reloaded through the service
                // and assigned back. Hashing can therefore hit the database, and it replaces
                // CategorieParente before that value is read below.
                CategorieAliment categorieAliment = ServicesAlimentation.GetCategorieAlimentService().LoadCategorieParente(this);
                CategorieParente = categorieAliment.CategorieParente;
            }

            // Unchecked lets the multiplications wrap on overflow instead of throwing.
            unchecked
            {
                int hash = Utilitaire.HASHING_BASE;
                hash = (hash * 16777619) ^ (ReferenceEquals(null, Nom) ? 0 : Nom.GetHashCode());
                // The parent's hash includes its own parent in turn, so the value depends on every
                // name up to the root. Changing Nom or any ancestor after insertion into a HashSet
                // leaves the element under a stale hash.
                hash = (hash * 16777619) ^ (ReferenceEquals(null, CategorieParente) ? 0 : CategorieParente.GetHashCode());
                return hash;
            }
        }

        /// <summary>
        /// Affichage de la categorie d'aliment
        /// </summary>
        /// <returns></returns>
		public override string ToString()
		{
            // Null while Nom is unset.
            return Nom;
        }
        #endregion
	}
}
