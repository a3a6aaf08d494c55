using System.Collections.Generic;
using sime.commun.helper;
using sime.commun_alimentation.draverex;

namespace sime.commun_alimentation.business
{
    /// <summary>
    /// Table de paramétrage : un code unique (par exemple "Alimentation activee") et la liste de ses
    /// couples clé / valeur.
    /// </summary>
    public class ParametrageTable : DRAVEREXBusinessBD
    {
        #region Metadonnees
        /// <summary>
        /// Nom de la propriété "Code"
        /// </summary>
        public static string CHAMP_CODE = Utilitaire.GetPropertyName<ParametrageTable, string>(t => t.Code);

        /// <summary>
        /// Nom de la propriété "Commentaire"
        /// </summary>
        public static string CHAMP_COMMENTAIRE = Utilitaire.GetPropertyName<ParametrageTable, string>(t => t.Commentaire);

        /// <summary>
        /// Nom de la propriété "Valeurs"
        /// </summary>
        public static string CHAMP_VALEURS = Utilitaire.GetPropertyName<ParametrageTable, ISet<ParametrageValeur>>(t => t.Valeurs);
        #endregion

        #region Attributes
        private string code;
        private string commentaire;
        private ISet<ParametrageValeur> valeurs;
        #endregion

        #region IcnType
        public override sime.commun_alimentation.form.DraverexBusinessBdForm Form
        {
            get { return new sime.commun_alimentation.form.ParametrageTableForm(this); }
        }

        public override int Icon
        {
            get { return 0; }
        }
        #endregion

        #region Properties
        /// <summary>
        /// Code de la table, unique
        /// </summary>
        public virtual string Code
        {
            get { return code; }
            set { code = value; }
        }

        /// <summary>
        /// Commentaire libre sur l'usage de la table
        /// </summary>
        public virtual string Commentaire
        {
            get { return commentaire; }
            set { commentaire = value; }
        }

        /// <summary>
        /// Valeurs de la table (clés uniques dans la table)
        /// </summary>
        public virtual ISet<ParametrageValeur> Valeurs
        {
            get { return valeurs; }
            set { valeurs = value; }
        }
        #endregion

        /// <summary>
        /// Constructeur : une nouvelle table n'a encore aucune valeur (ensemble vide, jamais null).
        /// </summary>
        public ParametrageTable()
        {
            Valeurs = new HashSet<ParametrageValeur>();
        }

        #region Object impl
        /// <summary>
        /// Affichage de la table : son code.
        /// </summary>
        public override string ToString()
        {
            return Code;
        }
        #endregion
    }
}
