using System;
using sime.alimentation.business.aliment;
using sime.commun.helper;
using sime.commun_alimentation.draverex;

namespace sime.alimentation.business.distribution.regime
{
    /// <summary>
    /// Classe <c>AlimentRegime</c> :
    /// Aliment prévu dans un régime ; les périodes du régime choisissent parmi ces aliments
    /// (<see cref="AlimentPeriodeRegime"/>).
    /// </summary>
    public class AlimentRegime : DRAVEREXBusinessBD
    {
        #region Champs statiques

        /// <summary>
        /// Nom de la propriété <see cref="Aliment"/>, utilisé pour les requêtes.
        /// </summary>
        public static string CHAMP_ALIMENT = Utilitaire.GetPropertyName<AlimentRegime, Aliment>(a => a.Aliment);

        #endregion

        #region Proprietes persistantes

        private Regime regime;

        /// <summary>
        /// Accès : Lecture/Écriture
        /// Description :
        /// Régime (inverse de <see cref="regime.Regime.Aliments"/>).
        /// </summary>
        public virtual Regime Regime
        {
            get { return regime; }
            set { regime = value; }
        }

        private Aliment aliment;

        /// <summary>
        /// Accès : Lecture/Écriture
        /// Description :
        /// Aliment prévu dans le régime.
        /// </summary>
        public virtual Aliment Aliment
        {
            get { return aliment; }
            set { aliment = value; }
        }

        #endregion Proprietes persistantes

        /// <summary>
        /// Accès : R
        /// Description :
        /// Icône de l'aliment (0 sans aliment).
        /// <seealso cref="AlimentPeriodeRegime.Icon"/>
        /// </summary>
        public override int Icon
        {
            get { return Aliment == null ? 0 : Aliment.Icon; }
        }

        #region Constructeurs

        /// <summary>
        /// Constructeur par défaut, requis par NHibernate.
        /// </summary>
        public AlimentRegime()
        {
        }

        /// <summary>
        /// Aliment <paramref name="aliment"/> du régime <paramref name="regime"/>. L'objet n'est pas
        /// ajouté à <see cref="regime.Regime.Aliments"/> : c'est à l'appelant de le faire
        /// (<see cref="regime.Regime.Merge(System.Collections.Generic.IEnumerable{AlimentRegime})"/>).
        /// </summary>
        /// <param name="regime">Régime</param>
        /// <param name="aliment">Aliment</param>
        public AlimentRegime(Regime regime, Aliment aliment)
        {
            Regime = regime;
            Aliment = aliment;
        }

        #endregion Constructeurs

        #region Implémentation de Object

        /// <summary>
        /// Égaux pour le même régime et le même aliment : un régime ne prévoit un aliment qu'une fois,
        /// et <see cref="regime.Regime.Merge(System.Collections.Generic.IEnumerable{AlimentRegime})"/>
        /// garde ainsi les aliments déjà enregistrés.
        /// </summary>
        public override bool Equals(object obj)
        {
            AlimentRegime autre = obj as AlimentRegime;
            return !ReferenceEquals(null, autre)
                && Object.Equals(Regime, autre.Regime)
                && Object.Equals(Aliment, autre.Aliment);
        }

        /// <summary>
        /// Calculé sur l'aliment seul (des objets égaux ont le même aliment) : le nom et les dates du
        /// régime, qui entrent dans son propre code, peuvent changer pendant la saisie sans déplacer
        /// les aliments de <see cref="regime.Regime.Aliments"/>.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = Utilitaire.HASHING_BASE;
            hash = hash * 16777619 ^ (ReferenceEquals(null, Aliment) ? 0 : Aliment.GetHashCode());
            return hash;
        }

        /// <summary>
        /// Le libellé de l'aliment (vide sans aliment).
        /// </summary>
        public override string ToString()
        {
            return Aliment == null ? "" : Aliment.ToString();
        }

        #endregion Implémentation de Object
    }
}
