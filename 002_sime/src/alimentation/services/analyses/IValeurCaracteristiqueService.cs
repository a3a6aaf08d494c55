/*
 * Declares reads of characteristic values for one aliment and one characteristic. One method
 * returns a single aliment-level value. The ten others return lists of sample values, each named
 * for a source such as offers, refusals, supplies, sessions or consumed rations, and all share one
 * signature shape: aliment, characteristic and an optional date window.
 */
using System;
using System.Collections.Generic;
using sime.alimentation.business.analyses;
using sime.alimentation.business.caracteristique;
using sime.alimentation.business.aliment;

namespace sime.alimentation.services.analyses
{
    public interface IValeurCaracteristiqueService
    {
        /// <summary>
        /// The only member here that returns a single value object instead of a list of sample
        /// values.
        /// </summary>
        ValeurCaracteristiqueAliment GetValeurCaracteristiqueAliment(Aliment aliment, Caracteristique caracteristique);

        /// <summary>
        /// Both date bounds default to null, so a caller can omit one or both. What a null bound
        /// means is left to the implementation. When a call goes through this interface, these
        /// defaults apply, not any defaults the implementing class declares.
        /// </summary>
        IList<ValeurCaracteristiqueEchantillon> GetValeursCaracteristiquesEchantillon(Aliment aliment, Caracteristique caracteristique, DateTime? dateDebut = null, DateTime? dateFin = null);

        IList<ValeurCaracteristiqueEchantillon> GetValeursCaracteristiquesOffertsTout(Aliment aliment, Caracteristique caracteristique, DateTime? dateDebut = null, DateTime? dateFin = null);

        IList<ValeurCaracteristiqueEchantillon> GetValeursCaracteristiquesRefusTout(Aliment aliment, Caracteristique caracteristique, DateTime? dateDebut = null, DateTime? dateFin = null);

        IList<ValeurCaracteristiqueEchantillon> GetValeursCaracteristiquesApprovisionnement(Aliment aliment, Caracteristique caracteristique, DateTime? dateDebut = null, DateTime? dateFin = null);

        IList<ValeurCaracteristiqueEchantillon> GetValeursCaracteristiquesSessionsOfferts(Aliment aliment, Caracteristique caracteristique, DateTime? dateDebut = null, DateTime? dateFin = null);

        IList<ValeurCaracteristiqueEchantillon> GetValeursCaracteristiquesSessionsRefus(Aliment aliment, Caracteristique caracteristique, DateTime? dateDebut = null, DateTime? dateFin = null);

        IList<ValeurCaracteristiqueEchantillon> GetValeursCaracteristiquesOffert(Aliment aliment, Caracteristique caracteristique, DateTime? dateDebut = null, DateTime? dateFin = null);

        IList<ValeurCaracteristiqueEchantillon> GetValeursCaracteristiquesRefus(Aliment aliment, Caracteristique caracteristique, DateTime? dateDebut = null, DateTime? dateFin = null);

        IList<ValeurCaracteristiqueEchantillon> GetValeursCaracteristiquesRefusIngredient(Aliment aliment, Caracteristique caracteristique, DateTime? dateDebut = null, DateTime? dateFin = null);

        IList<ValeurCaracteristiqueEchantillon> GetValeursCaracteristiquesRationsConsommations(Aliment aliment, Caracteristique caracteristique, DateTime? dateDebut = null, DateTime? dateFin = null);
    }
}
