/*
 * Checks the shared helpers: criteria lists per database name, weekday arithmetic, decimal
 * parsing, duration formatting, setting a value by property path, set merging, sign-in, list
 * filtering and animal identity across databases. Most tests call static helpers and compare their
 * results. The last test uses the connected user's sites and the static
 * Gestionnaire.animauxEnCours set, and removes what it adds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using sime.commun.business;
using sime.commun.dao;
using sime.commun.helper;
using Xunit;

namespace Sime.Tests
{
    /// <summary>
    /// Helpers the animal criteria, the entry forms and the sign-in rest on.
    /// </summary>
    public class UtilitairesTests
    {
        [Theory]
        [InlineData("TEST")]
        [InlineData("GEEDOC")]
        [InlineData("SIVOL")]
        [InlineData("MARGAUB")]
        [InlineData("GEEL")]
        [InlineData("MARGAUP")]
        [InlineData("ALADIN")]
        [InlineData("POISSON")]
        [InlineData("PORSTA")]
        [InlineData("CSV_EQUINS")]
        [InlineData("ASTER")]
        [InlineData("ZENVERIA")]
        public void Criteres_animaux_d_une_base_commencent_par_les_communs_et_ont_chacun_un_libelle(string bd)
        {
            // For every base name, the list must be the four common codes followed by that base's
            // own codes and labels, in the same order.
            var criteres = ServiceReferenceHelper.ANIMAL_CRITERES(bd);

            Assert.Equal(ServiceReferenceHelper.CODES_COMMUN, criteres.Take(4).Select(c => c.Code));
            Assert.Equal(ServiceReferenceHelper.ANIMAL_CODES(bd), criteres.Skip(4).Select(c => c.Code));
            Assert.Equal(ServiceReferenceHelper.ANIMAL_LIBELLES(bd), criteres.Skip(4).Select(c => c.Libelle));
            // Keeps the Skip(4) comparisons from passing on an empty list.
            Assert.NotEmpty(ServiceReferenceHelper.ANIMAL_CODES(bd));
        }

        [Fact]
        public void Semaine_commence_le_lundi_et_dimanche_est_le_septieme_jour()
        {
            // Day indices start at Monday as 0, so the Sunday given here yields 6; GetLundi
            // returns that week's Monday and keeps the time of day.
            Assert.Equal(6, Utilitaire.GetIndiceJour(new DateTime(2026, 12, 13)));
            Assert.Equal(new DateTime(2026, 12, 7, 9, 30, 0), Utilitaire.GetLundi(new DateTime(2026, 12, 13, 9, 30, 0)));
        }

        [Fact]
        public void Saisie_decimale_accepte_point_et_virgule_et_vide_seulement_si_demande()
        {
            decimal valeur;
            // Both "." and "," must parse to 1.5.
            Assert.True(Utilitaire.TryGetDecimal("1.5", out valeur));
            Assert.Equal(1.5m, valeur);
            Assert.True(Utilitaire.TryGetDecimal("1,5", out valeur));
            Assert.Equal(1.5m, valeur);
            // Whitespace counts as a decimal only when the second argument is true.
            Assert.False(Utilitaire.IsDecimal(" "));
            Assert.True(Utilitaire.IsDecimal(" ", true));
            Assert.False(Utilitaire.IsInt("1.5"));
        }

        [Fact]
        public void Duree_affichee_en_heures_minutes_secondes()
        {
            // Days fold into hours, so 1 day 2 h 30 min shows as 26h 30mn with no seconds part; a
            // zero duration shows as 0s.
            Assert.Equal("26h 30mn", Utilitaire.FormatTimeSpan(new TimeSpan(1, 2, 30, 0)));
            Assert.Equal("0s", Utilitaire.FormatTimeSpan(TimeSpan.Zero));
        }

        /// <summary>
        /// Two nested types give SetValue a two-step path; Adresse is initialised so the first step
        /// is not null.
        /// </summary>
        private class Adresse { public int CodePostal { get; set; } }
        private class Personne { public Adresse Adresse { get; set; } = new Adresse(); }

        [Fact]
        public void SetValue_suit_le_chemin_et_convertit_la_valeur()
        {
            var personne = new Personne();
            // The string is converted to int; a value that cannot be converted makes SetValue
            // return false.
            Assert.True(Utilitaire.SetValue(personne, "Adresse.CodePostal", "63000"));
            Assert.Equal(63000, personne.Adresse.CodePostal);
            Assert.False(Utilitaire.SetValue(personne, "Adresse.CodePostal", "pas un nombre"));
        }

        [Fact]
        public void Merge_retire_les_anciens_et_ajoute_les_nouveaux()
        {
            ISet<int> anciens = new HashSet<int> { 1, 2, 3 };
            // 1 is removed because it is not in the new sequence, 4 is added once since the set
            // drops the duplicate, and 2 and 3 stay.
            Utilitaire.Merge(anciens, new[] { 2, 3, 4, 4 });
            Assert.Equal(new[] { 2, 3, 4 }, anciens.OrderBy(i => i));
        }

        [Fact]
        public void Connexion_refuse_un_mauvais_mot_de_passe_et_un_inconnu_et_accepte_un_compte_de_demo()
        {
            string code;
            // A wrong password and an unknown user both yield null.
            Assert.Null(Utilitaire.getLdapUser("admin", "mauvais", out code));
            Assert.Null(Utilitaire.getLdapUser("inconnu", "admin-demo", out code));
            Assert.NotNull(Utilitaire.getLdapUser("admin", "admin-demo", out code));
        }

        [Fact]
        public void Filtre_est_dans_retient_une_valeur_ou_un_mois_seulement_s_il_est_une_entree_entiere_de_la_liste()
        {
            AnimalGeel lapin = new AnimalGeel { Lot = "L1", DATE_Sevrage = new DateTime(2024, 1, 15) };
            // Only whole comma-separated entries match, so L1 is not found inside L12; a date
            // matches by month and year, with or without a leading zero.
            Assert.False(FiltreHelper.Into(lapin, "Lot", "L12,L34"));
            Assert.True(FiltreHelper.Into(lapin, "Lot", "L1,L34"));
            Assert.False(FiltreHelper.Into(lapin, "DATE_Sevrage", "11/2024,12/2024"));
            Assert.True(FiltreHelper.Into(lapin, "DATE_Sevrage", "1/2024"));
            Assert.True(FiltreHelper.Into(lapin, "DATE_Sevrage", "01/2024"));
        }

        [Fact]
        public void Animaux_de_meme_id_sur_deux_bases_restent_distincts_et_sont_retrouves_chacun_par_leur_base()
        {
            Gestionnaire.SetUtilisateur("admin");
            List<Site> sites = new SiteDAO().getSitesByUser(Gestionnaire.UtilisateurConnecte);
            // Both animals share one Id on different sites; NotEqual shows that equality takes the
            // site into account.
            sime.commun.business.Animal vache = new AnimalTest { Id = "990001", Numero = "V1", Site = sites.Single(s => s.NomBD == "GEEDOC") };
            sime.commun.business.Animal lapin = new AnimalTest { Id = "990001", Numero = "L1", Site = sites.Single(s => s.NomBD == "GEEL") };
            try
            {
                Assert.NotEqual(vache, lapin);
                Gestionnaire.animauxEnCours.Add(vache);
                Gestionnaire.animauxEnCours.Add(lapin);
                // Lookup by base name and id must return the exact instances added.
                Assert.Same(vache, Gestionnaire.getAnimalByBdEtId("GEEDOC", "990001"));
                Assert.Same(lapin, Gestionnaire.getAnimalByBdEtId("GEEL", "990001"));
            }
            finally
            {
                // Removes by reference so the shared static set is left as it was.
                Gestionnaire.animauxEnCours.RemoveWhere(a => a == vache || a == lapin);
            }
        }
    }
}
