using System.Collections.Generic;
using System.Runtime.CompilerServices;
using sime.commun.helper;
using sime.commun_alimentation.draverex;

namespace sime.alimentation.business.caracteristique
{
    /// <summary>
    /// Classe <c>Caracteristique</c> :
    /// Caractéristique mesurable d'un aliment, d'une matière première ou d'un échantillon (matière
    /// sèche, UFL, nature...), rangée dans une famille de caractéristiques. Son type dit comment
    /// sont saisies et lues ses valeurs, toujours conservées sous forme de texte :
    /// 'A' texte libre, 'N' nombre (dans son unité de mesure), 'D' date, 'L' valeur choisie dans
    /// la liste <see cref="ValeursDiscretes"/>.
    /// L'égalité est celle de <see cref="DRAVEREXBusinessBD"/> (identifiant) : la même
    /// caractéristique chargée deux fois est retrouvée comme clé de dictionnaire.
    /// </summary>
    public class Caracteristique : DRAVEREXBusinessBD
    {
        #region Constantes

        /// <summary>
        /// Types de caractéristique valides : texte, nombre, date, liste.
        /// </summary>
        private const string TYPES_VALIDES = "ANDL";

        #endregion

        #region Champs statiques

        /// <summary>
        /// Noms des propriétés, utilisés pour les requêtes et les messages d'erreur par champ
        /// </summary>
        public static string CHAMP_NOM = Utilitaire.GetPropertyName<Caracteristique, string>(c => c.Nom);
        public static string CHAMP_NOM_ADMIN = Utilitaire.GetPropertyName<Caracteristique, string>(c => c.NomAdmin);
        public static string CHAMP_TYPE = Utilitaire.GetPropertyName<Caracteristique, char>(c => c.Type);
        public static string CHAMP_CATEGORIE = Utilitaire.GetPropertyName<Caracteristique, CategorieCaracteristique>(c => c.Categorie);
        public static string CHAMP_UNITE_MESURE = Utilitaire.GetPropertyName<Caracteristique, UniteMesure>(c => c.UniteMesure);

        /// <summary>
        /// Nom de la collection des valeurs de la liste, utilisable comme relation
        /// </summary>
        public static string CHAMP_VALEURS_DISCRETES = Utilitaire.GetPropertyName<Caracteristique, ISet<ValeurDiscrete>>(c => c.ValeursDiscretes);

        #endregion

        #region Attributs

        /// <summary>
        /// Code de hachage, figé à son premier calcul (voir <see cref="GetHashCode"/>)
        /// </summary>
        private int? hashCodeFige;

        #endregion

        /// <summary>
        /// Icône d'une caractéristique
        /// </summary>
        public override sime.commun_alimentation.form.DraverexBusinessBdForm Form
        {
            get { return new sime.alimentation.form.caracteristique.CaracteristiqueForm(this); }
        }

        public override int Icon
        {
            get { return 0; }
        }

        #region Proprietes persistantes

        /// <summary>
        /// Nom affiché de la caractéristique
        /// </summary>
        public virtual string Nom { get; set; }

        /// <summary>
        /// Nom d'administration, unique dans la famille ; c'est aussi le code par lequel le
        /// paramétrage désigne une caractéristique
        /// </summary>
        public virtual string NomAdmin { get; set; }

        /// <summary>
        /// Type : 'A' texte, 'N' nombre, 'D' date, 'L' liste ; '\0' tant qu'il n'est pas choisi
        /// </summary>
        public virtual char Type { get; set; }

        /// <summary>
        /// Caractéristique principale, mise en avant dans la fiche de l'aliment
        /// </summary>
        public virtual bool IsPrincipale { get; set; }

        /// <summary>
        /// Caractéristique dont on garde l'historique des valeurs (analyses d'échantillons)
        /// </summary>
        public virtual bool IsHistorique { get; set; }

        /// <summary>
        /// Unité des valeurs numériques (facultative)
        /// </summary>
        public virtual UniteMesure UniteMesure { get; set; }

        /// <summary>
        /// Famille de la caractéristique (inverse de <see cref="CategorieCaracteristique.Caracteristiques"/>)
        /// </summary>
        public virtual CategorieCaracteristique Categorie { get; set; }

        /// <summary>
        /// Valeurs permises d'une caractéristique de type liste (inverse de <see cref="ValeurDiscrete.Caracteristique"/>)
        /// </summary>
        public virtual ISet<ValeurDiscrete> ValeursDiscretes { get; set; }

        #endregion

        #region Proprietes calculees

        /// <summary>
        /// Vrai quand le type est l'un des types connus ('A', 'N', 'D' ou 'L')
        /// </summary>
        public virtual bool IsTypeValide
        {
            get { return TYPES_VALIDES.IndexOf(Type) >= 0; }
        }

        #endregion

        #region Constructeurs

        /// <summary>
        /// Constructeur par defaut : type non choisi, liste de valeurs vide.
        /// </summary>
        public Caracteristique()
        {
            ValeursDiscretes = new HashSet<ValeurDiscrete>();
        }

        #endregion

        #region Methodes

        /// <summary>
        /// Cohérent avec l'égalité de <see cref="DRAVEREXBusinessBD"/> (identifiant, sinon l'objet
        /// lui-même), mais figé à son premier calcul : une caractéristique neuve déjà rangée dans des
        /// ensembles (caractéristiques de sa famille, hachage de ses valeurs de liste) y reste
        /// retrouvable après l'attribution de son identifiant à l'enregistrement (la session
        /// NHibernate, ouverte pour toute la vie du programme, garde cet objet). Un objet chargé de
        /// la base a déjà son identifiant au premier calcul.
        /// </summary>
        public override int GetHashCode()
        {
            if (!hashCodeFige.HasValue)
            {
                hashCodeFige = Id != 0 ? Id.GetHashCode() : RuntimeHelpers.GetHashCode(this);
            }
            return hashCodeFige.Value;
        }

        /// <summary>
        /// Affichage de la caractéristique : son nom (null tant qu'il n'est pas renseigné), utilisé
        /// par les libellés joints des familles et des valeurs de liste
        /// </summary>
        public override string ToString()
        {
            return Nom;
        }

        #endregion
    }
}
