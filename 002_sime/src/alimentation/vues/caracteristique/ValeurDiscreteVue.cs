using sime.alimentation.business.caracteristique;
using sime.alimentation.enums;
using sime.alimentation.services;
using sime.alimentation.services.caracteristique;
using sime.commun_alimentation.draverex;
using sime.commun_alimentation.vues.util.classes;
using System;
using System.Collections.Generic;

namespace sime.alimentation.vues.caracteristique
{
    /**
     * <summary>Vue de la valeur discrète.</summary>
     */
    public class ValeurDiscreteVue : AbstractDraverexBusinessBdDateTravailVue
    {
        /// <summary>
        /// Fetched in a field initialiser with no Program.IsRunning check, so building this view
        /// needs the services available.
        /// </summary>
        private IValeurDiscreteService valeurDiscreteService = ServicesAlimentation.GetValeurDiscreteService();
        public ValeurDiscrete ValeurDiscrete
        {
            get { return (ValeurDiscrete)DraverexBusinessBD; }
        }

        /** <summary>Retourne ou définit l'ancienne valeur.</summary> */
        public string AncienneValeur { get; set; }

        /**
         * <summary>Constructeur de la classe.</summary>
         * 
         * <param name="valeurDiscrete">La valeur discrète à afficher dans la vue.</param>
         * <param name="dateTravail">La date de travail.</param>
         */
        public ValeurDiscreteVue(ValeurDiscrete valeurDiscrete, DateTime dateTravail)
            : base(valeurDiscrete, dateTravail, false, EnumModeAffichage.visualisation)
        {
        }

        /** <summary>See <see cref="AbstractDraverexBusinessBdVue{T}.IsDraverexBusinessBdOK(out IDictionary{string,string} erreurs, out IDictionary{string, string} warnings)" />.</summary> */
        public override bool IsDraverexBusinessBdOK(out IDictionary<string, string> erreurs, out IDictionary<string, string> warnings)
        {
            // AncienneValeur is passed so the service can tell an unchanged value from a new one,
            // for example in a duplicate check.
            return valeurDiscreteService.IsValeurDiscreteOK(ValeurDiscrete, AncienneValeur, out erreurs, out warnings);
        }

        /** <summary>See <see cref="AbstractDraverexBusinessBdVue{T}.Enregistrer()" />.</summary> */
        public override bool Enregistrer()
        {
            return valeurDiscreteService.SaveIsNew(ValeurDiscrete);
        }

        /// <summary>
        /// Returns the instance already held; no reload takes place here.
        /// </summary>
        protected override DRAVEREXBusinessBD GetObjetCharge()
        {
            return ValeurDiscrete;
        }
    }
}
