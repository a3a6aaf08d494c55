/*
 * Models a unit of measure with a long name and a short name, plus two independent flags saying
 * whether it applies to foods and to characteristics. It also holds sets of foods and of
 * conversion records linked to it, all started empty by the constructor. Identity rests on the
 * short name alone: Equals and GetHashCode both use only NomCourt and ToString shows it, so the
 * short name acts as the unit's key. Form wraps the instance in a new edit form on each read.
 */
using sime.commun.helper;
using System.Collections.Generic;
using System;
using sime.alimentation.business.aliment;
using sime.alimentation.form.caracteristique;
using sime.commun_alimentation.form;
using sime.commun_alimentation.draverex;

namespace sime.alimentation.business.caracteristique
{
    public class UniteMesure : DRAVEREXBusinessBD
    {
        /// <summary>
        /// Field-name constants are derived from property expressions rather than written as
        /// literals.
        /// </summary>
        public static string CHAMP_NOM_LONG = Utilitaire.GetPropertyName<UniteMesure, string>(u => u.NomLong);
        public static string CHAMP_NOM_COURT = Utilitaire.GetPropertyName<UniteMesure, string>(u => u.NomCourt);
        public static string CHAMP_IS_UNITE_ALIMENT = Utilitaire.GetPropertyName<UniteMesure, bool>(u => u.IsUniteAliment);
        public static string CHAMP_IS_UNITE_CARACTERISTIQUE = Utilitaire.GetPropertyName<UniteMesure, bool>(u => u.IsUniteCaracteristique);
        public static string CHAMP_ALIMENTS = Utilitaire.GetPropertyName<UniteMesure, ISet<Aliment>>(u => u.Aliments);
        public static string CHAMP_CONVERSIONS = Utilitaire.GetPropertyName<UniteMesure, ISet<ConversionUniteMesure>>(u => u.Conversions);
        public static string CHAMP_RESULTATS_CONVERSIONS = Utilitaire.GetPropertyName<UniteMesure, ISet<ConversionUniteMesure>>(u => u.ResultatsConversions);

        public override int Icon
        {
            get { return 0; }
        }

        public override DraverexBusinessBdForm Form
        {
            get { return new UniteMesureForm(this); }
        }
        


        private string nomLong;
        private string nomCourt;
        /// <summary>
        /// The two flags are separate booleans, so a unit can be marked for foods, for
        /// characteristics, for both or for neither.
        /// </summary>
        private bool isUniteAliment;
        private bool isUniteCaracteristique;
        private ISet<Aliment> aliments;
        /// <summary>
        /// Conversions and ResultatsConversions hold the same record type in two separate
        /// collections, so a ConversionUniteMesure can be linked through one, the other, or both.
        /// </summary>
        private ISet<ConversionUniteMesure> conversions;
        private ISet<ConversionUniteMesure> resultatsConversions;

        public virtual string NomLong
        {
            get
            {
                return nomLong;
            }
            set
            {
                this.nomLong = value;
            }
        }

        public virtual string NomCourt
        {
            get
            {
                return nomCourt;
            }
            set
            {
                this.nomCourt = value;
            }
        }

        public virtual bool IsUniteAliment
        {
            get
            {
                return isUniteAliment;
            }
            set
            {
                this.isUniteAliment = value;
            }
        }
        public virtual bool IsUniteCaracteristique
        {
            get
            {
                return isUniteCaracteristique;
            }
            set
            {
                this.isUniteCaracteristique = value;
            }
        }

        public virtual ISet<Aliment> Aliments
        {
            get
            {
                return aliments;
            }
            set
            {
                this.aliments = value;
            }
        }

        public virtual ISet<ConversionUniteMesure> Conversions
        {
            get
            {
                return conversions;
            }
            set
            {
                this.conversions = value;
            }
        }

        public virtual ISet<ConversionUniteMesure> ResultatsConversions
        {
            get
            {
                return resultatsConversions;
            }
            set
            {
                this.resultatsConversions = value;
            }
        }


        public UniteMesure()
        {
            // Empty sets from the start spare callers null checks before they add foods or
            // conversions.
            Aliments = new HashSet<Aliment>();
            Conversions = new HashSet<ConversionUniteMesure>();
            ResultatsConversions = new HashSet<ConversionUniteMesure>();
        }

        /// <summary>
        /// Cette classe 'empiete' la definition de Equals.
        /// Il faut donc redeclarer un GetHashCode pour respecter le contrat d'Equals
        /// </summary>
        public override bool Equals(Object obj)
        {
            // Only NomCourt decides equality, so "g"/"gramme" and "g"/"gram" are the same unit.
            // Two units with null short names are also equal, since Object.Equals(null, null) is
            // true.
            UniteMesure castedObject = obj as UniteMesure;
            return !Object.ReferenceEquals(null, castedObject)
                && Object.Equals(this.NomCourt, castedObject.NomCourt);
        }

        public override int GetHashCode()
        {

            // The hash covers NomCourt only, matching Equals, and a null short name adds 0.
            // Renaming NomCourt on a unit held in a hash-based set leaves it under its old hash.
            int retour = Utilitaire.HASHING_BASE;
            unchecked
            {
                retour = (retour * 0x1000193) ^ (Object.ReferenceEquals(null, NomCourt) ? 0 : NomCourt.GetHashCode());
            }
            return retour;

        }
        public override string ToString()
        {
            // Returns the short name, which may be null.
            return NomCourt;
        }
    }
}
