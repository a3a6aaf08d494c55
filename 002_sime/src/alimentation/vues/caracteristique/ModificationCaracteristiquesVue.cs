using sime.alimentation.business.caracteristique;
using sime.alimentation.services;
using sime.alimentation.services.caracteristique;
using NHibernate;
using System;
using System.Collections.Generic;
using System.Linq;

namespace sime.alimentation.vues.caracteristique
{
    /**
     * <summary>Vue de la modification des caractéristiques associées à un élément.</summary>
     */
    public class ModificationCaracteristiquesVue
    {
        private ICaracteristiqueService caracteristiqueService = ServicesAlimentation.GetCaracteristiqueService();
        private IElementAvecCaracteristiques element;
        /// <summary>
        /// For each list characteristic with a chosen value, holds the value entries that were
        /// added because of that choice, so they can be removed when the choice changes.
        /// </summary>
        private IDictionary<Caracteristique, ISet<IValeurCaracteristique>> mapCaracteristiqueValeursCaracteristiquesAssociees = new Dictionary<Caracteristique, ISet<IValeurCaracteristique>>();

        /** <summary>Retourne l'élement avec caractéristiques pour lequel on modifie les caractéristiques.</summary> */
        public IElementAvecCaracteristiques Element
        {
            get { return element; }
        }

        /** <summary>Retourne les catégories de caractéristiques de l'élément.</summary> */
        public ISet<CategorieCaracteristique> CategoriesCaracteristiques
        {
            get
            {
                // A set, so a category shared by several characteristics is listed once.
                var set = new HashSet<CategorieCaracteristique>();

                foreach (var valeurCaracteristique in element.ListeValeursCaracteristiques)
                {
                    set.Add(valeurCaracteristique.Caracteristique.Categorie);
                }

                return set;
            }
        }

        /** <summary>Retourne les valeurs des caractéristiques de l'élément.</summary> */
        public IList<IValeurCaracteristique> ValeursCaracteristiques
        {
            get { return element.ListeValeursCaracteristiques; }
        }

        /**
         * <summary>Constructeur de la classe.</summary>
         * 
         * <param name="element">L'élément avec caractéristiques pour lequel on modifie les caractéristiques.</param>
         */
        public ModificationCaracteristiquesVue(IElementAvecCaracteristiques element)
        {
            this.element = element;

            // On initialise la table de hash entre caractéristique et valeurs discrètes associées
            var mapCaracteristiqueCaracteristiquesAssociees = new Dictionary<Caracteristique, ISet<Caracteristique>>();
            foreach (var valeurCaracteristique in element.ListeValeursCaracteristiques)
            {
                // Only list characteristics ('L') with a non-blank value can carry linked
                // characteristics.
                if (valeurCaracteristique.Caracteristique.Type == 'L' &&
                    !string.IsNullOrWhiteSpace(valeurCaracteristique.Valeur))
                {
                    // SingleOrDefault throws if two discrete values share the same text; if none
                    // matches, the value is skipped.
                    var valeurDiscrete = valeurCaracteristique.Caracteristique.ValeursDiscretes.SingleOrDefault(
                        v => v.Valeur.Equals(valeurCaracteristique.Valeur));
                    if (valeurDiscrete == null)
                    {
                        continue;
                    }

                    // Loads the linked characteristics when the lazy collection is not yet
                    // initialised, so reading it later does not need an open session.
                    if (!NHibernateUtil.IsInitialized(valeurDiscrete.CaracteristiquesAssociees))
                    {
                        valeurDiscrete = caracteristiqueService.LoadValeurDiscreteAvecCaracteristiquesAssociees(valeurDiscrete);
                    }

                    mapCaracteristiqueCaracteristiquesAssociees[valeurCaracteristique.Caracteristique] = valeurDiscrete.CaracteristiquesAssociees;
                }
            }

            foreach (var kvp in mapCaracteristiqueCaracteristiquesAssociees)
            {
                // Keeps only the element's value entries whose characteristic is linked to the
                // chosen value; linked characteristics the element lacks are ignored.
                mapCaracteristiqueValeursCaracteristiquesAssociees[kvp.Key] =
                    new HashSet<IValeurCaracteristique>(element.ListeValeursCaracteristiques.Where(v => kvp.Value.Contains(v.Caracteristique)));
            }
        }

        /** <summary>Signale qu'une caractéristique a été sélectionnée avec la valeur discrète passée en paramètre (null si aucune). Cette fonction retourne les valeurs des caractéristiques identifées à supprimer et à ajouter.</summary> */
        public void SelectionValeurDiscrete(Caracteristique caracteristique, ValeurDiscrete valeurDiscrete, out ISet<IValeurCaracteristique> valeursCaracteristiquesASupprimer, out ISet<IValeurCaracteristique> valeursCaracteristiquesAAjouter)
        {
            // The entries linked to the previous choice are returned for removal; with no previous
            // choice, the set is empty.
            valeursCaracteristiquesASupprimer = mapCaracteristiqueValeursCaracteristiquesAssociees.ContainsKey(caracteristique)
                ? mapCaracteristiqueValeursCaracteristiquesAssociees[caracteristique]
                : new HashSet<IValeurCaracteristique>();

            valeursCaracteristiquesAAjouter = new HashSet<IValeurCaracteristique>();
            // Passing null clears the choice: nothing is added, and the map entry becomes an empty
            // set.
            if (valeurDiscrete != null)
            {
                if (!NHibernateUtil.IsInitialized(valeurDiscrete.CaracteristiquesAssociees))
                {
                    valeurDiscrete = caracteristiqueService.LoadValeurDiscreteAvecCaracteristiquesAssociees(valeurDiscrete);
                }
                foreach (var caracteristiqueAssociee in valeurDiscrete.CaracteristiquesAssociees)
                {
                    // Adds a value entry to the element for each linked characteristic; the caller
                    // gets them back to show them.
                    var valeurCaracteristiqueAssociee = element.AjouterValeurCaracteristique(caracteristiqueAssociee);
                    valeursCaracteristiquesAAjouter.Add(valeurCaracteristiqueAssociee);
                }
            }

            // Remembers what this choice added, so the next selection on this characteristic
            // removes exactly those entries.
            mapCaracteristiqueValeursCaracteristiquesAssociees[caracteristique] = valeursCaracteristiquesAAjouter;
        }
    }
}
