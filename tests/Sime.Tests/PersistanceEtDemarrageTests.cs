/*
 * Integration tests that run the program's DAOs, services and startup window against the shipped
 * database, and undo what they write. The first test saves a user-site-role assignment through
 * UsrDAO, then deletes it and compares counts. The second reads users and parameters through the
 * food-stack services, then saves and removes a work site, reloading the connected user after each
 * change. The third builds the main window for three logins and checks which menus it shows.
 * Gestionnaire.SetUtilisateur fills static state that every test reads.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using sime.commun.business;
using sime.commun.dao;
using sime.commun.form;
using sime.commun.helper;
using sime.commun_alimentation.business;
using sime.commun_alimentation.services;
using Xunit;

// The program keeps the connected user in static state: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Sime.Tests
{
    /// <summary>
    /// Through the Spring context and the database the program ships (loaded by .ci/db).
    /// </summary>
    public class PersistanceEtDemarrageTests
    {
        [Fact]
        public void Pile_sanitaire_enregistre_relit_et_supprime_une_affectation()
        {
            Utilisateur eleveur = new UtilisateurDAO().getUtilisateurByLdap("eleveur");
            Site ovin = new SiteDAO().getSitesByUser(eleveur).Single(s => s.NomBD == "SIVOL");
            Role role = new RoleDAO().getRoles().Single(r => r.Code == "PERS_COMP");
            UsrDAO usrDao = new UsrDAO();
            // The count is taken before the insert, so the final check proves that the delete
            // restored exactly the starting number, whatever other assignments the data holds.
            int avant = usrDao.getUsrByUtilisateurEtSite(eleveur, ovin).Count;

            Usr usr = new Usr { Site = ovin, Utilisateur = eleveur, Role = role, DateDebut = DateTime.Today, DateFin = new DateTime(1, 1, 1), Actif = "O" };
            usrDao.save(usr);
            // The assignment is read back through the user-and-site query, so the check goes
            // through the same path as the count before and after.
            Assert.Contains(usrDao.getUsrByUtilisateurEtSite(eleveur, ovin), u => u.Role.Code == "PERS_COMP");

            usrDao.delete(usr);
            Assert.Equal(avant, usrDao.getUsrByUtilisateurEtSite(eleveur, ovin).Count);
        }

        [Fact]
        public void Pile_alimentation_lit_les_affectations_actives_et_les_parametres_et_enregistre_le_site_de_travail()
        {
            IUtilisateurService service = ServicesCommun.GetUtilisateurService();
            Utilisateur_Alimentation animalier = service.GetUtilisateurAvecAffectationsActives("animalier");
            // In the shipped data, animalier has exactly three active assignments. The keys of
            // "Alimentation activee" are sorted, so the check does not depend on query order.
            Assert.Equal(3, animalier.AffectationsActives.Count);
            Assert.Equal(new[] { "BOVL", "OVIN", "TEST" }, ServicesCommun.GetParametrageService().GetCles("Alimentation activee").OrderBy(c => c));

            // SetUtilisateur must run before UtilisateurConnecteAlimentation is read, because the
            // site is taken from that user's Sites.
            Gestionnaire.SetUtilisateur("animalier");
            Site_Alimentation site = Gestionnaire.UtilisateurConnecteAlimentation.Sites.Single(s => s.Code == "TEST");
            Assert.True(service.SaveIsNew(new SiteTravailUtilisateur(site, Gestionnaire.UtilisateurConnecteAlimentation)));
            // The user is reloaded so that SiteTravail comes from the saved record, not from the
            // object held before the save.
            Gestionnaire.SetUtilisateur("animalier");
            Assert.Equal("TEST", Gestionnaire.UtilisateurConnecteAlimentation.SiteTravail.Site.Code);

            service.SupprimerSiteTravailUtilisateur();
            // With the work site deleted, the reloaded user is expected to have a multi-site
            // SiteTravail. The deletion also restores the data for later tests.
            Gestionnaire.SetUtilisateur("animalier");
            Assert.True(Gestionnaire.UtilisateurConnecteAlimentation.SiteTravail.IsMultiSites);
        }

        [Theory]
        [InlineData("admin", true, 3)]
        [InlineData("eleveur", true, 1)]
        [InlineData("animalier", true, 0)]
        public void Demarrage_construit_le_menu_selon_les_roles(string login, bool alimentation, int entreesAdministration)
        {
            // Each case gives a login, whether the food menu is available, and how many
            // administration entries there are. The drop-down count is checked only when that
            // number is above zero.
            Gestionnaire.SetUtilisateur(login);
            using (SimePrincipal simePrincipal = new SimePrincipal())
            {
                Gestionnaire.InitDonneesUtilisateur(simePrincipal);

                ToolStripItemCollection menus = simePrincipal.MainMenuStrip.Items;
                Assert.True(simePrincipal.IsMdiContainer);
                Assert.Equal(alimentation, menus["menuAlimentation"].Available);
                ToolStripMenuItem administration = (ToolStripMenuItem)menus["menuAdministration"];
                Assert.Equal(entreesAdministration > 0, administration.Available);
                if (entreesAdministration > 0)
                {
                    Assert.Equal(entreesAdministration, administration.DropDownItems.Count);
                }
            }
        }
    }
}
