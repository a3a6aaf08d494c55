using sime.commun.helper;
using sime.commun_alimentation.draverex;

namespace sime.commun_alimentation.business
{
    /// <summary>
    /// Valeur d'une table de paramétrage : un couple clé / valeur rattaché à sa table.
    /// </summary>
    public class ParametrageValeur : DRAVEREXBusinessBD
    {
        #region Metadonnees
        /// <summary>
        /// Nom de la propriété "Table"
        /// </summary>
        public static string CHAMP_TABLE = Utilitaire.GetPropertyName<ParametrageValeur, ParametrageTable>(v => v.Table);

        /// <summary>
        /// Nom de la propriété "Cle"
        /// </summary>
        public static string CHAMP_CLE = Utilitaire.GetPropertyName<ParametrageValeur, string>(v => v.Cle);
        #endregion

        #region Attributes
        private ParametrageTable table;
        private string cle;
        private string valeur;
        #endregion

        #region IcnType
        public override int Icon
        {
            get { return 0; }
        }
        #endregion

        #region Properties
        /// <summary>
        /// Table à laquelle appartient la valeur
        /// </summary>
        public virtual ParametrageTable Table
        {
            get { return table; }
            set { table = value; }
        }

        /// <summary>
        /// Clé de la valeur, unique dans sa table
        /// </summary>
        public virtual string Cle
        {
            get { return cle; }
            set { cle = value; }
        }

        /// <summary>
        /// Valeur associée à la clé
        /// </summary>
        public virtual string Valeur
        {
            get { return valeur; }
            set { valeur = value; }
        }
        #endregion

        #region Object impl
        /// <summary>
        /// Affichage de la valeur : "clé = valeur".
        /// </summary>
        public override string ToString()
        {
            return Cle + " = " + Valeur;
        }
        #endregion
    }
}
