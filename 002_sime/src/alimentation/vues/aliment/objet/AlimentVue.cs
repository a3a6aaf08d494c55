/*
 * Backs a feed editing screen: it builds a new, duplicated or existing feed, then keeps that
 * feed's characteristic values in step with its category. Categories are loaded once each into a
 * cache keyed by id. SetCaracteristiquesCategorieAliment walks the category's characteristic
 * groups, skips characteristics reached through a discrete value, and reuses one value object per
 * characteristic across category changes. Reloading through GetObjetCharge clears the shown
 * category id, so the next layout is rebuilt. Validation, saving and loading go to the feed
 * service, and AvantEnregistrement picks a main site from a single site link.
 */
using System.Collections.Generic;
using System.Linq;
using sime.alimentation.business.aliment;
using sime.alimentation.business.caracteristique;
using sime.alimentation.enums;
using sime.alimentation.services.aliment;
using sime.alimentation.services.caracteristique;
using sime.alimentation.services.numerotation;
using sime.alimentation.services;
using sime.commun.helper;
using sime.commun_alimentation.vues.util.classes;
using sime.commun_alimentation.business;
using sime.alimentation.business.numerotation;
using sime.commun_alimentation.draverex;

namespace sime.alimentation.vues.aliment.objet
{
    public class AlimentVue : AbstractDraverexBusinessBdVue
    {
        #region Attributs metiers
        /// <summary>
        /// Typed view of the object held by the base class; the cast throws if that object is not a
        /// feed.
        /// </summary>
        public Aliment Aliment
        {
            get { return (Aliment) DraverexBusinessBD; }
        }

        public CategorieAliment CategorieMelanges
        {
            get { return categorieMelanges; }
        }
        #endregion

        #region Attributs de services
        private ICategorieAlimentService categorieAlimentService = ServicesAlimentation.GetCategorieAlimentService();
        private IAlimentService alimentService = ServicesAlimentation.GetAlimentService();
        private ICaracteristiqueService caracteristiqueService = ServicesAlimentation.GetCaracteristiqueService();
        private IUniteMesureService uniteMesureService = ServicesAlimentation.GetUniteMesureService();
        private INumeroService numeroService = ServicesAlimentation.GetNumeroService();
        private ITypeNumeroService typeNumeroService = ServicesAlimentation.GetTypeNumeroService();
        #endregion

        #region Attributs d'affichage
        /// <summary>
        /// Categories already loaded for this window, keyed by id, so each is fetched from the
        /// service at most once and the same instance is put back on the feed.
        /// </summary>
        private IDictionary<long, CategorieAliment> categoriesAlimentChargees = new Dictionary<long, CategorieAliment>();
        /// <summary>
        /// Characteristics reached through a discrete value of another characteristic; only these
        /// become keys, always with true, and they get no value object of their own on the feed.
        /// </summary>
        private IDictionary<Caracteristique, bool> caracteristiquesAssocieesAValeursDiscretes = new Dictionary<Caracteristique, bool>();
        /// <summary>
        /// One value object per characteristic, kept across category changes, so a value entered
        /// under one category comes back when the feed moves to a category holding the same
        /// characteristic.
        /// </summary>
        private IDictionary<Caracteristique, ValeurCaracteristiqueAliment> valeursParCaracteristiques = new Dictionary<Caracteristique, ValeurCaracteristiqueAliment>();
        /// <summary>
        /// Id of the category whose characteristics were last laid out; it is 0 at first and after
        /// each reload, which forces the next layout.
        /// </summary>
        private long idCategorieAffichageCaracteristiques = 0;
        #endregion
        
        #region Constructeur(s)
        /// <summary>
        /// Creates a feed of the given type, "S" by default, and shows it in viewing mode.
        /// </summary>
        public AlimentVue(string typeAliment = "S", CategorieAliment categorieAliment = null, Site_Alimentation site = null) :
            this (GetAliment(typeAliment, categorieAliment, site), false, EnumModeAffichage.visualisation)
        {}

        /// <summary>
        /// With dupliquer set, the view works on a copy of the given feed rather than on the feed
        /// itself.
        /// </summary>
        public AlimentVue(Aliment aliment, bool dupliquer = false, EnumModeAffichage modeAffichage = EnumModeAffichage.visualisation) : base(GetAliment(aliment, dupliquer), true, modeAffichage)
        {
            InitCaracteristiques();
        }
        #endregion

        #region Methodes d'AbstractDraverexBusinessBdVue
        public override bool IsDraverexBusinessBdOK(out IDictionary<string, string> erreurs, out IDictionary<string, string> warnings)
        {
            return alimentService.IsAlimentOK(Aliment, out erreurs, out warnings);
        }
        #endregion

        #region Methodes Publiques
        public IEnumerable<CategorieAliment> CategoriesAliments
        {
            // Every category visible to the connected user, minus the mixtures category, which
            // GetAliment assigns to type "M" feeds; Except also drops repeated entries.
            get { return categorieAlimentService.GetCategoriesAliment(Gestionnaire.UtilisateurConnecteAlimentation, true).Except(new List<CategorieAliment> { categorieMelanges }); }
        }

        public IList<UniteMesure> UnitesMesure
        {
            get { return uniteMesureService.GetUnitesMesureAliment(); }
        }

        public IList<TypeNumero> TypesNumeroNonUtilises
        {
            get { return typeNumeroService.GetTypesNumerosNonUtilises(Aliment.Numeros); }
        }

        /// <summary>
        /// Runs after the user picks a category. The reload swaps in the fully loaded instance, and
        /// reinitValeurs set to true drops the former category's values from the feed.
        /// </summary>
        public void SelectionCategorie()
        {
            RechargerCategorieAliment();
            SetCaracteristiquesCategorieAliment(true);
            // Only a simple feed holds a raw material, and it is dropped when there is no category
            // or the new category does not list it.
            if(Aliment.IsSimple && (Aliment.Categorie == null || !Aliment.Categorie.MatieresPremieres.Contains(Aliment.MatierePremiere)))
            {
                Aliment.MatierePremiere = null; //apres modification de categorie, impossible de conserver un lien sur une matiere premiere de l'ancienne categorie
            }
        }

        public void SetCaracteristiquesCategorieAliment(bool reinitValeurs = false)
        {
            // Nothing happens when there is no category or its characteristics are already laid
            // out, so picking the same category twice leaves the feed's values untouched.
            if (Aliment.Categorie != null && idCategorieAffichageCaracteristiques != Aliment.Categorie.Id)
            {
                FormHelper.CurseurAttente();
                idCategorieAffichageCaracteristiques = Aliment.Categorie.Id;
                RechargerCategorieAliment();
                // A first pass marks every characteristic reachable through discrete values before
                // any value is created, so the second pass can leave them out.
                foreach (CategorieCaracteristique categorieCaracteristique in Aliment.Categorie.CategoriesCaracteristiques)
                {
                    RechercherCaracteristiquesAssocieesAValeursDiscretes(categorieCaracteristique.Caracteristiques);
                }

                if (reinitValeurs)
                {
                    // The feed's set is emptied, but valeursParCaracteristiques keeps the objects,
                    // so a characteristic shared by the old and new category gets its former value
                    // back in the loop below.
                    Aliment.ValeursCaracteristiques = new HashSet<ValeurCaracteristiqueAliment>();
                }

                foreach (CategorieCaracteristique categorieCaracteristique in Aliment.Categorie.CategoriesCaracteristiques)
                {
                    foreach (Caracteristique caracteristique in categorieCaracteristique.Caracteristiques)
                    {
                        // A key present here means the characteristic was reached through a
                        // discrete value; such characteristics get no value here.
                        if (!caracteristiquesAssocieesAValeursDiscretes.ContainsKey(caracteristique) || !caracteristiquesAssocieesAValeursDiscretes[caracteristique])
                        {
                            if (valeursParCaracteristiques.ContainsKey(caracteristique))
                            {
                                // The cached value object is pointed at the characteristic
                                // instance of the freshly loaded category.
                                valeursParCaracteristiques[caracteristique].Caracteristique = caracteristique;
                            }
                            else
                            {
                                valeursParCaracteristiques.Add(caracteristique, new ValeurCaracteristiqueAliment(Aliment, caracteristique));
                            }
                            // A feed reloaded after its saving already holds its value of the
                            // characteristic: the cached one is not added beside it.
                            if (!Aliment.ValeursCaracteristiques.Any(v => caracteristique.Equals(v.Caracteristique)))
                            {
                                Aliment.ValeursCaracteristiques.Add(valeursParCaracteristiques[caracteristique]);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Values whose characteristic is flagged principal, filtered lazily over the feed's
        /// current set.
        /// </summary>
        public IEnumerable<ValeurCaracteristiqueAliment> GetValeursCaracteristiquesPrincipales()
        {
            return Aliment.ValeursCaracteristiques.Where(v => v.Caracteristique.IsPrincipale);
        }

        public bool IsSuppressionPossible(NumeroAliment numeroAliment, out string message)
        {
            return numeroService.IsSuppressionPossible(numeroAliment, out message);
        }

        /// <summary>
        /// Switches the view to use mode. On a first use it links the feed to a site only when a
        /// single one applies: the working site when it is not multi-site, otherwise the manager's
        /// only site. Example: a multi-site user managing three sites gets no link and false back.
        /// </summary>
        public bool UtiliserOuModifierUtilisation(bool isPremiereUtilisation)
        {
            bool isLienSiteAlimentAjoute = false;
            PasserEnModeUtilisation();

            if (isPremiereUtilisation)
            {
                ISet<Site_Alimentation> sitesGestionnaire = Gestionnaire.SitesGestionnaireAlimentation;

                if(!Gestionnaire.UtilisateurConnecteAlimentation.SiteTravail.IsMultiSites || sitesGestionnaire.Count == 1)
                {
                    Site_Alimentation siteAAjouter = Gestionnaire.UtilisateurConnecteAlimentation.SiteTravail.IsMultiSites ? sitesGestionnaire.First() : Gestionnaire.UtilisateurConnecteAlimentation.SiteTravail.Site;
                    Aliment.LiensSiteAliment.Add(new LienSiteAliment(siteAAjouter, Aliment, Gestionnaire.DateTravailDefaut));
                    isLienSiteAlimentAjoute = true;
                }
            }

            return isLienSiteAlimentAjoute;
        }

        /// <summary>
        /// Met a jour le site principal selon le nombre de sites associes a l'aliment et les droits de l'utilisateur connecte
        /// </summary>
        public override void AvantEnregistrement()
        {
            // Example: with no main site and exactly one link whose site the manager handles, that
            // site becomes the main site; with zero or two links the main site stays null.
            if (Aliment.SitePrincipal == null && Aliment.LiensSiteAliment.Count == 1)
            {
                Site_Alimentation siteActifDeLAliment = Aliment.LiensSiteAliment.First().Site;
                if (Gestionnaire.SitesGestionnaireAlimentation.Contains(siteActifDeLAliment))
                {
                    Aliment.SitePrincipal = siteActifDeLAliment;
                }
            }
        }

        public override bool Enregistrer()
        {
            return alimentService.SaveIsNew(Aliment);
        }
        #endregion

        #region Methodes redéfinies AbstractAfficheurAvecModification
        protected override DRAVEREXBusinessBD GetObjetCharge()
        {
            // Cleared so that the next SetCaracteristiquesCategorieAliment call lays out the
            // reloaded feed's category again instead of skipping it as already shown.
            idCategorieAffichageCaracteristiques = 0;
            return alimentService.LoadAlimentForm(Aliment, Gestionnaire.UtilisateurConnecteAlimentation);
        }
        #endregion

        #region Methodes privées
        /// <summary>
        /// Builds a new feed dated with the default working date; type "M" always gets the mixtures
        /// category and ignores the categorie argument.
        /// </summary>
        private static Aliment GetAliment(string typeAliment, CategorieAliment categorie, Site_Alimentation site)
        {
            Aliment aliment = new Aliment(typeAliment, Gestionnaire.DateTravailDefaut);
            aliment.Categorie = typeAliment.Equals("M") ? categorieMelanges : categorie;
            // Sites used to choose the default unit: the given site, else all the user's sites
            // when the working site is multi-site, else the working site's own site.
            List<Site_Alimentation> sitesPourUniteMesure = new List<Site_Alimentation>();

            if(site == null)
            {
                if (Gestionnaire.UtilisateurConnecteAlimentation.SiteTravail.IsMultiSites)
                {
                    sitesPourUniteMesure.AddRange(Gestionnaire.UtilisateurConnecteAlimentation.Sites);
                }
                else
                {
                    sitesPourUniteMesure.Add(Gestionnaire.UtilisateurConnecteAlimentation.SiteTravail.Site);
                }
            }
            else
            {
                sitesPourUniteMesure.Add(site);
            }

            aliment.UniteMesure = ServicesAlimentation.GetUniteMesureService().GetUniteMesureDefaut(sitesPourUniteMesure);

            // Without a given site, the feed is linked to the working site's site, even for a
            // multi-site user; when that site is null the feed gets no link and no main site.
            if (site == null)
            {
                site = Gestionnaire.UtilisateurConnecteAlimentation.SiteTravail.Site;
            }

            if(site != null)
            {
                aliment.LiensSiteAliment.Add(new LienSiteAliment(site, aliment, Gestionnaire.DateTravailDefaut));
                aliment.SitePrincipal = site;
            }
            
            return aliment;
        }

        /// <summary>
        /// Duplication goes through the Aliment copy constructor with the default working date;
        /// otherwise the same instance is returned.
        /// </summary>
        private static Aliment GetAliment(Aliment aliment, bool dupliquer = false)
        {
            return dupliquer ? new Aliment(aliment, Gestionnaire.DateTravailDefaut) : aliment;
        }

        //on ne peut pas recharger toutes les caracteristiques de la categorie
        //lors du chargement des caracteristiques de l'aliment
        //car elles remontent dans l'objet chargé lors de l'enregistrement
        //et prennent alors les valeurs de l'aliment en base
        //il faut donc modifier les caracteristiques de l'aliment en fonction des MAJ de la categorie
        //et recharger les caracteristiques de la categorie à la moindre modif 
        //et prendre soin de ne pas les remonter à chaque fois dans l'objet chargé
        private void InitCaracteristiques()
        {
            // For a feed not yet saved, its category goes into the cache as is, so
            // RechargerCategorieAliment keeps this instance instead of fetching it.
            if(Aliment.Id == 0 && Aliment.Categorie != null)
            {
                //si aliment cree en dupplication
                categoriesAlimentChargees.Add(Aliment.Categorie.Id, Aliment.Categorie);
            }
            else
            {
                // A saved feed's values are indexed by characteristic so the layout reuses them;
                // Dictionary.Add throws if two values share a characteristic.
                foreach (ValeurCaracteristiqueAliment valeurCaracteristique in Aliment.ValeursCaracteristiques)
                {
                    valeursParCaracteristiques.Add(valeurCaracteristique.Caracteristique, valeurCaracteristique);
                }
            }
        }

        /// <summary>
        /// Recursive walk: for a characteristic of type 'L', each discrete value is loaded with its
        /// associated characteristics, and those are marked true and walked in turn.
        /// </summary>
        private void RechercherCaracteristiquesAssocieesAValeursDiscretes(ISet<Caracteristique> caracteristiques, bool isCaracteristiquesAssocieesAValeursDiscretes = false)
        {
            foreach (Caracteristique caracteristique in caracteristiques)
            {
                // Read before marking, so an associated characteristic is expanded only on its
                // first visit, which ends the walk when associations loop back; top-level calls
                // record nothing.
                bool isDejaExploree = caracteristiquesAssocieesAValeursDiscretes.ContainsKey(caracteristique);
                if(isCaracteristiquesAssocieesAValeursDiscretes)
                {
                    caracteristiquesAssocieesAValeursDiscretes[caracteristique] = true;
                }
                
                if (!isDejaExploree && caracteristique.Type == 'L')
                {
                    foreach (ValeurDiscrete valeurDiscrete in caracteristique.ValeursDiscretes)
                    {
                        ValeurDiscrete vd = caracteristiqueService.LoadValeurDiscreteAvecCaracteristiquesAssociees(valeurDiscrete);
                        RechercherCaracteristiquesAssocieesAValeursDiscretes(vd.CaracteristiquesAssociees, true);
                    }
                }
            }
        }

        /// <summary>
        /// Replaces the feed's category with the cached instance, loading it through the service
        /// with the connected user on first use; a null category is left alone.
        /// </summary>
        private void RechargerCategorieAliment()
        {
            if (Aliment.Categorie != null)
            {
                long id = Aliment.Categorie.Id;
                if(!categoriesAlimentChargees.ContainsKey(id))
                {
                    categoriesAlimentChargees.Add(id, categorieAlimentService.LoadCategorieAlimentPourFenetreAliment(Aliment.Categorie, Gestionnaire.UtilisateurConnecteAlimentation));
                }
                Aliment.Categorie = categoriesAlimentChargees[id];
            }
        }
        #endregion

        #region Attributs static
        private static CategorieAliment categorieMelanges = ServicesAlimentation.GetCategorieAlimentService().GetCategorieAliment("Mélanges");
        #endregion
    }
}
