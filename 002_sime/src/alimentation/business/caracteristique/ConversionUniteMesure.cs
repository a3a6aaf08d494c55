using System;
using sime.commun.helper;
using sime.commun_alimentation.draverex;

namespace sime.alimentation.business.caracteristique
{
    /// <summary>
    /// Classe <c>ConversionUniteMesure</c> :
    /// Conversion d'une unité de mesure vers une autre : 1 <see cref="UniteMesure"/> =
    /// <see cref="Taux"/> <see cref="UniteMesureResultat"/> (par exemple 1 kg = 1000 g).
    /// </summary>
    public class ConversionUniteMesure : DRAVEREXBusinessBD
    {
        #region Constantes

        /// <summary>
        /// Taux d'une nouvelle conversion, tant que l'utilisateur ne l'a pas modifié
        /// </summary>
        private const decimal TAUX_DEFAUT = 1m;

        #endregion

        #region Champs statiques

        /// <summary>
        /// Noms des propriétés, utilisés pour les requêtes et les colonnes de la sélection
        /// </summary>
        public static string CHAMP_TAUX = Utilitaire.GetPropertyName<ConversionUniteMesure, decimal>(c => c.Taux);
        public static string CHAMP_UNITE_MESURE_RESULTAT = Utilitaire.GetPropertyName<ConversionUniteMesure, UniteMesure>(c => c.UniteMesureResultat);

        #endregion

        /// <summary>
        /// Icône d'une conversion
        /// </summary>
        public override int Icon
        {
            get { return 0; }
        }

        #region Proprietes persistantes

        /// <summary>
        /// Unité convertie (inverse de <see cref="caracteristique.UniteMesure.Conversions"/>)
        /// </summary>
        public virtual UniteMesure UniteMesure { get; set; }

        /// <summary>
        /// Unité obtenue (inverse de <see cref="caracteristique.UniteMesure.ResultatsConversions"/>)
        /// </summary>
        public virtual UniteMesure UniteMesureResultat { get; set; }

        /// <summary>
        /// Nombre d'unités résultat pour une unité convertie
        /// </summary>
        public virtual decimal Taux { get; set; }

        #endregion

        #region Constructeurs

        /// <summary>
        /// Constructeur par defaut, requis par NHibernate
        /// </summary>
        public ConversionUniteMesure()
        {
        }

        /// <summary>
        /// Conversion de <paramref name="uniteMesure"/> vers <paramref name="uniteMesureResultat"/>,
        /// au taux 1 tant qu'il n'est pas saisi. La conversion n'est pas ajoutée aux collections des
        /// unités : c'est à l'appelant de le faire.
        /// </summary>
        /// <param name="uniteMesure">Unité convertie</param>
        /// <param name="uniteMesureResultat">Unité obtenue</param>
        public ConversionUniteMesure(UniteMesure uniteMesure, UniteMesure uniteMesureResultat)
        {
            UniteMesure = uniteMesure;
            UniteMesureResultat = uniteMesureResultat;
            Taux = TAUX_DEFAUT;
        }

        #endregion

        #region Methodes

        /// <summary>
        /// Une unité n'a qu'une conversion vers une unité donnée : deux conversions sont égales pour
        /// les mêmes unités, quel que soit leur taux.
        /// </summary>
        public override bool Equals(Object obj)
        {
            ConversionUniteMesure conversion = obj as ConversionUniteMesure;
            return !ReferenceEquals(null, conversion)
                && Object.Equals(UniteMesure, conversion.UniteMesure)
                && Object.Equals(UniteMesureResultat, conversion.UniteMesureResultat);
        }

        /// <summary>
        /// Mêmes champs que <see cref="Equals"/> ; un champ nul compte pour 0.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = Utilitaire.HASHING_BASE;
            unchecked
            {
                hash = (hash * Utilitaire.HASHING_MULTIPLIER) ^ (ReferenceEquals(null, UniteMesure) ? 0 : UniteMesure.GetHashCode());
                hash = (hash * Utilitaire.HASHING_MULTIPLIER) ^ (ReferenceEquals(null, UniteMesureResultat) ? 0 : UniteMesureResultat.GetHashCode());
            }
            return hash;
        }

        /// <summary>
        /// Affichage de la conversion, par exemple "1 kg = 1000 g"
        /// </summary>
        public override string ToString()
        {
            return string.Format("1 {0} = {1} {2}", UniteMesure, Taux, UniteMesureResultat);
        }

        #endregion
    }
}
