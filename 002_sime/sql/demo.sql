-- SIME demo data, loaded after schema.sql into the database aldaren.
-- Two units, twelve sites (one per herd source the code switches on: GEEDOC, SIVOL, TEST, GEEL, MARGAUB, MARGAUP,
-- POISSON, ZENVERIA, ALADIN, PORSTA, CSV_EQUINS, ASTER), the species,
-- three users (LDAP logins admin, eleveur, animalier) with their roles on the sites, the parameter tables
-- the code reads, a feed catalogue, pharmacies with products, event references and a few records of
-- each kind so that every screen shows something. No password is stored: sign-in is checked elsewhere.
-- "No end date" is written 0001-01-01 00:00:00, the value the code compares with (new DateTime(1,1,1)).
SET NAMES utf8mb4;

-- ---------------------------------------------------------------- units, species, sites
INSERT INTO unite (id, nom, nom_long, lieu, dep_geo, dep_talbezo) VALUES
 (1, 'UEA', 'Unité expérimentale animale', 'Theix', '63', 'GA'),
 (2, 'UEP', 'Unité expérimentale porcine', 'Le Rheu', '35', 'PHASE');

INSERT INTO espece (id, code, nom) VALUES
 (1, '1', 'Caprin'), (2, '2', 'Ovin'), (3, '3', 'Bovin'), (4, '4', 'Lapin'), (5, '5', 'Porcin'),
 (6, '6', 'Canard'), (7, '7', 'Oie'), (8, '8', 'Poule'), (9, '9', 'Caille'), (10, '10', 'Dinde'),
 (11, '11', 'Pintade'), (12, '12', 'Faisan'), (13, '13', 'Rat'), (14, '14', 'Souris'), (15, '15', 'Salmonidés'),
 (25, '25', 'Equin'), (26, '26', 'Petit carnivore'), (27, '27', 'Chevreuil');

-- NomBD is the herd source (Site.GEEDOC, Site.SIVOL, Site.TEST); IdentifiantBD its key there:
-- GEEDOC "holder;keeper;species", SIVOL "producer;species", TEST the herd number.
-- Code is the site code read by the parameter tables.
INSERT INTO site (id, nom, code, nom_bd, identifiant_bd, adresse1, adresse2, adresse3, unite_id, espece_id) VALUES
 (1, 'Élevage bovin laitier', 'BOVL', 'GEEDOC', 'E1;P1;3', 'Domaine de Theix', '63122 Saint-Genès-Champanelle', NULL, 1, 3),
 (2, 'Élevage ovin', 'OVIN', 'SIVOL', '123;2', 'Domaine de Theix', '63122 Saint-Genès-Champanelle', NULL, 1, 2),
 (3, 'Élevage porcin et hôpital', 'TEST', 'TEST', '1', 'Domaine de la Motte', '35650 Le Rheu', NULL, 2, 5);
-- One site for each other herd source. The eight web services answer from stubs/Troupeaux/troupeaux.xml
-- (GEEL breeder, MARGAUB/MARGAUP animal house, POISSON unit number, ZENVERIA one herd), the CSV sources
-- from the files of stubs/Sftp (ALADIN and ASTER farm names, PORSTA LERHEU, CSV_EQUINS UEPAO_EQUINS).
INSERT INTO site (id, nom, code, nom_bd, identifiant_bd, adresse1, adresse2, adresse3, unite_id, espece_id) VALUES
 (4, 'Clapier', 'LAPN', 'GEEL', 'GE01', 'Domaine de Theix', '63122 Saint-Genès-Champanelle', NULL, 1, 4),
 (5, 'Élevage bovin expérimental', 'BOVE', 'MARGAUB', 'BOV01', 'Domaine de Theix', '63122 Saint-Genès-Champanelle', NULL, 1, 3),
 (6, 'Porcherie expérimentale', 'PORE', 'MARGAUP', 'PORC01', 'Domaine de la Motte', '35650 Le Rheu', NULL, 2, 5),
 (7, 'Pisciculture', 'PISC', 'POISSON', '7', 'Domaine de Donzacq', '40360 Donzacq', NULL, 2, 15),
 (8, 'Parc à chevreuils', 'CHEV', 'ZENVERIA', NULL, 'Domaine de Gardouch', '31290 Gardouch', NULL, 1, 27),
 (9, 'Élevage laitier de Marcenat', 'MARC', 'ALADIN', 'MARCENAT_LAIT', 'Domaine de Marcenat', '15190 Marcenat', NULL, 1, 3),
 (10, 'Porcherie du Rheu', 'LRHE', 'PORSTA', 'LERHEU', 'Domaine de la Motte', '35650 Le Rheu', NULL, 2, 5),
 (11, 'Écurie', 'EQUI', 'CSV_EQUINS', 'UEPAO_EQUINS', 'Domaine de Chamberet', '19370 Chamberet', NULL, 1, 25),
 (12, 'Ferme de Mirecourt', 'MIRE', 'ASTER', 'MIRECOURT', 'Domaine du Joly', '88500 Mirecourt', NULL, 1, 3);

-- ---------------------------------------------------------------- roles, users, assignments
INSERT INTO role (id, code, libelle) VALUES
 (1, 'SUPER', 'Super administrateur'),
 (2, 'RESP_ELE', 'Responsable d''élevage'),
 (3, 'ANIMALIER', 'Animalier'),
 (4, 'GEST_PHARM', 'Gestionnaire de pharmacie'),
 (5, 'GEST_ALIM', 'Gestionnaire de l''alimentation'),
 (6, 'PERS_COMP', 'Personne compétente'),
 (7, 'VETO', 'Vétérinaire'),
 (8, 'SCIENTI', 'Scientifique'),
 (9, 'OP_HOPITAL', 'Opérateur hôpital');

INSERT INTO utilisateur (id, nom, prenom, mel, ldap, mdp, cle_secrete, code_tds) VALUES
 (1, 'Admin', 'Sime', 'admin@example.org', 'admin', NULL, NULL, 0),
 (2, 'Martin', 'Claire', 'claire.martin@example.org', 'eleveur', NULL, NULL, 0),
 (3, 'Durand', 'Paul', 'paul.durand@example.org', 'animalier', NULL, NULL, 0);

-- admin: SUPER on the three sites (every menu, every site, every window).
-- eleveur: RESP_ELE and GEST_ALIM on the cattle and sheep sites, GEST_PHARM on the cattle site.
-- animalier: ANIMALIER on the cattle and pig sites, OP_HOPITAL on the pig site (the hospital).
-- One ended assignment shows how an end date looks (the user keeps no role from it).
INSERT INTO usr (id, site_id, utilisateur_id, role_id, date_debut, date_fin, actif) VALUES
 (1, 1, 1, 1, '2024-01-01 00:00:00', '0001-01-01 00:00:00', 'O'),
 (2, 2, 1, 1, '2024-01-01 00:00:00', '0001-01-01 00:00:00', 'O'),
 (3, 3, 1, 1, '2024-01-01 00:00:00', '0001-01-01 00:00:00', 'O'),
 (4, 1, 2, 2, '2024-01-01 00:00:00', '0001-01-01 00:00:00', 'O'),
 (5, 2, 2, 2, '2024-01-01 00:00:00', '0001-01-01 00:00:00', 'O'),
 (6, 1, 2, 5, '2024-01-01 00:00:00', '0001-01-01 00:00:00', 'O'),
 (7, 2, 2, 5, '2024-01-01 00:00:00', '0001-01-01 00:00:00', 'O'),
 (8, 1, 2, 4, '2024-01-01 00:00:00', '0001-01-01 00:00:00', 'O'),
 (9, 1, 3, 3, '2024-01-01 00:00:00', '0001-01-01 00:00:00', 'O'),
 (10, 3, 3, 3, '2024-01-01 00:00:00', '0001-01-01 00:00:00', 'O'),
 (11, 3, 3, 9, '2024-01-01 00:00:00', '0001-01-01 00:00:00', 'O'),
 (12, 2, 3, 3, '2023-01-01 00:00:00', '2023-12-31 00:00:00', 'N');
-- admin: SUPER on the sites of the other herd sources.
INSERT INTO usr (id, site_id, utilisateur_id, role_id, date_debut, date_fin, actif) VALUES
 (504, 4, 1, 1, '2024-01-01 00:00:00', '0001-01-01 00:00:00', 'O'),
 (505, 5, 1, 1, '2024-01-01 00:00:00', '0001-01-01 00:00:00', 'O'),
 (506, 6, 1, 1, '2024-01-01 00:00:00', '0001-01-01 00:00:00', 'O'),
 (507, 7, 1, 1, '2024-01-01 00:00:00', '0001-01-01 00:00:00', 'O'),
 (508, 8, 1, 1, '2024-01-01 00:00:00', '0001-01-01 00:00:00', 'O'),
 (509, 9, 1, 1, '2024-01-01 00:00:00', '0001-01-01 00:00:00', 'O'),
 (510, 10, 1, 1, '2024-01-01 00:00:00', '0001-01-01 00:00:00', 'O'),
 (511, 11, 1, 1, '2024-01-01 00:00:00', '0001-01-01 00:00:00', 'O'),
 (512, 12, 1, 1, '2024-01-01 00:00:00', '0001-01-01 00:00:00', 'O');

INSERT INTO version_application (id, numero, type, libelle, date, statut, texte) VALUES
 (1, 1, 'IHM', 'Version 1.0', '2024-01-01', 'COURANTE', 'Première version de démonstration.');

-- Window rights: windows with no row are open to every role. The feed window is read-only for animal
-- keepers, editable for feed managers.
INSERT INTO fenetre (id, full_name) VALUES
 (1, 'sime.alimentation.form.aliment.objet.AlimentForm'),
 (2, 'sime.alimentation.form.distribution.regime.RegimeForm'),
 (3, 'sime.commun_alimentation.form.SelectionSiteTravailForm'),
 (4, 'sime.alimentation.form.aliment.objet.CategorieAlimentForm'),
 (5, 'sime.alimentation.form.caracteristique.CategorieCaracteristiqueForm'),
 (6, 'sime.alimentation.form.caracteristique.UniteMesureForm'),
 (7, 'sime.alimentation.form.caracteristique.ValeurDiscreteForm'),
 (8, 'sime.alimentation.form.numerotation.TypeNumeroForm'),
 (9, 'sime.alimentation.form.distribution.offertRefus.ListeIngredientsRationForm');
-- Without a row a window opens read-only for all but SUPER: each user may change their own work
-- site; the feeding managers edit the feeding tables.
INSERT INTO droits_fenetre (id, fenetre_id, role_id, droit_affichage, droit_modification) VALUES
 (1, 1, 3, 1, 0),
 (2, 1, 5, 1, 1),
 (3, 2, 3, 1, 0),
 (4, 2, 5, 1, 1),
 (5, 3, 2, 1, 1), (6, 3, 3, 1, 1), (7, 3, 4, 1, 1), (8, 3, 5, 1, 1), (9, 3, 6, 1, 1), (10, 3, 7, 1, 1), (11, 3, 8, 1, 1), (12, 3, 9, 1, 1),
 (13, 4, 5, 1, 1), (14, 5, 5, 1, 1), (15, 6, 5, 1, 1), (16, 7, 5, 1, 1), (17, 8, 5, 1, 1), (18, 9, 5, 1, 1);

-- ---------------------------------------------------------------- feeding reference data
INSERT INTO unite_mesure (id, nom_long, nom_court, is_unite_aliment, is_unite_caracteristique) VALUES
 (1, 'Kilogramme', 'kg', 1, 1),
 (2, 'Gramme', 'g', 1, 1),
 (3, 'Pourcentage', '%', 0, 1),
 (4, 'Litre', 'L', 1, 0),
 (5, 'Gramme par kilogramme', 'g/kg', 0, 1);
INSERT INTO conversion_unite_mesure (id, unite_mesure_id, unite_mesure_resultat_id, taux) VALUES
 (1, 1, 2, 1000), (2, 2, 1, 0.001);

INSERT INTO categorie_caracteristique (id, nom, commentaire, categorie_parente_id) VALUES
 (1, 'Composition chimique', NULL, NULL),
 (2, 'Valeur nutritive', NULL, NULL),
 (3, 'Description', NULL, NULL);
-- Type: N number, A text, D date, L list of values.
INSERT INTO caracteristique (id, nom, nom_admin, type, is_principale, is_historique, unite_mesure_id, categorie_caracteristique_id) VALUES
 (1, 'Taux de matière sèche', 'TMS', 'N', 1, 1, 3, 1),
 (2, 'Matière azotée totale', 'MAT', 'N', 1, 1, 5, 1),
 (3, 'Unité fourragère lait', 'UFL', 'N', 1, 0, NULL, 2),
 (4, 'Présentation', 'PRES', 'L', 0, 0, NULL, 3),
 (5, 'Granulométrie', 'GRAN', 'A', 0, 0, NULL, 3);
INSERT INTO valeur_discrete (id, caracteristique_id, valeur, commentaire) VALUES
 (1, 4, 'Granulés', NULL), (2, 4, 'Farine', NULL), (3, 4, 'Brins longs', NULL);
INSERT INTO valeur_discrete_caracteristique (valeur_discrete_id, caracteristique_id) VALUES (1, 5), (2, 5);

INSERT INTO categorie_aliment (id, nom, code, libelle_date, commentaire, categorie_parente_id) VALUES
 (1, 'Fourrages', 'FOUR', 'Date de récolte', NULL, NULL),
 (2, 'Concentrés', 'CONC', 'Date de fabrication', NULL, NULL),
 (3, 'Mélanges', 'MEL', 'Date de fabrication', 'Aliments composés de plusieurs ingrédients', NULL),
 (4, 'Foins', 'FOIN', 'Date de récolte', NULL, 1),
 (5, 'Aliments porcins', 'PORC', 'Date de fabrication', NULL, NULL);
INSERT INTO categorie_aliment_categorie_caracteristique (categorie_aliment_id, categorie_caracteristique_id) VALUES
 (1, 1), (1, 2), (1, 3), (2, 1), (2, 2), (2, 3), (3, 1), (3, 2), (4, 1), (4, 2), (4, 3), (5, 1), (5, 2);
INSERT INTO lien_espece_categorie_aliment (id, espece_id, categorie_aliment_id) VALUES
 (1, 3, 1), (2, 3, 2), (3, 3, 3), (4, 3, 4), (5, 2, 1), (6, 2, 2), (7, 2, 4), (8, 5, 5), (9, 5, 3);
INSERT INTO lien_espece_categorie_aliment_caracteristique (id, lien_espece_categorie_aliment_id, caracteristique_id, is_caracteristique_echantillon) VALUES
 (1, 1, 1, 1), (2, 1, 2, 0), (3, 2, 1, 1), (4, 2, 3, 0), (5, 3, 1, 1), (6, 4, 1, 1), (7, 5, 1, 1), (8, 8, 1, 1);
INSERT INTO lien_site_categorie_aliment (id, site_id, categorie_aliment_id) VALUES
 (1, 1, 1), (2, 1, 2), (3, 1, 3), (4, 1, 4), (5, 2, 1), (6, 2, 2), (7, 2, 4), (8, 3, 3), (9, 3, 5);

INSERT INTO matiere_premiere (id, nom, categorie_aliment_id) VALUES
 (1, 'Orge', 2), (2, 'Tourteau de soja', 2), (3, 'Foin de prairie', 4), (4, 'Blé', 5);
INSERT INTO valeur_caracteristique_matiere_premiere (id, matiere_premiere_id, caracteristique_id, valeur, date_valeur, commentaire) VALUES
 (1, 1, 1, '87', '2024-01-01 00:00:00', 'Table INRA'), (2, 2, 1, '88', '2024-01-01 00:00:00', 'Table INRA');

-- Type: S simple feed, M mixture.
INSERT INTO aliment (id, code, nom, nom_abrege, date, type, commentaire, categorie_aliment_id, unite_mesure_id, site_principal_id, matiere_premiere_id) VALUES
 (1, 'BOVL-2024-001', 'Foin de prairie naturelle', 'Foin PN', '2024-01-15 00:00:00', 'S', NULL, 4, 1, 1, 3),
 (2, 'BOVL-2024-002', 'Orge aplatie', 'Orge', '2024-01-15 00:00:00', 'S', NULL, 2, 1, 1, 1),
 (3, 'BOVL-2024-003', 'Tourteau de soja 48', 'Soja 48', '2024-01-15 00:00:00', 'S', NULL, 2, 1, 1, 2),
 (4, 'BOVL-2024-004', 'Mélange vaches laitières', 'Mél. VL', '2024-02-01 00:00:00', 'M', 'Orge et soja', 3, 1, 1, NULL),
 (5, 'TEST-2024-001', 'Aliment porcelets 1er âge', 'Porcelets 1', '2024-01-20 00:00:00', 'S', NULL, 5, 1, 3, 4);
INSERT INTO ingredient_aliment (id, aliment_id, aliment_ingredient_id, pourcentage) VALUES
 (1, 4, 2, 60), (2, 4, 3, 40);
INSERT INTO lien_site_aliment (id, site_id, aliment_id, date_debut_utilisation, date_fin_utilisation) VALUES
 (1, 1, 1, '2024-01-15 00:00:00', '0001-01-01 00:00:00'),
 (2, 1, 2, '2024-01-15 00:00:00', '0001-01-01 00:00:00'),
 (3, 1, 3, '2024-01-15 00:00:00', '0001-01-01 00:00:00'),
 (4, 1, 4, '2024-02-01 00:00:00', '0001-01-01 00:00:00'),
 (5, 2, 1, '2024-01-15 00:00:00', '0001-01-01 00:00:00'),
 (6, 2, 2, '2024-01-15 00:00:00', '0001-01-01 00:00:00'),
 (7, 3, 5, '2024-01-20 00:00:00', '0001-01-01 00:00:00');
-- Characteristic values are text as the program writes them in the French culture (decimal comma).
INSERT INTO valeur_caracteristique_aliment (id, aliment_id, caracteristique_id, valeur, date_valeur, commentaire) VALUES
 (1, 1, 1, '86,5', '2024-01-15 00:00:00', NULL),
 (2, 1, 4, 'Brins longs', '2024-01-15 00:00:00', NULL),
 (3, 2, 1, '87', '2024-01-15 00:00:00', NULL),
 (4, 3, 1, '88', '2024-01-15 00:00:00', NULL),
 (5, 4, 1, '87,4', '2024-02-01 00:00:00', NULL),
 (6, 4, 3, '1,12', '2024-02-01 00:00:00', NULL),
 (7, 5, 1, '89', '2024-01-20 00:00:00', NULL);
-- Next value of the feed code counter per site and year.
INSERT INTO sequence_code_aliment (id, site_id, annee, valeur) VALUES (1, 1, 2024, 5), (2, 3, 2024, 2);

INSERT INTO type_numero (id, nom, expression_reguliere, commentaire) VALUES
 (1, 'Numéro BioControl', '^[0-9]{1,3}$', 'Numéro de l''aliment dans les auges BioControl'),
 (2, 'Numéro de lot fournisseur', NULL, NULL);
INSERT INTO type_numero_espece (type_numero_id, espece_id) VALUES (1, 3), (2, 3), (2, 2), (2, 5);
INSERT INTO numero_aliment (id, aliment_id, type_numero_id, valeur) VALUES (1, 2, 1, '12'), (2, 4, 1, '14');

INSERT INTO approvisionnement (id, aliment_id, site_id, date_fabrication, date_livraison, date_debut_utilisation, date_peremption, commentaire) VALUES
 (1, 2, 1, '2024-02-20 00:00:00', '2024-02-26 00:00:00', '2024-03-01 00:00:00', '2024-08-31 00:00:00', 'Livraison coopérative');
INSERT INTO numero_approvisionnement (id, approvisionnement_id, type_numero_id, valeur) VALUES (1, 1, 2, 'LOT-2402-117');

-- Distribution types: the parameter table "Types distribution" gives the id of "BioControl".
INSERT INTO type_distribution (id, nom, commentaire, is_affichage_en_premier) VALUES
 (1, 'BioControl', 'Auges peseuses BioControl', 0),
 (2, 'Manuelle', 'Distribution à l''auge par l''animalier', 1),
 (3, 'DAC', 'Distributeur automatique de concentré', 0);
INSERT INTO lien_site_type_distribution (id, site_id, type_distribution_id) VALUES
 (1, 1, 1), (2, 1, 2), (3, 2, 2), (4, 3, 2), (5, 3, 3);
INSERT INTO lien_site_type_distribution_aliment (id, lien_site_type_distribution_id, aliment_id) VALUES (1, 1, 2), (2, 1, 4);
INSERT INTO periode_type_distribution_aliment (id, lien_site_type_distribution_aliment_id, date_debut, date_fin, numero, is_traitement_particulier) VALUES
 (1, 1, '2024-03-01 00:00:00', '0001-01-01 00:00:00', '12', 0),
 (2, 2, '2024-03-01 00:00:00', '0001-01-01 00:00:00', '14', 0);
INSERT INTO lien_site_type_distribution_animal (id, lien_site_type_distribution_id, animal_id) VALUES (1, 1, 'FR6300000001');
INSERT INTO periode_type_distribution_animal (id, lien_site_type_distribution_animal_id, date_debut, date_fin, numero) VALUES
 (1, 1, '2024-03-01 00:00:00', '0001-01-01 00:00:00', '101');
INSERT INTO lieu_consommation (id, site_id, nom, type_distribution_id, commentaire) VALUES
 (1, 1, 'Auge 1', 1, NULL), (2, 1, 'Auge 2', 1, NULL), (3, 1, 'Table d''alimentation', 2, NULL);

-- ---------------------------------------------------------------- parameter tables
INSERT INTO parametrage_table (id, code, commentaire) VALUES
 (1, 'Alimentation activee', 'Codes des sites où le module alimentation est ouvert'),
 (2, 'Limitation gestion aliments', 'Codes des sites où seuls les gestionnaires gèrent les aliments'),
 (3, 'Types distribution', 'Identifiant du type de distribution par code'),
 (4, 'Caractéristiques', 'Identifiant de la caractéristique par code'),
 (5, 'Familles aliment', 'Identifiant de la famille d''aliments par code'),
 (6, 'Unités mesure espèces', 'Unité de mesure par défaut (nom court) par code d''espèce'),
 (7, 'Unités mesure sites', 'Unité de mesure par défaut (nom court) par code de site'),
 (8, 'BioControl BOVL', 'Import BioControl du site BOVL');
INSERT INTO parametrage_valeur (id, parametrage_table_id, cle, valeur) VALUES
 (1, 1, 'BOVL', 'O'), (2, 1, 'OVIN', 'O'), (3, 1, 'TEST', 'O'),
 (4, 2, 'TEST', 'O'),
 (5, 3, 'BioControl', '1'), (6, 3, 'Manuelle', '2'), (7, 3, 'DAC', '3'),
 (8, 4, 'TMS', '1'),
 (9, 5, 'Mélanges', '3'),
 (10, 6, '3', 'kg'), (11, 6, '2', 'kg'), (12, 6, '5', 'kg'),
 (13, 7, 'BOVL', 'kg'),
 (14, 8, 'SERVER', '127.0.0.1'), (15, 8, 'PORT', '3306'), (16, 8, 'DATABASE', 'biocontrol'), (17, 8, 'UID', 'biocontrol'),
 (18, 8, 'PASSWORD', ''), (19, 8, 'DOSSIER LOGS', '/tmp/biocontrol'), (20, 8, 'OFFERTS-REFUS', '0'),
 (21, 8, 'DATE DEBUT IMPORT', '01/03/2024'), (22, 8, 'HEURE DEBUT JOURNEE', '06:00'), (23, 8, 'SAUVEGARDE J+2', '0');

-- ---------------------------------------------------------------- diets, rations, offers, refusals
INSERT INTO regime (id, site_id, nom, date_debut, date_fin, commentaire) VALUES
 (1, 1, 'Régime lactation', '2024-03-01 00:00:00', '2024-12-31 00:00:00', 'Vaches en lactation');
INSERT INTO aliment_regime (id, regime_id, aliment_id) VALUES (1, 1, 1), (2, 1, 4);
-- Lots are soft keys into the herd source: type 5 = TypeEntiteAnimal.LOT_PHYSIQUE.
INSERT INTO lien_regime_lot (id, regime_id, entite_bd, entite_type_id, entite_id) VALUES (1, 1, 'GEEDOC', 5, 'BOVL;LP1');
INSERT INTO periode_regime (id, lien_regime_lot_id, date_debut, date_fin) VALUES (1, 1, '2024-03-01 00:00:00', '2024-12-31 00:00:00');
INSERT INTO aliment_periode_regime (id, periode_regime_id, aliment_regime_id, quantite_offert_previsionnel, participe_au_refus, ordre) VALUES
 (1, 1, 1, 8, 1, 1), (2, 1, 2, 6, 1, 2);

-- type_ration: S simple (one feed), M mixture batch.
INSERT INTO ration (id, type_ration, site_id, aliment_id, commentaire, date_fabrication, quantite) VALUES
 (1, 'S', 1, 1, NULL, NULL, NULL),
 (2, 'S', 1, 2, NULL, NULL, NULL),
 (3, 'M', 1, 4, 'Fabrication du 1er mars', '2024-03-01 00:00:00', 500);
INSERT INTO ingredient_ration (id, ration_id, aliment_id, pourcentage) VALUES (1, 3, 2, 60), (2, 3, 3, 40);

-- Animals are soft keys too: type 1 = TypeEntiteAnimal.ANIMAL.
INSERT INTO session_offerts_lot (id, entite_bd, entite_type_id, entite_id) VALUES (1, 'GEEDOC', 5, 'BOVL;LP1');
INSERT INTO session_offerts (id, site_id, date, ration_id, non_suivi, type_distribution_id, session_offerts_lot_id) VALUES
 (1, 1, '2024-03-04 08:00:00', 1, 0, 2, NULL),
 (2, 1, '2024-03-04 08:30:00', 3, 0, 2, 1);
INSERT INTO offert (id, session_offerts_id, entite_bd, entite_type_id, entite_id, quantite, refus_id) VALUES
 (1, 1, 'GEEDOC', 1, 'FR6300101;E1;3', 12, NULL),
 (2, 1, 'GEEDOC', 1, 'FR6300102;E1;3', 11.5, NULL),
 (3, 2, 'GEEDOC', 5, 'BOVL;LP1', 120, NULL);
INSERT INTO session_offerts_lieu_consommation (session_offerts_id, lieu_consommation_id) VALUES (1, 3), (2, 3);
INSERT INTO offert_lieu_consommation (offert_id, lieu_consommation_id) VALUES (1, 3), (2, 3);
INSERT INTO session_refus (id, site_id, date, ration_id, non_suivi) VALUES (1, 1, '2024-03-05 07:00:00', 1, 0);
INSERT INTO session_offerts_session_refus (session_offerts_id, session_refus_id) VALUES (1, 1);
INSERT INTO refus (id, session_refus_id, entite_bd, entite_type_id, entite_id, quantite) VALUES
 (1, 1, 'GEEDOC', 1, 'FR6300101;E1;3', 1.5),
 (2, 1, 'GEEDOC', 1, 'FR6300102;E1;3', 0.8);
UPDATE offert SET refus_id = 1 WHERE id = 1;
UPDATE offert SET refus_id = 2 WHERE id = 2;

INSERT INTO consommation (id, ration_id, lieu_consommation_id, entite_bd, entite_type_id, entite_id, jour, date_debut, date_fin, duree, quantite) VALUES
 (1, 2, 1, 'GEEDOC', 1, 'FR6300101;E1;3', '2024-03-04 00:00:00', '2024-03-04 06:12:00', '2024-03-04 06:20:00', 480, 2.4),
 (2, 2, 2, 'GEEDOC', 1, 'FR6300102;E1;3', '2024-03-04 00:00:00', '2024-03-04 07:02:00', '2024-03-04 07:09:00', 420, 2.1);
INSERT INTO consommation_max (id, ration_id, entite_bd, entite_type_id, entite_id, quantite, illimite, date_debut, date_fin) VALUES
 (1, 2, 'GEEDOC', 1, 'FR6300101;E1;3', 4, 0, '2024-03-01 00:00:00', '2024-12-31 00:00:00');
INSERT INTO periode_jeune (id, entite_bd, entite_type_id, entite_id, date_debut, date_fin) VALUES
 (1, 'GEEDOC', 1, 'FR6300102;E1;3', '2024-03-10 18:00:00', '2024-03-11 08:00:00');

INSERT INTO periode_offerts_previsionnels (id, site_id, aliment_id, is_saisie_date, date_debut, date_fin, is_frequence_nb_jours, frequence_nb_jours,
  frequence_lundi, frequence_mardi, frequence_mercredi, frequence_jeudi, frequence_vendredi, frequence_samedi, frequence_dimanche, is_regime_rationne) VALUES
 (1, 1, 1, 0, '2024-03-11 00:00:00', '2024-03-15 00:00:00', 1, 1, 0, 0, 0, 0, 0, 0, 0, 1);
INSERT INTO lien_periode_offerts_previsionnels_entite (id, periode_offerts_previsionnels_id, entite_bd, entite_type_id, entite_id) VALUES
 (1, 1, 'GEEDOC', 1, 'FR6300101;E1;3');
INSERT INTO session_offerts_previsionnels (id, site_id, date, periode_offerts_previsionnels_id, aliment_id) VALUES
 (1, 1, '2024-03-11 00:00:00', 1, 1), (2, 1, '2024-03-12 00:00:00', 1, 1);
INSERT INTO offert_previsionnel (id, session_offerts_previsionnels_id, aliment_id, entite_bd, entite_type_id, entite_id, date_distribution, quantite) VALUES
 (1, 1, 1, 'GEEDOC', 1, 'FR6300101;E1;3', '2024-03-11 00:00:00', 12),
 (2, 2, 1, 'GEEDOC', 1, 'FR6300101;E1;3', '2024-03-12 00:00:00', 12);

-- Samples and their analysed values.
INSERT INTO echantillon (id, date, numero, quantite, session_offerts_id, session_refus_id, offert_id, refus_id, refus_ingredient_id, approvisionnement_id, ration_consommations_id) VALUES
 (1, '2024-03-04 08:00:00', 'ECH-2024-001', 0.5, 1, NULL, NULL, NULL, NULL, NULL, NULL),
 (2, '2024-02-26 10:00:00', 'ECH-2024-002', 0.5, NULL, NULL, NULL, NULL, NULL, 1, NULL);
INSERT INTO valeur_caracteristique_echantillon (id, echantillon_id, caracteristique_id, valeur, date_valeur, commentaire) VALUES
 (1, 1, 1, '85,9', '2024-03-06 00:00:00', NULL),
 (2, 2, 1, '87,2', '2024-02-28 00:00:00', NULL);

-- ---------------------------------------------------------------- health: reference data
INSERT INTO famille_prod (id, code, libelle) VALUES
 (1, 'ANTIB', 'Antibiotique'), (2, 'ANTIP', 'Antiparasitaire'), (3, 'VACC', 'Vaccin'), (4, 'AINS', 'Anti-inflammatoire');
INSERT INTO unite_prod (id, libelle) VALUES (1, 'ml'), (2, 'comprimé'), (3, 'dose'), (4, 'g'), (5, 'injecteur');
INSERT INTO voie_adm (id, libelle) VALUES (1, 'Intramusculaire'), (2, 'Sous-cutanée'), (3, 'Orale'), (4, 'Intramammaire'), (5, 'Cutanée');
INSERT INTO loc_trait (id, libelle) VALUES (1, 'Cou'), (2, 'Cuisse'), (3, 'Mamelle'), (4, 'Flanc');
INSERT INTO ref_produit (id, nom) VALUES (1, 'Produit sans détail');

-- Critical antibiotic substances (read with plain SQL by SubstanceDAO.isCritique).
INSERT INTO CS_SUBS_CRITIQUE (SUBC_NOM) VALUES
 ('Ceftiofur'), ('Cefquinome'), ('Enrofloxacine'), ('Marbofloxacine'), ('Danofloxacine'), ('Colistine');

INSERT INTO categ_liste (id, libelle) VALUES (1, 'Prélèvements'), (2, 'Hôpital');
INSERT INTO liste (id, categ_liste_id, code, espece_id, libelle) VALUES
 (1, 1, 'CLASSE_PRE', NULL, 'Classe de prélèvement'),
 (2, 1, 'TYPE_PRELE', NULL, 'Type de prélèvement'),
 (3, 1, 'TYPE_RECHE', NULL, 'Type de recherche'),
 (4, 1, 'RESULTAT', NULL, 'Résultat'),
 (5, 1, 'CATEG_AGE', NULL, 'Catégorie d''âge'),
 (6, 1, 'LOCALISATI', NULL, 'Localisation'),
 (7, 2, 'TYPE_OP', NULL, 'Type d''opération'),
 (8, 2, 'DESTINATIO', NULL, 'Destination de sortie');
INSERT INTO element (id, liste_id, code, libelle) VALUES
 (1, 1, 'INDIV', 'Individuel'), (2, 1, 'COLL', 'Collectif'),
 (3, 2, 'LAIT', 'Lait'), (4, 2, 'SANG', 'Sang'), (5, 2, 'FECES', 'Fèces'),
 (6, 3, 'BACT', 'Bactériologie'), (7, 3, 'PARA', 'Parasitologie'),
 (8, 4, 'POSITIF', 'Positif'), (9, 4, 'NEGATIF', 'Négatif'), (10, 4, 'RAPPORT', 'Voir rapport'), (11, 4, 'DOUTE', 'Douteux'),
 (12, 5, 'ADULTE', 'Adulte'), (13, 5, 'JEUNE', 'Jeune'),
 (14, 6, 'BAT', 'Bâtiment'), (15, 6, 'PAT', 'Pâture'),
 (16, 7, 'ANEST', 'Anesthésie'), (17, 7, 'CHIR', 'Chirurgie'),
 (18, 8, 'ELEV', 'Retour en élevage'), (19, 8, 'ABAT', 'Abattoir');

-- Event families per species, and their event references (mastitis labels start with "Mammite").
INSERT INTO famille_event (id, code, espece_id, libelle) VALUES
 (1, 'MAL', 3, 'Maladies'), (2, 'REPRO', 3, 'Reproduction'),
 (3, 'MAL', 2, 'Maladies'), (4, 'MAL', 5, 'Maladies'), (5, 'CHIR', 5, 'Chirurgie');
INSERT INTO event_ref (id, famille_event_id, libelle) VALUES
 (1, 1, 'Mammite clinique'), (2, 1, 'Boiterie'), (3, 1, 'Diarrhée'), (4, 2, 'Vêlage difficile'), (5, 2, 'Rétention placentaire'),
 (6, 3, 'Mammite ovine'), (7, 3, 'Piétin'), (8, 4, 'Toux'), (9, 4, 'Diarrhée'), (10, 5, 'Castration'), (11, 5, 'Pose de canule');

INSERT INTO labo (id, nom, adresse1, adresse2, code_postal, ville, mel, contact_civilite, contact_nom, contact_prenom, contact_mel, contact_tel, unite_id) VALUES
 (1, 'Laboratoire départemental d''analyses', '1 rue des Laboratoires', NULL, '63000', 'Clermont-Ferrand', 'lda@example.org', 'MME', 'Bernard', 'Sophie', 'sophie.bernard@example.org', '04 00 00 00 00', 1),
 (2, 'Laboratoire vétérinaire de l''Ouest', '2 avenue de Bretagne', NULL, '35000', 'Rennes', 'lvo@example.org', 'M.', 'Lefèvre', 'Marc', NULL, NULL, 2);

-- ---------------------------------------------------------------- health: pharmacies and products
-- Type: E farm pharmacy, S service, H hospital.
INSERT INTO pharmacie (id, type, nom, site_id, responsable_id) VALUES
 (1, 'E', 'Pharmacie bovins', 1, 2),
 (2, 'E', 'Pharmacie ovins', 2, 2),
 (3, 'H', 'Pharmacie hôpital', 3, 3);
INSERT INTO produit_ref (id, site_id, nom, famille_prod_id, unite_prod_id, voie_adm_id, quantite, delais_lait, delais_viande, delais_peremption,
  code_lait, code_viande, critique, anses_amm, anses_nom, anses_num) VALUES
 (1, 1, 'Amoxicilline 15 %', 1, 1, 1, 100, 3, 18, 28, NULL, NULL, 'N', 'FR/V/0000001', 'AMOXICILLINE 15 %', '0000001'),
 (2, 1, 'Ivermectine 1 %', 2, 1, 2, 50, NULL, 28, 28, NULL, NULL, 'N', NULL, NULL, NULL),
 (3, 1, 'Ceftiofur injectable', 1, 1, 1, 100, 0, 8, 28, NULL, NULL, 'O', NULL, NULL, NULL),
 (4, 3, 'Kétamine', 4, 1, 1, 10, NULL, NULL, 28, NULL, NULL, 'N', NULL, NULL, NULL);
INSERT INTO substance (id, produit_ref_id, nom, code_anses, concentration, critique) VALUES
 (1, 1, 'Amoxicilline', NULL, '150 mg/ml', 'N'),
 (2, 2, 'Ivermectine', NULL, '10 mg/ml', 'N'),
 (3, 3, 'Ceftiofur', NULL, '50 mg/ml', 'O');
-- CodeSortie null: in stock. The second product is past its expiry date (shown in the notifications).
INSERT INTO produit (id, pharmacie_id, produit_ref_id, nom, ref_interne, num_lot_fabric, quantite, unite_prod_id, voie_adm_id, famille_prod_id,
  date_ouverture, date_peremption, date_sortie, code_sortie, delais_lait, delais_viande, delais_peremption, code_lait, code_viande, critique) VALUES
 (1, 1, 1, 'Amoxicilline 15 %', 'PH1-001', 'L2301', 100, 1, 1, 1, '2024-03-01 00:00:00', '2026-12-31 00:00:00', NULL, NULL, 3, 18, 28, NULL, NULL, 'N'),
 (2, 1, 2, 'Ivermectine 1 %', 'PH1-002', 'L2210', 50, 1, 2, 2, NULL, '2024-01-31 00:00:00', NULL, NULL, NULL, 28, 28, NULL, NULL, 'N'),
 (3, 1, 3, 'Ceftiofur injectable', 'PH1-003', 'L2405', 100, 1, 1, 1, NULL, '2026-06-30 00:00:00', NULL, NULL, 0, 8, 28, NULL, NULL, 'O'),
 (4, 1, 1, 'Amoxicilline 15 %', 'PH1-000', 'L2201', 0, 1, 1, 1, '2023-05-01 00:00:00', '2024-05-31 00:00:00', '2024-02-15 00:00:00', 'VIDE', 3, 18, 28, NULL, NULL, 'N'),
 (5, 3, 4, 'Kétamine', 'PH3-001', 'K2401', 10, 1, 1, 4, NULL, '2026-01-31 00:00:00', NULL, NULL, NULL, NULL, 28, NULL, NULL, 'N');

-- ---------------------------------------------------------------- health: events, treatments, samples, hospital
-- Type: OBS observation, TRAIT treatment, PRELEV sample... Valide: 0 to validate, 1 validated.
INSERT INTO evenement (id, animal_bd, animal_id, numero_origine, date, date_fin, heure, moment, type, libelle, localisation, commentaire, temperature,
  delais_lait, delais_viande, valide, histo, source, event_ref_id, event_ref_lot_id, event_ref_repet_id, site_crea_id, utilisateur_id) VALUES
 (1, 'GEEDOC', 'FR6300000001', '6300000001', '2024-03-01 08:30:00', NULL, '08:30', 'MATIN', 'TRAIT', 'Mammite clinique', NULL, 'Quartier avant gauche', 39.4,
  3, 18, 0, NULL, 'ALDAREN', 1, NULL, NULL, 1, 2),
 (2, 'GEEDOC', 'FR6300000002', '6300000002', '2024-02-20 10:00:00', NULL, '10:00', 'MATIN', 'OBS', 'Boiterie', NULL, 'Légère boiterie postérieur droit', NULL,
  NULL, NULL, 1, NULL, 'ALDAREN', 2, NULL, NULL, 1, 3),
 (3, 'SIVOL', 'FR6312300001', '12300001', '2024-03-02 09:00:00', NULL, '09:00', 'MATIN', 'OBS', 'Piétin', NULL, NULL, NULL,
  NULL, NULL, 0, NULL, 'ALDAREN', 7, NULL, NULL, 2, 2);
INSERT INTO traitement (id, evenement_id, produit_id, nom_produit, num_lot_fabric, date, heure, moment, frequence, repetition, quantite, qte_calculee,
  unite_prod_id, voie_adm_id, loc_trait_id, operateur_id, age, code_lait, code_viande, delais_lait, delais_viande, devenir_produit,
  ref_ordonnance, ref_protocole, origine, lot_trait_id, repet_trait_id, valide) VALUES
 (1, 1, 1, 'Amoxicilline 15 %', 'L2301', '2024-03-01 08:45:00', '08:45', 'MATIN', '1JOUR', 0, 20, '0', 1, 1, 1, 2, NULL, NULL, NULL, 3, 18, NULL,
  'ORD-2024-014', NULL, NULL, NULL, NULL, 0);
INSERT INTO mammite (id, evenement_id, stade_mammaire, etat_general_normal, etat_general_chute_appetit, etat_general_animal_abattu, etat_general_temperature,
  etat_mamelle_normal, etat_mamelle_enflee, etat_mamelle_chaude, etat_mamelle_dure, aspect_lait_normal, aspect_lait_grumeaux, aspect_lait_autre,
  aspect_lait_reponse_impossible, aggravation_non, aggravation_etat_general, aggravation_etat_mamelle, aggravation_aspect_lait, observation1, observation2) VALUES
 (1, 1, 'VL', 0, 1, 0, 39.4, 0, 1, 1, 0, 0, 1, 0, 0, 1, 0, 0, 0, NULL, NULL);
INSERT INTO trayon (id, mammite_id, trayon_code, etat_normal, blessure_coupure, crevasse_gercure, nodule_verrue, note_gravite, temperature) VALUES
 (1, 1, 'AVG', 0, 0, 0, 0, 3, 39.4);
INSERT INTO histo_event (id, evenement_id, date, utilisateur_id, statut, raison) VALUES
 (1, 2, '2024-02-21 09:00:00', 2, 'Modification', 'Correction du commentaire');

INSERT INTO lot (id, type) VALUES (1, 'PRELEVEMENT');
INSERT INTO bon_livraison (id, site_id, labo_id, numero, date) VALUES (1, 1, 1, 'BL-2024-001', '2024-03-01 00:00:00');
INSERT INTO prelevement (id, site_id, animal_bd, animal_id, numero_origine, date, age, nb_animaux, bon_livraison_id, lot_id, document_id, event_ref_id,
  utilisateur_id, type_prelev_id, type_recherche_id, resultat_id, classe_prelev_id, categ_age_id, localisation_code1_id, localisation_code2_id,
  localisation_valeur1, localisation_valeur2, num_dap, num_echantillon, num_inuav, ref_interne_labo, ref_rapport, routine_on, desinfection_on,
  symptome_on, symptome, source) VALUES
 (1, 1, 'GEEDOC', 'FR6300000001', '6300000001', '2024-03-01 09:00:00', 48, 1, 1, 1, NULL, 1, 2, 3, 6, 8, 1, 12, 14, NULL, 'Stabulation A', NULL,
  NULL, 'E-001', NULL, 'LDA-24-5521', NULL, NULL, 'O', 'O', 'Lait grumeleux', 'ALDAREN');

INSERT INTO elevage_associe (id, hopital_id, elevage_id) VALUES (1, 3, 1);
INSERT INTO intervention_chirurgicale (id, site_crea_id, animal_bd, animal_id, num_animal, espece_id, sexe_animal, date_naiss_animal, age_animal, poids_animal,
  date, date_operation, date_sortie, destination_sortie_id, elevage_associe_id, event_ref_id, num_protocole, observation, chercheur_id, chercheur_unite_id,
  chirurgien_id, saisisseur_id) VALUES
 (1, 3, 'TEST', '1001', '1001', 5, 'M', '2023-12-01 00:00:00', 70, 25000, '2024-02-10 09:00:00', '2024-02-10 09:30:00', '0001-01-01 00:00:00', NULL, NULL,
  11, 'PROTO-24-02', 'Pose de canule sans complication', 1, 2, 3, 3);
INSERT INTO traitement_op (id, intervention_chirurgicale_id, produit_id, nom_produit, num_lot_fabric, date, heure, quantite, unite_prod_id, voie_adm_id,
  loc_trait_id, operateur_id, type_op_id, age, code_lait, code_viande, delais_lait, delais_viande, devenir_produit, ref_ordonnance, ref_protocole) VALUES
 (1, 1, 5, 'Kétamine', 'K2401', '2024-02-10 09:20:00', '09:20', 2, 1, 1, 1, 3, 16, 70, NULL, NULL, NULL, 28, NULL, NULL, 'PROTO-24-02');

-- health modules (labs, configurable lists, events and treatments of the pig/hospital site)
INSERT INTO labo (id, nom, adresse1, adresse2, code_postal, ville, mel, contact_civilite, contact_nom, contact_prenom, contact_mel, contact_tel, unite_id) VALUES
 (1000, 'Laboratoire de parasitologie', '5 rue de la Motte', NULL, '35650', 'Le Rheu', 'parasito@example.org', 'M.', 'Girard', 'Luc', NULL, '02 00 00 00 00', 2);
INSERT INTO categ_liste (id, libelle) VALUES (1000, 'Suivi sanitaire');
INSERT INTO liste (id, categ_liste_id, code, espece_id, libelle) VALUES (1000, 1000, 'MOTIF_VIS', NULL, 'Motif de visite');
INSERT INTO element (id, liste_id, code, libelle) VALUES
 (1000, 1000, 'ROUTINE', 'Visite de routine'), (1001, 1000, 'URGENCE', 'Urgence'), (1002, 1000, 'SUIVI', 'Suivi de traitement');
INSERT INTO evenement (id, animal_bd, animal_id, numero_origine, date, date_fin, heure, moment, type, libelle, localisation, commentaire, temperature,
  delais_lait, delais_viande, valide, histo, source, event_ref_id, event_ref_lot_id, event_ref_repet_id, site_crea_id, utilisateur_id) VALUES
 (1000, 'TEST', '301', 'TR301', '2026-11-03 08:00:00', NULL, '08:00', 'MATIN', 'OBS', 'Toux', NULL, 'Toux sèche en case C1', 39.1,
  NULL, NULL, 1, NULL, 'ALDAREN', 8, NULL, NULL, 3, 3),
 (1001, 'TEST', '302', 'TR302', '2026-11-20 17:30:00', NULL, '17:30', 'SOIR', 'TRAIT', 'Diarrhée', NULL, 'Diarrhée après sevrage', NULL,
  NULL, 28, 1, NULL, 'ALDAREN', 9, NULL, NULL, 3, 3);
INSERT INTO traitement (id, evenement_id, produit_id, nom_produit, num_lot_fabric, date, heure, moment, frequence, repetition, quantite, qte_calculee,
  unite_prod_id, voie_adm_id, loc_trait_id, operateur_id, age, code_lait, code_viande, delais_lait, delais_viande, devenir_produit,
  ref_ordonnance, ref_protocole, origine, lot_trait_id, repet_trait_id, valide) VALUES
 (1000, 1001, NULL, 'Réhydratant oral', 'R2611', '2026-11-20 17:45:00', '17:45', 'SOIR', '1JOUR', 0, 50, '0', 1, 2, NULL, 3, NULL, NULL, NULL, NULL, 28, NULL,
  'ORD-2026-101', NULL, NULL, NULL, NULL, 1);

-- rights of the feeding edit windows: editable for the feed managers
-- (read-only for the other roles, SUPER edits everything).
INSERT INTO fenetre (id, full_name) VALUES
 (6000, 'sime.alimentation.form.aliment.objet.NumeroAlimentForm'),
 (6001, 'sime.alimentation.form.aliment.objet.MatierePremiereForm'),
 (6002, 'sime.alimentation.form.caracteristique.CaracteristiqueForm'),
 (6003, 'sime.alimentation.form.distribution.TypeDistributionForm');
INSERT INTO droits_fenetre (id, fenetre_id, role_id, droit_affichage, droit_modification) VALUES
 (6000, 6000, 5, 1, 1), (6001, 6001, 5, 1, 1), (6002, 6002, 5, 1, 1), (6003, 6003, 5, 1, 1);

-- pharmacy, reference products, samples
-- A second pharmacy on the dairy site (stock moves between pharmacies of a unit).
INSERT INTO pharmacie (id, type, nom, site_id, responsable_id) VALUES
 (3000, 'S', 'Pharmacie du service bovins', 1, 2);
-- Reference products of the sheep and pig sites, with their substances (Enrofloxacine is critical).
INSERT INTO produit_ref (id, site_id, nom, famille_prod_id, unite_prod_id, voie_adm_id, quantite, delais_lait, delais_viande, delais_peremption,
  code_lait, code_viande, critique, anses_amm, anses_nom, anses_num) VALUES
 (3000, 2, 'Oxytétracycline LA', 1, 1, 1, 100, 7, 28, 28, NULL, NULL, 'N', NULL, NULL, NULL),
 (3001, 2, 'Vaccin entérotoxémie', 3, 3, 2, 50, 0, 0, 10, NULL, NULL, 'N', NULL, NULL, NULL),
 (3002, 3, 'Enrofloxacine 10 %', 1, 1, 1, 100, NULL, 10, 28, NULL, NULL, 'O', NULL, NULL, NULL),
 (3003, 1, 'Méloxicam 20 mg/ml', 4, 1, 2, 50, 5, 15, 28, NULL, NULL, 'N', NULL, NULL, NULL);
INSERT INTO substance (id, produit_ref_id, nom, code_anses, concentration, critique) VALUES
 (3000, 3000, 'Oxytétracycline', NULL, '200 mg/ml', 'N'),
 (3001, 3001, 'Clostridium perfringens type D', NULL, '1 dose/2 ml', 'N'),
 (3002, 3002, 'Enrofloxacine', NULL, '100 mg/ml', 'O'),
 (3003, 3003, 'Méloxicam', NULL, '20 mg/ml', 'N');
-- Stock lines: the sheep pharmacy, the hospital pharmacy and the dairy site's second pharmacy.
INSERT INTO produit (id, pharmacie_id, produit_ref_id, nom, ref_interne, num_lot_fabric, quantite, unite_prod_id, voie_adm_id, famille_prod_id,
  date_ouverture, date_peremption, date_sortie, code_sortie, delais_lait, delais_viande, delais_peremption, code_lait, code_viande, critique) VALUES
 (3000, 2, 3000, 'Oxytétracycline LA', 'PH2-011', 'OX2402', 100, 1, 1, 1, NULL, '2027-03-31 00:00:00', NULL, 'EN_STOCK', 7, 28, 28, NULL, NULL, 'N'),
 (3001, 2, 3001, 'Vaccin entérotoxémie', 'PH2-012', 'VE2311', 50, 3, 2, 3, NULL, '2026-11-30 00:00:00', NULL, 'EN_STOCK', 0, 0, 10, NULL, NULL, 'N'),
 (3002, 3, 3002, 'Enrofloxacine 10 %', 'PH3-011', 'EN2404', 100, 1, 1, 1, NULL, '2027-01-31 00:00:00', NULL, 'EN_STOCK', NULL, 10, 28, NULL, NULL, 'O'),
 (3003, 3000, 3003, 'Méloxicam 20 mg/ml', 'PS1-001', 'ME2405', 50, 1, 2, 4, NULL, '2027-05-31 00:00:00', NULL, 'EN_STOCK', 5, 15, 28, NULL, NULL, 'N');
-- Sample lists read per species (research type, age category, location): the location codes are
-- the animal fields of the site's herd source (GEEDOC, SIVOL, TEST).
INSERT INTO liste (id, categ_liste_id, code, espece_id, libelle) VALUES
 (3000, 1, 'TYPE_RECHE', 3, 'Type de recherche'), (3001, 1, 'CATEG_AGE', 3, 'Catégorie d''âge'), (3002, 1, 'LOCALISATI', 3, 'Localisation'),
 (3003, 1, 'TYPE_RECHE', 2, 'Type de recherche'), (3004, 1, 'CATEG_AGE', 2, 'Catégorie d''âge'), (3005, 1, 'LOCALISATI', 2, 'Localisation'),
 (3006, 1, 'TYPE_RECHE', 5, 'Type de recherche'), (3007, 1, 'CATEG_AGE', 5, 'Catégorie d''âge'), (3008, 1, 'LOCALISATI', 5, 'Localisation');
INSERT INTO element (id, liste_id, code, libelle) VALUES
 (3000, 3000, 'BACT', 'Bactériologie'), (3001, 3000, 'PARA', 'Parasitologie'), (3002, 3000, 'SERO', 'Sérologie'),
 (3003, 3001, '1VEAU', 'Veau'), (3004, 3001, '2GENISSE', 'Génisse'), (3005, 3001, '3VACHE', 'Vache'),
 (3006, 3002, 'LotPhysique', 'Lot physique'), (3007, 3002, 'LotExpe', 'Lot expérimental'),
 (3008, 3003, 'BACT', 'Bactériologie'), (3009, 3003, 'PARA', 'Parasitologie'), (3010, 3003, 'SERO', 'Sérologie'),
 (3011, 3004, '1AGNEAU', 'Agneau'), (3012, 3004, '2AGNELLE', 'Agnelle'), (3013, 3004, '3BREBIS', 'Brebis'),
 (3014, 3005, 'LotNais', 'Lot de naissance'), (3015, 3005, 'Campagne', 'Campagne'),
 (3016, 3006, 'BACT', 'Bactériologie'), (3017, 3006, 'PARA', 'Parasitologie'), (3018, 3006, 'SERO', 'Sérologie'),
 (3019, 3007, '1PORCELET', 'Porcelet'), (3020, 3007, '2ENGRAIS', 'Engraissement'), (3021, 3007, '3TRUIE', 'Truie'),
 (3022, 3008, 'Batiment', 'Bâtiment'), (3023, 3008, 'Cellule', 'Cellule');
-- A delivery note of the pig site to the western lab.
INSERT INTO bon_livraison (id, site_id, labo_id, numero, date) VALUES (3000, 3, 2, 'BL-2024-002', '2024-03-05 00:00:00');
-- A few products of the ANSES register (the ANSES view), with their substances.
INSERT INTO anses_produit (numero, nom, num_amm, url) VALUES
 ('0000001', 'AMOXICILLINE 15 %', 'FR/V/0000001', NULL),
 ('3000002', 'IVERMECTINE 1 % SOLUTION INJECTABLE', 'FR/V/3000002', NULL),
 ('3000003', 'MELOXICAM 20 MG/ML SOLUTION INJECTABLE', 'FR/V/3000003', NULL),
 ('3000004', 'ENROFLOXACINE 10 % SOLUTION INJECTABLE', 'FR/V/3000004', NULL);
INSERT INTO anses_substance (id, anses_produit_numero, code, libelle, concentration) VALUES
 (3000, '0000001', 'AMOX', 'Amoxicilline', '150 mg/ml'),
 (3001, '3000002', 'IVER', 'Ivermectine', '10 mg/ml'),
 (3002, '3000003', 'MELO', 'Méloxicam', '20 mg/ml'),
 (3003, '3000004', 'ENRO', 'Enrofloxacine', '100 mg/ml');

-- health reports and notifications.
-- A validated mastitis treated in November 2026 (two teats) and a validated diarrhoea on the dairy site, for the
-- balance, the event, treatment, mastitis and product-use lists and the animal health sheet; a treatment to validate
-- dated yesterday (the notifications list the unvalidated treatments of the last seven days) and an expired product
-- in the dairy pharmacy (eleveur is its pharmacy manager). The animals are those of the herd stand-in (stubs/Troupeaux).
INSERT INTO evenement (id, animal_bd, animal_id, numero_origine, date, date_fin, heure, moment, type, libelle, localisation, commentaire, temperature,
  delais_lait, delais_viande, valide, histo, source, event_ref_id, event_ref_lot_id, event_ref_repet_id, site_crea_id, utilisateur_id) VALUES
 (4000, 'GEEDOC', 'FR6300102;E1;3', '250001000000102', '2026-11-05 08:00:00', '2026-11-07 00:00:00', '08:00', 'MATIN', 'TRAIT', 'Mammite clinique', 'Stabulation A', 'Lait grumeleux', 39.8,
  3, 18, 1, NULL, 'ALDAREN', 1, NULL, NULL, 1, 3),
 (4001, 'GEEDOC', 'FR6300101;E1;3', '250001000000101', '2026-11-12 10:00:00', NULL, '10:00', 'MATIN', 'OBS', 'Diarrhée', 'Stabulation A', NULL, NULL,
  NULL, NULL, 1, NULL, 'ALDAREN', 3, NULL, NULL, 1, 3),
 (4002, 'GEEDOC', 'FR6300101;E1;3', '250001000000101', NOW() - INTERVAL 1 DAY, NULL, NULL, 'SOIR', 'TRAIT', 'Boiterie', 'Stabulation B', NULL, NULL,
  NULL, 28, 0, NULL, 'ALDAREN', 2, NULL, NULL, 1, 3);
INSERT INTO traitement (id, evenement_id, produit_id, nom_produit, num_lot_fabric, date, heure, moment, frequence, repetition, quantite, qte_calculee,
  unite_prod_id, voie_adm_id, loc_trait_id, operateur_id, age, code_lait, code_viande, delais_lait, delais_viande, devenir_produit,
  ref_ordonnance, ref_protocole, origine, lot_trait_id, repet_trait_id, valide) VALUES
 (4000, 4000, 1, 'Amoxicilline 15 %', 'L2301', '2026-11-05 08:15:00', '08:15', 'MATIN', '1JOUR', 0, 10, '0', 1, 4, 3, 3, 1200, NULL, NULL, 3, 18, 'STOCK',
  'ORD-2026-101', '', NULL, NULL, NULL, 1),
 (4001, 4002, 2, 'Ivermectine 1 %', 'L2210', NOW() - INTERVAL 1 DAY, NULL, 'SOIR', '1JOUR', 0, 5, '0', 1, 2, 1, 3, 1500, NULL, NULL, NULL, 28, 'STOCK',
  '', '', NULL, NULL, NULL, 0);
INSERT INTO mammite (id, evenement_id, stade_mammaire, etat_general_normal, etat_general_chute_appetit, etat_general_animal_abattu, etat_general_temperature,
  etat_mamelle_normal, etat_mamelle_enflee, etat_mamelle_chaude, etat_mamelle_dure, aspect_lait_normal, aspect_lait_grumeaux, aspect_lait_autre,
  aspect_lait_reponse_impossible, aggravation_non, aggravation_etat_general, aggravation_etat_mamelle, aggravation_aspect_lait, observation1, observation2) VALUES
 (4000, 4000, 'VL', 0, 1, 0, 39.8, 0, 1, 1, 0, 0, 1, 0, 0, 1, 0, 0, 0, 'Quartiers avant', NULL);
INSERT INTO trayon (id, mammite_id, trayon_code, etat_normal, blessure_coupure, crevasse_gercure, nodule_verrue, note_gravite, temperature) VALUES
 (4000, 4000, 'AVD', 0, 0, 1, 0, 3, 39.8),
 (4001, 4000, 'AVG', 1, 0, 0, 0, 1, 39.2);
INSERT INTO produit (id, pharmacie_id, produit_ref_id, nom, ref_interne, num_lot_fabric, quantite, unite_prod_id, voie_adm_id, famille_prod_id,
  date_ouverture, date_peremption, date_sortie, code_sortie, delais_lait, delais_viande, delais_peremption, code_lait, code_viande, critique) VALUES
 (4000, 1, 1, 'Amoxicilline 15 %', 'PH1-004', 'L2507', 60, 1, 1, 1, '2026-05-02 00:00:00', '2026-10-31 00:00:00', NULL, 'EN_STOCK', 3, 18, 28, NULL, NULL, 'N');

-- health events, treatments and the hospital: event families and references of the
-- other species (mastitis labels start with "Mammite"), the HOSPITALISATION family of the surgery
-- types, a scientist for the researcher lists, a second farm associated with the hospital, and a
-- product in the sheep and hospital pharmacies for the treatment lists.
INSERT INTO famille_event (id, code, espece_id, libelle) VALUES
 (2000, 'MAL', 1, 'Maladies'), (2001, 'REPRO', 2, 'Reproduction'), (2002, 'REPRO', 5, 'Reproduction'),
 (2003, 'HOSPITALISATION', 5, 'Hospitalisation'), (2004, 'PARASIT', 3, 'Parasitisme');
INSERT INTO event_ref (id, famille_event_id, libelle) VALUES
 (2000, 2000, 'Mammite caprine'), (2001, 2000, 'Boiterie'), (2002, 2000, 'Pneumonie'),
 (2003, 2001, 'Avortement'), (2004, 2001, 'Agnelage difficile'),
 (2005, 2002, 'Mise bas difficile'), (2006, 2002, 'Métrite'),
 (2007, 2003, 'Castration'), (2008, 2003, 'Pose de canule'), (2009, 2003, 'Laparotomie'),
 (2010, 2004, 'Strongylose'), (2011, 2004, 'Grande douve'), (2012, 1, 'Mammite subclinique');
INSERT INTO utilisateur (id, nom, prenom, mel, ldap, mdp, cle_secrete, code_tds) VALUES
 (2000, 'Leroy', 'Anne', 'anne.leroy@example.org', NULL, NULL, NULL, 0);
INSERT INTO usr (id, site_id, utilisateur_id, role_id, date_debut, date_fin, actif) VALUES
 (2000, 1, 2000, 8, '2024-01-01 00:00:00', '0001-01-01 00:00:00', 'O'),
 (2001, 3, 2000, 8, '2024-01-01 00:00:00', '0001-01-01 00:00:00', 'O');
INSERT INTO elevage_associe (id, hopital_id, elevage_id) VALUES (2000, 3, 2);
INSERT INTO produit (id, pharmacie_id, produit_ref_id, nom, ref_interne, num_lot_fabric, quantite, unite_prod_id, voie_adm_id, famille_prod_id,
  date_ouverture, date_peremption, date_sortie, code_sortie, delais_lait, delais_viande, delais_peremption, code_lait, code_viande, critique) VALUES
 (2000, 2, NULL, 'Oxytétracycline 20 %', 'PH2-001', 'OX2501', 100, 1, 1, 1, NULL, '2027-06-30 00:00:00', NULL, NULL, 7, 28, 28, NULL, NULL, 'N'),
 (2001, 3, NULL, 'Méloxicam 20 mg/ml', 'PH3-002', 'ME2502', 50, 1, 2, 1, NULL, '2027-03-31 00:00:00', NULL, NULL, 5, 15, 28, NULL, NULL, 'N');
-- The demo surgery: its exit date is one a date picker takes (not 0001-01-01), and its type is one of the
-- HOSPITALISATION family its window lists.
UPDATE intervention_chirurgicale SET date_sortie = '2024-02-17 00:00:00', event_ref_id = 2008 WHERE id = 1;

-- the pharmacy lists show in-stock products through the exit code EN_STOCK (the pharmacy
-- node's default filter): the stock lines above that have none are given it.
UPDATE produit SET code_sortie = 'EN_STOCK' WHERE code_sortie IS NULL AND id IN (1, 2, 3, 5, 2000, 2001);
-- feeding distributions. A diet for each physical lot of the dairy site (BOVL;LP1, BOVL;LP3 in the
-- herd stand-in), simple rations of the feeds of the dairy, sheep and pig sites, and the rights of the
-- distribution windows for the animal keepers and the feeding managers (offers and refusals).
INSERT INTO regime (id, site_id, nom, date_debut, date_fin, commentaire) VALUES
 (5001, 1, 'Régime stabulation nord', '2026-01-01 00:00:00', '2027-12-31 00:00:00', 'Vaches du lot LP1'),
 (5002, 1, 'Régime nurserie', '2026-09-01 00:00:00', '2027-12-31 00:00:00', 'Veaux du lot LP3');
INSERT INTO aliment_regime (id, regime_id, aliment_id) VALUES (5001, 5001, 1), (5002, 5001, 4), (5003, 5002, 1), (5004, 5002, 2);
INSERT INTO lien_regime_lot (id, regime_id, entite_bd, entite_type_id, entite_id) VALUES
 (5001, 5001, 'GEEDOC', 5, 'BOVL;LP1'), (5002, 5002, 'GEEDOC', 5, 'BOVL;LP3');
INSERT INTO periode_regime (id, lien_regime_lot_id, date_debut, date_fin) VALUES
 (5001, 5001, '2026-01-01 00:00:00', '2027-12-31 00:00:00'), (5002, 5002, '2026-09-01 00:00:00', '2027-12-31 00:00:00');
INSERT INTO aliment_periode_regime (id, periode_regime_id, aliment_regime_id, quantite_offert_previsionnel, participe_au_refus, ordre) VALUES
 (5001, 5001, 5001, 9, 1, 1), (5002, 5001, 5002, 7, 1, 2), (5003, 5002, 5003, 2, 1, 1), (5004, 5002, 5004, 1, 0, 2);
INSERT INTO ration (id, type_ration, site_id, aliment_id, commentaire, date_fabrication, quantite) VALUES
 (5001, 'S', 1, 3, NULL, NULL, NULL),
 (5002, 'S', 2, 1, NULL, NULL, NULL),
 (5003, 'S', 2, 2, NULL, NULL, NULL),
 (5004, 'S', 3, 5, NULL, NULL, NULL);
INSERT INTO fenetre (id, full_name) VALUES
 (5001, 'sime.alimentation.form.distribution.offertRefus.SessionOffertsForm'),
 (5002, 'sime.alimentation.form.distribution.offertRefus.SessionRefusForm'),
 (5003, 'sime.alimentation.form.distribution.offertRefus.OffertsPrevisionnelsForm'),
 (5004, 'sime.alimentation.form.imports.importBioControlForm.ImportBioControlForm');
INSERT INTO droits_fenetre (id, fenetre_id, role_id, droit_affichage, droit_modification) VALUES
 (5001, 5001, 3, 1, 1), (5002, 5001, 5, 1, 1), (5003, 5002, 3, 1, 1), (5004, 5002, 5, 1, 1),
 (5005, 5003, 3, 1, 1), (5006, 5003, 5, 1, 1), (5007, 5004, 3, 1, 1), (5008, 5004, 5, 1, 1);

-- BioControl import sources, numbering periods. BOVL reads the station's MySQL database (stand-in
-- stubs/BioControl/biocontrol.sql, database `biocontrol` loaded by .ci/db) in offers/refusals mode; OVIN reads
-- the station's log files BCyyMMdd.LOG (stubs/BioControl/logs, copied by .ci/db to the folder /tmp/biocontrol
-- that the settings name) in consumptions mode. Station data: week of Monday 11 March 2024. Station numbers
-- 103 (BOVL) and 203 (OVIN) have no numbering period: the import flags them until one is entered.
-- Troughs are consumption places whose name is the station's trough number.
UPDATE parametrage_valeur SET valeur = 'biocontrol-demo' WHERE id = 18;
UPDATE parametrage_valeur SET valeur = '' WHERE id = 19;
UPDATE parametrage_valeur SET valeur = '1' WHERE id = 20;
UPDATE lieu_consommation SET nom = '1' WHERE id = 1;
UPDATE lieu_consommation SET nom = '2' WHERE id = 2;
-- Animals linked by their id in the herd source (GEEDOC: number;holder;species, SIVOL: species;holder;year;number;lot).
UPDATE lien_site_type_distribution_animal SET animal_id = 'FR6300101;E1;3' WHERE id = 1;
INSERT INTO lien_site_type_distribution_animal (id, lien_site_type_distribution_id, animal_id) VALUES (7000, 1, 'FR6300102;E1;3');
INSERT INTO periode_type_distribution_animal (id, lien_site_type_distribution_animal_id, date_debut, date_fin, numero) VALUES
 (7000, 7000, '2024-03-01 00:00:00', '0001-01-01 00:00:00', '102');
INSERT INTO lien_site_type_distribution (id, site_id, type_distribution_id) VALUES (7000, 2, 1);
INSERT INTO lien_site_type_distribution_aliment (id, lien_site_type_distribution_id, aliment_id) VALUES (7000, 7000, 1), (7001, 7000, 2);
INSERT INTO periode_type_distribution_aliment (id, lien_site_type_distribution_aliment_id, date_debut, date_fin, numero, is_traitement_particulier) VALUES
 (7000, 7000, '2024-03-01 00:00:00', '0001-01-01 00:00:00', '21', 0),
 (7001, 7001, '2024-03-01 00:00:00', '0001-01-01 00:00:00', '22', 0);
INSERT INTO lien_site_type_distribution_animal (id, lien_site_type_distribution_id, animal_id) VALUES (7001, 7000, '2;123;2024;0120;B'), (7002, 7000, '2;123;2026;0451;A');
INSERT INTO periode_type_distribution_animal (id, lien_site_type_distribution_animal_id, date_debut, date_fin, numero) VALUES
 (7001, 7001, '2024-03-01 00:00:00', '0001-01-01 00:00:00', '201'),
 (7002, 7002, '2024-03-01 00:00:00', '0001-01-01 00:00:00', '202');
INSERT INTO lieu_consommation (id, site_id, nom, type_distribution_id, commentaire) VALUES
 (7000, 2, '1', 1, 'Auge BioControl'), (7001, 2, '2', 1, 'Auge BioControl');
INSERT INTO parametrage_table (id, code, commentaire) VALUES (7000, 'BioControl OVIN', 'Import BioControl du site OVIN');
INSERT INTO parametrage_valeur (id, parametrage_table_id, cle, valeur) VALUES
 (7000, 7000, 'DOSSIER LOGS', '/tmp/biocontrol'), (7001, 7000, 'OFFERTS-REFUS', '0'),
 (7002, 7000, 'DATE DEBUT IMPORT', '01/03/2024'), (7003, 7000, 'HEURE DEBUT JOURNEE', '06:00'), (7004, 7000, 'SAUVEGARDE J+2', '0');
