using System.Collections.Generic;

namespace sime.alimentation.business.caracteristique
{
    /// <summary>
    /// Interface représentant un élément avec caractéristiques
    /// </summary>
    public interface IElementAvecCaracteristiques
    {

        /// <summary>
        /// Retourne la liste des ValeursCaracteristiques associées à l'élément
        /// </summary>
        IList<IValeurCaracteristique> ListeValeursCaracteristiques { get; }
        /// <summary>
        /// Ajout d'une ValeurCaracteristique
        /// </summary>
        /// <param name="caracteristique">Caractéristique pour laquelle on veut créer une valeur</param>
        IValeurCaracteristique AjouterValeurCaracteristique(Caracteristique caracteristique);


        /// <summary>
        /// Suppression d'une valeur de caractéristique
        /// </summary>
        /// <param name="valeurCaracteristique">Valeur caractéristique à supprimer</param>
        void SupprimerValeurCaracteristique(IValeurCaracteristique valeurCaracteristique);

    }

}
