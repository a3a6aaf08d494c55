/*
 * Loads a feeding site's animals and its animal groupings ("lots") from the back end named by the
 * site's NomBD. Most back ends are web services reached through ConnexionWsHelper_Alimentation;
 * ALADIN, PORSTA and CSV_EQUINS instead use files handled by FTPHelper and
 * TraiterFicherCSV_Alimentation. GetAnimauxBySiteAndDate dispatches on NomBD and turns each
 * returned record into a site-specific Animal subtype through one GetAnimal overload per service.
 * GetLotsAnimauxParTypes dispatches the same way for lots, using small factory methods and
 * AjouterLot to fill a dictionary of sets keyed by TypeEntiteAnimal. GetLotAvecAnimaux and
 * GetAnimaux join the two results. The class keeps no state between calls, and string fields from
 * services are trimmed through GetValeurWS before they are stored.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using sime.commun_alimentation.services;

namespace sime.commun_alimentation.services
{
    /// <summary>
    /// Stateless implementation of IAnimalService. Each public method starts from a
    /// Site_Alimentation and switches on its NomBD, so supporting a new back end means adding a
    /// case to every switch that should handle it. Errors from services are reported through
    /// AfficheurMessage instead of being thrown to callers.
    /// </summary>
    public class AnimalService : IAnimalService
    {
        /// <summary>
        /// Fills the given lot with the animals of its site at the given date and returns that same
        /// lot instance. It loads every animal of the site through GetAnimauxBySiteAndDate. It then
        /// casts each one to the subtype for the site's NomBD and keeps only those that
        /// lot.Correspondre accepts. For NomBD values without a case (for example ALADIN, PORSTA or
        /// CSV_EQUINS), the lot is returned without SetAnimaux being called, even though animals
        /// were loaded.
        /// </summary>
        public sime.commun_alimentation.business.lot.AbstractLotAnimaux GetLotAvecAnimaux(sime.commun_alimentation.business.lot.AbstractLotAnimaux lot, DateTime date)
        {
            var site = lot.Site;
            // Loads the whole site; filtering by lot happens afterwards in memory, so the cost of
            // this call does not depend on the lot's size.
            var animaux = GetAnimauxBySiteAndDate(site, date);

            // The case labels must match the NomBD values used in GetAnimauxBySiteAndDate, because
            // the cast in each case assumes the animals were built by the GetAnimal overload for
            // that same back end.
            switch (site.NomBD)
            {
                
                case "TEST":
                    // Where is lazy, so the explicit cast and Correspondre run only when
                    // SetAnimaux enumerates the sequence. An animal that is not of the cast type
                    // throws InvalidCastException at that point, inside SetAnimaux, not here.
                    lot.SetAnimaux(animaux.Where(a => lot.Correspondre((sime.commun_alimentation.business.animal.AnimalTest)a)), date);
                    break;
                case "GEEDOC":
                    lot.SetAnimaux(animaux.Where(a => lot.Correspondre((sime.commun_alimentation.business.animal.AnimalGeedoc)a)), date);
                    break;

                case "GEEL":
                    lot.SetAnimaux(animaux.Where(a => lot.Correspondre((sime.commun_alimentation.business.animal.AnimalGeel)a)), date);
                    break;

                case "SIVOL":
                    lot.SetAnimaux(animaux.Where(a => lot.Correspondre((sime.commun_alimentation.business.animal.AnimalSivol)a)), date);
                    break;

                case "MARGAUB":
                    // MARGAUB animals are built as AnimalBovin by the MargauB GetAnimal overload,
                    // so this cast matches that overload's output.
                    lot.SetAnimaux(animaux.Where(a => lot.Correspondre((sime.commun_alimentation.business.animal.AnimalBovin)a)), date);
                    break;

                case "MARGAUP":
                    // MARGAUP animals are built as AnimalPorcin by the MargauP overload; both
                    // Margau back ends share lot code but have distinct animal types.
                    lot.SetAnimaux(animaux.Where(a => lot.Correspondre((sime.commun_alimentation.business.animal.AnimalPorcin)a)), date);
                    break;
                case "POISSON":
                    lot.SetAnimaux(animaux.Where(a => lot.Correspondre((sime.commun_alimentation.business.animal.AnimalPoisson)a)), date);
                    break;
                // Leaves the lot untouched, so a later IsCompositionConnue check in GetAnimaux may
                // still report the composition as unknown.
                default:
                    break;
            }

            // The lot is changed in place; the return value is the same reference the caller
            // passed in.
            return lot;
        }


        /// <summary>
        /// Returns the animals of a lot at a date, loading them only when the lot does not already
        /// know its composition for that date. When IsCompositionConnue is true, no service call is
        /// made and the lot's current Animaux are returned as they are.
        /// </summary>
        public IEnumerable<sime.commun_alimentation.business.animal.Animal> GetAnimaux(business.lot.AbstractLotAnimaux lot, DateTime date)
        {
            if (!lot.IsCompositionConnue(date)) {
                // Reassigning the parameter is harmless because GetLotAvecAnimaux returns the same
                // instance it received; the effect that matters is the SetAnimaux call inside it.
                lot = GetLotAvecAnimaux(lot,date);
            }
            return lot.Animaux;
        }


        /// <summary>
        /// Flattens GetLotsAnimauxParTypes into one set holding every lot of the site, whatever its
        /// type. Because the inner calls catch their own errors, this method returns whatever lots
        /// were collected before a failure, possibly none.
        /// </summary>
        public ISet<sime.commun_alimentation.business.lot.AbstractLotAnimaux> GetLotsAnimaux(sime.commun_alimentation.business.Site_Alimentation site, DateTime date) {
            // A HashSet merges duplicate lots according to the lots' own equality. Two equal lots
            // listed under different types therefore appear once here.
            var setGlobal = new HashSet<sime.commun_alimentation.business.lot.AbstractLotAnimaux>();
            var resultat = GetLotsAnimauxParTypes(site,date);
            // Only the values are used; the type keys, including those whose sets are empty, are
            // dropped.
            foreach (var item in resultat.Values)
            {
                setGlobal.UnionWith(item);
            }
            return setGlobal;
        }


        /// <summary>
        /// Builds a dictionary from lot type to the set of lots of that type for the site at the
        /// date. Each NomBD case adds the keys it supports, each with an empty set, and then fills
        /// them from its web service. A site whose NomBD has no lots here (TEST, GEEL, SIVOL or an
        /// unknown value) gets an empty dictionary, not one with empty sets.
        /// </summary>
        public IDictionary<sime.commun_alimentation.business.animal.TypeEntiteAnimal, ISet<sime.commun_alimentation.business.lot.AbstractLotAnimaux>> GetLotsAnimauxParTypes(sime.commun_alimentation.business.Site_Alimentation site, DateTime date)
        {
            IDictionary<sime.commun_alimentation.business.animal.TypeEntiteAnimal, ISet<sime.commun_alimentation.business.lot.AbstractLotAnimaux>> resultat = new Dictionary<sime.commun_alimentation.business.animal.TypeEntiteAnimal, ISet<sime.commun_alimentation.business.lot.AbstractLotAnimaux>>();
            
            // The try covers the whole dispatch, so a failure part way through returns a partial
            // dictionary. For example, if the GEEDOC birth-campaign call throws, the result holds
            // the filled CAMPAGNE_REPRODUCTION set and an empty CAMPAGNE_NAISSANCE set, and has no
            // LOT_EXPERIMENTAL or LOT_PHYSIQUE keys.
            try
            {

                switch (site.NomBD)
                {
                    // TEST sites have animals but no lot types, so the dictionary stays empty.
                    case "TEST":
                        break;
                    case "GEEDOC":
                        string elevage;
                        string prod;
                        string espece;
                        // IdentifiantBD must hold three ';'-separated parts: for instance
                        // "E1;P2;S3" gives elevage "E1", prod "P2" and espece "S3". Before each
                        // service call in this case, the key for that lot type is added with an
                        // empty set. AjouterLot indexes the dictionary by the lot's TypeEntite, so
                        // the key has to exist before any lot of that type is added.
                        // Dictionary.Add also means each key may be added only once per call.
                        GetIdentifiantsGeedoc(site, out elevage, out prod, out espece);

                        //Lots de campagne repro
                        resultat.Add(sime.commun_alimentation.business.animal.TypeEntiteAnimal.CAMPAGNE_REPRODUCTION, new HashSet<sime.commun_alimentation.business.lot.AbstractLotAnimaux>());
                        // Campaigns are asked for at the requested date; a null array from the
                        // service is treated like an empty one.
                        sime.ServiceReferenceGeedoc.campagne[] wsCampagnesRepro = sime.commun_alimentation.helper.ConnexionWsHelper_Alimentation.WsGeedoc.getCampagneReproAtDateByElevage(elevage, prod, espece, date);
                         if (wsCampagnesRepro != null) {
                            foreach (var wsCampagneRepro in wsCampagnesRepro)
                            {
                                // GetLotCampagne picks the reproduction subtype from the type
                                // passed here, and AjouterLot files the lot under that lot's own
                                // TypeEntite.
                                AjouterLot(resultat,GetLotCampagne(site, sime.commun_alimentation.business.animal.TypeEntiteAnimal.CAMPAGNE_REPRODUCTION, wsCampagneRepro));
                            }
                         }
                        //Lots de campagne naissance
                        resultat.Add(sime.commun_alimentation.business.animal.TypeEntiteAnimal.CAMPAGNE_NAISSANCE, new HashSet<sime.commun_alimentation.business.lot.AbstractLotAnimaux>());
                        sime.ServiceReferenceGeedoc.campagne[] wsCampagnesNais = sime.commun_alimentation.helper.ConnexionWsHelper_Alimentation.WsGeedoc.getCampagneNaisAtDateByElevage(elevage, prod, espece, date);
                        if (wsCampagnesNais != null) {
                        foreach (var wsCampagneNais in wsCampagnesNais)
                            {
                                AjouterLot(resultat,GetLotCampagne(site, sime.commun_alimentation.business.animal.TypeEntiteAnimal.CAMPAGNE_NAISSANCE, wsCampagneNais));
                            }
                        }
                        //Lots de protocoles exp
                        resultat.Add(sime.commun_alimentation.business.animal.TypeEntiteAnimal.LOT_EXPERIMENTAL, new HashSet<sime.commun_alimentation.business.lot.AbstractLotAnimaux>());
                        // Experimental lots are fetched per protocol, so this case makes one extra
                        // web call for each protocol that has a non-blank nomExpe.
                        sime.ServiceReferenceGeedoc.definitionExpe[] wsProtocoles = sime.commun_alimentation.helper.ConnexionWsHelper_Alimentation.WsGeedoc.getProtocolesAtDateByElevage(elevage, prod, espece, date);

                        if (wsProtocoles != null)
                        {
                            foreach (var wsProtocole in wsProtocoles)
                            {
                                // The blank check uses the raw value, and the service is then
                                // queried with the trimmed code. A protocol whose name is only
                                // spaces is skipped without a call.
                                if (!string.IsNullOrWhiteSpace(wsProtocole.nomExpe))
                                {
                                    string codeProtocole = GetValeurWS(wsProtocole.nomExpe);
                                    
                                    //Lots d'expes
                                    sime.ServiceReferenceGeedoc.lotExpe[] wsLotsExpe = sime.commun_alimentation.helper.ConnexionWsHelper_Alimentation.WsGeedoc.getLotsExperimentauxAtDateByElevage(elevage, prod, espece, codeProtocole, date);

                                    if (wsLotsExpe != null)
                                    {
                                        
                                        foreach (var wsLotExpe in wsLotsExpe)
                                        {
                                            // The protocol record is passed along so the built lot
                                            // carries both protocol and lot codes and labels.
                                            AjouterLot(resultat, GetLotExperimental(site, wsProtocole, wsLotExpe));
                                        }
                                    }
                                }
                            }
                        }

                        //Lots de lots physiques
                        resultat.Add(sime.commun_alimentation.business.animal.TypeEntiteAnimal.LOT_PHYSIQUE, new HashSet<sime.commun_alimentation.business.lot.AbstractLotAnimaux>());
                        // Physical lots come from a single call for the whole farm at the date,
                        // with no per-protocol loop.
                        sime.ServiceReferenceGeedoc.lotPhysique[] wsLotsPhy = sime.commun_alimentation.helper.ConnexionWsHelper_Alimentation.WsGeedoc.getLotsPhysiquesAtDateByElevage(elevage, prod, espece, date);

                        if (wsLotsPhy != null)
                        {
                            foreach (var wsLotPhy in wsLotsPhy)
                            {
                                AjouterLot(resultat, GetLotPhysique(site, wsLotPhy));
                            }
                        }

                        break;
                    case "MARGAUB":
                        // For MARGAUB, IdentifiantBD is sent unchanged as the farm identifier,
                        // with no splitting.
                        string elevageMargauB = site.IdentifiantBD;

                        //Lots d'expes
                        resultat.Add(sime.commun_alimentation.business.animal.TypeEntiteAnimal.LOT_EXPERIMENTAL, new HashSet<sime.commun_alimentation.business.lot.AbstractLotAnimaux>());
                        // Unlike GEEDOC, MargauB returns experimental lots with their protocol
                        // codes already included, so one call is enough and no protocol loop is
                        // needed.
                        sime.ServiceReferenceMargauB.lotExperimental[] wsLotsExpeBovin = sime.commun_alimentation.helper.ConnexionWsHelper_Alimentation.WsMargauB.getLotsExperimentauxAtDateByElevage(elevageMargauB, date);
                        if (wsLotsExpeBovin != null)
                        {
                            foreach (var wsLotExpeBovin in wsLotsExpeBovin)
                            {
                                AjouterLot(resultat, GetLotExperimental(site, wsLotExpeBovin));
                            }
                        }

                        //Lots virtuels
                        resultat.Add(sime.commun_alimentation.business.animal.TypeEntiteAnimal.LOT_VIRTUEL, new HashSet<sime.commun_alimentation.business.lot.AbstractLotAnimaux>());
                        sime.ServiceReferenceMargauB.lotVirtuel[] wsLotsVirtuels = sime.commun_alimentation.helper.ConnexionWsHelper_Alimentation.WsMargauB.getLotsVirtuelsAtDateByElevage(elevageMargauB, date);
                        if (wsLotsVirtuels != null)
                        {
                            foreach (var wsLotVirtuel in wsLotsVirtuels)
                            {
                                AjouterLot(resultat, GetLotVirtuel(site, wsLotVirtuel));
                            }
                        }
                        //Lots de localisation
                        resultat.Add(sime.commun_alimentation.business.animal.TypeEntiteAnimal.LOCALISATION, new HashSet<sime.commun_alimentation.business.lot.AbstractLotAnimaux>());
                        // Each localisation record becomes one lot that carries both a building
                        // and a location code; GetLotLocalisation skips records whose c_lot is
                        // blank.
                        sime.ServiceReferenceMargauB.localisation[] wsLocalisations = sime.commun_alimentation.helper.ConnexionWsHelper_Alimentation.WsMargauB.getLocalisationsAtDateByElevage(elevageMargauB, date);
                        if (wsLocalisations != null)
                        {
                            foreach (var wsLocalisation in wsLocalisations)
                            {
                                AjouterLot(resultat, GetLotLocalisation(site, wsLocalisation));
                            }
                        }

                        break;
                    case "MARGAUP":
                        // MARGAUP only supports experimental lots, so only the LOT_EXPERIMENTAL
                        // key is added for it.
                        string elevageMargauP = site.IdentifiantBD;

                        //Lots d'expes
                        resultat.Add(sime.commun_alimentation.business.animal.TypeEntiteAnimal.LOT_EXPERIMENTAL, new HashSet<sime.commun_alimentation.business.lot.AbstractLotAnimaux>());
                        // No date is passed to either MargauP call, so the MargauP lots returned
                        // do not depend on the requested date.
                        sime.ServiceReferenceMargauP.protocole[] wsProtocolesP = sime.commun_alimentation.helper.ConnexionWsHelper_Alimentation.WsMargauP.getProtocolesByElevage(elevageMargauP);
                        if (wsProtocolesP != null)
                        {
                            foreach (var wsProtocole in wsProtocolesP)
                            {
                               if (!string.IsNullOrWhiteSpace(wsProtocole.c_proto))
                                {
                                    // The trimmed protocol code is both sent to the service and
                                    // later stored on each lot by GetLotExperimental.
                                    string codeProtocole = GetValeurWS(wsProtocole.c_proto);
                                    //Lots d'expes
                                    sime.ServiceReferenceMargauP.lotExperimental[] wsLotsExpe = sime.commun_alimentation.helper.ConnexionWsHelper_Alimentation.WsMargauP.getLotsExperimentauxByElevageProtocole(elevageMargauP, codeProtocole);

                                    if (wsLotsExpe != null)
                                    {

                                        foreach (var wsLotExpe in wsLotsExpe)
                                        {
                                            AjouterLot(resultat, GetLotExperimental(site, wsProtocole, wsLotExpe));
                                        }
                                    }
                                }
                            }
                        }
                        break;
                    case "POISSON":
                        // int.Parse throws FormatException when IdentifiantBD is not an integer.
                        // The catch below reports that before any key has been added, leaving the
                        // dictionary empty.
                        int idElevage = int.Parse(site.IdentifiantBD);

                        // ZONE
                        resultat.Add(sime.commun_alimentation.business.animal.TypeEntiteAnimal.ZONE, new HashSet<sime.commun_alimentation.business.lot.AbstractLotAnimaux>());
                        // Zones and basins are fetched without the date, while experimentations,
                        // tests and fish lots below are fetched at the date.
                        sime.ServiceReferencePoisson.zone[] wsZonesP = sime.commun_alimentation.helper.ConnexionWsHelper_Alimentation.WsPoisson.getZonesAtElevage(idElevage);
                        if (wsZonesP != null)
                        {
                            foreach (var wsZone in wsZonesP)
                            {
                                AjouterLot(resultat, GetLotZone(site, wsZone));
                            }
                        }

                
                        // BASSIN
                        resultat.Add(sime.commun_alimentation.business.animal.TypeEntiteAnimal.BASSIN, new HashSet<sime.commun_alimentation.business.lot.AbstractLotAnimaux>());
                        sime.ServiceReferencePoisson.bassin[] wsBassins = sime.commun_alimentation.helper.ConnexionWsHelper_Alimentation.WsPoisson.getBassinsAtElevage(idElevage);
                        if (wsBassins != null)
                        {
                            foreach (var wsBassin in wsBassins)
                            {
                                AjouterLot(resultat, GetLotBassin(site, wsBassin));
                            }
                        }

                        // EXPERIMENTATION
                        resultat.Add(sime.commun_alimentation.business.animal.TypeEntiteAnimal.EXPERIMENTATION, new HashSet<sime.commun_alimentation.business.lot.AbstractLotAnimaux>());
                        sime.ServiceReferencePoisson.experimentation[] wsExperimentations = sime.commun_alimentation.helper.ConnexionWsHelper_Alimentation.WsPoisson.getExpesByDateAtElevage(idElevage, date);
                        if (wsExperimentations != null)
                        {
                            foreach (var wsExperimentation in wsExperimentations)
                            {
                                // Each fish-service lot type has its own factory, and each factory
                                // only checks its record for null because the identifiers are
                                // integers.
                                AjouterLot(resultat, GetLotExperimentation(site, wsExperimentation));
                            }
                        }

                        // TEST
                        resultat.Add(sime.commun_alimentation.business.animal.TypeEntiteAnimal.TEST, new HashSet<sime.commun_alimentation.business.lot.AbstractLotAnimaux>());
                        sime.ServiceReferencePoisson.test[] wsTests = sime.commun_alimentation.helper.ConnexionWsHelper_Alimentation.WsPoisson.getTestsByDateAtElevage(idElevage, date);
                        if (wsTests != null)
                        {
                            foreach (var wsTest in wsTests)
                            {
                                AjouterLot(resultat, GetLotTest(site, wsTest));
                            }
                        }

                        // LOT POISSONS
                        resultat.Add(sime.commun_alimentation.business.animal.TypeEntiteAnimal.LOT_POISSONS, new HashSet<sime.commun_alimentation.business.lot.AbstractLotAnimaux>());
                        sime.ServiceReferencePoisson.lot[] wsLotsPoissons = sime.commun_alimentation.helper.ConnexionWsHelper_Alimentation.WsPoisson.getLotsByDateAtElevage(idElevage, date);
                        if (wsLotsPoissons != null)
                        {
                            foreach (var wsLotPoissons in wsLotsPoissons)
                            {
                                AjouterLot(resultat, GetLotPoissons(site, wsLotPoissons));
                            }
                        }
                        // Five keys are added for POISSON: ZONE, BASSIN, EXPERIMENTATION, TEST and
                        // LOT_POISSONS.
                        break;
                    default:
                        break;
                }
            }
            catch (Exception e)
            {
                // Any exception, from a web call, identifier parsing or a missing dictionary key,
                // is shown to the user and swallowed. The caller cannot tell a failed load from a
                // site that has few lots.
                sime.commun.helper.AfficheurMessage.Instance.AfficherMessageErreur("Erreur lors de la recherche des lots d'animaux : " + e.Message, null, null);
            }

            return resultat;
        }


        /// <summary>
        /// Builds a GEEDOC experimental lot from a protocol and one of its lots. It returns null
        /// unless both records exist and both codes (nomExpe and lotExpe1) are non-blank; labels
        /// may be empty. A null result is dropped by AjouterLot.
        /// </summary>
        private sime.commun_alimentation.business.lot.LotExperimental GetLotExperimental(sime.commun_alimentation.business.Site_Alimentation site, sime.ServiceReferenceGeedoc.definitionExpe wsProtocole, sime.ServiceReferenceGeedoc.lotExpe wsLotExperimental)
        {
            sime.commun_alimentation.business.lot.LotExperimental lot = null;
            if (wsProtocole != null && wsLotExperimental != null 
                && !string.IsNullOrWhiteSpace(wsProtocole.nomExpe) && !string.IsNullOrWhiteSpace(wsLotExperimental.lotExpe1))
            {
                // Codes and labels are trimmed; a null label becomes an empty string through
                // GetValeurWS.
                string codeProto = GetValeurWS(wsProtocole.nomExpe);
                string libProto = GetValeurWS(wsProtocole.libExpe);
                string codeLot = GetValeurWS(wsLotExperimental.lotExpe1);
                string libLot = GetValeurWS(wsLotExperimental.libLotExpe);

                lot = new sime.commun_alimentation.business.lot.LotExperimental(site, codeProto, libProto, codeLot, libLot);
            }

            return lot;
        }

        /// <summary>
        /// MargauB variant that reads protocol and lot fields from the same record. It returns null
        /// when the record is null or when c_proto or c_exp is blank.
        /// </summary>
        private sime.commun_alimentation.business.lot.LotExperimental GetLotExperimental(sime.commun_alimentation.business.Site_Alimentation site, sime.ServiceReferenceMargauB.lotExperimental wsLotExperimental)
        {
            sime.commun_alimentation.business.lot.LotExperimental lot = null;
            if (wsLotExperimental != null  
                && !string.IsNullOrWhiteSpace(wsLotExperimental.c_proto) && !string.IsNullOrWhiteSpace(wsLotExperimental.c_exp))
            {
                string codeProto = GetValeurWS(wsLotExperimental.c_proto);
                string libProto = GetValeurWS(wsLotExperimental.l_proto);
                string codeLot = GetValeurWS(wsLotExperimental.c_exp);
                string libLot = GetValeurWS(wsLotExperimental.l_exp);

                lot = new sime.commun_alimentation.business.lot.LotExperimental(site, codeProto, libProto, codeLot, libLot);
            }

            return lot;
        }

        /// <summary>
        /// MargauP variant that takes the protocol code and label from the protocol record and the
        /// lot code and label from the lot record. The null and blank rules are the same as in the
        /// GEEDOC overload.
        /// </summary>
        private sime.commun_alimentation.business.lot.LotExperimental GetLotExperimental(sime.commun_alimentation.business.Site_Alimentation site, sime.ServiceReferenceMargauP.protocole wsProtocole, sime.ServiceReferenceMargauP.lotExperimental wsLotExperimental)
        {
            sime.commun_alimentation.business.lot.LotExperimental lot = null;
            if (wsProtocole != null && wsLotExperimental != null 
                && !string.IsNullOrWhiteSpace(wsProtocole.c_proto) && !string.IsNullOrWhiteSpace(wsLotExperimental.c_exp))
            {
                string codeProto = GetValeurWS(wsProtocole.c_proto);
                string libProto = GetValeurWS(wsProtocole.l_proto);
                string codeLot = GetValeurWS(wsLotExperimental.c_exp);
                string libLot = GetValeurWS(wsLotExperimental.l_exp);

                lot = new sime.commun_alimentation.business.lot.LotExperimental(site, codeProto, libProto, codeLot, libLot);
            }

            return lot;
        }

        /// <summary>
        /// Builds a MargauB virtual lot from its code and label; it returns null when the record is
        /// null or its code is blank.
        /// </summary>
        private sime.commun_alimentation.business.lot.LotVirtuel GetLotVirtuel(sime.commun_alimentation.business.Site_Alimentation site, sime.ServiceReferenceMargauB.lotVirtuel wsLotVirtuel)
        {
            sime.commun_alimentation.business.lot.LotVirtuel lot = null;
            if (wsLotVirtuel != null && !string.IsNullOrWhiteSpace(wsLotVirtuel.code))
            {
                string code = GetValeurWS(wsLotVirtuel.code);
                string lib = GetValeurWS(wsLotVirtuel.libelle);

                lot = new sime.commun_alimentation.business.lot.LotVirtuel(site, code, lib);
            }

            return lot;
        }
        /// <summary>
        /// Builds a GEEDOC physical lot; it returns null when the record is null or lotPhysique1 is
        /// blank.
        /// </summary>
        private sime.commun_alimentation.business.lot.LotPhysique GetLotPhysique(sime.commun_alimentation.business.Site_Alimentation site, sime.ServiceReferenceGeedoc.lotPhysique wsLotPhysique)
        {
            sime.commun_alimentation.business.lot.LotPhysique lot = null;
            if (wsLotPhysique != null && !string.IsNullOrWhiteSpace(wsLotPhysique.lotPhysique1))
            {
                string code = GetValeurWS(wsLotPhysique.lotPhysique1);
                string lib = GetValeurWS(wsLotPhysique.libLotPhysique);

                lot = new sime.commun_alimentation.business.lot.LotPhysique(site, code, lib);
            }

            return lot;
        }
        /// <summary>
        /// Builds a birth or reproduction campaign lot, choosing the concrete class from typeLot. A
        /// record is accepted when either campagne1 or saison is non-blank, so a lot can have an
        /// empty code and only a season. Any typeLot other than the two campaign types returns
        /// null, so the caller skips it.
        /// </summary>
        private sime.commun_alimentation.business.lot.AbstractLotCampagne GetLotCampagne(sime.commun_alimentation.business.Site_Alimentation site, sime.commun_alimentation.business.animal.TypeEntiteAnimal typeLot, sime.ServiceReferenceGeedoc.campagne wsCampagne)
        {
            sime.commun_alimentation.business.lot.AbstractLotCampagne lot = null;
            if (wsCampagne != null && (!string.IsNullOrWhiteSpace(wsCampagne.campagne1) || !string.IsNullOrWhiteSpace(wsCampagne.saison)))
            {
                string code = GetValeurWS(wsCampagne.campagne1);
                string lib = GetValeurWS(wsCampagne.libCampagne);
                string saison = GetValeurWS(wsCampagne.saison);

                // The constant is compared with Equals, so the same instance of the constant must
                // be passed as in the calling code for the branch to match.
                if (sime.commun_alimentation.business.animal.TypeEntiteAnimal.CAMPAGNE_NAISSANCE.Equals(typeLot))
                {
                    lot = new sime.commun_alimentation.business.lot.LotCampagneNaissance(site, code, lib,saison);
                }
                else if (sime.commun_alimentation.business.animal.TypeEntiteAnimal.CAMPAGNE_REPRODUCTION.Equals(typeLot))
                {
                    lot = new sime.commun_alimentation.business.lot.LotCampagneReproduction(site, code, lib,saison);
                }
            }

            return lot;
        }

        /// <summary>
        /// Builds a MargauB localisation lot that holds both the building code and label and the
        /// location code and label. Only c_lot is required to be non-blank; the building fields may
        /// be empty.
        /// </summary>
        private sime.commun_alimentation.business.lot.LotLocalisation GetLotLocalisation(sime.commun_alimentation.business.Site_Alimentation site, sime.ServiceReferenceMargauB.localisation wsLocalisation)
        {
            sime.commun_alimentation.business.lot.LotLocalisation lot = null;
            if (wsLocalisation != null && !string.IsNullOrWhiteSpace(wsLocalisation.c_lot))
            {
                string lc_bati = GetValeurWS(wsLocalisation.c_bati);
                string lc_libbati = GetValeurWS(wsLocalisation.l_bati);

                string lc_loc = GetValeurWS(wsLocalisation.c_lot);
                string lc_libloc = GetValeurWS(wsLocalisation.l_lot);

                lot = new sime.commun_alimentation.business.lot.LotLocalisation(site, lc_bati, lc_libbati, lc_loc, lc_libloc);
            }

            return lot;
        }

        #region POISSON
        /// <summary>
        /// Builds a zone lot from the fish service's integer zone id and its trimmed name. Only a
        /// null record is rejected, so a zone with an empty name still becomes a lot.
        /// </summary>
        private sime.commun_alimentation.business.lot.LotZone GetLotZone(sime.commun_alimentation.business.Site_Alimentation site, sime.ServiceReferencePoisson.zone wsZone)
        {
            sime.commun_alimentation.business.lot.LotZone lot = null;
            if (wsZone != null)
            {
                int idZone = wsZone.idZone;
                string nomZone = GetValeurWS(wsZone.nomZone);

                lot = new sime.commun_alimentation.business.lot.LotZone(site, idZone, nomZone);
            }

            return lot;
        }

        /// <summary>
        /// Builds a basin lot in the same way as zones: integer id, trimmed name, and null only for
        /// a null record.
        /// </summary>
        private sime.commun_alimentation.business.lot.LotBassin GetLotBassin(sime.commun_alimentation.business.Site_Alimentation site, sime.ServiceReferencePoisson.bassin wsBassin)
        {
            sime.commun_alimentation.business.lot.LotBassin lot = null;
            if (wsBassin != null)
            {
                int idBassin = wsBassin.idBassin;
                string nomBassin = GetValeurWS(wsBassin.nomBassin);

                lot = new sime.commun_alimentation.business.lot.LotBassin(site, idBassin, nomBassin);
            }

            return lot;
        }

        /// <summary>
        /// Builds an experimentation lot from its integer id and trimmed name; it returns null only
        /// when the record is null.
        /// </summary>
        private sime.commun_alimentation.business.lot.LotExperimentation GetLotExperimentation(sime.commun_alimentation.business.Site_Alimentation site, sime.ServiceReferencePoisson.experimentation wsExperimentation)
        {
            sime.commun_alimentation.business.lot.LotExperimentation lot = null;
            if (wsExperimentation != null)
            {
                int idExperimentation = wsExperimentation.idExperimentation;
                string nomExperimentation = GetValeurWS(wsExperimentation.nomExperimentation);

                lot = new sime.commun_alimentation.business.lot.LotExperimentation(site, idExperimentation, nomExperimentation);
            }

            return lot;
        }

        /// <summary>
        /// Builds a fish-service test lot from its integer id and trimmed name; it returns null
        /// only when the record is null.
        /// </summary>
        private sime.commun_alimentation.business.lot.LotTest GetLotTest(sime.commun_alimentation.business.Site_Alimentation site, sime.ServiceReferencePoisson.test wsTest)
        {
            sime.commun_alimentation.business.lot.LotTest lot = null;
            if (wsTest != null)
            {
                int idTest = wsTest.idTest;
                string nomTest = GetValeurWS(wsTest.nomTest);

                lot = new sime.commun_alimentation.business.lot.LotTest(site, idTest, nomTest);
            }

            return lot;
        }
        /// <summary>
        /// Builds a fish lot from the service's lot id and name. These lots are stored under the
        /// LOT_POISSONS key prepared by the POISSON case.
        /// </summary>
        private sime.commun_alimentation.business.lot.LotPoissons GetLotPoissons(sime.commun_alimentation.business.Site_Alimentation site, sime.ServiceReferencePoisson.lot wsLotPoissons)
        {
            sime.commun_alimentation.business.lot.LotPoissons lot = null;
            if (wsLotPoissons != null)
            {
                int idLotPoissons = wsLotPoissons.idLot;
                string nomLotPoissons = GetValeurWS(wsLotPoissons.nomLot);

                lot = new sime.commun_alimentation.business.lot.LotPoissons(site, idLotPoissons, nomLotPoissons);
            }

            return lot;
        }
        #endregion
        /// <summary>
        /// Adds a lot to the set for its own TypeEntite and ignores null, which is how factory
        /// methods reject incomplete records. The key must already exist, or the indexer throws
        /// KeyNotFoundException. Because the target is a set, a lot equal to one already present is
        /// not added again.
        /// </summary>
        private void AjouterLot (IDictionary<sime.commun_alimentation.business.animal.TypeEntiteAnimal, ISet<sime.commun_alimentation.business.lot.AbstractLotAnimaux>> listeLots, sime.commun_alimentation.business.lot.AbstractLotAnimaux lot) {
            if (lot != null)
            {
                listeLots[lot.TypeEntite].Add(lot);
            }
        }

        /// <summary>
        /// Returns all animals of a site at a date as site-specific Animal subtypes. For the
        /// web-service back ends, a date equal to DateTime.Today calls the "current animals"
        /// operation; any other date calls the "at date" operation. File back ends pass the date
        /// only to the equine parser. TEST ignores the date entirely.
        /// </summary>
        public List<sime.commun_alimentation.business.animal.Animal> GetAnimauxBySiteAndDate(sime.commun_alimentation.business.Site_Alimentation site, DateTime date)
        {
            List<sime.commun_alimentation.business.animal.Animal> resultat = new List<sime.commun_alimentation.business.animal.Animal>();
            // DateTime.Equals compares the full value including time. DateTime.Now at 14:30 today
            // is therefore not equal to DateTime.Today, and the at-date operation is used with
            // that time.
            bool isToday = date.Equals(DateTime.Today);
            try
            {

                switch (site.NomBD)
                {
                    case "GEEDOC":
                        string elevage;
                        string prod;
                        string espece;
                        // IdentifiantBD is split into three parts, as in the lot lookup; fewer
                        // than three parts throws IndexOutOfRangeException, which the catch
                        // reports.
                        GetIdentifiantsGeedoc(site, out elevage, out prod, out espece);
                        var wsResultGeedoc = isToday ? sime.commun_alimentation.helper.ConnexionWsHelper_Alimentation.WsGeedoc.getAnimauxByElevage(elevage, prod, espece) : sime.commun_alimentation.helper.ConnexionWsHelper_Alimentation.WsGeedoc.getAnimauxAtDateByElevage(elevage, prod, espece, date);
                        if (wsResultGeedoc != null)
                        {
                            foreach (var animalWsGeedoc in wsResultGeedoc)
                            {
                                // Animals are added one by one, so if mapping fails part way, the
                                // animals already mapped stay in the returned list.
                                resultat.Add(GetAnimal(animalWsGeedoc, site));
                            }
                        }
                        break;
                    case "GEEL":
                        // GEEL sends IdentifiantBD unchanged, and its at-date operation takes the
                        // farm identifier followed by the date.
                        string idElevage = site.IdentifiantBD;
                        var wsResultGeel = isToday ? sime.commun_alimentation.helper.ConnexionWsHelper_Alimentation.WsGeel.getAnimauxByElevage(idElevage) : sime.commun_alimentation.helper.ConnexionWsHelper_Alimentation.WsGeel.getAnimauxByElevageAtDate(idElevage, date);
                        if (wsResultGeel != null)
                        {
                            foreach (var animalWsGeel in wsResultGeel)
                            {
                                resultat.Add(GetAnimal(animalWsGeel, site));
                            }
                        }
                        break;
                    case "MARGAUB":
                        string idElevageMargauB = site.IdentifiantBD;
                        var wsResultBovin = isToday ? sime.commun_alimentation.helper.ConnexionWsHelper_Alimentation.WsMargauB.getAnimauxByElevage(idElevageMargauB) : sime.commun_alimentation.helper.ConnexionWsHelper_Alimentation.WsMargauB.getAnimauxAtDateByElevage(idElevageMargauB, date);
                        if (wsResultBovin != null)
                        {
                            foreach (var animalWsBovin in wsResultBovin)
                            {
                                resultat.Add(GetAnimal(animalWsBovin, site));
                            }
                        }
                        break;
                    case "MARGAUP":
                        string idElevageMargauP = site.IdentifiantBD;
                        var wsResultPorcin = isToday ? sime.commun_alimentation.helper.ConnexionWsHelper_Alimentation.WsMargauP.getAnimauxByElevage(idElevageMargauP) : sime.commun_alimentation.helper.ConnexionWsHelper_Alimentation.WsMargauP.getAnimauxAtDateByElevage(idElevageMargauP, date);
                        if (wsResultPorcin != null)
                        {
                            foreach (var animalWsPorcin in wsResultPorcin)
                            {
                                resultat.Add(GetAnimal(animalWsPorcin, site));
                            }
                        }
                        break;
                    case "POISSON":
                        // The fish service takes an integer unit id; a non-numeric IdentifiantBD
                        // throws FormatException before any call is made.
                        int idElevagePoisson = int.Parse(site.IdentifiantBD);
                        var wsResultPoisson = isToday ? sime.commun_alimentation.helper.ConnexionWsHelper_Alimentation.WsPoisson.getAnimauxByUnite(idElevagePoisson) : sime.commun_alimentation.helper.ConnexionWsHelper_Alimentation.WsPoisson.getAnimauxByUniteByDate(idElevagePoisson, date);
                        if (wsResultPoisson != null)
                        {
                            foreach (var animalWsPoisson in wsResultPoisson)
                            {
                                resultat.Add(GetAnimal(animalWsPoisson, site));
                            }
                        }
                        break;
                    case "SIVOL":
                        string elevageS;
                        string especeS;
                        // SIVOL needs two ';'-separated parts, farm then species; for instance
                        // "E1;S2" gives elevageS "E1" and especeS "S2".
                        GetIdentifiantsSivol(site, out elevageS, out especeS);
                        var wsResultS = isToday ? sime.commun_alimentation.helper.ConnexionWsHelper_Alimentation.WsSivol.getAnimauxByElevage(elevageS, especeS) : sime.commun_alimentation.helper.ConnexionWsHelper_Alimentation.WsSivol.getAnimauxAtDateByElevage(elevageS, especeS, date);
                        if (wsResultS != null)
                        {
                            foreach (var animalWs in wsResultS)
                            {
                                resultat.Add(GetAnimal(animalWs, site));
                            }
                        }
                        break;
                    case "TEST":
                        // TEST uses a single call by integer farm id with no date variant, so
                        // every date returns the same animals.
                        int idElevageTest = int.Parse(site.IdentifiantBD);
                        sime.ServiceReferenceAldaren.animalV2[] wsAnimauxV2 = sime.commun_alimentation.helper.ConnexionWsHelper_Alimentation.WsTest.getAnimauxV2ByElevageId(idElevageTest);
                        if (wsAnimauxV2 != null)
                        {
                            foreach (var animalWs in wsAnimauxV2)
                            {
                                resultat.Add(GetAnimal(animalWs, site));
                            }
                        }
                        break;
                    case "ALADIN":
                        // Maps IdentifiantBD values to data file names. A site whose IdentifiantBD
                        // is not a key gets an empty list from GetAnimauxFTP without any file
                        // access.
                        var fichiersParElevageAladin = new Dictionary<string, string>()
                        {
                            {"LAQUEUILLE_ALLAITANT", sime.commun.helper.Constantes.NOM_FICHIER_LAQUEUILLE_ALLAITANT}
                            ,{"LAQUEUILLE_OVINS", sime.commun.helper.Constantes.NOM_FICHIER_LAQUEUILLE_OVINS }
                            ,{"MARCENAT_LAIT", sime.commun.helper.Constantes.NOM_FICHIER_MARCENAT }
                            ,{"THEIX_ANNEXE", sime.commun.helper.Constantes.NOM_FICHIER_THEIX_ANNEXE }
                            ,{"THEIX_BOVINS", sime.commun.helper.Constantes.NOM_FICHIER_THEIX_BOVINS }
                            ,{"THEIX_LAITIER", sime.commun.helper.Constantes.NOM_FICHIER_THEIX_LAITIER }
                            ,{"THEIX_OVINS", sime.commun.helper.Constantes.NOM_FICHIER_THEIX_OVINS }
                            ,{"MIRECOURT", sime.commun.helper.Constantes.NOM_FICHIER_ASTER_MIRECOURT }
                        };
                        // Replaces the list created above with the one read from the file.
                        resultat = GetAnimauxFTP("ALADIN",site, fichiersParElevageAladin,date);

                        break;
                    case "PORSTA":
                        var fichiersParElevagePorsta = new Dictionary<string, string>()
                        {
                            {"LERHEU", sime.commun.helper.Constantes.NOM_FICHIER_LERHEU}
                        };
                        resultat = GetAnimauxFTP("PORSTA", site, fichiersParElevagePorsta,date);

                        break;

                        case "CSV_EQUINS":
                        // The equine back end needs two files, so both names are packed into one
                        // dictionary value joined by '/', and GetAnimauxFTP splits them back with
                        // the same separator. This relies on neither file name containing '/'.
                        char sep = '/';
                        var fichiersParElevageEquins = new Dictionary<string, string>()
                        {
                            {"UEPAO_EQUINS", sime.commun.helper.Constantes.NOM_FICHIER_UEPAO_EQUIN+sep + sime.commun.helper.Constantes.NOM_FICHIER_UEPAO_EQUIN_LOGEMENT}
                            
                        };
                        // The separator passed here must be the one used to build the dictionary
                        // value above.
                        resultat = GetAnimauxFTP("CSV_EQUINS", site, fichiersParElevageEquins, date,sep);

                        break;
                    default:
                        break;
                }
            }
            catch (Exception e)
            {
                // Failures from services, files or identifier parsing are shown to the user and
                // swallowed. The method then returns the animals collected so far, which is an
                // empty list for the file back ends because their result is assigned only after
                // parsing succeeds.
                sime.commun.helper.AfficheurMessage.Instance.AfficherMessageErreur("Erreur lors de la recherche des animaux : " + e.Message, null, null);
            }

            return resultat;
        }


        /// <summary>
        /// Maps a GEEDOC animal record to AnimalGeedoc. The animal key is idAnimal, elvNe and the
        /// site's species code joined by ';'; for example id "123", birth farm "F9" and species
        /// "OV" give "123;F9;OV". Numero comes from the RFID field. Optional dates are copied only
        /// when Utilitaire.IsDateNull reports them as set; otherwise those properties are not
        /// assigned.
        /// </summary>
        private sime.commun_alimentation.business.animal.Animal GetAnimal(sime.ServiceReferenceGeedoc.animal animalWs, sime.commun_alimentation.business.Site_Alimentation site)
        {
            sime.commun_alimentation.business.animal.AnimalGeedoc ag = new sime.commun_alimentation.business.animal.AnimalGeedoc(site, GetValeurWS(animalWs.idAnimal) + ";" + GetValeurWS(animalWs.elvNe) + ";" + site.Espece.Code);
            ag.Numero = GetValeurWS(animalWs.rfid);
            ag.DateNaissance = animalWs.dateNais;
            // Service sex codes are "1" for male and "2" for female; any other value, including an
            // empty one from a null field, becomes "N/A".
            switch (GetValeurWS(animalWs.sexe))
            {
                case "1":
                    ag.Sexe = "M";
                    break;
                case "2":
                    ag.Sexe = "F";
                    break;
                default:
                    ag.Sexe = "N/A";
                    break;
            }
            if (!sime.commun.helper.Utilitaire.IsDateNull(animalWs.dateDernierePesee))
                ag.DATE_pesee = animalWs.dateDernierePesee;
            if (!sime.commun.helper.Utilitaire.IsDateNull(animalWs.dateEtatPhysio))
                ag.DATE_EtatPhysio = animalWs.dateEtatPhysio;
            if (!sime.commun.helper.Utilitaire.IsDateNull(animalWs.dateRepro))
                ag.DATE_repro = animalWs.dateRepro;
            ag.ElvNe = GetValeurWS(animalWs.elvNe);
            ag.EtatPhysio = GetValeurWS(animalWs.etatPhysio);
            ag.Famille = GetValeurWS(animalWs.famille);
            ag.GroupeMiseBas = GetValeurWS(animalWs.groupeMiseBas);
            ag.IdAnimal = GetValeurWS(animalWs.idAnimal);
            ag.Ipg = GetValeurWS(animalWs.ipg);
            ag.Lignee = GetValeurWS(animalWs.lignee);
            ag.LotLutte = GetValeurWS(animalWs.lotLutte);
            ag.Millesime = GetValeurWS(animalWs.millesime);
            ag.TypGen = GetValeurWS(animalWs.typGen);
            ag.ModeAllaitement = GetValeurWS(animalWs.modAllaite);
            ag.Reproducteur = GetValeurWS(animalWs.repro);
            if (!sime.commun.helper.Utilitaire.IsDateNull(animalWs.dateSortie))
                ag.DATE_Sortie = animalWs.dateSortie;
            ag.CodePesee = GetValeurWS(animalWs.codePesee);
            ag.LotPesee = GetValeurWS(animalWs.lotPesee);
            if (!sime.commun.helper.Utilitaire.IsDateNull(animalWs.dateDepart))
                ag.DATE_Depart = animalWs.dateDepart;
            ag.CodeDepart = GetValeurWS(animalWs.codeDepart);
            ag.CauseDepart = GetValeurWS(animalWs.causeDepart);
            ag.LibCodeDepart = GetValeurWS(animalWs.libCodeDepart);
            ag.LibCauseDepart = GetValeurWS(animalWs.libCauseDepart);
            ag.GroupeDepart = GetValeurWS(animalWs.groupeDepart);
            ag.LibGroupeDepart = GetValeurWS(animalWs.libGroupeDepart);
            ag.ReproActif = GetValeurWS(animalWs.reproActif);
            if (!sime.commun.helper.Utilitaire.IsDateNull(animalWs.dateArriveeLotExpe))
                ag.DATE_ArriveeLotExpe = animalWs.dateArriveeLotExpe;
            if (!sime.commun.helper.Utilitaire.IsDateNull(animalWs.dateSortieLotExpe))
                ag.DATE_SortieLotExpe = animalWs.dateSortieLotExpe;
            ag.CampagneRepro = GetValeurWS(animalWs.campagneRepro);
            ag.SaisonRepro = GetValeurWS(animalWs.saisonRepro);
            ag.CampagneNaissance = GetValeurWS(animalWs.campagneNais);
            ag.SaisonNaissance = GetValeurWS(animalWs.saisonNais);
            ag.NomExpe = GetValeurWS(animalWs.nomExpe);
            ag.LotExpe = GetValeurWS(animalWs.lotExpe);
            ag.LotPhysique = GetValeurWS(animalWs.lotPhysique);

            return ag;
        }

        /// <summary>
        /// Maps a GEEL record to AnimalGeel, keyed by production farm, birth farm and animal number
        /// joined by ';'. The animal number also becomes Numero. Bdeng is copied as it is, without
        /// trimming.
        /// </summary>
        private sime.commun_alimentation.business.animal.Animal GetAnimal(sime.ServiceReferenceGeel.animal animalWs, sime.commun_alimentation.business.Site_Alimentation site)
        {
            sime.commun_alimentation.business.animal.AnimalGeel ag = new sime.commun_alimentation.business.animal.AnimalGeel(site, GetValeurWS(animalWs.elProd) + ";" + GetValeurWS(animalWs.elNais) + ";" + GetValeurWS(animalWs.numAnimal));
            ag.Numero = GetValeurWS(animalWs.numAnimal);
            ag.DateNaissance = animalWs.dateNais;
            switch (GetValeurWS(animalWs.sexe))
            {
                case "1":
                    ag.Sexe = "M";
                    break;
                case "2":
                    ag.Sexe = "F";
                    break;
                default:
                    ag.Sexe = "N/A";
                    break;
            }
            ag.Cellule = GetValeurWS(animalWs.cellule);
            ag.Lot = GetValeurWS(animalWs.lot);
            ag.Cage = GetValeurWS(animalWs.cage);
            ag.Genotype = GetValeurWS(animalWs.genotype);
            // Weaning, exit and last-birth dates use the same null-date rule as the GEEDOC mapping
            // and are left unassigned when the service marks them empty.
            if (!sime.commun.helper.Utilitaire.IsDateNull(animalWs.dateSevrage))
                ag.DATE_Sevrage = animalWs.dateSevrage;
            ag.Bdeng = animalWs.bdeng;
            ag.CodeSortie = GetValeurWS(animalWs.codeSortie);
            if (!sime.commun.helper.Utilitaire.IsDateNull(animalWs.dateSortie))
                ag.DATE_Sortie = animalWs.dateSortie;
            ag.CodeMiseBas = GetValeurWS(animalWs.codeMiseBas);
            if (!sime.commun.helper.Utilitaire.IsDateNull(animalWs.dateDerniereMiseBas))
                ag.DATE_DerniereMiseBas = animalWs.dateDerniereMiseBas;
            ag.CodeSanitaire1 = GetValeurWS(animalWs.codeSanitaire1);
            ag.CodeSanitaire2 = GetValeurWS(animalWs.codeSanitaire2);

            return ag;
        }

        /// <summary>
        /// Maps a MargauB bovine record to AnimalBovin, keyed by the site's IdentifiantBD and the
        /// IPG number joined by ';'. The visible Numero is the work number nTalbezo. Sex code "3"
        /// maps to "MC" in addition to the usual male and female codes.
        /// </summary>
        private sime.commun_alimentation.business.animal.Animal GetAnimal(sime.ServiceReferenceMargauB.animal animalWs, sime.commun_alimentation.business.Site_Alimentation site)
        {
            sime.commun_alimentation.business.animal.AnimalBovin ab = new sime.commun_alimentation.business.animal.AnimalBovin(site, site.IdentifiantBD + ";" + GetValeurWS(animalWs.nIpg));
            ab.Numero = GetValeurWS(animalWs.nTalbezo);
            ab.DateNaissance = animalWs.dNais;
            switch (GetValeurWS(animalWs.sexe))
            {
                case "1":
                    ab.Sexe = "M";
                    break;
                case "2":
                    ab.Sexe = "F";
                    break;
                case "3":
                    ab.Sexe = "MC";
                    break;
                default:
                    ab.Sexe = "N/A";
                    break;
            }
            ab.CampagneNaissance = GetValeurWS(animalWs.cCampagneNais);
            ab.CampagneRepro = GetValeurWS(animalWs.cCampagneRepro);
            ab.Lignee = GetValeurWS(animalWs.cLignee);
            ab.Localisation = GetValeurWS(animalWs.cLocalisation);
            ab.NumTalbezo = GetValeurWS(animalWs.nTalbezo);
            ab.Ipg = GetValeurWS(animalWs.nIpg);
            ab.NumTrav = GetValeurWS(animalWs.nTrav);
            ab.NumRfid = GetValeurWS(animalWs.nRfid);
            if (!sime.commun.helper.Utilitaire.IsDateNull(animalWs.dSortie))
                ab.DATE_Sortie = animalWs.dSortie;
            ab.Protocole = GetValeurWS(animalWs.cProtocole);
            ab.LotExpe = GetValeurWS(animalWs.cLotExperimental);
            // Builds a display string of the animal's virtual lot codes and, in the same pass,
            // appends each code to ListeLotsVirtuels. For example, entries " A ", null, "" and "B"
            // give "A, B" and add "A" and "B" to the list. Null entries and blank codes are
            // skipped, and the separator is set only after the first kept code so the string never
            // starts with ", ".
            string lotsVirtuelStr = "";

            // A null array leaves LotsVirtuel as an empty string and adds nothing to
            // ListeLotsVirtuels.
            if (animalWs.cLotVirtuel != null) {
                string sep = "";
                foreach (var lotVirtuelWS in animalWs.cLotVirtuel)
                {
                    if(lotVirtuelWS != null)
                    {
                        string code = GetValeurWS(lotVirtuelWS.code);
                        if (!string.IsNullOrWhiteSpace(code))
                        {
                            lotsVirtuelStr += sep + code;
                            sep = ", ";
                            ab.ListeLotsVirtuels.Add(code);
                        }


                    }
                }

            }
            ab.LotsVirtuel = lotsVirtuelStr;
            return ab;
        }

        /// <summary>
        /// Maps a MargauP pig record to AnimalPorcin, keyed by the site's IdentifiantBD and the
        /// national number joined by ';'. Numero is the work number nTalbezo. Age is copied as the
        /// service's number, and the exit date follows the null-date rule.
        /// </summary>
        private sime.commun_alimentation.business.animal.Animal GetAnimal(sime.ServiceReferenceMargauP.animal animalWs, sime.commun_alimentation.business.Site_Alimentation site)
        {
            sime.commun_alimentation.business.animal.AnimalPorcin ap = new sime.commun_alimentation.business.animal.AnimalPorcin(site, site.IdentifiantBD + ";" + GetValeurWS(animalWs.nNation));
            ap.Numero = GetValeurWS(animalWs.nTalbezo);
            ap.DateNaissance = animalWs.dNais;
            // This service uses "1" for female and "2" for male, the reverse of the other services
            // mapped in this class; "3" maps to "MC".
            switch (GetValeurWS(animalWs.sexe))
            {
                case "1":
                    ap.Sexe = "F";
                    break;
                case "2":
                    ap.Sexe = "M";
                    break;
                case "3":
                    ap.Sexe = "MC";
                    break;
                default:
                    ap.Sexe = "N/A";
                    break;
            }
            ap.NumNation = GetValeurWS(animalWs.nNation);
            ap.NumTalbezo = GetValeurWS(animalWs.nTalbezo);
            ap.Nom = GetValeurWS(animalWs.nomAnim);
            ap.CodeTypeGene = GetValeurWS(animalWs.cTg);
            ap.Batiment = GetValeurWS(animalWs.cBati);
            ap.Salle = GetValeurWS(animalWs.salle);
            ap.Loge = GetValeurWS(animalWs.loge);
            ap.BandeRepro = GetValeurWS(animalWs.cBandeRepro);
            ap.BandeCrois = GetValeurWS(animalWs.cBandeCrois);
            ap.NumRfid = GetValeurWS(animalWs.nRfid);
            ap.Statut = GetValeurWS(animalWs.cStatut);
            ap.INT_Age = animalWs.age;
            ap.Transgene = GetValeurWS(animalWs.cTransgene);
            if (!sime.commun.helper.Utilitaire.IsDateNull(animalWs.dSortie))
                ap.DATE_Sortie = animalWs.dSortie;
            ap.CodeProtocole = GetValeurWS(animalWs.cProtocole);

            ap.CodeExpe = GetValeurWS(animalWs.cLotExperimental);

            return ap;
        }

        /// <summary>
        /// Maps a fish-service record to AnimalPoisson, keyed by the integer idIndi as text. A
        /// record may describe a group, since NbIndi is copied from the service. Basin, lot and
        /// zone ids are copied as integers alongside their trimmed names.
        /// </summary>
        private sime.commun_alimentation.business.animal.Animal GetAnimal(sime.ServiceReferencePoisson.animal animalWs, sime.commun_alimentation.business.Site_Alimentation site)
        {
            sime.commun_alimentation.business.animal.AnimalPoisson ap = new sime.commun_alimentation.business.animal.AnimalPoisson(site, animalWs.idIndi.ToString());
            ap.Numero = GetValeurWS(animalWs.identifiant);
            ap.DateNaissance = animalWs.dateNais;
            // Sex is matched on the exact trimmed French labels, so any other spelling or casing
            // gives "Inconnu"; the raw label is still kept in Genre.
            switch (GetValeurWS(animalWs.genre))
            {
                case "Femelle":
                    ap.Sexe = "F";
                    break;
                case "Mâle":
                    ap.Sexe = "M";
                    break;
                default:
                    ap.Sexe = "Inconnu";
                    break;
            }
            ap.IdBassin = animalWs.idBassin;
            ap.NomBassin = GetValeurWS(animalWs.nomBassin);
            ap.EspecePoisson = GetValeurWS(animalWs.espece);
            ap.IdLot = animalWs.idLot;
            ap.NomLot = GetValeurWS(animalWs.nomLot);
            ap.Rfid = GetValeurWS(animalWs.rfid);
            ap.IdZone = animalWs.idZone;
            ap.NomZone = GetValeurWS(animalWs.nomZone);
            ap.Identifiant = GetValeurWS(animalWs.identifiant);
            ap.NbIndi = animalWs.nbIndi;
            ap.Genre = GetValeurWS(animalWs.genre);
            return ap;
        }

        /// <summary>
        /// Maps a SIVOL record to AnimalSivol, keyed by species code, birth farm, birth year, birth
        /// number and birth lot joined by ';'; for example "CA;F1;2020;17;L3". The birth number
        /// also serves as Numero.
        /// </summary>
        private sime.commun_alimentation.business.animal.Animal GetAnimal(sime.ServiceReferenceSivol.animal animalWs, sime.commun_alimentation.business.Site_Alimentation site)
        {
            sime.commun_alimentation.business.animal.AnimalSivol as_= new sime.commun_alimentation.business.animal.AnimalSivol(site, site.Espece.Code + ";" + GetValeurWS(animalWs.elvNais) + ";" + GetValeurWS(animalWs.anneeNais) + ";" + GetValeurWS(animalWs.noNais) + ";" + GetValeurWS(animalWs.lotNais));
            as_.Numero = GetValeurWS(animalWs.noNais);
            as_.DateNaissance = animalWs.dateNais;
            switch (GetValeurWS(animalWs.sexe))
            {
                case "1":
                    as_.Sexe = "M";
                    break;
                case "2":
                    as_.Sexe = "F";
                    break;
                default:
                    as_.Sexe = "N/A";
                    break;
            }
            as_.AnneeNais = GetValeurWS(animalWs.anneeNais);
            as_.Campagne = GetValeurWS(animalWs.campagne);
            // The arrival date is copied without the null-date check that the reform date below
            // goes through.
            as_.DATE_Arrivee = animalWs.dateArrivee;
            as_.ElvNais = GetValeurWS(animalWs.elvNais);
            as_.FormatCage = GetValeurWS(animalWs.formatCage);
            as_.FormatCellule = GetValeurWS(animalWs.formatCellule);
            as_.Generation = GetValeurWS(animalWs.generation);
            as_.GroupePonte = GetValeurWS(animalWs.groupePonte);
            as_.Lignee = GetValeurWS(animalWs.lignee);
            as_.LotNais = GetValeurWS(animalWs.lotNais);
            as_.NoBatiment = GetValeurWS(animalWs.noBatiment);
            as_.NoCage = GetValeurWS(animalWs.noCage);
            as_.NoCellule = GetValeurWS(animalWs.noCellule);
            as_.NoIntraCage = GetValeurWS(animalWs.noIntraCage);
            as_.NoNais = GetValeurWS(animalWs.noNais);
            as_.TypCellule = GetValeurWS(animalWs.typCellule);

            if (!sime.commun.helper.Utilitaire.IsDateNull(animalWs.dateReforme))
                as_.DATE_Reforme = animalWs.dateReforme;
            as_.CodeReforme = GetValeurWS(animalWs.codeReforme);
            as_.LibCodeReforme = GetValeurWS(animalWs.libCodeReforme);
            as_.CategorieReforme = GetValeurWS(animalWs.categorieReforme);
            as_.LibCategorieReforme = GetValeurWS(animalWs.libCategorieReforme);
            as_.IdTraitement = GetValeurWS(animalWs.idTraitement);
            as_.NoInuav = GetValeurWS(animalWs.noInuav);

            return as_;
        }


        /// <summary>
        /// Maps a TEST animal record to AnimalTest, keyed by the integer idAnimal as text. Unlike
        /// the other mappings, the sex value is only trimmed and not translated into "M" or "F".
        /// </summary>
        private sime.commun_alimentation.business.animal.Animal GetAnimal(sime.ServiceReferenceAldaren.animalV2 animalWs, sime.commun_alimentation.business.Site_Alimentation site)
        {
            sime.commun_alimentation.business.animal.AnimalTest at1 = new sime.commun_alimentation.business.animal.AnimalTest(site, animalWs.idAnimal.ToString());
            at1.Numero = GetValeurWS(animalWs.numero);
            at1.DateNaissance = animalWs.dateNaissance;
            at1.Sexe = GetValeurWS(animalWs.sexe);
            at1.Bande = GetValeurWS(animalWs.bande);
            at1.Batiment = GetValeurWS(animalWs.batiment);
            at1.Cage = GetValeurWS(animalWs.cage);
            at1.Cellule = GetValeurWS(animalWs.cellule);
            return at1;
        }

        /// <summary>
        /// Reads a site's animals from the files listed for its IdentifiantBD, first running the
        /// FTPHelper step for that back end and then parsing with TraiterFicherCSV_Alimentation. An
        /// unknown IdentifiantBD or an unknown bd value returns an empty list. Exceptions are not
        /// caught here and reach the catch in GetAnimauxBySiteAndDate.
        /// </summary>
        private List<sime.commun_alimentation.business.animal.Animal> GetAnimauxFTP(string bd, sime.commun_alimentation.business.Site_Alimentation site, IDictionary<string,string> nomsFichiersParElevage, DateTime date, char separateurFichiers = '/')
        {
            var resultat = new List<sime.commun_alimentation.business.animal.Animal>();
            if (nomsFichiersParElevage.ContainsKey(site.IdentifiantBD))
            {
                var fileName = nomsFichiersParElevage[site.IdentifiantBD];
               
                switch (bd)
                {
                    case "ALADIN":
                        //Télécharge le fichier à partir du serveur FTP
                        sime.commun.helper.FTPHelper.MajFichierAladin(fileName);

                        //Retourne la liste d'animaux à partir du fichier des animaux Aladin
                        resultat = sime.commun_alimentation.helper.TraiterFicherCSV_Alimentation.GetAnimauxAladin(site,fileName).ToList<sime.commun_alimentation.business.animal.Animal>();
                        break;
                    case "PORSTA":
                        //Télécharge le fichier à partir du serveur FTP
                        sime.commun.helper.FTPHelper.MajFichierPorsta(fileName);

                        //Retourne la liste d'animaux à partir du fichier des animaux Porsta
                        resultat = sime.commun_alimentation.helper.TraiterFicherCSV_Alimentation.GetAnimauxPorsta(site, fileName).ToList<sime.commun_alimentation.business.animal.Animal>();

                        break;

                    case "CSV_EQUINS":
                   
                        // Splits the packed value back into the equine file name (index 0) and the
                        // housing file name (index 1). A value without the separator would leave
                        // only one element, and the index 1 access would throw.
                        string[] nomFichier = fileName.Split(separateurFichiers);
                        //Télécharge les fichiers à partir du serveur FTP
                        sime.commun.helper.FTPHelper.MajFichiersEquin(nomFichier[0], nomFichier[1]);

                        //Retourne la liste d'animaux à partir des fichiers des équins
                        resultat = sime.commun_alimentation.helper.TraiterFicherCSV_Alimentation.GetAnimauxEquin(site, nomFichier[0], nomFichier[1],date).ToList<sime.commun_alimentation.business.animal.Animal>();

                        break;
                }
            }
            return resultat;
        }

        /// <summary>
        /// Splits a GEEDOC IdentifiantBD of the form farm;production;species into its three parts.
        /// Extra parts after the third are ignored, and fewer than three throws
        /// IndexOutOfRangeException.
        /// </summary>
        private void GetIdentifiantsGeedoc(sime.commun_alimentation.business.Site_Alimentation site, out string elevage,out string prod,out string espece) {
            var splitCroise = site.IdentifiantBD.Split(';');
            elevage = splitCroise[0];
            prod = splitCroise[1];
            espece = splitCroise[2];
        }

        /// <summary>
        /// Splits a SIVOL IdentifiantBD of the form farm;species; extra parts are ignored, and a
        /// value without ';' throws IndexOutOfRangeException.
        /// </summary>
        private void GetIdentifiantsSivol(sime.commun_alimentation.business.Site_Alimentation site, out string elevage, out string espece)
        {
            var splitCroise = site.IdentifiantBD.Split(';');
            elevage = splitCroise[0];
            espece = splitCroise[1];
        }

        /// <summary>
        /// Normalises service strings: null becomes an empty string and other values are trimmed.
        /// For example "  A12 " gives "A12". This lets the mappings compare codes such as sex
        /// values and store properties without null checks.
        /// </summary>
        private string GetValeurWS(string valeur)
        {
            return valeur == null ? string.Empty : valeur.Trim();
        }
    }
}
