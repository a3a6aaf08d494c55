using sime.commun_alimentation.draverex;

namespace sime.alimentation.business.common
{
    /// <summary>
    /// Classe <c>NumeroBloque</c> :
    /// Numéro bloqué, géré par <c>INumeroBloqueDAO</c>. Aucun code du programme ne lit encore ses
    /// propriétés : la classe ne porte que son identifiant. L'égalité est celle de
    /// <see cref="DRAVEREXBusinessBD"/> (identifiant).
    /// </summary>
    public class NumeroBloque : DRAVEREXBusinessBD
    {
        /// <summary>
        /// Icône d'un numéro bloqué
        /// </summary>
        public override int Icon
        {
            get { return 0; }
        }

        #region Constructeurs

        /// <summary>
        /// Constructeur par defaut, requis par NHibernate
        /// </summary>
        public NumeroBloque()
        {
        }

        #endregion

        #region Methodes

        public override string ToString()
        {
            return "[NUMERO BLOQUE] id : " + Id;
        }

        #endregion
    }
}
