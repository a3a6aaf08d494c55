/*
 * Loads the animals of one site on a given date from whichever source the site's NomBD names, and
 * turns each record into a sime Animal subtype. Some sources are web-service clients: their arrays
 * go through one getAnimal overload per client type, which builds the composite Id, maps sex codes
 * and fixes a species code. The Aladin, Porsta, equine and Aster sources first refresh a local
 * file through FTPHelper, then parse it with TraiterFicherCSV, which already yields Animal
 * subtypes, so only Site is set here. Every animal returned is also appended to the shared
 * Gestionnaire.animauxEnCours collection.
 */
using NHibernate.Mapping.ByCode;
using sime.ServiceReferenceAldaren;
using sime.ServiceReferenceGardouch;
using sime.ServiceReferenceGeedoc;
using sime.ServiceReferenceGeel;
using sime.ServiceReferenceMargauB;
using sime.ServiceReferenceMargauP;
using sime.ServiceReferencePoisson;
using sime.ServiceReferenceSivol;
using sime.commun.business;
using sime.commun.helper;
using System;
using System.Collections.Generic;
using System.Linq;

namespace sime.commun.dao
{
    class AnimalDAO
    {
        /// <summary>
        /// One client per web-service source. Each is read only by its own case of
        /// getAnimauxBySiteAndDate: csic by TEST, gsic by GEEL, ssic by SIVOL, geedocsic by GEEDOC,
        /// bovinsic by MARGAUB, porcinsic by MARGAUP, sipsic by POISSON and gasic by ZENVERIA.
        /// </summary>
        private AldarenServiceImplClient csic;
        private GeelServiceImplClient gsic;
        private SivolServiceImplClient ssic;
        private GeedocServiceImplClient geedocsic;
        private MargauBServiceImplClient bovinsic;
        private MargauPServiceImplClient porcinsic;
        private SipServiceImplClient sipsic;
        private GardouchServiceImplClient gasic;

        /// <summary>
        /// All eight clients are obtained here, before any query. Building the DAO therefore goes
        /// through every ConnexionWsHelper getter, even when only one source will be queried, and a
        /// getter that throws stops construction.
        /// </summary>
        public AnimalDAO()
        {
            String nomWS;
            csic = ConnexionWsHelper.getAldarenService(out nomWS);
            gsic = ConnexionWsHelper.getGeelService(out nomWS);
            ssic = ConnexionWsHelper.getSivolService(out nomWS);
            geedocsic = ConnexionWsHelper.getGeedocService(out nomWS);
            bovinsic = ConnexionWsHelper.getBovinService(out nomWS);
            porcinsic = ConnexionWsHelper.getPorcinService(out nomWS);
            sipsic = ConnexionWsHelper.getPoissonService(out nomWS);
            gasic = ConnexionWsHelper.getZENVERIAService(out nomWS);
        }

        /// <summary>
        /// Returns a new list built from the single source that site.NomBD selects. The list is
        /// empty when the source returns nothing or when NomBD matches no case. How
        /// site.IdentifiantBD is read depends on the source: a number, a ';'-separated key, a file
        /// selector or nothing at all. Only some branches use date.
        /// </summary>
        public List<Animal> getAnimauxBySiteAndDate(Site site, DateTime date)
        {
            List<Animal> animaux = new List<Animal>();
            String bd = site.NomBD;

            // Matching is exact and case-sensitive. A NomBD outside these cases runs no branch and
            // the method returns an empty list.
            switch (bd)
            {
                #region test
                case "TEST":
                    // IdentifiantBD must be a plain integer: Int32.Parse throws FormatException on
                    // text such as "12a" and OverflowException above Int32.MaxValue. This branch
                    // ignores date and always asks for the current animals of the elevage.
                    int idElevage = Int32.Parse(site.IdentifiantBD);
                    // On recupere directement les animaux de l'URL de test
                    ServiceReferenceAldaren.animalV2[] anaimauxTest = csic.getAnimauxV2ByElevageId(idElevage);
                    if (anaimauxTest != null)
                    {
                        foreach (ServiceReferenceAldaren.animalV2 animalTest in anaimauxTest)
                        {
                            animaux.Add(this.getAnimal(animalTest, site));
                        }
                    }
                    break;
                #endregion test
                #region GEEDOC
                case "GEEDOC":
                    // The identifier must hold at least three ';'-separated parts, in the order
                    // titulaire;detenteur;espece. For example "T1;D7;2" gives idTitulaire "T1",
                    // idDetenteur "D7" and codeEspece "2". With fewer parts, the indexing below
                    // throws IndexOutOfRangeException.
                    string[] identifiantGeedoc = site.IdentifiantBD.Split(';');
                    string idTitulaire = identifiantGeedoc[0];
                    string idDetenteur = identifiantGeedoc[1];
                    string codeEspece = identifiantGeedoc[2];

                    ServiceReferenceGeedoc.animal[] animauxGeedoc = null;
                    // Equals compares the full DateTime, time included. Only exact midnight of
                    // today uses the current-state call. A value such as today at 10:30 differs
                    // from DateTime.Today, so the dated endpoint is queried even though the day is
                    // the same. Every other day, past or future, also uses the dated call.
                    if (!date.Equals(DateTime.Today))
                        animauxGeedoc = geedocsic.getAnimauxAtDateByElevage(idTitulaire, idDetenteur, codeEspece, date);   // On recupere directement les animaux
                    else
                        animauxGeedoc = geedocsic.getAnimauxByElevage(idTitulaire, idDetenteur, codeEspece);
                    // A null array from the service is treated like an empty result, so no animal
                    // is added and the loop is skipped.
                    if (animauxGeedoc != null)
                    {
                        foreach (ServiceReferenceGeedoc.animal animalGeedoc in animauxGeedoc)
                        {
                            // codeEspece from the identifier becomes the animal's Espece and the
                            // last segment of its Id.
                            animaux.Add(this.getAnimal(animalGeedoc, site, codeEspece));
                        }
                    }
                    break;
                #endregion GEEDOC

                #region GEEL
                case "GEEL":
                    // For GEEL the whole IdentifiantBD is the breeder identifier and is passed
                    // unchanged.
                    string idEleveurGeel = site.IdentifiantBD;
                    ServiceReferenceGeel.animal[] animauxGeel = null;
                    if (!date.Equals(DateTime.Today))
                        animauxGeel = gsic.getAnimauxByElevageAtDate(idEleveurGeel, date);   // On recupere directement les animaux
                    else
                        animauxGeel = gsic.getAnimauxByElevage(idEleveurGeel);
                    if (animauxGeel != null)
                    {
                        foreach (ServiceReferenceGeel.animal animalGeel in animauxGeel)
                        {
                            animaux.Add(this.getAnimal(animalGeel, site));
                        }
                    }

                    break;
                #endregion GEEL
                #region SIVOL
                case "SIVOL":
                    // Expects producteur;espece. For example "P42;6" gives idProducteur "P42" and
                    // codeEspeceSivol "6". A value with no ';' throws IndexOutOfRangeException
                    // when the second part is read.
                    string[] identifiantSivol = site.IdentifiantBD.Split(';');
                    string idProducteur = identifiantSivol[0];
                    string codeEspeceSivol = identifiantSivol[1];

                    ServiceReferenceSivol.animal[] animauxSivol = null;
                    if (!date.Equals(DateTime.Today))
                        animauxSivol = ssic.getAnimauxAtDateByElevage(idProducteur, codeEspeceSivol, date);   // On recupere directement les animaux
                    else
                        animauxSivol = ssic.getAnimauxByElevage(idProducteur, codeEspeceSivol);
                    if (animauxSivol != null)
                    {
                        foreach (ServiceReferenceSivol.animal animalSivol in animauxSivol)
                        {
                            animaux.Add(this.getAnimal(animalSivol, site, codeEspeceSivol));
                        }
                    }
                    break;
                #endregion SIVOL

                #region MARGAUB
                case "MARGAUB":
                    // The animalerie code is also the first part of each bovine Id built in the
                    // matching getAnimal overload.
                    string codeAnimalerieBovin = site.IdentifiantBD;
                    ServiceReferenceMargauB.animal[] animauxBovin = null;
                    if (!date.Equals(DateTime.Today))
                        animauxBovin = bovinsic.getAnimauxAtDateByElevage(codeAnimalerieBovin, date);   // On recupere directement les animaux
                    else
                        animauxBovin = bovinsic.getAnimauxByElevage(codeAnimalerieBovin);
                    if (animauxBovin != null)
                    {
                        foreach (ServiceReferenceMargauB.animal animalBovin in animauxBovin)
                        {
                            animaux.Add(this.getAnimal(animalBovin, site));
                        }
                    }
                    break;
                #endregion MARGAUB

                #region MARGAUP
                case "MARGAUP":
                    string codeAnimalariePorcin = site.IdentifiantBD;
                    ServiceReferenceMargauP.animal[] animauxPorcin = null;
                    if (!date.Equals(DateTime.Today))
                        animauxPorcin = porcinsic.getAnimauxAtDateByElevage(codeAnimalariePorcin, date);   // On recupere directement les animaux
                    else
                        animauxPorcin = porcinsic.getAnimauxByElevage(codeAnimalariePorcin);
                    if (animauxPorcin != null)
                    {
                        foreach (ServiceReferenceMargauP.animal animalPorcin in animauxPorcin)
                        {
                            animaux.Add(this.getAnimal(animalPorcin, site));
                        }
                    }
                    break;
                #endregion MARGAUP

                #region ALADIN
                case "ALADIN":
                    // IdentifiantBD chooses which Aladin export file is refreshed and read. A name
                    // outside the cases below leaves animauxAladin null, so the site yields no
                    // animals. Date plays no part in this branch.
                    string nomElevage = site.IdentifiantBD;
                    List<AnimalAladin> animauxAladin = null;
                    switch (nomElevage)
                    {
                        #region MARCENAT_LAIT
                        case "MARCENAT_LAIT":
                            // On met à jour le fichier en local
                            FTPHelper.MajFichierAladin(Constantes.NOM_FICHIER_MARCENAT);
                            // The refresh must come first, so that the parser reads the freshly
                            // downloaded copy of the file. The species code passed on comes from
                            // site.Espece.Code.
                            animauxAladin = TraiterFicherCSV.GetAnimauxAladin(Constantes.NOM_FICHIER_MARCENAT, site.Espece.Code);        // Puis on l'insert dans la liste d'animaux
                            break;
                        #endregion MARCENAT_LAIT

                        #region THEIX_OVINS
                        case "THEIX_OVINS":
                            // On met à jour le fichier en local
                            FTPHelper.MajFichierAladin(Constantes.NOM_FICHIER_THEIX_OVINS);
                            animauxAladin = TraiterFicherCSV.GetAnimauxAladin(Constantes.NOM_FICHIER_THEIX_OVINS, site.Espece.Code);    // Puis on l'insert dans la liste d'animaux
                            break;
                        #endregion THEIX_OVINS

                        #region LAQUEUILLE_ALLAITANT
                        case "LAQUEUILLE_ALLAITANT":
                            // On met à jour le fichier en local
                            FTPHelper.MajFichierAladin(Constantes.NOM_FICHIER_LAQUEUILLE_ALLAITANT);
                            animauxAladin = TraiterFicherCSV.GetAnimauxAladin(Constantes.NOM_FICHIER_LAQUEUILLE_ALLAITANT, site.Espece.Code);    // Puis on l'insert dans la liste d'animaux
                            break;
                        #endregion LAQUEUILLE_ALLAITANT

                        #region LAQUEUILLE_OVINS
                        case "LAQUEUILLE_OVINS":
                            // On met à jour le fichier en local
                            FTPHelper.MajFichierAladin(Constantes.NOM_FICHIER_LAQUEUILLE_OVINS);
                            animauxAladin = TraiterFicherCSV.GetAnimauxAladin(Constantes.NOM_FICHIER_LAQUEUILLE_OVINS, site.Espece.Code);    // Puis on l'insert dans la liste d'animaux
                            break;
                        #endregion LAQUEUILLE_OVINS

                        #region THEIX_ANNEXE
                        case "THEIX_ANNEXE":
                            // On met à jour le fichier en local
                            FTPHelper.MajFichierAladin(Constantes.NOM_FICHIER_THEIX_ANNEXE);
                            animauxAladin = TraiterFicherCSV.GetAnimauxAladin(Constantes.NOM_FICHIER_THEIX_ANNEXE, site.Espece.Code);    // Puis on l'insert dans la liste d'animaux
                            break;
                        #endregion THEIX_ANNEXE
                        #region THEIX_LAITIER
                        case "THEIX_LAITIER":
                            // On met à jour le fichier en local
                            FTPHelper.MajFichierAladin(Constantes.NOM_FICHIER_THEIX_LAITIER);
                            animauxAladin = TraiterFicherCSV.GetAnimauxAladin(Constantes.NOM_FICHIER_THEIX_LAITIER, site.Espece.Code);    // Puis on l'insert dans la liste d'animaux
                            break;
                        #endregion THEIX_LAITIER
                        #region THEIX_BOVINS
                        case "THEIX_BOVINS":
                            // On met à jour le fichier en local
                            FTPHelper.MajFichierAladin(Constantes.NOM_FICHIER_THEIX_BOVINS);
                            animauxAladin = TraiterFicherCSV.GetAnimauxAladin(Constantes.NOM_FICHIER_THEIX_BOVINS, site.Espece.Code);    // Puis on l'insert dans la liste d'animaux
                            break;
                        #endregion THEIX_BOVINS
                        #region MIRECOURT
                        case "MIRECOURT":
                            // On met à jour le fichier en local
                            FTPHelper.MajFichierAladin(Constantes.NOM_FICHIER_ASTER_MIRECOURT);
                            // This case reads the same file-name constant as the MIRECOURT case of
                            // the ASTER branch, but refreshes it through the Aladin helper and
                            // parses it with the Aladin reader, without a year or a date.
                            animauxAladin = TraiterFicherCSV.GetAnimauxAladin(Constantes.NOM_FICHIER_ASTER_MIRECOURT, site.Espece.Code);

                            break;
                            #endregion MIRECOURT
                    }
                    // The parsed objects are already Animal subtypes, so instead of going through
                    // getAnimal they are only tied to the requested site and added.
                    if (animauxAladin != null)
                    {
                        foreach (AnimalAladin animalAladin in animauxAladin)
                        {
                            animalAladin.Site = site;
                            animaux.Add(animalAladin);
                        }
                    }
                    break;
                #endregion ALADIN

                #region POISSON
                case "POISSON":
                    // IdentifiantBD is parsed as the integer unit id; non-numeric text throws
                    // FormatException. The date is not used, and the unit's animals are fetched as
                    // returned by the service.
                    int idUnite = Int32.Parse(site.IdentifiantBD);
                    // On recupere directement les animaux de l'unite
                    ServiceReferencePoisson.animal[] anaimauxPoisson = sipsic.getAnimauxByUnite(idUnite);
                    if (anaimauxPoisson != null)
                    {
                        foreach (ServiceReferencePoisson.animal animalPoisson in anaimauxPoisson)
                        {
                            animaux.Add(this.getAnimal(animalPoisson, site));
                        }
                    }
                    break;
                #endregion POISSON

                #region PORSTA
                case "PORSTA":
                    string nomElevagePorsta = site.IdentifiantBD;
                    List<AnimalPorsta> animauxPorsta = null;

                    // LERHEU is the only Porsta selector handled. Any other IdentifiantBD leaves
                    // the list null and adds nothing. No species code is passed to this parser.
                    switch (nomElevagePorsta)
                    {
                        #region LERHEU
                        case "LERHEU":
                            FTPHelper.MajFichierPorsta(Constantes.NOM_FICHIER_LERHEU);
                            animauxPorsta = TraiterFicherCSV.GetAnimauxPorsta(Constantes.NOM_FICHIER_LERHEU); ;        // Puis on l'insert dans la liste d'animaux
                            break;
                        #endregion LERHEU
                    }
                    if (animauxPorsta != null)
                    {
                        foreach (AnimalPorsta animalPorsta in animauxPorsta)
                        {
                            animalPorsta.Site = site;
                            animaux.Add(animalPorsta);
                        }
                    }
                    break;
                #endregion PORSTA

                #region CSV_EQUINS
                case "CSV_EQUINS":
                    string nomElevageEquin = site.IdentifiantBD;
                    List<AnimalEquin> animauxEquin = null;

                    // UEPAO_EQUINS is the only selector handled here; any other value yields no
                    // animals.
                    switch (nomElevageEquin)
                    {
                        #region UEPAO_Equins
                        case "UEPAO_EQUINS":
                            // Mise à jour des fichiers equin et logement-equin

                            FTPHelper.MajFichiersEquin(Constantes.NOM_FICHIER_UEPAO_EQUIN, Constantes.NOM_FICHIER_UEPAO_EQUIN_LOGEMENT);
                            // Both the animal file and the housing file are needed: the parser
                            // combines them, and it also receives the requested date.
                            animauxEquin = TraiterFicherCSV.GetAnimauxEquin(Constantes.NOM_FICHIER_UEPAO_EQUIN, Constantes.NOM_FICHIER_UEPAO_EQUIN_LOGEMENT, date); ;        // Puis on l'insert dans la liste d'animaux


                            break;
                        #endregion UEPAO_Equins
                    }
                    if (animauxEquin != null)
                    {
                        foreach (AnimalEquin animalEquin in animauxEquin)
                        {
                            animalEquin.Site = site;
                            animaux.Add(animalEquin);
                        }
                    }
                    break;
                #endregion CSV_EQUINS

                #region ASTER
                case "ASTER":
                    String nomAnimalerieAster = site.IdentifiantBD;
                    FTPHelper ftpAnimaleriesAster = new FTPHelper();
                    List<AnimalAster> animauxAster = null;

                    // As for the other CSV sources, the file (here the one of the requested year)
                    // is refreshed before reading. The FTPHelper instance created above is never used.
                    switch(nomAnimalerieAster)
                    {
                        #region MIRECOURT
                        case "MIRECOURT":
                            // The file is refreshed for date.Year, so a date in another year
                            // fetches that year's file. The parser then receives the species code
                            // and the full date.
                            FTPHelper.MajFichierAster(Constantes.NOM_FICHIER_ASTER_MIRECOURT, date.Year);
                            animauxAster = TraiterFicherCSV.GetAnimauxAster(Constantes.NOM_FICHIER_ASTER_MIRECOURT, site.Espece.Code, date);
                            break;
                        #endregion MIRECOURT
                    }
                    if (animauxAster != null)
                    {
                        foreach (AnimalAster animalAster in animauxAster)
                        {
                            animalAster.Site = site;
                            animaux.Add(animalAster);
                        }
                    }

                    break;
                #endregion ASTER

                #region ZENVERIA
                case "ZENVERIA":
                    // Unlike the other web-service branches, no part of site.IdentifiantBD is
                    // used: the service is asked for all its animals, either at the date or as
                    // currently held, using the same exact-midnight test on date.
                    ServiceReferenceGardouch.animal[] animauxZENVERIA = null;

                    // On recupere directement les animaux du site
                    if (!date.Equals(DateTime.Today))
                        animauxZENVERIA = gasic.getAnimauxGardouchByDate(date);
                    else
                        animauxZENVERIA = gasic.getAnimauxGardouchEncours();
                    if (animauxZENVERIA != null)
                    {
                        foreach (ServiceReferenceGardouch.animal animalZENVERIA in animauxZENVERIA)
                        {
                            animaux.Add(this.getAnimal(animalZENVERIA, site));
                        }
                    }
                    break;
                #endregion ZENVERIA
            }
  
            // Each returned animal is appended to the shared Gestionnaire.animauxEnCours. This
            // method neither clears that collection nor checks it for entries already present, so
            // calling it again for the same site appends the same animals again.
            foreach(Animal a in animaux)
                Gestionnaire.animauxEnCours.Add(a);
            // The caller gets the same Animal objects that were put into the shared collection, so
            // any change made through one is seen through the other.
            return animaux;
        }

        // Methode pour transformer un animal WS en objet sime
        public Animal getAnimal(ServiceReferenceAldaren.animalV2 animalWs, Site site)
        {
            // bande, batiment, cellule, cage
            AnimalTest animal = new AnimalTest();
            // The numeric id becomes the string Id through concatenation with "", so an id of 57
            // gives "57".
            animal.Id = "" + animalWs.idAnimal;
            animal.Numero = animalWs.numero;
            animal.DateNaissance = animalWs.dateNaissance;
            animal.Sexe = animalWs.sexe;
            // Species is fixed at "1" for every animal of this source. The sex value is copied as
            // the service sends it, with no code mapping.
            animal.Espece = "1";
            animal.Site = site;

            animal.Batiment = animalWs.batiment;
            animal.Bande = animalWs.bande;
            animal.Cellule = animalWs.cellule;
            animal.Cage = animalWs.cage;

            return animal;
        }

        // Methode pour transformer un animal WS en objet sime
        public Animal getAnimal(ServiceReferenceGeedoc.animal animalWs, Site site, string espece)
        {
            AnimalGeedoc animal = new AnimalGeedoc();

            // Id = (ID;ElevageNaissance;Espece)
            animal.Id = animalWs.idAnimal + ";" + animalWs.elvNe + ";" + espece;
            animal.Numero = animalWs.rfid;
            animal.DateNaissance = animalWs.dateNais;
            // Sex codes map as 1 to M, 2 to F, and 3 or 4 to N/A. Any other code leaves Sexe at
            // the AnimalGeedoc default. A null sexe throws NullReferenceException on the first
            // Equals.
            if (animalWs.sexe.Equals("1")) animal.Sexe = "M";
            if (animalWs.sexe.Equals("2")) animal.Sexe = "F";
            if (animalWs.sexe.Equals("3") || animalWs.sexe.Equals("4")) animal.Sexe = "N/A";
            animal.Espece = espece;
            animal.Site = site;

            animal.CampagneRepro = animalWs.campagneRepro;
            animal.CampagneNais = animalWs.campagneNais;
            animal.Famille = animalWs.famille;
            animal.Ipg = animalWs.ipg;
            animal.Lignee = animalWs.lignee;
            animal.LotLutte = animalWs.lotLutte;
            animal.Millesime = animalWs.millesime;
            // new DateTime(1, 1, 1) equals DateTime.MinValue, the default of a non-nullable
            // DateTime, and is read as "no date". In that case the property is not assigned and
            // keeps its default.
            if(!animalWs.dateDernierePesee.Equals(new DateTime(1, 1, 1)))
                animal.DATE_pesee = animalWs.dateDernierePesee;
            if(!animalWs.dateRepro.Equals(new DateTime(1, 1, 1)))
                animal.DATE_repro = animalWs.dateRepro;
            animal.EtatPhysio = animalWs.etatPhysio;
            animal.GroupeMiseBas = animalWs.groupeMiseBas;
            animal.SaisonRepro = animalWs.saisonRepro;
            animal.SaisonNais = animalWs.saisonNais;
            animal.TypGen = animalWs.typGen;
            if(!animalWs.dateEtatPhysio.Equals(new DateTime(1, 1, 1)))
                animal.DATE_EtatPhysio = animalWs.dateEtatPhysio;
            animal.ModeAllaitement = animalWs.modAllaite;
            animal.LotPhysique = animalWs.lotPhysique;
            animal.Reproducteur = animalWs.repro;
            if(!animalWs.dateSortie.Equals(new DateTime(1, 1, 1)))
                animal.DATE_Sortie = animalWs.dateSortie;
            animal.CodePesee = animalWs.codePesee;
            animal.LotPesse = animalWs.lotPesee;
            if(!animalWs.dateDepart.Equals(new DateTime(1, 1, 1)))
                animal.DATE_Depart = animalWs.dateDepart;
            animal.CodeDepart = animalWs.codeDepart;
            animal.CauseDepart = animalWs.causeDepart;
            animal.LibCodeDepart = animalWs.libCodeDepart;
            animal.LibCauseDepart = animalWs.libCauseDepart;
            animal.GroupeDepart = animalWs.groupeDepart;
            animal.LibGroupeDepart = animalWs.libGroupeDepart;
            animal.ReproActif = animalWs.reproActif;
            animal.NomExpe = animalWs.nomExpe;
            animal.LotExpe = animalWs.lotExpe;
            // These two lot dates are copied as received, without the 1/1/0001 test applied to the
            // other dates.
            animal.DATE_ArriveeLotExpe = animalWs.dateArriveeLotExpe;
            animal.DATE_SortieLotExpe = animalWs.dateSortieLotExpe;

            return animal;
        }

        // Methode pour transformer un animal WS en objet sime
        public Animal getAnimal(ServiceReferenceSivol.animal animalWs, Site site, string espece)
        {
            AnimalSivol animal = new AnimalSivol();

            // Id = (Espece;ElevageNaissance;AnneeNais;NoNais;LotNais)
            animal.Id = espece + ";" + animalWs.elvNais + ";" + animalWs.anneeNais + ";" + animalWs.noNais + ";" + animalWs.lotNais;
            // The displayed number is the birth number, the same value stored in NoNais.
            animal.Numero = animalWs.noNais;
            animal.DateNaissance = animalWs.dateNais;
            // Same sex-code mapping as the Geedoc overload: 1 to M, 2 to F, 3 or 4 to N/A. A null
            // sexe throws here as well.
            if (animalWs.sexe.Equals("1")) animal.Sexe = "M";
            if (animalWs.sexe.Equals("2")) animal.Sexe = "F";
            if (animalWs.sexe.Equals("3") || animalWs.sexe.Equals("4")) animal.Sexe = "N/A";
            animal.Espece = espece;
            animal.Site = site;

            animal.NoNais = animalWs.noNais;
            animal.NoBatiment = animalWs.noBatiment;
            animal.NoCage = animalWs.noCage;
            animal.NoCellule = animalWs.noCellule;
            animal.AnneeNais = animalWs.anneeNais;
            animal.Campagne = animalWs.campagne;
            // The arrival date is copied without the 1/1/0001 test; only the reform date below
            // gets it.
            animal.DATE_Arrivee = animalWs.dateArrivee;
            animal.Generation = animalWs.generation;
            animal.GroupePonte = animalWs.groupePonte;
            animal.Lignee = animalWs.lignee;
            animal.LotNais = animalWs.lotNais;
            animal.ElvNais = animalWs.elvNais;
            animal.NoIntraCage = animalWs.noIntraCage;
            if(!animalWs.dateReforme.Equals(new DateTime(1, 1, 1)))
                animal.DATE_Reforme = animalWs.dateReforme;
            animal.CodeReforme = animalWs.codeReforme;
            animal.LibCodeReforme = animalWs.libCodeReforme;
            animal.CategorieReforme = animalWs.categorieReforme;
            animal.LibCategorieReforme = animalWs.libCategorieReforme;
            animal.IdTraitement = animalWs.idTraitement;
            animal.NoInuav = animalWs.noInuav;

            return animal;
        }

        // Methode pour transformer un animal bovin WS en objet sime
        public Animal getAnimal(ServiceReferenceMargauB.animal animalWs, Site site)
        {
            AnimalBovin animal = new AnimalBovin();

            // Id = (Site,Animal)
            animal.Id = site.IdentifiantBD + ";" + animalWs.nIpg;
            animal.Numero = animalWs.nTalbezo;
            animal.DateNaissance = animalWs.dNais;
            // N/A is the starting value, so a null sexe or any code other than 1, 2 or 3 keeps it.
            animal.Sexe = "N/A";
            if (animalWs.sexe != null)
            {
                // For this source, 1 maps to M, 2 to F and 3 to MC.
                if (animalWs.sexe.Equals("1")) animal.Sexe = "M";
                if (animalWs.sexe.Equals("2")) animal.Sexe = "F";
                if (animalWs.sexe.Equals("3")) animal.Sexe = "MC";
            }
            animal.Espece = "3";
            animal.Site = site;
            // Les variables spécifiques au bovin
            animal.CampagneNais = animalWs.cCampagneNais;
            animal.CampagneRepro = animalWs.cCampagneRepro;
            animal.Lignee = animalWs.cLignee;
            animal.Localisation = animalWs.cLocalisation;
            animal.LotExpe = animalWs.cLotExperimental;
            // The virtual-lot codes are joined with commas, with no trailing comma: codes A then B
            // give "A,B". A null or empty array leaves the empty string.
            String lotsVirutel = "";
            if(animalWs.cLotVirtuel != null)
            {
                foreach (ServiceReferenceMargauB.lotVirtuel lotVirtuel in animalWs.cLotVirtuel)
                {
                    if (!lotsVirutel.Equals("")) lotsVirutel += ",";
                    lotsVirutel += lotVirtuel.code;
                }
            }
            animal.LotsVirtuel = lotsVirutel;
            animal.Protocole = animalWs.cProtocole;
            animal.NumTalbezo = animalWs.nTalbezo;
            animal.Ipg = animalWs.nIpg;
            animal.NumTrav = animalWs.nTrav;
            animal.NumRfid = animalWs.nRfid;

            if (!animalWs.dSortie.Equals(new DateTime(1, 1, 1)))
                animal.DATE_Sortie = animalWs.dSortie;


            return animal;
        }

        // Methode pour transformer un animal WS en objet sime
        public Animal getAnimal(ServiceReferenceGeel.animal animalWs, Site site)
        {
            AnimalGeel animal = new AnimalGeel();

            // Id = (ElevageProduction;ElevageNaissance;Animal)
            animal.Id = animalWs.elProd + ";" + animalWs.elNais + ";" + animalWs.numAnimal;
            animal.Numero = animalWs.numAnimal;
            animal.DateNaissance = animalWs.dateNais;
            // N/A remains for a null sexe or any code other than 1 and 2. Species is fixed at "4".
            animal.Sexe = "N/A";
            if (animalWs.sexe != null)
            {
                if (animalWs.sexe.Equals("1")) animal.Sexe = "M";
                if (animalWs.sexe.Equals("2")) animal.Sexe = "F";
            }
            animal.Espece = "4";
            animal.Site = site;

            animal.Cellule = animalWs.cellule;
            animal.Lot = animalWs.lot;
            animal.Cage = animalWs.cage;
            animal.Genotype = animalWs.genotype;
            if(!animalWs.dateSevrage.Equals(new DateTime(1, 1, 1)))
                animal.DATE_Sevrage = animalWs.dateSevrage;
            animal.Bdeng = animalWs.bdeng;
            animal.CodeSortie = animalWs.codeSortie;
            if(!animalWs.dateSortie.Equals(new DateTime(1, 1, 1)))
                animal.DATE_Sortie = animalWs.dateSortie;
            animal.CodeMiseBas = animalWs.codeMiseBas;
            if(!animalWs.dateDerniereMiseBas.Equals(new DateTime(1, 1, 1)))
                animal.DATE_DerniereMiseBas = animalWs.dateDerniereMiseBas;
            animal.CodeSanitaire1 = animalWs.codeSanitaire1;
            animal.CodeSanitaire2 = animalWs.codeSanitaire2;

            return animal;
        }

        // Methode pour transformer un animal porcin WS en objet sime
        public Animal getAnimal(ServiceReferenceMargauP.animal animalWs, Site site)
        {
            AnimalPorcin animal = new AnimalPorcin();

            // Id = (Site,Animal)
            animal.Id = site.IdentifiantBD + ";" + animalWs.nNation;
            animal.Numero = animalWs.nTalbezo;
            animal.DateNaissance = animalWs.dNais;
            animal.Sexe = "N/A";
            if (animalWs.sexe != null)
            {
                // The codes are the reverse of the bovine overload: here 1 maps to F and 2 to M,
                // while 3 still maps to MC. Copying the bovine logic here would swap the sexes.
                if (animalWs.sexe.Equals("1")) animal.Sexe = "F";
                if (animalWs.sexe.Equals("2")) animal.Sexe = "M";
                if (animalWs.sexe.Equals("3")) animal.Sexe = "MC";
            }
            animal.Espece = "5";
            animal.Site = site;

            animal.NumRfid = animalWs.nRfid;
            animal.NumNation = animalWs.nNation;
            animal.NumTalbezo = animalWs.nTalbezo;
            animal.Nom = animalWs.nomAnim;
            animal.CodeTypeGene = animalWs.cTg;
            animal.Batiment = animalWs.cBati;
            animal.Salle = animalWs.salle;
            animal.Loge = animalWs.loge;
            animal.CodeProtocole = animalWs.cProtocole;
            animal.CodeExpe = animalWs.cLotExperimental;
            animal.BandeRepro = animalWs.cBandeRepro;
            animal.BandeCrois = animalWs.cBandeCrois;
            animal.INT_Age = animalWs.age;
            animal.Statut = animalWs.cStatut;
            animal.Transgene = animalWs.cTransgene;
            if (!animalWs.dSortie.Equals(new DateTime(1, 1, 1)))
                animal.DATE_Sortie = animalWs.dSortie;

            return animal;
        }

        // Methode pour transformer un poisson WS en objet sime
        private Animal getAnimal(ServiceReferencePoisson.animal animalWs, Site site)
        {
            // This overload is private, unlike the others, so it is reachable only from the
            // POISSON branch of this class.
            AnimalPoisson animal = new AnimalPoisson();

            // Id = (Individu)
            animal.Id = "" + animalWs.idIndi;
            animal.Numero = animalWs.identifiant;
            animal.DateNaissance = animalWs.dateNais;
            // Inconnu stays when genre is null or matches neither test below.
            animal.Sexe = "Inconnu";
            if (animalWs.genre!=null)
            {
                // The genre is trimmed before testing. Femelle must match exactly, while M only
                // needs Mâle to appear somewhere in the text, so a value such as "Mâle XY" also
                // gives M.
                if (animalWs.genre.Trim().Equals("Femelle")) animal.Sexe = "F";
                if (animalWs.genre.Trim().Contains("Mâle")) animal.Sexe = "M";
            }
            animal.Bassin = animalWs.nomBassin;
            animal.Espece = "15"; // L'espece repere dans la colonne dans la table animal, 15 est le code pour sin du site POISSON
            animal.EspecePoisson = animalWs.espece; // Le nom de l'especed e poisson, les deux noms c'est pas tout à fait les mêmes.
            animal.Site = site;
            animal.Lot = animalWs.nomLot;
            animal.Rfid = animalWs.rfid;
            animal.Zone = animalWs.nomZone;
            // Genre keeps the untrimmed text from the service, whereas Sexe holds the mapped
            // letter.
            animal.Genre = animalWs.genre;
            animal.Identifiant = animalWs.identifiant;
            animal.NbIndi = animalWs.nbIndi;

            return animal;
        }

        // Methode pour transformer un animal ZENVERIA WS en objet sime
        public Animal getAnimal(ServiceReferenceGardouch.animal animalWs, Site site)
        {
            AnimalZENVERIA animal = new AnimalZENVERIA();

            // Both the Id and the Numero are built by concatenation with "", so numeric service
            // ids become strings. Species is fixed at "27" and the sex is copied unmapped.
            animal.Id = "" + animalWs.ani_id;
            animal.Numero = ""+animalWs.ani_animal_id;
            animal.DateNaissance = animalWs.ani_birth_date;
            animal.Sexe = animalWs.ani_sex;
            animal.Espece = "27";
            animal.Site = site;
            animal.Nom = animalWs.ani_name;
            animal.Age = animalWs.ani_age;
            // The boolean ani_local is shown as text, "Oui" when true and "Non" when false. Either
            // branch replaces the empty initial value.
            animal.Local = "";
            if (animalWs.ani_local)
            {
                animal.Local = "Oui";
            }
            else
            {
                animal.Local = "Non";
            }
            animal.Pere = animalWs.ani_father;
            animal.Mere = animalWs.ani_mother;
            // Each date is converted to DateTime? and set only when it is not 1/1/0001. A missing
            // date therefore leaves the property at its default instead of showing year 1.
            if(!animalWs.ani_arrival_date.Equals(new DateTime(1, 1, 1)))
                animal.DATE_Arrivee = (DateTime?)animalWs.ani_arrival_date;
            if(!animalWs.ani_exit_date.Equals(new DateTime(1, 1, 1)))
                animal.DATE_Exit = (DateTime?)animalWs.ani_exit_date;
            if(!animalWs.ani_death_date.Equals(new DateTime(1, 1, 1)))
                animal.DATE_Mort = (DateTime?)animalWs.ani_death_date;

            return animal;
        }
    }
}
