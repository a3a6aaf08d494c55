-- SIME database schema: the one MariaDB 10.11 database "aldaren" (InnoDB, utf8mb4).
-- Load it into an empty database:  mysql aldaren < schema.sql  (then demo.sql for the demo data).
--
-- Both NHibernate session factories of the program use these tables:
--   * the health side (mappings/sanitaire: sime.commun.business, sime.sanitaire.business),
--   * the feeding side (mappings/alimentation: sime.commun_alimentation.business, sime.alimentation.business).
-- Shared tables (unite, espece, site, utilisateur, role, usr, version_application) are mapped by both
-- sides to different classes. Names are the snake_case of the mapped properties; CS_SUBS_CRITIQUE keeps
-- the names of the plain SQL in sanitaire/dao/SubstanceDAO.cs.
-- Conventions: id INT AUTO_INCREMENT keys; a many-to-one is <property>_id with a foreign key; a
-- many-to-many is a join table named after both sides; non-nullable C# values (int, bool, decimal,
-- float, DateTime) are NOT NULL with a default; a DateTime "not set" is 0001-01-01 00:00:00 (the code
-- compares with new DateTime(1,1,1), e.g. usr.date_fin for an assignment with no end date).
-- Soft keys to animals and lots of the herd sources are stored as entite_bd (the site's NomBD),
-- entite_type_id (TypeEntiteAnimal.Id) and entite_id, or animal_bd / animal_id on the health side.

SET NAMES utf8mb4;

CREATE TABLE aliment (
  id INT NOT NULL AUTO_INCREMENT,
  code VARCHAR(50) NULL,
  nom VARCHAR(255) NULL,
  nom_abrege VARCHAR(100) NULL,
  date DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00',
  type VARCHAR(1) NULL,
  commentaire TEXT NULL,
  categorie_aliment_id INT NULL,
  unite_mesure_id INT NULL,
  site_principal_id INT NULL,
  matiere_premiere_id INT NULL,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE aliment_periode_regime (
  id INT NOT NULL AUTO_INCREMENT,
  periode_regime_id INT NOT NULL,
  aliment_regime_id INT NOT NULL,
  quantite_offert_previsionnel DECIMAL(19,5) NOT NULL DEFAULT 0,
  participe_au_refus TINYINT(1) NOT NULL DEFAULT 0,
  ordre INT NOT NULL DEFAULT 0,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE aliment_regime (
  id INT NOT NULL AUTO_INCREMENT,
  regime_id INT NOT NULL,
  aliment_id INT NOT NULL,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE anses_produit (
  numero VARCHAR(50) NOT NULL,
  nom VARCHAR(255) NULL,
  num_amm VARCHAR(50) NULL,
  url VARCHAR(255) NULL,
  PRIMARY KEY (numero)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE anses_substance (
  id INT NOT NULL AUTO_INCREMENT,
  anses_produit_numero VARCHAR(50) NULL,
  code VARCHAR(50) NULL,
  libelle VARCHAR(255) NULL,
  concentration VARCHAR(100) NULL,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE approvisionnement (
  id INT NOT NULL AUTO_INCREMENT,
  aliment_id INT NULL,
  site_id INT NULL,
  date_fabrication DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00',
  date_livraison DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00',
  date_debut_utilisation DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00',
  date_peremption DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00',
  commentaire TEXT NULL,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE bon_livraison (
  id INT NOT NULL AUTO_INCREMENT,
  site_id INT NULL,
  labo_id INT NULL,
  numero VARCHAR(50) NULL,
  date DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00',
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE caracteristique (
  id INT NOT NULL AUTO_INCREMENT,
  nom VARCHAR(255) NULL,
  nom_admin VARCHAR(255) NULL,
  type CHAR(1) NOT NULL DEFAULT 'A',
  is_principale TINYINT(1) NOT NULL DEFAULT 0,
  is_historique TINYINT(1) NOT NULL DEFAULT 0,
  unite_mesure_id INT NULL,
  categorie_caracteristique_id INT NULL,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE categ_liste (
  id INT NOT NULL AUTO_INCREMENT,
  libelle VARCHAR(255) NULL,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE categorie_aliment (
  id INT NOT NULL AUTO_INCREMENT,
  nom VARCHAR(255) NULL,
  code VARCHAR(50) NULL,
  libelle_date VARCHAR(100) NULL,
  commentaire TEXT NULL,
  categorie_parente_id INT NULL,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE categorie_aliment_categorie_caracteristique (
  categorie_aliment_id INT NOT NULL,
  categorie_caracteristique_id INT NOT NULL,
  PRIMARY KEY (categorie_aliment_id, categorie_caracteristique_id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE categorie_caracteristique (
  id INT NOT NULL AUTO_INCREMENT,
  nom VARCHAR(255) NULL,
  commentaire TEXT NULL,
  categorie_parente_id INT NULL,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE connexion (
  id INT NOT NULL AUTO_INCREMENT,
  debut DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00',
  fin DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00',
  nom_machine VARCHAR(255) NULL,
  systeme_exploit VARCHAR(255) NULL,
  user_windows VARCHAR(255) NULL,
  domaine VARCHAR(255) NULL,
  hostname VARCHAR(255) NULL,
  adresse_ip VARCHAR(255) NULL,
  navigateur VARCHAR(255) NULL,
  version_nav VARCHAR(255) NULL,
  outil VARCHAR(255) NULL,
  version_outil VARCHAR(255) NULL,
  utilisateur_id INT NULL,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE consommation (
  id INT NOT NULL AUTO_INCREMENT,
  entite_bd VARCHAR(50) NULL,
  entite_type_id INT NOT NULL DEFAULT 0,
  entite_id VARCHAR(100) NULL,
  ration_id INT NOT NULL,
  jour DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00',
  date_debut DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00',
  date_fin DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00',
  duree INT NOT NULL DEFAULT 0,
  quantite DECIMAL(19,5) NOT NULL DEFAULT 0,
  lieu_consommation_id INT NULL,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE consommation_max (
  id INT NOT NULL AUTO_INCREMENT,
  entite_bd VARCHAR(50) NULL,
  entite_type_id INT NOT NULL DEFAULT 0,
  entite_id VARCHAR(100) NULL,
  ration_id INT NOT NULL,
  quantite DECIMAL(19,5) NOT NULL DEFAULT 0,
  illimite TINYINT(1) NOT NULL DEFAULT 0,
  date_debut DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00',
  date_fin DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00',
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE conversion_unite_mesure (
  id INT NOT NULL AUTO_INCREMENT,
  unite_mesure_id INT NOT NULL,
  unite_mesure_resultat_id INT NOT NULL,
  taux DECIMAL(19,5) NOT NULL DEFAULT 0,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE document (
  id INT NOT NULL AUTO_INCREMENT,
  nom VARCHAR(255) NULL,
  chemin_source VARCHAR(255) NULL,
  type_doc VARCHAR(50) NULL,
  type_file VARCHAR(20) NULL,
  contenu LONGBLOB NULL,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE droits_fenetre (
  id INT NOT NULL AUTO_INCREMENT,
  fenetre_id INT NOT NULL,
  role_id INT NOT NULL,
  droit_affichage TINYINT(1) NOT NULL DEFAULT 0,
  droit_modification TINYINT(1) NOT NULL DEFAULT 0,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE echantillon (
  id INT NOT NULL AUTO_INCREMENT,
  date DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00',
  numero VARCHAR(50) NULL,
  quantite DECIMAL(19,5) NOT NULL DEFAULT 0,
  approvisionnement_id INT NULL,
  session_offerts_id INT NULL,
  session_refus_id INT NULL,
  offert_id INT NULL,
  refus_id INT NULL,
  refus_ingredient_id INT NULL,
  ration_consommations_id INT NULL,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE element (
  id INT NOT NULL AUTO_INCREMENT,
  liste_id INT NULL,
  code VARCHAR(20) NULL,
  libelle VARCHAR(255) NULL,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE elevage_associe (
  id INT NOT NULL AUTO_INCREMENT,
  hopital_id INT NULL,
  elevage_id INT NULL,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE espece (
  id INT NOT NULL AUTO_INCREMENT,
  code VARCHAR(10) NULL,
  nom VARCHAR(100) NULL,
  PRIMARY KEY (id),
  UNIQUE KEY uk_espece_code (code)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE evenement (
  id INT NOT NULL AUTO_INCREMENT,
  animal_bd VARCHAR(50) NULL,
  animal_id VARCHAR(100) NULL,
  numero_origine VARCHAR(100) NULL,
  date DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00',
  date_fin DATETIME NULL,
  heure VARCHAR(10) NULL,
  moment VARCHAR(10) NULL,
  type VARCHAR(10) NULL,
  libelle VARCHAR(255) NULL,
  localisation VARCHAR(255) NULL,
  commentaire TEXT NULL,
  temperature FLOAT NULL,
  delais_lait INT NULL,
  delais_viande INT NULL,
  valide INT NOT NULL DEFAULT 0,
  histo VARCHAR(1) NULL,
  source VARCHAR(20) NULL,
  event_ref_id INT NULL,
  event_ref_lot_id INT NULL,
  event_ref_repet_id INT NULL,
  site_crea_id INT NULL,
  utilisateur_id INT NULL,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE event_ref (
  id INT NOT NULL AUTO_INCREMENT,
  famille_event_id INT NULL,
  libelle VARCHAR(255) NULL,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE famille_event (
  id INT NOT NULL AUTO_INCREMENT,
  code VARCHAR(20) NULL,
  espece_id INT NULL,
  libelle VARCHAR(255) NULL,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE famille_prod (
  id INT NOT NULL AUTO_INCREMENT,
  code VARCHAR(20) NULL,
  libelle VARCHAR(255) NULL,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE fenetre (
  id INT NOT NULL AUTO_INCREMENT,
  full_name VARCHAR(255) NULL,
  PRIMARY KEY (id),
  UNIQUE KEY uk_fenetre_full_name (full_name)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE histo_event (
  id INT NOT NULL AUTO_INCREMENT,
  evenement_id INT NULL,
  date DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00',
  utilisateur_id INT NULL,
  statut VARCHAR(20) NULL,
  raison TEXT NULL,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE ingredient_aliment (
  id INT NOT NULL AUTO_INCREMENT,
  aliment_id INT NOT NULL,
  aliment_ingredient_id INT NOT NULL,
  pourcentage DECIMAL(19,5) NOT NULL DEFAULT 0,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE ingredient_ration (
  id INT NOT NULL AUTO_INCREMENT,
  ration_id INT NOT NULL,
  aliment_id INT NOT NULL,
  pourcentage DECIMAL(19,5) NOT NULL DEFAULT 0,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE intervention_chirurgicale (
  id INT NOT NULL AUTO_INCREMENT,
  site_crea_id INT NULL,
  animal_bd VARCHAR(50) NULL,
  animal_id VARCHAR(100) NULL,
  num_animal VARCHAR(100) NULL,
  espece_id INT NULL,
  sexe_animal VARCHAR(10) NULL,
  date_naiss_animal DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00',
  age_animal INT NOT NULL DEFAULT 0,
  poids_animal INT NOT NULL DEFAULT 0,
  date DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00',
  date_operation DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00',
  date_sortie DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00',
  destination_sortie_id INT NULL,
  elevage_associe_id INT NULL,
  event_ref_id INT NULL,
  num_protocole VARCHAR(100) NULL,
  observation TEXT NULL,
  chercheur_id INT NULL,
  chercheur_unite_id INT NULL,
  chirurgien_id INT NULL,
  saisisseur_id INT NULL,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE labo (
  id INT NOT NULL AUTO_INCREMENT,
  nom VARCHAR(255) NULL,
  adresse1 VARCHAR(255) NULL,
  adresse2 VARCHAR(255) NULL,
  code_postal VARCHAR(10) NULL,
  ville VARCHAR(255) NULL,
  mel VARCHAR(255) NULL,
  contact_civilite VARCHAR(10) NULL,
  contact_nom VARCHAR(255) NULL,
  contact_prenom VARCHAR(255) NULL,
  contact_mel VARCHAR(255) NULL,
  contact_tel VARCHAR(30) NULL,
  unite_id INT NULL,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE lien_espece_categorie_aliment (
  id INT NOT NULL AUTO_INCREMENT,
  espece_id INT NOT NULL,
  categorie_aliment_id INT NOT NULL,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE lien_espece_categorie_aliment_caracteristique (
  id INT NOT NULL AUTO_INCREMENT,
  lien_espece_categorie_aliment_id INT NOT NULL,
  caracteristique_id INT NOT NULL,
  is_caracteristique_echantillon TINYINT(1) NOT NULL DEFAULT 0,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE lien_periode_offerts_previsionnels_entite (
  id INT NOT NULL AUTO_INCREMENT,
  periode_offerts_previsionnels_id INT NOT NULL,
  entite_bd VARCHAR(50) NULL,
  entite_type_id INT NOT NULL DEFAULT 0,
  entite_id VARCHAR(100) NULL,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE lien_regime_lot (
  id INT NOT NULL AUTO_INCREMENT,
  regime_id INT NOT NULL,
  entite_bd VARCHAR(50) NULL,
  entite_type_id INT NOT NULL DEFAULT 0,
  entite_id VARCHAR(100) NULL,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE lien_site_aliment (
  id INT NOT NULL AUTO_INCREMENT,
  site_id INT NOT NULL,
  aliment_id INT NOT NULL,
  date_debut_utilisation DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00',
  date_fin_utilisation DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00',
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE lien_site_categorie_aliment (
  id INT NOT NULL AUTO_INCREMENT,
  site_id INT NOT NULL,
  categorie_aliment_id INT NOT NULL,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE lien_site_type_distribution (
  id INT NOT NULL AUTO_INCREMENT,
  site_id INT NOT NULL,
  type_distribution_id INT NOT NULL,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE lien_site_type_distribution_aliment (
  id INT NOT NULL AUTO_INCREMENT,
  lien_site_type_distribution_id INT NOT NULL,
  aliment_id INT NOT NULL,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE lien_site_type_distribution_animal (
  id INT NOT NULL AUTO_INCREMENT,
  lien_site_type_distribution_id INT NOT NULL,
  animal_id VARCHAR(100) NULL,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE lieu_consommation (
  id INT NOT NULL AUTO_INCREMENT,
  site_id INT NULL,
  nom VARCHAR(255) NULL,
  type_distribution_id INT NULL,
  commentaire TEXT NULL,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE liste (
  id INT NOT NULL AUTO_INCREMENT,
  categ_liste_id INT NULL,
  code VARCHAR(10) NULL,
  espece_id INT NULL,
  libelle VARCHAR(255) NULL,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE loc_trait (
  id INT NOT NULL AUTO_INCREMENT,
  libelle VARCHAR(255) NULL,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE lot (
  id INT NOT NULL AUTO_INCREMENT,
  type VARCHAR(50) NULL,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE mammite (
  id INT NOT NULL AUTO_INCREMENT,
  stade_mammaire VARCHAR(50) NULL,
  etat_general_normal INT NOT NULL DEFAULT 0,
  etat_general_chute_appetit INT NOT NULL DEFAULT 0,
  etat_general_animal_abattu INT NOT NULL DEFAULT 0,
  etat_general_temperature FLOAT NOT NULL DEFAULT 0,
  etat_mamelle_normal INT NOT NULL DEFAULT 0,
  etat_mamelle_enflee INT NOT NULL DEFAULT 0,
  etat_mamelle_chaude INT NOT NULL DEFAULT 0,
  etat_mamelle_dure INT NOT NULL DEFAULT 0,
  aspect_lait_normal INT NOT NULL DEFAULT 0,
  aspect_lait_grumeaux INT NOT NULL DEFAULT 0,
  aspect_lait_autre INT NOT NULL DEFAULT 0,
  aspect_lait_reponse_impossible INT NOT NULL DEFAULT 0,
  evenement_id INT NULL,
  aggravation_non INT NOT NULL DEFAULT 0,
  aggravation_etat_general INT NOT NULL DEFAULT 0,
  aggravation_etat_mamelle INT NOT NULL DEFAULT 0,
  aggravation_aspect_lait INT NOT NULL DEFAULT 0,
  observation1 TEXT NULL,
  observation2 TEXT NULL,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE matiere_premiere (
  id INT NOT NULL AUTO_INCREMENT,
  nom VARCHAR(255) NULL,
  categorie_aliment_id INT NULL,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE numero_aliment (
  id INT NOT NULL AUTO_INCREMENT,
  aliment_id INT NOT NULL,
  type_numero_id INT NOT NULL,
  valeur VARCHAR(100) NULL,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE numero_approvisionnement (
  id INT NOT NULL AUTO_INCREMENT,
  approvisionnement_id INT NOT NULL,
  type_numero_id INT NOT NULL,
  valeur VARCHAR(100) NULL,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE numero_bloque (
  id INT NOT NULL AUTO_INCREMENT,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE offert (
  id INT NOT NULL AUTO_INCREMENT,
  entite_bd VARCHAR(50) NULL,
  entite_type_id INT NOT NULL DEFAULT 0,
  entite_id VARCHAR(100) NULL,
  session_offerts_id INT NOT NULL,
  quantite DECIMAL(19,5) NOT NULL DEFAULT 0,
  refus_id INT NULL,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE offert_lieu_consommation (
  lieu_consommation_id INT NOT NULL,
  offert_id INT NOT NULL,
  PRIMARY KEY (lieu_consommation_id, offert_id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE offert_previsionnel (
  id INT NOT NULL AUTO_INCREMENT,
  entite_bd VARCHAR(50) NULL,
  entite_type_id INT NOT NULL DEFAULT 0,
  entite_id VARCHAR(100) NULL,
  session_offerts_previsionnels_id INT NOT NULL,
  aliment_id INT NULL,
  date_distribution DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00',
  quantite DECIMAL(19,5) NOT NULL DEFAULT 0,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE parametrage_table (
  id INT NOT NULL AUTO_INCREMENT,
  code VARCHAR(100) NULL,
  commentaire TEXT NULL,
  PRIMARY KEY (id),
  UNIQUE KEY uk_parametrage_table_code (code)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE parametrage_valeur (
  id INT NOT NULL AUTO_INCREMENT,
  parametrage_table_id INT NOT NULL,
  cle VARCHAR(100) NULL,
  valeur VARCHAR(255) NULL,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE periode_jeune (
  id INT NOT NULL AUTO_INCREMENT,
  entite_bd VARCHAR(50) NULL,
  entite_type_id INT NOT NULL DEFAULT 0,
  entite_id VARCHAR(100) NULL,
  date_debut DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00',
  date_fin DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00',
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE periode_offerts_previsionnels (
  id INT NOT NULL AUTO_INCREMENT,
  site_id INT NULL,
  aliment_id INT NULL,
  is_saisie_date TINYINT(1) NOT NULL DEFAULT 0,
  date_debut DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00',
  date_fin DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00',
  is_frequence_nb_jours TINYINT(1) NOT NULL DEFAULT 0,
  frequence_nb_jours INT NOT NULL DEFAULT 0,
  frequence_lundi TINYINT(1) NOT NULL DEFAULT 0,
  frequence_mardi TINYINT(1) NOT NULL DEFAULT 0,
  frequence_mercredi TINYINT(1) NOT NULL DEFAULT 0,
  frequence_jeudi TINYINT(1) NOT NULL DEFAULT 0,
  frequence_vendredi TINYINT(1) NOT NULL DEFAULT 0,
  frequence_samedi TINYINT(1) NOT NULL DEFAULT 0,
  frequence_dimanche TINYINT(1) NOT NULL DEFAULT 0,
  is_regime_rationne TINYINT(1) NOT NULL DEFAULT 0,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE periode_regime (
  id INT NOT NULL AUTO_INCREMENT,
  lien_regime_lot_id INT NOT NULL,
  date_debut DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00',
  date_fin DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00',
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE periode_type_distribution_aliment (
  id INT NOT NULL AUTO_INCREMENT,
  lien_site_type_distribution_aliment_id INT NOT NULL,
  date_debut DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00',
  date_fin DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00',
  numero VARCHAR(50) NULL,
  is_traitement_particulier TINYINT(1) NOT NULL DEFAULT 0,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE periode_type_distribution_animal (
  id INT NOT NULL AUTO_INCREMENT,
  lien_site_type_distribution_animal_id INT NOT NULL,
  date_debut DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00',
  date_fin DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00',
  numero VARCHAR(50) NULL,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE perso (
  id INT NOT NULL AUTO_INCREMENT,
  xml LONGBLOB NULL,
  utilisateur_id INT NULL,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE pharmacie (
  id INT NOT NULL AUTO_INCREMENT,
  type VARCHAR(1) NULL,
  nom VARCHAR(255) NULL,
  site_id INT NULL,
  responsable_id INT NULL,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE prelevement (
  id INT NOT NULL AUTO_INCREMENT,
  site_id INT NULL,
  animal_bd VARCHAR(50) NULL,
  animal_id VARCHAR(100) NULL,
  numero_origine VARCHAR(100) NULL,
  date DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00',
  age INT NULL,
  nb_animaux INT NOT NULL DEFAULT 0,
  bon_livraison_id INT NULL,
  lot_id INT NULL,
  document_id INT NULL,
  event_ref_id INT NULL,
  utilisateur_id INT NULL,
  type_prelev_id INT NULL,
  type_recherche_id INT NULL,
  resultat_id INT NULL,
  classe_prelev_id INT NULL,
  categ_age_id INT NULL,
  localisation_code1_id INT NULL,
  localisation_code2_id INT NULL,
  localisation_valeur1 VARCHAR(255) NULL,
  localisation_valeur2 VARCHAR(255) NULL,
  num_dap VARCHAR(50) NULL,
  num_echantillon VARCHAR(50) NULL,
  num_inuav VARCHAR(50) NULL,
  ref_interne_labo VARCHAR(50) NULL,
  ref_rapport VARCHAR(50) NULL,
  routine_on VARCHAR(1) NULL,
  desinfection_on VARCHAR(1) NULL,
  symptome_on VARCHAR(1) NULL,
  symptome TEXT NULL,
  source VARCHAR(20) NULL,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE produit (
  id INT NOT NULL AUTO_INCREMENT,
  pharmacie_id INT NULL,
  produit_ref_id INT NULL,
  nom VARCHAR(255) NULL,
  ref_interne VARCHAR(50) NULL,
  num_lot_fabric VARCHAR(100) NULL,
  quantite FLOAT NULL,
  unite_prod_id INT NULL,
  voie_adm_id INT NULL,
  famille_prod_id INT NULL,
  date_ouverture DATETIME NULL,
  date_peremption DATETIME NULL,
  date_sortie DATETIME NULL,
  code_sortie VARCHAR(20) NULL,
  delais_lait INT NULL,
  delais_viande INT NULL,
  delais_peremption INT NULL,
  code_lait VARCHAR(20) NULL,
  code_viande VARCHAR(20) NULL,
  critique VARCHAR(1) NULL,
  id_spe VARCHAR(50) NULL,
  ref_ordonnance VARCHAR(100) NULL,
  ref_protocole VARCHAR(100) NULL,
  resp_ord VARCHAR(100) NULL,
  resp_prot VARCHAR(100) NULL,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE produit_ref (
  id INT NOT NULL AUTO_INCREMENT,
  site_id INT NULL,
  nom VARCHAR(255) NULL,
  famille_prod_id INT NULL,
  unite_prod_id INT NULL,
  voie_adm_id INT NULL,
  quantite FLOAT NULL,
  delais_lait INT NULL,
  delais_viande INT NULL,
  delais_peremption INT NULL,
  code_lait VARCHAR(20) NULL,
  code_viande VARCHAR(20) NULL,
  critique VARCHAR(1) NULL,
  anses_amm VARCHAR(50) NULL,
  anses_nom VARCHAR(255) NULL,
  anses_num VARCHAR(50) NULL,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE ration (
  id INT NOT NULL AUTO_INCREMENT,
  type_ration VARCHAR(1) NOT NULL,
  site_id INT NULL,
  aliment_id INT NOT NULL,
  commentaire TEXT NULL,
  date_fabrication DATETIME NULL,
  quantite DECIMAL(19,5) NULL,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE ref_produit (
  id INT NOT NULL AUTO_INCREMENT,
  nom VARCHAR(255) NULL,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE refus (
  id INT NOT NULL AUTO_INCREMENT,
  entite_bd VARCHAR(50) NULL,
  entite_type_id INT NOT NULL DEFAULT 0,
  entite_id VARCHAR(100) NULL,
  session_refus_id INT NOT NULL,
  quantite DECIMAL(19,5) NOT NULL DEFAULT 0,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE refus_ingredient (
  id INT NOT NULL AUTO_INCREMENT,
  refus_id INT NOT NULL,
  ingredient_aliment_id INT NOT NULL,
  quantite DECIMAL(19,5) NOT NULL DEFAULT 0,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE regime (
  id INT NOT NULL AUTO_INCREMENT,
  site_id INT NULL,
  nom VARCHAR(255) NULL,
  date_debut DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00',
  date_fin DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00',
  commentaire TEXT NULL,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE regle_regime_a_volonte (
  id INT NOT NULL AUTO_INCREMENT,
  periode_offerts_previsionnels_id INT NOT NULL,
  is_regle_autre TINYINT(1) NOT NULL DEFAULT 0,
  pourcentage_refus INT NOT NULL DEFAULT 0,
  pourcentage_offert INT NOT NULL DEFAULT 0,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE role (
  id INT NOT NULL AUTO_INCREMENT,
  code VARCHAR(20) NULL,
  libelle VARCHAR(100) NULL,
  PRIMARY KEY (id),
  UNIQUE KEY uk_role_code (code)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE sequence_code_aliment (
  id INT NOT NULL AUTO_INCREMENT,
  site_id INT NOT NULL,
  annee INT NOT NULL DEFAULT 0,
  valeur INT NOT NULL DEFAULT 0,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE session_offerts (
  id INT NOT NULL AUTO_INCREMENT,
  site_id INT NULL,
  date DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00',
  ration_id INT NULL,
  non_suivi TINYINT(1) NOT NULL DEFAULT 0,
  type_distribution_id INT NULL,
  session_offerts_lot_id INT NULL,
  PRIMARY KEY (id),
  UNIQUE KEY uk_session_offerts_session_offerts_lot_id (session_offerts_lot_id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE session_offerts_lieu_consommation (
  lieu_consommation_id INT NOT NULL,
  session_offerts_id INT NOT NULL,
  PRIMARY KEY (lieu_consommation_id, session_offerts_id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE session_offerts_lot (
  id INT NOT NULL AUTO_INCREMENT,
  entite_bd VARCHAR(50) NULL,
  entite_type_id INT NOT NULL DEFAULT 0,
  entite_id VARCHAR(100) NULL,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE session_offerts_previsionnels (
  id INT NOT NULL AUTO_INCREMENT,
  site_id INT NULL,
  date DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00',
  periode_offerts_previsionnels_id INT NOT NULL,
  aliment_id INT NULL,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE session_offerts_session_refus (
  session_offerts_id INT NOT NULL,
  session_refus_id INT NOT NULL,
  PRIMARY KEY (session_offerts_id, session_refus_id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE session_refus (
  id INT NOT NULL AUTO_INCREMENT,
  site_id INT NULL,
  date DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00',
  ration_id INT NULL,
  non_suivi TINYINT(1) NOT NULL DEFAULT 0,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE site (
  id INT NOT NULL AUTO_INCREMENT,
  nom VARCHAR(255) NULL,
  nom_bd VARCHAR(50) NULL,
  identifiant_bd VARCHAR(255) NULL,
  adresse1 VARCHAR(255) NULL,
  adresse2 VARCHAR(255) NULL,
  adresse3 VARCHAR(255) NULL,
  unite_id INT NULL,
  espece_id INT NULL,
  code VARCHAR(20) NULL,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE site_travail_utilisateur (
  id INT NOT NULL AUTO_INCREMENT,
  utilisateur_id INT NOT NULL,
  site_id INT NULL,
  is_multi_sites TINYINT(1) NOT NULL DEFAULT 0,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE substance (
  id INT NOT NULL AUTO_INCREMENT,
  produit_ref_id INT NULL,
  nom VARCHAR(255) NULL,
  code_anses VARCHAR(50) NULL,
  concentration VARCHAR(100) NULL,
  critique VARCHAR(1) NULL,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE traitement (
  id INT NOT NULL AUTO_INCREMENT,
  evenement_id INT NULL,
  produit_id INT NULL,
  nom_produit VARCHAR(255) NULL,
  num_lot_fabric VARCHAR(100) NULL,
  date DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00',
  heure VARCHAR(10) NULL,
  moment VARCHAR(10) NULL,
  frequence VARCHAR(10) NULL,
  repetition INT NOT NULL DEFAULT 0,
  quantite FLOAT NOT NULL DEFAULT 0,
  qte_calculee VARCHAR(1) NULL,
  unite_prod_id INT NULL,
  voie_adm_id INT NULL,
  loc_trait_id INT NULL,
  operateur_id INT NULL,
  age INT NULL,
  code_lait VARCHAR(20) NULL,
  code_viande VARCHAR(20) NULL,
  delais_lait INT NULL,
  delais_viande INT NULL,
  devenir_produit VARCHAR(20) NULL,
  ref_ordonnance VARCHAR(100) NULL,
  ref_protocole VARCHAR(100) NULL,
  origine VARCHAR(20) NULL,
  lot_trait_id INT NULL,
  repet_trait_id INT NULL,
  valide INT NOT NULL DEFAULT 0,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE traitement_op (
  id INT NOT NULL AUTO_INCREMENT,
  intervention_chirurgicale_id INT NULL,
  produit_id INT NULL,
  nom_produit VARCHAR(255) NULL,
  num_lot_fabric VARCHAR(100) NULL,
  date DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00',
  heure VARCHAR(10) NULL,
  quantite FLOAT NOT NULL DEFAULT 0,
  unite_prod_id INT NULL,
  voie_adm_id INT NULL,
  loc_trait_id INT NULL,
  operateur_id INT NULL,
  type_op_id INT NULL,
  age INT NULL,
  code_lait VARCHAR(20) NULL,
  code_viande VARCHAR(20) NULL,
  delais_lait INT NULL,
  delais_viande INT NULL,
  devenir_produit VARCHAR(20) NULL,
  ref_ordonnance VARCHAR(100) NULL,
  ref_protocole VARCHAR(100) NULL,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE trayon (
  id INT NOT NULL AUTO_INCREMENT,
  mammite_id INT NULL,
  trayon_code VARCHAR(10) NULL,
  etat_normal INT NOT NULL DEFAULT 0,
  blessure_coupure INT NOT NULL DEFAULT 0,
  crevasse_gercure INT NOT NULL DEFAULT 0,
  nodule_verrue INT NOT NULL DEFAULT 0,
  note_gravite INT NOT NULL DEFAULT 0,
  temperature FLOAT NOT NULL DEFAULT 0,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE type_distribution (
  id INT NOT NULL AUTO_INCREMENT,
  nom VARCHAR(100) NULL,
  commentaire TEXT NULL,
  is_affichage_en_premier TINYINT(1) NOT NULL DEFAULT 0,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE type_numero (
  id INT NOT NULL AUTO_INCREMENT,
  nom VARCHAR(100) NULL,
  expression_reguliere VARCHAR(255) NULL,
  commentaire TEXT NULL,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE type_numero_espece (
  type_numero_id INT NOT NULL,
  espece_id INT NOT NULL,
  PRIMARY KEY (type_numero_id, espece_id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE unite (
  id INT NOT NULL AUTO_INCREMENT,
  nom VARCHAR(50) NULL,
  nom_long VARCHAR(255) NULL,
  lieu VARCHAR(255) NULL,
  dep_geo VARCHAR(50) NULL,
  dep_talbezo VARCHAR(50) NULL,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE unite_mesure (
  id INT NOT NULL AUTO_INCREMENT,
  nom_long VARCHAR(255) NULL,
  nom_court VARCHAR(20) NULL,
  is_unite_aliment TINYINT(1) NOT NULL DEFAULT 0,
  is_unite_caracteristique TINYINT(1) NOT NULL DEFAULT 0,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE unite_prod (
  id INT NOT NULL AUTO_INCREMENT,
  libelle VARCHAR(255) NULL,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE usr (
  id INT NOT NULL AUTO_INCREMENT,
  date_debut DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00',
  date_fin DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00',
  actif VARCHAR(1) NULL,
  site_id INT NULL,
  utilisateur_id INT NULL,
  role_id INT NULL,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE utilisateur (
  id INT NOT NULL AUTO_INCREMENT,
  nom VARCHAR(100) NULL,
  prenom VARCHAR(100) NULL,
  mel VARCHAR(255) NULL,
  ldap VARCHAR(100) NULL,
  mdp VARCHAR(255) NULL,
  cle_secrete VARCHAR(255) NULL,
  code_tds INT NOT NULL DEFAULT 0,
  PRIMARY KEY (id),
  UNIQUE KEY uk_utilisateur_ldap (ldap)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE valeur_caracteristique_aliment (
  id INT NOT NULL AUTO_INCREMENT,
  aliment_id INT NULL,
  caracteristique_id INT NULL,
  valeur VARCHAR(255) NULL,
  date_valeur DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00',
  commentaire TEXT NULL,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE valeur_caracteristique_echantillon (
  id INT NOT NULL AUTO_INCREMENT,
  echantillon_id INT NULL,
  caracteristique_id INT NULL,
  valeur VARCHAR(255) NULL,
  date_valeur DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00',
  commentaire TEXT NULL,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE valeur_caracteristique_matiere_premiere (
  id INT NOT NULL AUTO_INCREMENT,
  matiere_premiere_id INT NULL,
  caracteristique_id INT NULL,
  valeur VARCHAR(255) NULL,
  date_valeur DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00',
  commentaire TEXT NULL,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE valeur_discrete (
  id INT NOT NULL AUTO_INCREMENT,
  caracteristique_id INT NOT NULL,
  valeur VARCHAR(255) NULL,
  commentaire TEXT NULL,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE valeur_discrete_caracteristique (
  valeur_discrete_id INT NOT NULL,
  caracteristique_id INT NOT NULL,
  PRIMARY KEY (valeur_discrete_id, caracteristique_id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE version_application (
  id INT NOT NULL AUTO_INCREMENT,
  numero INT NOT NULL DEFAULT 0,
  type VARCHAR(20) NULL,
  libelle VARCHAR(255) NULL,
  date VARCHAR(20) NULL,
  statut VARCHAR(20) NULL,
  texte TEXT NULL,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE voie_adm (
  id INT NOT NULL AUTO_INCREMENT,
  libelle VARCHAR(255) NULL,
  PRIMARY KEY (id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

-- Critical antibiotic substances, read with plain SQL by SubstanceDAO.isCritique (no mapping).
CREATE TABLE CS_SUBS_CRITIQUE (
  SUBC_ID INT NOT NULL AUTO_INCREMENT,
  SUBC_NOM VARCHAR(100) NOT NULL,
  PRIMARY KEY (SUBC_ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

-- Foreign keys (one per many-to-one of the mappings, and both sides of each join table)

ALTER TABLE anses_substance
  ADD CONSTRAINT fk_anses_substance_anses_produit_numero FOREIGN KEY (anses_produit_numero) REFERENCES anses_produit (numero);

ALTER TABLE aliment
  ADD CONSTRAINT fk_aliment_categorie_aliment_id FOREIGN KEY (categorie_aliment_id) REFERENCES categorie_aliment (id),
  ADD CONSTRAINT fk_aliment_matiere_premiere_id FOREIGN KEY (matiere_premiere_id) REFERENCES matiere_premiere (id),
  ADD CONSTRAINT fk_aliment_site_principal_id FOREIGN KEY (site_principal_id) REFERENCES site (id),
  ADD CONSTRAINT fk_aliment_unite_mesure_id FOREIGN KEY (unite_mesure_id) REFERENCES unite_mesure (id);

ALTER TABLE aliment_periode_regime
  ADD CONSTRAINT fk_aliment_periode_regime_aliment_regime_id FOREIGN KEY (aliment_regime_id) REFERENCES aliment_regime (id),
  ADD CONSTRAINT fk_aliment_periode_regime_periode_regime_id FOREIGN KEY (periode_regime_id) REFERENCES periode_regime (id);

ALTER TABLE aliment_regime
  ADD CONSTRAINT fk_aliment_regime_aliment_id FOREIGN KEY (aliment_id) REFERENCES aliment (id),
  ADD CONSTRAINT fk_aliment_regime_regime_id FOREIGN KEY (regime_id) REFERENCES regime (id);

ALTER TABLE approvisionnement
  ADD CONSTRAINT fk_approvisionnement_aliment_id FOREIGN KEY (aliment_id) REFERENCES aliment (id),
  ADD CONSTRAINT fk_approvisionnement_site_id FOREIGN KEY (site_id) REFERENCES site (id);

ALTER TABLE bon_livraison
  ADD CONSTRAINT fk_bon_livraison_labo_id FOREIGN KEY (labo_id) REFERENCES labo (id),
  ADD CONSTRAINT fk_bon_livraison_site_id FOREIGN KEY (site_id) REFERENCES site (id);

ALTER TABLE caracteristique
  ADD CONSTRAINT fk_caracteristique_categorie_caracteristique_id FOREIGN KEY (categorie_caracteristique_id) REFERENCES categorie_caracteristique (id),
  ADD CONSTRAINT fk_caracteristique_unite_mesure_id FOREIGN KEY (unite_mesure_id) REFERENCES unite_mesure (id);

ALTER TABLE categorie_aliment
  ADD CONSTRAINT fk_categorie_aliment_categorie_parente_id FOREIGN KEY (categorie_parente_id) REFERENCES categorie_aliment (id);

ALTER TABLE categorie_aliment_categorie_caracteristique
  ADD CONSTRAINT fk_catalicatcar_categorie_aliment_id FOREIGN KEY (categorie_aliment_id) REFERENCES categorie_aliment (id),
  ADD CONSTRAINT fk_catalicatcar_categorie_caracteristique_id FOREIGN KEY (categorie_caracteristique_id) REFERENCES categorie_caracteristique (id);

ALTER TABLE categorie_caracteristique
  ADD CONSTRAINT fk_categorie_caracteristique_categorie_parente_id FOREIGN KEY (categorie_parente_id) REFERENCES categorie_caracteristique (id);

ALTER TABLE connexion
  ADD CONSTRAINT fk_connexion_utilisateur_id FOREIGN KEY (utilisateur_id) REFERENCES utilisateur (id);

ALTER TABLE consommation
  ADD CONSTRAINT fk_consommation_lieu_consommation_id FOREIGN KEY (lieu_consommation_id) REFERENCES lieu_consommation (id),
  ADD CONSTRAINT fk_consommation_ration_id FOREIGN KEY (ration_id) REFERENCES ration (id);

ALTER TABLE consommation_max
  ADD CONSTRAINT fk_consommation_max_ration_id FOREIGN KEY (ration_id) REFERENCES ration (id);

ALTER TABLE conversion_unite_mesure
  ADD CONSTRAINT fk_conversion_unite_mesure_unite_mesure_id FOREIGN KEY (unite_mesure_id) REFERENCES unite_mesure (id),
  ADD CONSTRAINT fk_conversion_unite_mesure_unite_mesure_resultat_id FOREIGN KEY (unite_mesure_resultat_id) REFERENCES unite_mesure (id);

ALTER TABLE droits_fenetre
  ADD CONSTRAINT fk_droits_fenetre_fenetre_id FOREIGN KEY (fenetre_id) REFERENCES fenetre (id),
  ADD CONSTRAINT fk_droits_fenetre_role_id FOREIGN KEY (role_id) REFERENCES role (id);

ALTER TABLE echantillon
  ADD CONSTRAINT fk_echantillon_approvisionnement_id FOREIGN KEY (approvisionnement_id) REFERENCES approvisionnement (id),
  ADD CONSTRAINT fk_echantillon_offert_id FOREIGN KEY (offert_id) REFERENCES offert (id),
  ADD CONSTRAINT fk_echantillon_ration_consommations_id FOREIGN KEY (ration_consommations_id) REFERENCES ration (id),
  ADD CONSTRAINT fk_echantillon_refus_id FOREIGN KEY (refus_id) REFERENCES refus (id),
  ADD CONSTRAINT fk_echantillon_refus_ingredient_id FOREIGN KEY (refus_ingredient_id) REFERENCES refus_ingredient (id),
  ADD CONSTRAINT fk_echantillon_session_offerts_id FOREIGN KEY (session_offerts_id) REFERENCES session_offerts (id),
  ADD CONSTRAINT fk_echantillon_session_refus_id FOREIGN KEY (session_refus_id) REFERENCES session_refus (id);

ALTER TABLE element
  ADD CONSTRAINT fk_element_liste_id FOREIGN KEY (liste_id) REFERENCES liste (id);

ALTER TABLE elevage_associe
  ADD CONSTRAINT fk_elevage_associe_elevage_id FOREIGN KEY (elevage_id) REFERENCES site (id),
  ADD CONSTRAINT fk_elevage_associe_hopital_id FOREIGN KEY (hopital_id) REFERENCES site (id);

ALTER TABLE evenement
  ADD CONSTRAINT fk_evenement_event_ref_id FOREIGN KEY (event_ref_id) REFERENCES event_ref (id),
  ADD CONSTRAINT fk_evenement_event_ref_lot_id FOREIGN KEY (event_ref_lot_id) REFERENCES evenement (id),
  ADD CONSTRAINT fk_evenement_event_ref_repet_id FOREIGN KEY (event_ref_repet_id) REFERENCES evenement (id),
  ADD CONSTRAINT fk_evenement_site_crea_id FOREIGN KEY (site_crea_id) REFERENCES site (id),
  ADD CONSTRAINT fk_evenement_utilisateur_id FOREIGN KEY (utilisateur_id) REFERENCES utilisateur (id);

ALTER TABLE event_ref
  ADD CONSTRAINT fk_event_ref_famille_event_id FOREIGN KEY (famille_event_id) REFERENCES famille_event (id);

ALTER TABLE famille_event
  ADD CONSTRAINT fk_famille_event_espece_id FOREIGN KEY (espece_id) REFERENCES espece (id);

ALTER TABLE histo_event
  ADD CONSTRAINT fk_histo_event_evenement_id FOREIGN KEY (evenement_id) REFERENCES evenement (id),
  ADD CONSTRAINT fk_histo_event_utilisateur_id FOREIGN KEY (utilisateur_id) REFERENCES utilisateur (id);

ALTER TABLE ingredient_aliment
  ADD CONSTRAINT fk_ingredient_aliment_aliment_id FOREIGN KEY (aliment_id) REFERENCES aliment (id),
  ADD CONSTRAINT fk_ingredient_aliment_aliment_ingredient_id FOREIGN KEY (aliment_ingredient_id) REFERENCES aliment (id);

ALTER TABLE ingredient_ration
  ADD CONSTRAINT fk_ingredient_ration_aliment_id FOREIGN KEY (aliment_id) REFERENCES aliment (id),
  ADD CONSTRAINT fk_ingredient_ration_ration_id FOREIGN KEY (ration_id) REFERENCES ration (id);

ALTER TABLE intervention_chirurgicale
  ADD CONSTRAINT fk_intervention_chirurgicale_chercheur_id FOREIGN KEY (chercheur_id) REFERENCES utilisateur (id),
  ADD CONSTRAINT fk_intervention_chirurgicale_chercheur_unite_id FOREIGN KEY (chercheur_unite_id) REFERENCES unite (id),
  ADD CONSTRAINT fk_intervention_chirurgicale_chirurgien_id FOREIGN KEY (chirurgien_id) REFERENCES utilisateur (id),
  ADD CONSTRAINT fk_intervention_chirurgicale_destination_sortie_id FOREIGN KEY (destination_sortie_id) REFERENCES element (id),
  ADD CONSTRAINT fk_intervention_chirurgicale_elevage_associe_id FOREIGN KEY (elevage_associe_id) REFERENCES elevage_associe (id),
  ADD CONSTRAINT fk_intervention_chirurgicale_espece_id FOREIGN KEY (espece_id) REFERENCES espece (id),
  ADD CONSTRAINT fk_intervention_chirurgicale_event_ref_id FOREIGN KEY (event_ref_id) REFERENCES event_ref (id),
  ADD CONSTRAINT fk_intervention_chirurgicale_saisisseur_id FOREIGN KEY (saisisseur_id) REFERENCES utilisateur (id),
  ADD CONSTRAINT fk_intervention_chirurgicale_site_crea_id FOREIGN KEY (site_crea_id) REFERENCES site (id);

ALTER TABLE labo
  ADD CONSTRAINT fk_labo_unite_id FOREIGN KEY (unite_id) REFERENCES unite (id);

ALTER TABLE lien_espece_categorie_aliment
  ADD CONSTRAINT fk_lien_espece_categorie_aliment_categorie_aliment_id FOREIGN KEY (categorie_aliment_id) REFERENCES categorie_aliment (id),
  ADD CONSTRAINT fk_lien_espece_categorie_aliment_espece_id FOREIGN KEY (espece_id) REFERENCES espece (id);

ALTER TABLE lien_espece_categorie_aliment_caracteristique
  ADD CONSTRAINT fk_lieespcatalicar_caracteristique_id FOREIGN KEY (caracteristique_id) REFERENCES caracteristique (id),
  ADD CONSTRAINT fk_lieespcatalicar_lien_espece_categorie_aliment_id FOREIGN KEY (lien_espece_categorie_aliment_id) REFERENCES lien_espece_categorie_aliment (id);

ALTER TABLE lien_periode_offerts_previsionnels_entite
  ADD CONSTRAINT fk_lieperoffpreent_periode_offerts_previsionnels_id FOREIGN KEY (periode_offerts_previsionnels_id) REFERENCES periode_offerts_previsionnels (id);

ALTER TABLE lien_regime_lot
  ADD CONSTRAINT fk_lien_regime_lot_regime_id FOREIGN KEY (regime_id) REFERENCES regime (id);

ALTER TABLE lien_site_aliment
  ADD CONSTRAINT fk_lien_site_aliment_aliment_id FOREIGN KEY (aliment_id) REFERENCES aliment (id),
  ADD CONSTRAINT fk_lien_site_aliment_site_id FOREIGN KEY (site_id) REFERENCES site (id);

ALTER TABLE lien_site_categorie_aliment
  ADD CONSTRAINT fk_lien_site_categorie_aliment_categorie_aliment_id FOREIGN KEY (categorie_aliment_id) REFERENCES categorie_aliment (id),
  ADD CONSTRAINT fk_lien_site_categorie_aliment_site_id FOREIGN KEY (site_id) REFERENCES site (id);

ALTER TABLE lien_site_type_distribution
  ADD CONSTRAINT fk_lien_site_type_distribution_site_id FOREIGN KEY (site_id) REFERENCES site (id),
  ADD CONSTRAINT fk_lien_site_type_distribution_type_distribution_id FOREIGN KEY (type_distribution_id) REFERENCES type_distribution (id);

ALTER TABLE lien_site_type_distribution_aliment
  ADD CONSTRAINT fk_lien_site_type_distribution_aliment_aliment_id FOREIGN KEY (aliment_id) REFERENCES aliment (id),
  ADD CONSTRAINT fk_liesittypdisali_lien_site_type_distribution_id FOREIGN KEY (lien_site_type_distribution_id) REFERENCES lien_site_type_distribution (id);

ALTER TABLE lien_site_type_distribution_animal
  ADD CONSTRAINT fk_liesittypdisani_lien_site_type_distribution_id FOREIGN KEY (lien_site_type_distribution_id) REFERENCES lien_site_type_distribution (id);

ALTER TABLE lieu_consommation
  ADD CONSTRAINT fk_lieu_consommation_site_id FOREIGN KEY (site_id) REFERENCES site (id),
  ADD CONSTRAINT fk_lieu_consommation_type_distribution_id FOREIGN KEY (type_distribution_id) REFERENCES type_distribution (id);

ALTER TABLE liste
  ADD CONSTRAINT fk_liste_categ_liste_id FOREIGN KEY (categ_liste_id) REFERENCES categ_liste (id),
  ADD CONSTRAINT fk_liste_espece_id FOREIGN KEY (espece_id) REFERENCES espece (id);

ALTER TABLE mammite
  ADD CONSTRAINT fk_mammite_evenement_id FOREIGN KEY (evenement_id) REFERENCES evenement (id);

ALTER TABLE matiere_premiere
  ADD CONSTRAINT fk_matiere_premiere_categorie_aliment_id FOREIGN KEY (categorie_aliment_id) REFERENCES categorie_aliment (id);

ALTER TABLE numero_aliment
  ADD CONSTRAINT fk_numero_aliment_aliment_id FOREIGN KEY (aliment_id) REFERENCES aliment (id),
  ADD CONSTRAINT fk_numero_aliment_type_numero_id FOREIGN KEY (type_numero_id) REFERENCES type_numero (id);

ALTER TABLE numero_approvisionnement
  ADD CONSTRAINT fk_numero_approvisionnement_approvisionnement_id FOREIGN KEY (approvisionnement_id) REFERENCES approvisionnement (id),
  ADD CONSTRAINT fk_numero_approvisionnement_type_numero_id FOREIGN KEY (type_numero_id) REFERENCES type_numero (id);

ALTER TABLE offert
  ADD CONSTRAINT fk_offert_refus_id FOREIGN KEY (refus_id) REFERENCES refus (id),
  ADD CONSTRAINT fk_offert_session_offerts_id FOREIGN KEY (session_offerts_id) REFERENCES session_offerts (id);

ALTER TABLE offert_lieu_consommation
  ADD CONSTRAINT fk_offert_lieu_consommation_lieu_consommation_id FOREIGN KEY (lieu_consommation_id) REFERENCES lieu_consommation (id),
  ADD CONSTRAINT fk_offert_lieu_consommation_offert_id FOREIGN KEY (offert_id) REFERENCES offert (id);

ALTER TABLE offert_previsionnel
  ADD CONSTRAINT fk_offert_previsionnel_aliment_id FOREIGN KEY (aliment_id) REFERENCES aliment (id),
  ADD CONSTRAINT fk_offert_previsionnel_session_offerts_previsionnels_id FOREIGN KEY (session_offerts_previsionnels_id) REFERENCES session_offerts_previsionnels (id);

ALTER TABLE parametrage_valeur
  ADD CONSTRAINT fk_parametrage_valeur_parametrage_table_id FOREIGN KEY (parametrage_table_id) REFERENCES parametrage_table (id);

ALTER TABLE periode_offerts_previsionnels
  ADD CONSTRAINT fk_periode_offerts_previsionnels_aliment_id FOREIGN KEY (aliment_id) REFERENCES aliment (id),
  ADD CONSTRAINT fk_periode_offerts_previsionnels_site_id FOREIGN KEY (site_id) REFERENCES site (id);

ALTER TABLE periode_regime
  ADD CONSTRAINT fk_periode_regime_lien_regime_lot_id FOREIGN KEY (lien_regime_lot_id) REFERENCES lien_regime_lot (id);

ALTER TABLE periode_type_distribution_aliment
  ADD CONSTRAINT fk_pertypdisali_lien_site_type_distribution_aliment_id FOREIGN KEY (lien_site_type_distribution_aliment_id) REFERENCES lien_site_type_distribution_aliment (id);

ALTER TABLE periode_type_distribution_animal
  ADD CONSTRAINT fk_pertypdisani_lien_site_type_distribution_animal_id FOREIGN KEY (lien_site_type_distribution_animal_id) REFERENCES lien_site_type_distribution_animal (id);

ALTER TABLE perso
  ADD CONSTRAINT fk_perso_utilisateur_id FOREIGN KEY (utilisateur_id) REFERENCES utilisateur (id);

ALTER TABLE pharmacie
  ADD CONSTRAINT fk_pharmacie_responsable_id FOREIGN KEY (responsable_id) REFERENCES utilisateur (id),
  ADD CONSTRAINT fk_pharmacie_site_id FOREIGN KEY (site_id) REFERENCES site (id);

ALTER TABLE prelevement
  ADD CONSTRAINT fk_prelevement_bon_livraison_id FOREIGN KEY (bon_livraison_id) REFERENCES bon_livraison (id),
  ADD CONSTRAINT fk_prelevement_categ_age_id FOREIGN KEY (categ_age_id) REFERENCES element (id),
  ADD CONSTRAINT fk_prelevement_classe_prelev_id FOREIGN KEY (classe_prelev_id) REFERENCES element (id),
  ADD CONSTRAINT fk_prelevement_document_id FOREIGN KEY (document_id) REFERENCES document (id),
  ADD CONSTRAINT fk_prelevement_event_ref_id FOREIGN KEY (event_ref_id) REFERENCES event_ref (id),
  ADD CONSTRAINT fk_prelevement_localisation_code1_id FOREIGN KEY (localisation_code1_id) REFERENCES element (id),
  ADD CONSTRAINT fk_prelevement_localisation_code2_id FOREIGN KEY (localisation_code2_id) REFERENCES element (id),
  ADD CONSTRAINT fk_prelevement_lot_id FOREIGN KEY (lot_id) REFERENCES lot (id),
  ADD CONSTRAINT fk_prelevement_resultat_id FOREIGN KEY (resultat_id) REFERENCES element (id),
  ADD CONSTRAINT fk_prelevement_site_id FOREIGN KEY (site_id) REFERENCES site (id),
  ADD CONSTRAINT fk_prelevement_type_prelev_id FOREIGN KEY (type_prelev_id) REFERENCES element (id),
  ADD CONSTRAINT fk_prelevement_type_recherche_id FOREIGN KEY (type_recherche_id) REFERENCES element (id),
  ADD CONSTRAINT fk_prelevement_utilisateur_id FOREIGN KEY (utilisateur_id) REFERENCES utilisateur (id);

ALTER TABLE produit
  ADD CONSTRAINT fk_produit_famille_prod_id FOREIGN KEY (famille_prod_id) REFERENCES famille_prod (id),
  ADD CONSTRAINT fk_produit_pharmacie_id FOREIGN KEY (pharmacie_id) REFERENCES pharmacie (id),
  ADD CONSTRAINT fk_produit_produit_ref_id FOREIGN KEY (produit_ref_id) REFERENCES produit_ref (id),
  ADD CONSTRAINT fk_produit_unite_prod_id FOREIGN KEY (unite_prod_id) REFERENCES unite_prod (id),
  ADD CONSTRAINT fk_produit_voie_adm_id FOREIGN KEY (voie_adm_id) REFERENCES voie_adm (id);

ALTER TABLE produit_ref
  ADD CONSTRAINT fk_produit_ref_famille_prod_id FOREIGN KEY (famille_prod_id) REFERENCES famille_prod (id),
  ADD CONSTRAINT fk_produit_ref_site_id FOREIGN KEY (site_id) REFERENCES site (id),
  ADD CONSTRAINT fk_produit_ref_unite_prod_id FOREIGN KEY (unite_prod_id) REFERENCES unite_prod (id),
  ADD CONSTRAINT fk_produit_ref_voie_adm_id FOREIGN KEY (voie_adm_id) REFERENCES voie_adm (id);

ALTER TABLE ration
  ADD CONSTRAINT fk_ration_aliment_id FOREIGN KEY (aliment_id) REFERENCES aliment (id),
  ADD CONSTRAINT fk_ration_site_id FOREIGN KEY (site_id) REFERENCES site (id);

ALTER TABLE refus
  ADD CONSTRAINT fk_refus_session_refus_id FOREIGN KEY (session_refus_id) REFERENCES session_refus (id);

ALTER TABLE refus_ingredient
  ADD CONSTRAINT fk_refus_ingredient_ingredient_aliment_id FOREIGN KEY (ingredient_aliment_id) REFERENCES ingredient_aliment (id),
  ADD CONSTRAINT fk_refus_ingredient_refus_id FOREIGN KEY (refus_id) REFERENCES refus (id);

ALTER TABLE regime
  ADD CONSTRAINT fk_regime_site_id FOREIGN KEY (site_id) REFERENCES site (id);

ALTER TABLE regle_regime_a_volonte
  ADD CONSTRAINT fk_regle_regime_a_volonte_periode_offerts_previsionnels_id FOREIGN KEY (periode_offerts_previsionnels_id) REFERENCES periode_offerts_previsionnels (id);

ALTER TABLE sequence_code_aliment
  ADD CONSTRAINT fk_sequence_code_aliment_site_id FOREIGN KEY (site_id) REFERENCES site (id);

ALTER TABLE session_offerts
  ADD CONSTRAINT fk_session_offerts_ration_id FOREIGN KEY (ration_id) REFERENCES ration (id),
  ADD CONSTRAINT fk_session_offerts_session_offerts_lot_id FOREIGN KEY (session_offerts_lot_id) REFERENCES session_offerts_lot (id),
  ADD CONSTRAINT fk_session_offerts_site_id FOREIGN KEY (site_id) REFERENCES site (id),
  ADD CONSTRAINT fk_session_offerts_type_distribution_id FOREIGN KEY (type_distribution_id) REFERENCES type_distribution (id);

ALTER TABLE session_offerts_lieu_consommation
  ADD CONSTRAINT fk_session_offerts_lieu_consommation_lieu_consommation_id FOREIGN KEY (lieu_consommation_id) REFERENCES lieu_consommation (id),
  ADD CONSTRAINT fk_session_offerts_lieu_consommation_session_offerts_id FOREIGN KEY (session_offerts_id) REFERENCES session_offerts (id);

ALTER TABLE session_offerts_previsionnels
  ADD CONSTRAINT fk_session_offerts_previsionnels_aliment_id FOREIGN KEY (aliment_id) REFERENCES aliment (id),
  ADD CONSTRAINT fk_sesoffpre_periode_offerts_previsionnels_id FOREIGN KEY (periode_offerts_previsionnels_id) REFERENCES periode_offerts_previsionnels (id),
  ADD CONSTRAINT fk_session_offerts_previsionnels_site_id FOREIGN KEY (site_id) REFERENCES site (id);

ALTER TABLE session_offerts_session_refus
  ADD CONSTRAINT fk_session_offerts_session_refus_session_offerts_id FOREIGN KEY (session_offerts_id) REFERENCES session_offerts (id),
  ADD CONSTRAINT fk_session_offerts_session_refus_session_refus_id FOREIGN KEY (session_refus_id) REFERENCES session_refus (id);

ALTER TABLE session_refus
  ADD CONSTRAINT fk_session_refus_ration_id FOREIGN KEY (ration_id) REFERENCES ration (id),
  ADD CONSTRAINT fk_session_refus_site_id FOREIGN KEY (site_id) REFERENCES site (id);

ALTER TABLE site
  ADD CONSTRAINT fk_site_espece_id FOREIGN KEY (espece_id) REFERENCES espece (id),
  ADD CONSTRAINT fk_site_unite_id FOREIGN KEY (unite_id) REFERENCES unite (id);

ALTER TABLE site_travail_utilisateur
  ADD CONSTRAINT fk_site_travail_utilisateur_site_id FOREIGN KEY (site_id) REFERENCES site (id),
  ADD CONSTRAINT fk_site_travail_utilisateur_utilisateur_id FOREIGN KEY (utilisateur_id) REFERENCES utilisateur (id);

ALTER TABLE substance
  ADD CONSTRAINT fk_substance_produit_ref_id FOREIGN KEY (produit_ref_id) REFERENCES produit_ref (id);

ALTER TABLE traitement
  ADD CONSTRAINT fk_traitement_evenement_id FOREIGN KEY (evenement_id) REFERENCES evenement (id),
  ADD CONSTRAINT fk_traitement_loc_trait_id FOREIGN KEY (loc_trait_id) REFERENCES loc_trait (id),
  ADD CONSTRAINT fk_traitement_operateur_id FOREIGN KEY (operateur_id) REFERENCES utilisateur (id),
  ADD CONSTRAINT fk_traitement_produit_id FOREIGN KEY (produit_id) REFERENCES produit (id),
  ADD CONSTRAINT fk_traitement_unite_prod_id FOREIGN KEY (unite_prod_id) REFERENCES unite_prod (id),
  ADD CONSTRAINT fk_traitement_voie_adm_id FOREIGN KEY (voie_adm_id) REFERENCES voie_adm (id);

ALTER TABLE traitement_op
  ADD CONSTRAINT fk_traitement_op_intervention_chirurgicale_id FOREIGN KEY (intervention_chirurgicale_id) REFERENCES intervention_chirurgicale (id),
  ADD CONSTRAINT fk_traitement_op_loc_trait_id FOREIGN KEY (loc_trait_id) REFERENCES loc_trait (id),
  ADD CONSTRAINT fk_traitement_op_operateur_id FOREIGN KEY (operateur_id) REFERENCES utilisateur (id),
  ADD CONSTRAINT fk_traitement_op_produit_id FOREIGN KEY (produit_id) REFERENCES produit (id),
  ADD CONSTRAINT fk_traitement_op_type_op_id FOREIGN KEY (type_op_id) REFERENCES element (id),
  ADD CONSTRAINT fk_traitement_op_unite_prod_id FOREIGN KEY (unite_prod_id) REFERENCES unite_prod (id),
  ADD CONSTRAINT fk_traitement_op_voie_adm_id FOREIGN KEY (voie_adm_id) REFERENCES voie_adm (id);

ALTER TABLE trayon
  ADD CONSTRAINT fk_trayon_mammite_id FOREIGN KEY (mammite_id) REFERENCES mammite (id);

ALTER TABLE type_numero_espece
  ADD CONSTRAINT fk_type_numero_espece_espece_id FOREIGN KEY (espece_id) REFERENCES espece (id),
  ADD CONSTRAINT fk_type_numero_espece_type_numero_id FOREIGN KEY (type_numero_id) REFERENCES type_numero (id);

ALTER TABLE usr
  ADD CONSTRAINT fk_usr_role_id FOREIGN KEY (role_id) REFERENCES role (id),
  ADD CONSTRAINT fk_usr_site_id FOREIGN KEY (site_id) REFERENCES site (id),
  ADD CONSTRAINT fk_usr_utilisateur_id FOREIGN KEY (utilisateur_id) REFERENCES utilisateur (id);

ALTER TABLE valeur_caracteristique_aliment
  ADD CONSTRAINT fk_valeur_caracteristique_aliment_aliment_id FOREIGN KEY (aliment_id) REFERENCES aliment (id),
  ADD CONSTRAINT fk_valeur_caracteristique_aliment_caracteristique_id FOREIGN KEY (caracteristique_id) REFERENCES caracteristique (id);

ALTER TABLE valeur_caracteristique_echantillon
  ADD CONSTRAINT fk_valeur_caracteristique_echantillon_caracteristique_id FOREIGN KEY (caracteristique_id) REFERENCES caracteristique (id),
  ADD CONSTRAINT fk_valeur_caracteristique_echantillon_echantillon_id FOREIGN KEY (echantillon_id) REFERENCES echantillon (id);

ALTER TABLE valeur_caracteristique_matiere_premiere
  ADD CONSTRAINT fk_valeur_caracteristique_matiere_premiere_caracteristique_id FOREIGN KEY (caracteristique_id) REFERENCES caracteristique (id),
  ADD CONSTRAINT fk_valeur_caracteristique_matiere_premiere_matiere_premiere_id FOREIGN KEY (matiere_premiere_id) REFERENCES matiere_premiere (id);

ALTER TABLE valeur_discrete
  ADD CONSTRAINT fk_valeur_discrete_caracteristique_id FOREIGN KEY (caracteristique_id) REFERENCES caracteristique (id);

ALTER TABLE valeur_discrete_caracteristique
  ADD CONSTRAINT fk_valeur_discrete_caracteristique_caracteristique_id FOREIGN KEY (caracteristique_id) REFERENCES caracteristique (id),
  ADD CONSTRAINT fk_valeur_discrete_caracteristique_valeur_discrete_id FOREIGN KEY (valeur_discrete_id) REFERENCES valeur_discrete (id);

