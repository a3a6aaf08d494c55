using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using sime.commun.business;
using sime.commun.dao;
using sime.commun.helper;
using sime.commun.treeNode;
using sime.commun_alimentation.business;
using sime.commun_alimentation.business.animal;
using sime.commun_alimentation.business.lot;
using sime.commun_alimentation.filter;
using sime.commun_alimentation.services;
using sime.sanitaire.form;
using Xunit;

namespace Sime.Tests
{
    /// <summary>
    /// Animals of a site read from its herd source, as the program reads them: the herd web services
    /// (stand-in stubs/Troupeaux) and the SFTP exports (stubs/Sftp), both started by .ci/run.
    /// </summary>
    public class SourcesAnimauxTests
    {
        private static readonly DateTime DEBUT_ANNEE = new DateTime(2026, 1, 1);

        private static Site SiteSanitaire(string nomBd)
        {
            Gestionnaire.SetUtilisateur("admin");
            return new SiteDAO().getSitesByUser(Gestionnaire.UtilisateurConnecte).Single(s => s.NomBD == nomBd);
        }

        private static string[] Numeros(IEnumerable<sime.commun.business.Animal> animaux)
        {
            return animaux.Select(a => a.Numero).OrderBy(n => n).ToArray();
        }

        [Fact]
        public void Service_web_donne_le_troupeau_present_a_la_date_demandee()
        {
            AnimalDAO animalDAO = new AnimalDAO();
            Site clapier = SiteSanitaire("GEEL");

            // Today: the two rabbits born in February; the doe that left in July is gone.
            List<sime.commun.business.Animal> aujourdhui = animalDAO.getAnimauxBySiteAndDate(clapier, DateTime.Today);
            Assert.Equal(new[] { "L2601", "L2602" }, Numeros(aujourdhui));
            Assert.Equal(new[] { "F", "M" }, aujourdhui.OrderBy(a => a.Numero).Select(a => a.Sexe));
            Assert.All(aujourdhui, a => Assert.Same(a, Gestionnaire.getAnimalByBdEtId("GEEL", a.Id)));

            // At the start of the year: only the doe, not yet gone, and not the rabbits born since.
            Assert.Equal(new[] { "L2540" }, Numeros(animalDAO.getAnimauxBySiteAndDate(clapier, DEBUT_ANNEE)));
        }

        [Fact]
        public void Export_csv_est_telecharge_par_sftp_et_lu_a_la_date_demandee()
        {
            AnimalDAO animalDAO = new AnimalDAO();
            Site mirecourt = SiteSanitaire("ASTER");

            Assert.Equal(new[] { "8801", "8817", "8902" }, Numeros(animalDAO.getAnimauxBySiteAndDate(mirecourt, DateTime.Today)));
            Assert.Equal(new[] { "8690", "8801", "8817" }, Numeros(animalDAO.getAnimauxBySiteAndDate(mirecourt, DEBUT_ANNEE)));

            List<sime.commun.business.Animal> marcenat = animalDAO.getAnimauxBySiteAndDate(SiteSanitaire("ALADIN"), DateTime.Today);
            Assert.Equal(new[] { "4411", "4423", "4518", "4602" }, Numeros(marcenat));
            Assert.Equal("M", marcenat.Single(a => a.Numero == "4602").Sexe);
        }

        [Fact]
        public void Filtre_du_suivi_sanitaire_retient_le_sexe_le_numero_ou_la_date_de_presence_demandes()
        {
            SiteSanitaire("GEEDOC");
            OperateurDAO operateurs = new OperateurDAO();
            using (SuiviSanitaireTvlv module = new SuiviSanitaireTvlv())
            {
                // The dairy site's node, as the health follow-up module builds it under its unit.
                module.load();
                module.Show();
                System.Windows.Forms.TreeNode uea = ((System.Windows.Forms.TreeView)module.Controls.Find("treeViewDraverex", true).Single()).Nodes
                    .Cast<System.Windows.Forms.TreeNode>().Single(n => n.Text == "UEA");
                uea.Expand();
                SiteTreeNode noeud = uea.Nodes.OfType<SiteTreeNode>().Single(n => n.Site.NomBD == "GEEDOC");

                // Through the site's filter window, as its "Filtrer" menu opens it.
                using (FiltrerAnimalForm filtrer = new FiltrerAnimalForm())
                {
                    filtrer.Filtres = new BindingList<Filtre> { new Filtre { Critere = new Critere(Critere.SEXE, Critere.SEXE_LIB), Operateur = operateurs.getEgal(), Valeur = "f" } };
                    filtrer.SiteNodeAppelant = noeud;
                    filtrer.initialiseComposants();
                    filtrer.Show();
                    ((System.Windows.Forms.Button)filtrer.Controls.Find("btnAppliquer", true).Single()).PerformClick();
                    Assert.Equal(new[] { "250001000000101", "250001000000102" }, Numeros(noeud.Animaux));
                    Assert.Equal(2, noeud.Nodes.Count);
                    // Applied again with the row changed, the filter reads all the site's animals, not those left.
                    filtrer.Filtres[0].Valeur = "m";
                    ((System.Windows.Forms.Button)filtrer.Controls.Find("btnAppliquer", true).Single()).PerformClick();
                }
                Assert.Equal(new[] { "250001000000140" }, Numeros(noeud.Animaux));

                noeud.Filtres = new List<Filtre> { new Filtre { Critere = new Critere(Critere.NUM_ANIMAL, Critere.NUM_ANIMAL_LIB), Operateur = operateurs.getContains(), Valeur = "140" } };
                noeud.AnimauxWithFilter(true);
                Assert.Equal(new[] { "250001000000140" }, Numeros(noeud.Animaux));

                // A past presence date gives that day's herd; the cow culled since is marked gone.
                noeud.Filtres = new List<Filtre> { new Filtre { Critere = new Critere(Critere.DATE_PRESENCE, Critere.DATE_PRESENCE_LIB), Operateur = operateurs.getEgal(), Valeur = DEBUT_ANNEE.ToShortDateString() } };
                noeud.AnimauxWithFilter(true);
                Assert.Equal(new[] { "250001000000095", "250001000000101", "250001000000102" }, Numeros(noeud.Animaux));
                Assert.Equal(new[] { "250001000000095" }, Numeros(noeud.Animaux.Where(a => a.Mort)));
                Assert.Equal(DEBUT_ANNEE, module.DatePresenceDemandee);
                // Placed after another filter, the presence date keeps it: the number is looked for in that day's herd.
                noeud.Filtres.Insert(0, new Filtre { Critere = new Critere(Critere.NUM_ANIMAL, Critere.NUM_ANIMAL_LIB), Operateur = operateurs.getContains(), Valeur = "0101" });
                noeud.AnimauxWithFilter(true);
                Assert.Equal(new[] { "250001000000101" }, Numeros(noeud.Animaux));
                // Closed as the user closes it: the module's list views leave the framework's links.
                module.Close();
            }
        }

        [Fact]
        public void Pile_alimentation_forme_les_lots_du_site_et_leurs_animaux()
        {
            Gestionnaire.SetUtilisateur("admin");
            Site_Alimentation bovins = Gestionnaire.UtilisateurConnecteAlimentation.Sites.Single(s => s.NomBD == "GEEDOC");
            IAnimalService service = ServicesCommun.GetAnimalService();

            IDictionary<TypeEntiteAnimal, ISet<AbstractLotAnimaux>> lots = service.GetLotsAnimauxParTypes(bovins, DateTime.Today);
            Assert.Equal(new[] { "LP1", "LP3" }, lots[TypeEntiteAnimal.LOT_PHYSIQUE].Cast<LotPhysique>().Select(l => l.Code).OrderBy(c => c));
            Assert.Equal(2, lots[TypeEntiteAnimal.LOT_EXPERIMENTAL].Count);

            AbstractLotAnimaux stabulation = lots[TypeEntiteAnimal.LOT_PHYSIQUE].Single(l => ((LotPhysique)l).Code == "LP1");
            Assert.Equal(new[] { "250001000000101", "250001000000102" }, service.GetAnimaux(stabulation, DateTime.Today).Select(a => a.Numero).OrderBy(n => n));

            // At the start of the year the southern barn still held the cow culled in April.
            LotPhysique sud = service.GetLotsAnimauxParTypes(bovins, DEBUT_ANNEE)[TypeEntiteAnimal.LOT_PHYSIQUE].Cast<LotPhysique>().Single(l => l.Code == "LP2");
            Assert.Equal(new[] { "250001000000095" }, service.GetAnimaux(sud, DEBUT_ANNEE).Select(a => a.Numero));

            // The site's animal filters: a presence date placed after another filter keeps it.
            Conteneur conteneur = new Conteneur();
            OperateurDAO operateurs = new OperateurDAO();
            new FiltresAnimaux(conteneur, bovins).AppliquerFiltres(new Dictionary<EnumTypeFiltre, IList<Filtre>> { { EnumTypeFiltre.animal, new List<Filtre> {
                new Filtre { Critere = new Critere(Critere.NUM_ANIMAL, Critere.NUM_ANIMAL_LIB), Operateur = operateurs.getContains(), Valeur = "0101" },
                new Filtre { Critere = new Critere(Critere.DATE_PRESENCE, Critere.DATE_PRESENCE_LIB), Operateur = operateurs.getEgal(), Valeur = DEBUT_ANNEE.ToShortDateString() } } } }, true);
            Assert.Equal(new[] { "250001000000101" }, conteneur.DonneesFiltrees.Select(a => a.Numero));
        }

        /// <summary>The list that a site's node holds for its filters, on today.</summary>
        private class Conteneur : IConteneurFiltres<sime.commun_alimentation.business.animal.Animal>
        {
            public DateTime DateTravail { get { return DateTime.Today; } }
            public IList<sime.commun_alimentation.business.animal.Animal> DonneesFiltrees { get; set; }
        }

        [Fact]
        public void Controle_des_connexions_trouve_les_huit_services()
        {
            foreach (string service in ConnexionWsHelper.getListeNomWS())
            {
                string message;
                Assert.True(ConnexionWsHelper.isConnexionOk(service, out message), service + " : " + message);
            }
        }
    }
}
