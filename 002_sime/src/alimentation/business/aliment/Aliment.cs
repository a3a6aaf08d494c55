using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using sime.alimentation.business.approvisionnement;
using sime.alimentation.business.caracteristique;
using sime.alimentation.business.distribution.ration;
using sime.alimentation.business.numerotation;
using sime.commun.helper;
using sime.commun_alimentation.business;
using sime.commun_alimentation.draverex;

namespace sime.alimentation.business.aliment
{
    /// <summary>
    /// Classe <c>Aliment</c> :
    /// Aliment du catalogue, simple (type "S", éventuellement issu d'une matière première) ou
    /// mélange (type "M", composé d'ingrédients qui sont eux-mêmes des aliments).
    /// Un aliment est rattaché à une famille, une unité de mesure, un site principal, et il est
    /// utilisé sur un ou plusieurs sites (<see cref="LiensSiteAliment"/>).
    /// </summary>
    public class Aliment : DRAVEREXBusinessBD
    {
        #region Constantes

        /// <summary>
        /// Valeur de <see cref="Type"/> d'un aliment simple.
        /// </summary>
        private const string TYPE_SIMPLE = "S";

        /// <summary>
        /// Valeur de <see cref="Type"/> d'un mélange d'aliments.
        /// </summary>
        private const string TYPE_MELANGE = "M";

        #endregion

        #region Attributs

        /// <summary>
        /// Code de hachage, figé à son premier calcul (voir <see cref="GetHashCode"/>)
        /// </summary>
        private int? hashCodeFige;

        #endregion

        #region Champs statiques

        /// <summary>
        /// Noms des propriétés, utilisés pour les requêtes et les colonnes des listes.
        /// </summary>
        public static string CHAMP_NOM = Utilitaire.GetPropertyName<Aliment, string>(a => a.Nom);
        public static string CHAMP_NOM_ABREGE = Utilitaire.GetPropertyName<Aliment, string>(a => a.NomAbrege);
        public static string CHAMP_CODE = Utilitaire.GetPropertyName<Aliment, string>(a => a.Code);
        public static string CHAMP_DATE = Utilitaire.GetPropertyName<Aliment, DateTime>(a => a.Date);
        public static string CHAMP_CATEGORIE = Utilitaire.GetPropertyName<Aliment, CategorieAliment>(a => a.Categorie);
        public static string CHAMP_UNITE_MESURE = Utilitaire.GetPropertyName<Aliment, UniteMesure>(a => a.UniteMesure);
        public static string CHAMP_SITE_PRINCIPAL = Utilitaire.GetPropertyName<Aliment, Site_Alimentation>(a => a.SitePrincipal);

        /// <summary>
        /// Noms des collections, utilisables comme relations pour les chargements joints.
        /// </summary>
        public static string CHAMP_LIENS_SITE_ALIMENT = Utilitaire.GetPropertyName<Aliment, ISet<LienSiteAliment>>(a => a.LiensSiteAliment);
        public static string CHAMP_NUMEROS = Utilitaire.GetPropertyName<Aliment, ISet<NumeroAliment>>(a => a.Numeros);
        public static string CHAMP_VALEURS_CARACTERISTIQUES = Utilitaire.GetPropertyName<Aliment, ISet<ValeurCaracteristiqueAliment>>(a => a.ValeursCaracteristiques);
        public static string CHAMP_INGREDIENTS = Utilitaire.GetPropertyName<Aliment, ISet<IngredientAliment>>(a => a.Ingredients);
        public static string CHAMP_ALIMENTS_COMPOSES = Utilitaire.GetPropertyName<Aliment, ISet<IngredientAliment>>(a => a.AlimentsComposes);
        public static string CHAMP_RATIONS = Utilitaire.GetPropertyName<Aliment, ISet<AbstractRation>>(a => a.Rations);
        public static string CHAMP_APPROVISIONNEMENTS = Utilitaire.GetPropertyName<Aliment, ISet<Approvisionnement>>(a => a.Approvisionnements);

        #endregion

        /// <summary>
        /// Icône d'un aliment
        /// </summary>
        public override sime.commun_alimentation.form.DraverexBusinessBdForm Form
        {
            get { return new sime.alimentation.form.aliment.objet.AlimentForm(this); }
        }

        public override int Icon
        {
            get { return 0; }
        }

        #region Proprietes persistantes

        /// <summary>
        /// Nom de l'aliment
        /// </summary>
        public virtual string Nom { get; set; }

        /// <summary>
        /// Nom abrégé de l'aliment, affiché dans les tableaux étroits (consommations, rations)
        /// </summary>
        public virtual string NomAbrege { get; set; }

        /// <summary>
        /// Code de l'aliment : attribué à son premier enregistrement (site principal, année,
        /// séquence, code de la famille racine), jamais modifié ensuite.
        /// </summary>
        public virtual string Code { get; set; }

        /// <summary>
        /// Date de l'aliment (date de l'état de l'aliment, qui distingue deux versions de même nom)
        /// </summary>
        public virtual DateTime Date { get; set; }

        /// <summary>
        /// Commentaire (composition, remarques)
        /// </summary>
        public virtual string Commentaire { get; set; }

        /// <summary>
        /// Type de l'aliment : "S" aliment simple, "M" mélange d'aliments
        /// </summary>
        public virtual string Type { get; set; }

        /// <summary>
        /// Famille de l'aliment (inverse de <see cref="CategorieAliment.Aliments"/>)
        /// </summary>
        public virtual CategorieAliment Categorie { get; set; }

        /// <summary>
        /// Unité de mesure des quantités de l'aliment (inverse de <see cref="caracteristique.UniteMesure.Aliments"/>)
        /// </summary>
        public virtual UniteMesure UniteMesure { get; set; }

        /// <summary>
        /// Site principal de l'aliment (site dont le code entre dans le code de l'aliment)
        /// </summary>
        public virtual Site_Alimentation SitePrincipal { get; set; }

        /// <summary>
        /// Matière première dont est issu un aliment simple ; toujours nulle pour un mélange
        /// (inverse de <see cref="aliment.MatierePremiere.Aliments"/>)
        /// </summary>
        public virtual MatierePremiere MatierePremiere { get; set; }

        /// <summary>
        /// Liens de l'aliment avec les sites qui l'utilisent, avec leurs dates d'utilisation
        /// </summary>
        public virtual ISet<LienSiteAliment> LiensSiteAliment { get; set; }

        /// <summary>
        /// Numéros de l'aliment (un par type de numéro)
        /// </summary>
        public virtual ISet<NumeroAliment> Numeros { get; set; }

        /// <summary>
        /// Valeurs des caractéristiques de l'aliment
        /// </summary>
        public virtual ISet<ValeurCaracteristiqueAliment> ValeursCaracteristiques { get; set; }

        /// <summary>
        /// Ingrédients d'un mélange (vide pour un aliment simple)
        /// </summary>
        public virtual ISet<IngredientAliment> Ingredients { get; set; }

        /// <summary>
        /// Accès : Lecture seule en pratique
        /// Description : ingrédients des mélanges dans lesquels entre cet aliment
        /// (inverse de <see cref="Ingredient{TypeElementLie}.AlimentIngredient"/>)
        /// </summary>
        public virtual ISet<IngredientAliment> AlimentsComposes { get; set; }

        /// <summary>
        /// Rations servies de cet aliment
        /// </summary>
        public virtual ISet<AbstractRation> Rations { get; set; }

        /// <summary>
        /// Approvisionnements de cet aliment
        /// </summary>
        public virtual ISet<Approvisionnement> Approvisionnements { get; set; }

        #endregion

        #region Proprietes calculees

        /// <summary>
        /// Vrai pour un mélange d'aliments (type "M")
        /// </summary>
        public virtual bool IsMelange
        {
            get { return TYPE_MELANGE.Equals(Type); }
        }

        /// <summary>
        /// Vrai pour un aliment simple : tout aliment qui n'est pas un mélange
        /// </summary>
        public virtual bool IsSimple
        {
            get { return !IsMelange; }
        }

        /// <summary>
        /// Libellé court de l'aliment, sans le code : le nom abrégé, à défaut le nom, à défaut le
        /// code (aliment temporaire connu seulement par son numéro).
        /// </summary>
        public virtual string LibelleAbrege
        {
            get
            {
                if (!string.IsNullOrWhiteSpace(NomAbrege))
                {
                    return NomAbrege;
                }
                return string.IsNullOrWhiteSpace(Nom) ? Code : Nom;
            }
        }

        #endregion

        #region Constructeurs

        /// <summary>
        /// Constructeur par défaut : aliment simple, toutes les collections vides.
        /// </summary>
        public Aliment()
        {
            Type = TYPE_SIMPLE;
            LiensSiteAliment = new HashSet<LienSiteAliment>();
            Numeros = new HashSet<NumeroAliment>();
            ValeursCaracteristiques = new HashSet<ValeurCaracteristiqueAliment>();
            Ingredients = new HashSet<IngredientAliment>();
            AlimentsComposes = new HashSet<IngredientAliment>();
            Rations = new HashSet<AbstractRation>();
            Approvisionnements = new HashSet<Approvisionnement>();
        }

        /// <summary>
        /// Nouvel aliment du type donné ("S" ou "M") à la date donnée.
        /// </summary>
        /// <param name="type">Type de l'aliment : "S" simple, "M" mélange</param>
        /// <param name="date">Date de l'aliment</param>
        public Aliment(string type, DateTime date) : this()
        {
            Type = type;
            Date = date;
        }

        /// <summary>
        /// Duplication : nouvel aliment (non enregistré, sans code) à la date donnée, reprenant du
        /// modèle le type, les noms, le commentaire, la famille, l'unité, le site principal, la
        /// matière première, les sites d'utilisation (à partir de la date donnée), les numéros et
        /// les ingrédients. Les valeurs de caractéristiques, propres à chaque version de l'aliment,
        /// ne sont pas reprises.
        /// </summary>
        /// <param name="modele">Aliment dupliqué</param>
        /// <param name="date">Date du nouvel aliment</param>
        public Aliment(Aliment modele, DateTime date) : this(modele.Type, date)
        {
            Nom = modele.Nom;
            NomAbrege = modele.NomAbrege;
            Commentaire = modele.Commentaire;
            Categorie = modele.Categorie;
            UniteMesure = modele.UniteMesure;
            SitePrincipal = modele.SitePrincipal;
            MatierePremiere = modele.MatierePremiere;

            foreach (LienSiteAliment lienSiteAliment in modele.LiensSiteAliment)
            {
                LiensSiteAliment.Add(new LienSiteAliment(lienSiteAliment.Site, this, date));
            }
            foreach (NumeroAliment numero in modele.Numeros)
            {
                Numeros.Add(new NumeroAliment(this, numero));
            }
            foreach (IngredientAliment ingredient in modele.Ingredients)
            {
                Ingredients.Add(new IngredientAliment(this, ingredient));
            }
        }

        #endregion

        #region Methodes

        /// <summary>
        /// Deux aliments enregistrés sont égaux quand ils ont le même identifiant. Deux aliments non
        /// enregistrés sont égaux quand ils ont le même code (aliments temporaires de l'import
        /// BioControl, créés avec leur seul numéro comme code), sinon seulement s'il s'agit du même
        /// objet.
        /// </summary>
        public override bool Equals(object obj)
        {
            Aliment aliment = obj as Aliment;
            if (ReferenceEquals(null, aliment))
            {
                return false;
            }
            if (ReferenceEquals(this, aliment))
            {
                return true;
            }
            if (Id != 0 || aliment.Id != 0)
            {
                return Id == aliment.Id;
            }
            return !string.IsNullOrWhiteSpace(Code) && Code.Equals(aliment.Code);
        }

        /// <summary>
        /// Suit la même règle que <see cref="Equals"/> : l'identifiant, à défaut le code, à défaut
        /// l'objet lui-même. La valeur est figée à son premier calcul : un aliment neuf déjà rangé
        /// dans des ensembles (liens site, ingrédients, valeurs) y reste retrouvable après
        /// l'attribution de son code puis de son identifiant à l'enregistrement (la session
        /// NHibernate, ouverte pour toute la vie du programme, garde cet objet). Un aliment chargé
        /// de la base a déjà son identifiant au premier calcul.
        /// </summary>
        public override int GetHashCode()
        {
            if (!hashCodeFige.HasValue)
            {
                if (Id != 0)
                {
                    hashCodeFige = Id.GetHashCode();
                }
                else if (!string.IsNullOrWhiteSpace(Code))
                {
                    hashCodeFige = Code.GetHashCode();
                }
                else
                {
                    hashCodeFige = RuntimeHelpers.GetHashCode(this);
                }
            }
            return hashCodeFige.Value;
        }

        /// <summary>
        /// Affichage avec le code : "code - nom" ; le code seul ou le nom seul quand l'autre manque.
        /// </summary>
        public override string ToString()
        {
            if (string.IsNullOrWhiteSpace(Code))
            {
                return Nom;
            }
            return string.IsNullOrWhiteSpace(Nom) ? Code : Code + " - " + Nom;
        }

        #endregion
    }
}
