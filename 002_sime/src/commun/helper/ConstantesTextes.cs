/*
 * Holds user-facing French texts as compile-time constants so every caller uses the same spelling
 * of each label.
 */
using System;

namespace sime.commun.helper
{
    /// <summary>
    ///  Textes utilisées dans le code
    /// </summary>
    public sealed class ConstantesTextes
    {
        public const String COPIER = "Copier";
        public const String COUPER = "Couper";
        public const String PROPRIETES = "Propriétés";
        public const String SUPPRIMER_ALIMENT = "Supprimer aliment";
    }
}
