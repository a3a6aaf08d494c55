using System.Collections.Generic;
using sime.alimentation.business.numerotation;
using sime.alimentation.services;
using sime.alimentation.services.numerotation;
using sime.commun_alimentation.draverex;
using sime.commun_alimentation.vues.util.classes;

namespace sime.alimentation.vues.aliment
{
    /// <summary>
    /// View for one feed number. It checks and saves the number through the number service.
    /// </summary>
    public class NumeroAlimentVue : AbstractDraverexBusinessBdVue
    {
        #region Services

	    private readonly INumeroService numeroService = ServicesAlimentation.GetNumeroService();
        private readonly ITypeNumeroService typeNumeroService = ServicesAlimentation.GetTypeNumeroService();

        #endregion

        #region Accesseurs

        /// <summary>
        /// Le numéro d'aliment
        /// </summary>
        public NumeroAliment NumeroAliment
        {
            get { return (NumeroAliment) DraverexBusinessBD; }
        }

        /// <summary>
        /// Les types de numéros possibles pour le numéro d'aliment
        /// </summary>
        public IList<TypeNumero> TypesNumero
        {
            get
            {
                // The list is built lazily. It holds the types not yet used by the aliment, plus
                // the current type so that it stays selectable.
                if (typesNumero == null)
                {
                    typesNumero = typeNumeroService.GetTypesNumerosNonUtilises(NumeroAliment.Aliment.Numeros);

                    if (NumeroAliment.TypeNumero != null)
                    {
                        typesNumero.Add(NumeroAliment.TypeNumero);
                    }
                }

                return typesNumero;
            }

            // A value passed to the constructor replaces the lazy list. A null value makes the
            // next read rebuild it.
            set { typesNumero = value; }
        }

        #endregion

        private IList<TypeNumero> typesNumero;
        #region Constructeur

        /// <summary>
        /// Constructeur de la vue associée au numéro d'aliment
        /// </summary>
        /// <param name="numeroAliment">Le numéro d'aliment géré par cette vue</param>
        /// <param name="typesNumero">Les types de numéros possibles pour le numéro d'aliment</param>
        public NumeroAlimentVue(NumeroAliment numeroAliment, IList<TypeNumero> typesNumero)
			: base(numeroAliment, false, sime.alimentation.enums.EnumModeAffichage.visualisation)
        {
            this.TypesNumero = typesNumero;
        }

        #endregion

        #region Méthode AbstractDraverexBusinessBdVue

		/// <summary>
		/// Indique si le numéro d'aliment est valide
		/// </summary>
		public override bool IsDraverexBusinessBdOK(out IDictionary<string, string> erreurs, out IDictionary<string, string> warnings)
		{
			return numeroService.IsNumeroAlimentOK(NumeroAliment, out erreurs, out warnings);
		}

        /// <summary>
        /// Enregistre le numéro d'aliment dans la base de données.
        /// </summary>
        /// <returns>Le résultat de l'enregistrement du numéro d'aliment</returns>
        public override bool Enregistrer()
        {
			return numeroService.SaveIsNew(NumeroAliment);
        }

        /// <summary>
        /// Retourne le numéro d'aliment de la vue
        /// </summary>
        /// <returns>Le numéro d'aliment</returns>
        protected override DRAVEREXBusinessBD GetObjetCharge()
        {
            // No reload is done. The object held by the view is returned as it is.
            return NumeroAliment;
        }

        #endregion
    }
}
