using System;
using sime.commun_alimentation.business.animal;

namespace sime.alimentation.business.imports.bioControl
{
    /// <summary>
    /// Classe métier représentant le numéro d'un animal pour pouvoir faire l'export bio control Auge
    /// </summary>
    public class BioControlNumeroAnimal : AbstractNumeroBioControl
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="valeur">Le numéro</param>
        public BioControlNumeroAnimal(int valeur) : base(valeur)
        {
        }

        /// <summary>
        /// Renvoi le numéro de l'animal pour un bio control
        /// </summary>
        /// <param name="animal">L'animal à récupérer le numéro</param>
        /// <returns>Le numéro de l'animal pour le bio control</returns>
        public static string GetNumero(Animal animal)
        {
            // Surrounding spaces are removed first so they do not count toward the last four
            // characters.
            string numero = animal.Id.Trim();

            //On prend les 4 derniers chiffres
            return numero.Substring(Math.Max(0, numero.Length - 4));
        }

        /// <summary>
        /// Redéfinition de l'opérateur égal
        /// </summary>
        /// <param name="obj">L'objet à comparer avec ce numero</param>
        /// <returns>True si l'objet est égal à ce numéro</returns>
        public override bool Equals(object obj)
        {
            // The type check stops an animal number from being equal to a trough or feed number
            // with the same value.
            BioControlNumeroAnimal n = obj as BioControlNumeroAnimal;
            return !ReferenceEquals(null, n) && base.Equals(obj);
        }

        /// <summary>
        /// Redéfinition du hash code
        /// </summary>
        public override int GetHashCode()
        {
            // Kept consistent with Equals, which adds only a type check to the base equality.
            return base.GetHashCode();
        }
    }
}
