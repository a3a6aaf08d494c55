/*
 * Declares characteristic lookups by id, by configuration code, by category id, or by aliment
 * category and user. It also declares form loading, loading a discrete value with its associated
 * characteristics, validation, a deletion check, saving and deletion.
 */
using System;
using System.Collections.Generic;
using sime.alimentation.business.caracteristique;
using sime.commun_alimentation.business;
using sime.alimentation.business.aliment;

namespace sime.alimentation.services.caracteristique
{
    public interface ICaracteristiqueService
    {
        Caracteristique GetCaracteristique(int id);

        /// <summary>
        /// Overload resolution picks the lookup from the argument type: an int selects the id
        /// version, a string the code version.
        /// </summary>
        Caracteristique GetCaracteristique(string codeParametrage);

        Caracteristique LoadCaracteristiqueForm(Caracteristique caracteristique);

        ValeurDiscrete LoadValeurDiscreteAvecCaracteristiquesAssociees(ValeurDiscrete valeurDiscrete);

        ISet<Caracteristique> GetCaracteristiques(int idCategorieCaracteristique);

        /// <summary>
        /// The only lookup here that takes a user, and it returns an enumerable instead of a set.
        /// </summary>
        IEnumerable<Caracteristique> GetCaracteristiques(CategorieAliment categorieAliment, Utilisateur_Alimentation utilisateur);

        bool IsCaracteristiqueOK(Caracteristique caracteristique, out IDictionary<String, String> erreurs, out IDictionary<String, String> warnings);

        bool IsSuppressionPossible(Caracteristique caracteristique, out string message);

        bool SaveIsNew(Caracteristique caracteristique);

        void Supprimer(Caracteristique caracteristique);
    }
}
