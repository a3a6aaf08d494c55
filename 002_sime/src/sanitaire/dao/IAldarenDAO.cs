/*
 * Declares the persistence contract of the sanitary module, built on types from
 * sime.commun.business and sime.sanitaire.business. It starts with generic save, delete and
 * session access, then groups typed queries by treatments, pharmacies, products, reference
 * products, substances, event references, events, mastitis, laboratories, lists, samples, delivery
 * notes, event history, user settings, associated farms, surgical interventions and operative
 * treatments. Many queries take a parent object such as a site, unit, animal or event, and several
 * also take a start and end date.
 */
using System;
using System.Collections.Generic;

using sime.commun.business;
using sime.sanitaire.business;
using NHibernate;

namespace sime.sanitaire.dao
{
    public interface IAldarenDAO
    {
        // Fonctions de la classe de base

        void save(Object objet);
        Boolean saveIsNew(Object objet);
        void delete(Object objet);
        /// <summary>
        /// Exposes the NHibernate ISession, so callers can run their own queries next to the typed
        /// ones below.
        /// </summary>
        ISession GetSession();
        void flushAndClearPublic();

        // Traitement

        List<Traitement> getTraitementByEvenement(Evenement evenement);
        List<Traitement> getTraitementsByProduit(Produit produit);
        List<Traitement> getTraitementsLieParLot(Traitement traitement);
        List<Traitement> getTraitementsLiesParRepet(Traitement traitement);
        List<LocTrait> getLocTraits();
        List<Traitement> getTraitementsBySite(Site site);
        /// <summary>
        /// Takes two DateTime bounds in addition to the site, unlike getTraitementsBySite and
        /// getTraitementsNonValidesBySite.
        /// </summary>
        List<Traitement> getTraitementsValidesBySite(Site site, DateTime dateDebut, DateTime dateFin);
        List<Traitement> getTraitementsNonValidesBySite(Site site);
        Traitement getTraitementById(int id);
        /// <summary>
        /// deleteAll is overloaded: this form takes a Traitement, and a second form takes an
        /// Evenement.
        /// </summary>
        void deleteAll(Traitement traitRefLot);

        // Pharmacie

        List<Pharmacie> getPharmacieBySite(Site site);
        List<Pharmacie> getPharmaciesByUnite(Unite unite);

        // Produits

        List<Produit> getProduitsByPharmacie(Pharmacie pharmacie);
        List<Produit> getProduitsBySite(Site site);
        List<FamilleProd> getFamillesProd();
        List<VoieAdm> getVoiesAdm();
        List<UniteProd> getUnitesProd();
        /// <summary>
        /// Takes the pharmacy and then two strings, refInterne and nomProduit, in that order.
        /// </summary>
        List<Produit> getProduitsByPharmacieEtRefInterne(Pharmacie pharmacie, String refInterne, String nomProduit);
        List<Produit> getProduitsJetesBySiteAndDates(Site site, DateTime dateDebut, DateTime dateFin);
        List<Produit> getProduitsByProdRef(ProduitRef pr);

        // Ref produit externe

        List<RefProduit> getRefProduits();
        /// <summary>
        /// Returns ProduitRef entities, a different type from the RefProduit list returned above.
        /// </summary>
        List<ProduitRef> getProduitRefBySite(Site site);

        // Substance

        List<Substance> getSubstanceByProdRef(ProduitRef pr);

        // EventRef

        List<FamilleEvent> getFamilleEventByCodeEspece(String espece);
        /// <summary>
        /// Returns a single family from its code, where the lookup by species code returns a list.
        /// </summary>
        FamilleEvent getFamilleEventByCodeFamille(String codeFamille);
        List<EventRef> getEventRefByFamilleEvent(FamilleEvent famille);

        // Evenement

        List<Evenement> getEvenementByAnimal(Animal animal);
        List<Evenement> getEvenmentLieParLot(Evenement evenementRef);
        List<Evenement> getEvevementLieParRepet(Evenement evenementRef);
        List<Evenement> getEvenementsByUser(Utilisateur utilisateur);
        /// <summary>
        /// Filters by a String value rather than by an entity.
        /// </summary>
        List<Evenement> getEvenementsByBD(String bd);
        List<Evenement> getEvenementsBySite(Site site);
        List<Evenement> getEvenementsBySiteAndDates(Site site, DateTime dateDebut, DateTime dateFin);
        List<Evenement> getEvenementsByUserEtSite(Utilisateur utilisateur, Site site);
        void deleteAll(Evenement eventRefLot);

        // Mammite

        Mammite getMammiteByEvenement(Evenement evenement);
        List<Trayon> getTrayonsByMammite(Mammite mammite);
        List<Mammite> getMammitesBySiteAndDates(Site site, DateTime dateDebut, DateTime dateFin);

        // Laboratoire

        List<Labo> getLaboByUnite(Unite unite);

        // Liste

        List<CategListe> getCategListes();
        List<Liste> getListesByCateg(CategListe cl);
        List<Element> getElementsByListe(Liste tl);
        Liste getListeByCode(String code);
        /// <summary>
        /// Takes an Espece object in addition to the code that getListeByCode takes.
        /// </summary>
        Liste getListeByCodeEtEspece(String code, Espece espece);

        // Prelevements

        List<Prelevement> getPrelevementsLiesParLot(Prelevement prelement);
        /// <summary>
        /// getPrelevementsBySite is overloaded; this form adds a start and end date to the site.
        /// </summary>
        List<Prelevement> getPrelevementsBySite(Site site, DateTime dateDebut, DateTime dateFin);
        List<Prelevement> getPrelevementsBySite(Site site);
        List<Prelevement> getPrelevementByAnimal(Animal animal);
        List<Prelevement> getPrelevementByBonLiv(BonLivraison bonLiv);

        // Bon de livraison

        List<BonLivraison> getBonLivraisonBySite(Site site);

        // Historique Evenement

        List<HistoEvent> getHistosByEvent(Evenement evenement);

        // Utilisateur

        Perso getPersoByUser(Utilisateur user);

        // Elevage associe

        List<ElevageAssocie> getElevagesAssociesByHopital(Site hopital);
        /// <summary>
        /// Returns Site entities, where getElevagesAssociesByHopital returns ElevageAssocie records
        /// for the same argument.
        /// </summary>
        List<Site> getElevagesByHopital(Site hopital);

        // Intervention chirurgicale

        List<InterventionChirurgicale> getInterventionsBySite(Site site);
        List<InterventionChirurgicale> getInterventionsChirByAnimal(Animal animal);

        // Traitements operatoires

        List<TraitementOp> getTraitementOpByInterv(InterventionChirurgicale interv);
    }
}
