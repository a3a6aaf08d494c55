using System;
using sime.commun.helper;

namespace sime.alimentation.business.imports.bioControl
{
    /// <summary>
    /// Classe métier représentant le numéro d'un aliment pour pouvoir faire l'export bio control Auge
    /// </summary>
    public class BioControlNumeroAliment : AbstractNumeroBioControl
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="valeur">Le numéro</param>
        public BioControlNumeroAliment(int valeur) : base(valeur)
        {
        }

        /// <summary>
        /// Redéfinition de l'opérateur égal
        /// </summary>
        /// <param name="obj">L'objet à comparer avec ce numero</param>
        /// <returns>True si l'objet est égal à ce numéro</returns>
        public override bool Equals(object obj)
        {
            BioControlNumeroAliment n = obj as BioControlNumeroAliment;
            // The type check stops a feed number from being equal to a trough or animal number
            // with the same value.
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
