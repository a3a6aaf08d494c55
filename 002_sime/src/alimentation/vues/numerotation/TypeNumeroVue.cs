#region Using

using System.Collections.Generic;

using sime.alimentation.business.numerotation;
using sime.alimentation.enums;
using sime.alimentation.services;
using sime.alimentation.services.numerotation;
using sime.commun_alimentation.draverex;
using sime.commun_alimentation.vues.util.classes;

#endregion

namespace sime.alimentation.vues.numerotation
{
	/// <summary>
	/// Editing view for a numbering type; it opens in visualisation mode and delegates checks and
	/// saving to the numbering-type service.
	/// </summary>
	public class TypeNumeroVue : AbstractDraverexBusinessBdVue
	{
		/// <summary>
		/// Cast of the base business object; it is always the TypeNumero given to the constructor.
		/// </summary>
		public TypeNumero TypeNumero { get { return (TypeNumero) DraverexBusinessBD; } }

		private ITypeNumeroService typeNumeroService = ServicesAlimentation.GetTypeNumeroService();

		#region Construction

		public TypeNumeroVue(TypeNumero typeNumero) : base(typeNumero, false, EnumModeAffichage.visualisation) { }
		#endregion


		#region Implémentation abstraite s

		/// <summary>
		/// Retourne un booléen si la validation du formulaire est cohérente
		/// </summary>
		/// <returns>true/false</returns>
		public override bool IsDraverexBusinessBdOK(out IDictionary<string, string> erreurs,
			out IDictionary<string, string> warnings)
		{
			// Errors and warnings are filled by the service, keyed by field; the form decides from
			// them whether saving may proceed.
			return typeNumeroService.IsTypeNumeroOK(TypeNumero, out erreurs, out warnings);
		}

		/// <summary>
		/// Enregistrer en base de données les informations du type de numéro ;
		/// Fonctionne à la fois pour les nouveaux types et les modifications.
		/// </summary>
		public override bool Enregistrer()
		{
			// One call covers both new and existing types; the service tells them apart.
			return typeNumeroService.SaveIsNew(TypeNumero);
		}

	    protected override DRAVEREXBusinessBD GetObjetCharge()
	    {
	        return TypeNumero;
	    }
	}

	#endregion
}
