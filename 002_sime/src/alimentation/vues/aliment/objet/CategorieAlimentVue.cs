/*
 * Backs the display of one food category, tracking which species link and which characteristic
 * category are selected. Per species link it caches a map from characteristic to link, so lookups,
 * additions and removals on the selected link stay consistent with that link's own collection.
 * Selection methods report whether anything changed, and saving, checking and loading go to the
 * category service.
 */
using sime.alimentation.business.aliment;
using sime.alimentation.business.caracteristique;
using sime.alimentation.enums;
using sime.alimentation.services;
using sime.alimentation.services.aliment;
using sime.alimentation.services.caracteristique;
using sime.commun_alimentation.business;
using sime.commun_alimentation.draverex;
using sime.commun_alimentation.vues.util.classes;
using System;
using System.Collections.Generic;
using System.Linq;

namespace sime.alimentation.vues.aliment.objet
{
    public class CategorieAlimentVue : AbstractDraverexBusinessBdDateTravailVue
    {
        public CategorieAliment CategorieAliment
        {
            get
            {
                return (CategorieAliment)DraverexBusinessBD;
            }
        }

        private LienEspeceCategorieAliment lienEspeceCategorieAlimentSelectionne;
        public LienEspeceCategorieAliment LienEspeceCategorieAlimentSelectionne
        {
            get
            {
                return lienEspeceCategorieAlimentSelectionne;
            }
        }

        /// <summary>
        /// Both services are fetched when each instance is built, not shared.
        /// </summary>
        private readonly ICategorieAlimentService categorieAlimentService = ServicesAlimentation.GetCategorieAlimentService();

        private CategorieCaracteristique categorieCaracteristiqueSelectionnee;
        public CategorieCaracteristique CategorieCaracteristiqueSelectionnee
        {
            get
            {
                return categorieCaracteristiqueSelectionnee;
            }
        }

        private readonly ICategorieCaracteristiqueService categorieCaracteristiqueService = ServicesAlimentation.GetCategorieCaracteristiqueService();

        /// <summary>
        /// Built lazily, one inner map per species link on its first selection, and kept for the
        /// view's lifetime.
        /// </summary>
        private readonly IDictionary<LienEspeceCategorieAliment, IDictionary<Caracteristique, LienEspeceCategorieAlimentCaracteristique>> mapLiensEspeceCategorieAlimentCaracteristique = new Dictionary<LienEspeceCategorieAliment, IDictionary<Caracteristique, LienEspeceCategorieAlimentCaracteristique>>();

        public CategorieAlimentVue(CategorieAliment categorieAliment, DateTime dateTravail)
            : base(categorieAliment, dateTravail, false, EnumModeAffichage.visualisation) {}

        public bool ChangementEspece(Espece_Alimentation espece)
        {
            // With nothing selected, a change means a non-null species is given; otherwise it
            // means a species different from the selected link's one, so passing null then counts
            // as a change.
            bool isChange = lienEspeceCategorieAlimentSelectionne == null ? espece != null : !Object.Equals(espece, lienEspeceCategorieAlimentSelectionne.Espece);

            if (isChange)
            {
                if (espece == null)
                {
                    lienEspeceCategorieAlimentSelectionne = null;
                }
                else
                {
                    // First throws if the category has no link for this species.
                    lienEspeceCategorieAlimentSelectionne = CategorieAliment.LiensEspeceCategorieAliment.First(l => (l.Espece.Equals(espece)));

                    // The inner map is only built on first selection, so reselecting a species
                    // reuses the map with any additions or removals made since.
                    if (!mapLiensEspeceCategorieAlimentCaracteristique.ContainsKey(lienEspeceCategorieAlimentSelectionne))
                    {
                        mapLiensEspeceCategorieAlimentCaracteristique.Add(lienEspeceCategorieAlimentSelectionne, new Dictionary<Caracteristique, LienEspeceCategorieAlimentCaracteristique>());

                        foreach (LienEspeceCategorieAlimentCaracteristique lienEspeceCategorieAlimentCaracteristique in lienEspeceCategorieAlimentSelectionne.LiensEspeceCategorieAlimentCaracteristique)
                        {
                            // Add throws if the link holds two entries for the same
                            // characteristic.
                            mapLiensEspeceCategorieAlimentCaracteristique[lienEspeceCategorieAlimentSelectionne].Add(lienEspeceCategorieAlimentCaracteristique.Caracteristique, lienEspeceCategorieAlimentCaracteristique);
                        }
                    }
                }
            }

            return isChange;
        }

        public bool ChangementCategorieCaracteristiques(CategorieCaracteristique categorie)
        {
            // Reselecting the same category returns false and skips the reload.
            bool isChange = !Object.Equals(categorie, categorieCaracteristiqueSelectionnee);

            if (isChange)
            {
                // Reloads the category by id with its characteristics, so the selected instance is
                // a fresh object, not the one passed in.
                categorieCaracteristiqueSelectionnee = (categorie == null ? null : categorieCaracteristiqueService.GetCategorieCaracteristiqueAvecCaracteristiques(categorie.Id));
            }

            return isChange;
        }

        public LienEspeceCategorieAlimentCaracteristique GetLienEspeceCategorieAlimentCaracteristique(Caracteristique caracteristique)
        {
            LienEspeceCategorieAlimentCaracteristique lienEspeceCategorieAlimentCaracteristique = null;

            // Returns null when no species is selected or the selected link has no entry for this
            // characteristic.
            if (lienEspeceCategorieAlimentSelectionne != null)
            {
                mapLiensEspeceCategorieAlimentCaracteristique[lienEspeceCategorieAlimentSelectionne].TryGetValue(caracteristique, out lienEspeceCategorieAlimentCaracteristique);
            }

            return lienEspeceCategorieAlimentCaracteristique;
        }

        /// <summary>
        /// Updates the link's collection and the cache together; adding a characteristic already in
        /// the cache throws, and with no species selected nothing happens.
        /// </summary>
        public void AjouterLienEspeceCategorieAlimentCaracteristique(LienEspeceCategorieAlimentCaracteristique lienEspeceCategorieAlimentCaracteristique)
        {
            if (lienEspeceCategorieAlimentSelectionne != null)
            {
                lienEspeceCategorieAlimentSelectionne.LiensEspeceCategorieAlimentCaracteristique.Add(lienEspeceCategorieAlimentCaracteristique);
                mapLiensEspeceCategorieAlimentCaracteristique[lienEspeceCategorieAlimentSelectionne].Add(lienEspeceCategorieAlimentCaracteristique.Caracteristique, lienEspeceCategorieAlimentCaracteristique);
            }
        }

        public void SupprimerLienEspeceCategorieAlimentCaracteristique(LienEspeceCategorieAlimentCaracteristique lienEspeceCategorieAlimentCaracteristique)
        {
            if (lienEspeceCategorieAlimentSelectionne != null)
            {
                // Removes from both the link and the cache so later lookups no longer find it.
                lienEspeceCategorieAlimentSelectionne.LiensEspeceCategorieAlimentCaracteristique.Remove(lienEspeceCategorieAlimentCaracteristique);
                mapLiensEspeceCategorieAlimentCaracteristique[lienEspeceCategorieAlimentSelectionne].Remove(lienEspeceCategorieAlimentCaracteristique.Caracteristique);
            }
        }

        public override bool IsDraverexBusinessBdOK(out IDictionary<string, string> erreurs, out IDictionary<string, string> warnings)
        {
            return categorieAlimentService.IsCategorieAlimentOK(CategorieAliment, out erreurs, out warnings);
        }

        public override bool Enregistrer()
        {
            return categorieAlimentService.SaveIsNew(CategorieAliment);
        }

        protected override DRAVEREXBusinessBD GetObjetCharge()
        {
            return categorieAlimentService.LoadCategorieAlimentForm(CategorieAliment);
        }
    }
}
