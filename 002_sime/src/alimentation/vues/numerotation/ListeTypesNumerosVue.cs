using System;
using System.Collections.Generic;
using sime.alimentation.business.numerotation;
using sime.alimentation.services;
using sime.alimentation.services.numerotation;
using sime.commun_alimentation.vues.util.classes;

namespace sime.alimentation.vues.numerotation
{
    /// <summary>
    /// List of all number types, with deletion checks and deletion handled by the service.
    /// </summary>
    public class ListeTypesNumerosVue : AbstractListeAvecSuppressionVue<TypeNumero>
	{
        #region Services

        private readonly ITypeNumeroService typeNumeroService = ServicesAlimentation.GetTypeNumeroService();
        /// <summary>
        /// tous les types de numéros dans la BD
        /// </summary>
        public override IEnumerable<TypeNumero> Objets
        {
            get { return typeNumeroService.GetTypesNumeros(); }
        }

        #endregion

        #region Constructeur

        /// <summary>
        /// constructeur de liste de type de numero
        /// </summary>
        public ListeTypesNumerosVue(DateTime dateTravail, bool utiliserDateTravail = true)
			: base(dateTravail, utiliserDateTravail)
		{
		}

		#endregion

		#region Methodes

		/// <summary>
		/// Indique si le type de numero peut être supprimé sans problème. S'il n'y a pas de problème aucun texte n'est retourné, 
		/// dans le cas contraire un texte indiquant le problème est retourné.
		/// </summary>
		/// <param name="typeNumero">Le type de numéro a analyser</param>
		/// <param name="message">Le message</param>
		/// <returns>Si le type de numéro peut être supprimé sans problème</returns>
		public override bool IsSuppressionPossible(TypeNumero typeNumero, out String message)
		{
		    return typeNumeroService.IsSuppressionPossible(typeNumero, out message);
		}

	    public override string GetDescription(TypeNumero typeNumero)
	    {
            // Text used in messages about the item, for example: le type de numéro "X".
            return "le type de numéro \"" + typeNumero.Nom + "\"";
	    }

	    public override void Supprimer(TypeNumero typeNumero)
	    {
	        typeNumeroService.Supprimer(typeNumero);
	    }

	    #endregion
	}

}
