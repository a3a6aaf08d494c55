using System;
using System.Collections.Generic;
using sime.commun.helper;
using sime.commun_alimentation.business.animal;
using sime.commun_alimentation.business.lot;

namespace sime.alimentation.business.distribution.regime
{
    /// <summary>
    /// Classe <c>LienRegimeLot</c> :
    /// Lot d'animaux suivant un régime, avec les périodes pendant lesquelles il le suit. Le lot est
    /// gardé par ses trois clés (base, type, identifiant) de <see cref="AbstractElementAvecEntiteAnimal"/>.
    /// </summary>
    public class LienRegimeLot : AbstractElementAvecEntiteAnimal
    {
        #region Champs statiques

        /// <summary>
        /// Nom de la propriété <see cref="Regime"/>, utilisé pour les requêtes.
        /// </summary>
        public static string CHAMP_REGIME = Utilitaire.GetPropertyName<LienRegimeLot, Regime>(l => l.Regime);

        /// <summary>
        /// Nom de la propriété <see cref="PeriodesRegime"/>, utilisé pour les requêtes.
        /// </summary>
        public static string CHAMP_PERIODES_REGIME = Utilitaire.GetPropertyName<LienRegimeLot, ISet<PeriodeRegime>>(l => l.PeriodesRegime);

        #endregion

        #region Proprietes persistantes

        private Regime regime;

        /// <summary>
        /// Accès : Lecture/Écriture
        /// Description :
        /// Régime suivi (inverse de <see cref="regime.Regime.LiensRegimeLot"/>).
        /// </summary>
        public virtual Regime Regime
        {
            get { return regime; }
            set { regime = value; }
        }

        private ISet<PeriodeRegime> periodesRegime;

        /// <summary>
        /// Accès : Lecture/Écriture
        /// Description :
        /// Périodes pendant lesquelles le lot suit le régime
        /// (inverse de <see cref="PeriodeRegime.LienRegimeLot"/>).
        /// </summary>
        public virtual ISet<PeriodeRegime> PeriodesRegime
        {
            get { return periodesRegime; }
            set { periodesRegime = value; }
        }

        #endregion Proprietes persistantes

        /// <summary>
        /// Accès : R
        /// Description :
        /// Icône du lot (0 tant que le lot n'est pas connu).
        /// </summary>
        public override int Icon
        {
            get { return Entite == null ? 0 : Entite.Icon; }
        }

        #region Constructeurs

        /// <summary>
        /// Constructeur par défaut, requis par NHibernate : aucune période.
        /// </summary>
        public LienRegimeLot()
        {
            PeriodesRegime = new HashSet<PeriodeRegime>();
        }

        /// <summary>
        /// Lien du régime avec le lot, sans période ; les clés du lot sont copiées sans le relire. Le
        /// lien n'est pas ajouté au régime : c'est à l'appelant de le faire
        /// (<see cref="regime.Regime.Merge(IEnumerable{LienRegimeLot})"/> lui ajoute alors une période).
        /// </summary>
        /// <param name="regime">Régime</param>
        /// <param name="lot">Lot d'animaux</param>
        public LienRegimeLot(Regime regime, AbstractLotAnimaux lot)
            : base(lot)
        {
            PeriodesRegime = new HashSet<PeriodeRegime>();
            Regime = regime;
        }

        #endregion Constructeurs

        #region Implémentation de Object

        /// <summary>
        /// Égaux pour le même régime et le même lot (mêmes trois clés) : un régime n'a qu'un lien par
        /// lot, et <see cref="regime.Regime.Merge(IEnumerable{LienRegimeLot})"/> garde ainsi les liens
        /// déjà enregistrés avec leurs périodes.
        /// </summary>
        public override bool Equals(object obj)
        {
            LienRegimeLot autre = obj as LienRegimeLot;
            return !ReferenceEquals(null, autre)
                && Object.Equals(Regime, autre.Regime)
                && base.Equals(obj);
        }

        /// <summary>
        /// Calculé sur les clés du lot seules (des liens égaux ont le même lot) : le nom et les dates
        /// du régime, qui entrent dans son propre code, peuvent changer pendant la saisie sans déplacer
        /// les liens de <see cref="regime.Regime.LiensRegimeLot"/>.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Le libellé du lot, ou ses clés s'il n'est pas connu.
        /// </summary>
        public override string ToString()
        {
            return Entite != null ? Entite.ToString() : EntiteTypeId + " - " + EntiteId;
        }

        #endregion Implémentation de Object
    }
}
