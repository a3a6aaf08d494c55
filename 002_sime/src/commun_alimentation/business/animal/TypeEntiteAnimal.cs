using System;
using System.Collections.Generic;
using System.Linq;
using sime.commun_alimentation.business.lot;
using sime.commun_alimentation.services;

namespace sime.commun_alimentation.business.animal
{
    /// <summary>
    /// "Énumération" des types d'entités animales : l'animal lui-même et les différents lots qui
    /// regroupent des animaux. L'identifiant est enregistré en base (colonne EntiteTypeId des éléments
    /// liés à une entité animale) : il ne doit jamais changer. Deux types sont égaux s'ils ont le même
    /// identifiant.
    /// </summary>
    public class TypeEntiteAnimal
    {
        #region Valeurs
        public static readonly TypeEntiteAnimal ANIMAL = new TypeEntiteAnimal(1, "Animal", "Animaux", GetAnimal);
        public static readonly TypeEntiteAnimal LOT_EXPERIMENTAL = new TypeEntiteAnimal(2, "Lot expérimental", "Lots expérimentaux", (site, id) => new LotExperimental(site, id));
        public static readonly TypeEntiteAnimal CAMPAGNE_NAISSANCE = new TypeEntiteAnimal(3, "Campagne de naissance", "Campagnes de naissance", (site, id) => new LotCampagneNaissance(site, id));
        public static readonly TypeEntiteAnimal CAMPAGNE_REPRODUCTION = new TypeEntiteAnimal(4, "Campagne de reproduction", "Campagnes de reproduction", (site, id) => new LotCampagneReproduction(site, id));
        public static readonly TypeEntiteAnimal LOT_PHYSIQUE = new TypeEntiteAnimal(5, "Lot physique", "Lots physiques", (site, id) => new LotPhysique(site, id));
        public static readonly TypeEntiteAnimal LOT_VIRTUEL = new TypeEntiteAnimal(6, "Lot virtuel", "Lots virtuels", (site, id) => new LotVirtuel(site, id));
        public static readonly TypeEntiteAnimal LOCALISATION = new TypeEntiteAnimal(7, "Localisation", "Localisations", (site, id) => new LotLocalisation(site, id));
        public static readonly TypeEntiteAnimal ZONE = new TypeEntiteAnimal(8, "Zone", "Zones", (site, id) => new LotZone(site, id));
        public static readonly TypeEntiteAnimal BASSIN = new TypeEntiteAnimal(9, "Bassin", "Bassins", (site, id) => new LotBassin(site, id));
        public static readonly TypeEntiteAnimal EXPERIMENTATION = new TypeEntiteAnimal(10, "Expérimentation", "Expérimentations", (site, id) => new LotExperimentation(site, id));
        public static readonly TypeEntiteAnimal TEST = new TypeEntiteAnimal(11, "Test", "Tests", (site, id) => new LotTest(site, id));
        public static readonly TypeEntiteAnimal LOT_POISSONS = new TypeEntiteAnimal(12, "Lot de poissons", "Lots de poissons", (site, id) => new LotPoissons(site, id));

        /// <summary>
        /// Toutes les valeurs, pour retrouver un type à partir de son identifiant.
        /// </summary>
        private static readonly TypeEntiteAnimal[] VALEURS =
        {
            ANIMAL, LOT_EXPERIMENTAL, CAMPAGNE_NAISSANCE, CAMPAGNE_REPRODUCTION, LOT_PHYSIQUE, LOT_VIRTUEL,
            LOCALISATION, ZONE, BASSIN, EXPERIMENTATION, TEST, LOT_POISSONS
        };
        #endregion

        #region Attributes
        /// <summary>
        /// Séparateur des parties d'un identifiant d'entité (voir les lots : "codeSite;code...").
        /// </summary>
        private const char SEPARATEUR_ID = ';';

        /// <summary>
        /// Sites déjà lus, par nom de base (Site_Alimentation.NomBD), pour ne pas relire les sites à
        /// chaque élément chargé.
        /// </summary>
        private static readonly IDictionary<string, IList<Site_Alimentation>> SITES_PAR_BD = new Dictionary<string, IList<Site_Alimentation>>();

        /// <summary>
        /// Reconstruit une entité de ce type à partir de son site et de son identifiant.
        /// </summary>
        private readonly Func<Site_Alimentation, string, AbstractEntiteAnimal> constructeurEntite;
        #endregion

        #region Properties
        /// <summary>
        /// Identifiant du type, enregistré en base
        /// </summary>
        public int Id { get; private set; }

        /// <summary>
        /// Libellé du type au singulier
        /// </summary>
        public string Libelle { get; private set; }

        /// <summary>
        /// Libellé du type au pluriel (noeuds de l'arborescence des lots)
        /// </summary>
        public string LibellePluriel { get; private set; }
        #endregion

        private TypeEntiteAnimal(int id, string libelle, string libellePluriel, Func<Site_Alimentation, string, AbstractEntiteAnimal> constructeurEntite)
        {
            Id = id;
            Libelle = libelle;
            LibellePluriel = libellePluriel;
            this.constructeurEntite = constructeurEntite;
        }

        #region Methodes
        /// <summary>
        /// Reconstruit l'entité animale désignée par un élément enregistré en base (base, type, identifiant).
        /// Le site est le site de SIME ayant ce nom de base (pour un lot, celui dont le code commence
        /// l'identifiant ; pour un animal, celui dont l'identifiant de base commence l'identifiant, sinon
        /// le premier site de la base) ; si aucun site n'a ce nom de base, un site non enregistré ne
        /// portant que le nom de base est utilisé. Aucun service d'élevage n'est interrogé : l'entité
        /// rendue ne porte que sa clé et est égale à l'entité lue dans l'élevage (même base, même type,
        /// même identifiant). Un animal est construit dans la classe de sa base (AnimalGeedoc pour
        /// GEEDOC...), ou en Animal pour une base inconnue.
        /// </summary>
        /// <param name="entiteBd">Nom de la base de l'entité (Site_Alimentation.NomBD)</param>
        /// <param name="entiteTypeId">Identifiant du type d'entité</param>
        /// <param name="entiteId">Identifiant de l'entité dans sa base</param>
        /// <returns>L'entité, ou null si le type est inconnu</returns>
        public static AbstractEntiteAnimal GetEntiteAnimal(string entiteBd, int entiteTypeId, string entiteId)
        {
            TypeEntiteAnimal type = VALEURS.FirstOrDefault(t => t.Id == entiteTypeId);
            if (type == null)
            {
                return null;
            }
            return type.constructeurEntite(GetSite(entiteBd, entiteId, ANIMAL.Equals(type)), entiteId);
        }

        /// <summary>
        /// Construit un animal dans la classe correspondant à la base de son site.
        /// </summary>
        private static AbstractEntiteAnimal GetAnimal(Site_Alimentation site, string id)
        {
            switch (site.NomBD)
            {
                case Site_Alimentation.TEST: return new AnimalTest(site, id);
                case Site_Alimentation.GEEL: return new AnimalGeel(site, id);
                case Site_Alimentation.SIVOL: return new AnimalSivol(site, id);
                case Site_Alimentation.GEEDOC: return new AnimalGeedoc(site, id);
                case Site_Alimentation.MARGAUB: return new AnimalBovin(site, id);
                case Site_Alimentation.MARGAUP: return new AnimalPorcin(site, id);
                case Site_Alimentation.ALADIN: return new AnimalAladin(site, id);
                case Site_Alimentation.POISSON: return new AnimalPoisson(site, id);
                case Site_Alimentation.PORSTA: return new AnimalPorsta(site, id);
                case Site_Alimentation.EQUIN: return new AnimalEquin(site, id);
                default: return new Animal(site, id);
            }
        }

        /// <summary>
        /// Retrouve le site d'une entité parmi les sites ayant son nom de base.
        /// </summary>
        private static Site_Alimentation GetSite(string entiteBd, string entiteId, bool isAnimal)
        {
            string debutId = (entiteId ?? "").Split(SEPARATEUR_ID)[0];
            IList<Site_Alimentation> sites = GetSites(entiteBd);
            return sites.FirstOrDefault(s => debutId.Equals(isAnimal ? s.IdentifiantBD : s.Code))
                   ?? sites.FirstOrDefault()
                   ?? new Site_Alimentation { NomBD = entiteBd };
        }

        /// <summary>
        /// Sites ayant ce nom de base, lus par le service des sites la première fois (et relus tant
        /// qu'aucun site n'a ce nom de base). Aucun site pour un nom de base vide.
        /// </summary>
        private static IList<Site_Alimentation> GetSites(string entiteBd)
        {
            if (string.IsNullOrWhiteSpace(entiteBd))
            {
                return new List<Site_Alimentation>();
            }
            lock (SITES_PAR_BD)
            {
                if (!SITES_PAR_BD.ContainsKey(entiteBd))
                {
                    foreach (IGrouping<string, Site_Alimentation> sitesBd in ServicesCommun.GetUniteSiteService().GetSites()
                                 .Where(s => s.NomBD != null).OrderBy(s => s.Id).GroupBy(s => s.NomBD))
                    {
                        SITES_PAR_BD[sitesBd.Key] = sitesBd.ToList();
                    }
                }
                IList<Site_Alimentation> sites;
                return SITES_PAR_BD.TryGetValue(entiteBd, out sites) ? sites : new List<Site_Alimentation>();
            }
        }
        #endregion

        #region Object impl
        public override bool Equals(object obj)
        {
            TypeEntiteAnimal type = obj as TypeEntiteAnimal;
            return !ReferenceEquals(null, type) && Id == type.Id;
        }

        public override int GetHashCode()
        {
            return Id;
        }

        /// <summary>
        /// Affichage du type : son libellé au singulier.
        /// </summary>
        public override string ToString()
        {
            return Libelle;
        }
        #endregion
    }
}
