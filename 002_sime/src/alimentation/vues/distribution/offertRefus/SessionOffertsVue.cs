using System;
using System.Collections.Generic;
using System.Linq;
using sime.alimentation.business.aliment;
using sime.alimentation.business.distribution;
using sime.alimentation.business.distribution.offertRefus;
using sime.alimentation.business.distribution.ration;
using sime.alimentation.business.distribution.session;
using sime.alimentation.services;
using sime.alimentation.services.aliment;
using sime.alimentation.services.distribution;
using sime.commun_alimentation.business;
using sime.commun_alimentation.business.animal;
using sime.commun_alimentation.services;
using sime.commun_alimentation.vues.util.classes;
using sime.commun_alimentation.business.lot;

namespace sime.alimentation.vues.distribution.offertRefus
{
    /// <summary>
    /// View model for a feed session on one site, for individual animals or for groups. It keeps
    /// the last new and last existing simple and mixed rations so that switching between feed kinds
    /// brings back what was entered before.
    /// </summary>
    public class SessionOffertsVue : AbstractDraverexBusinessBdVue
    {
        #region Constantes
        /// <summary>
        /// L'heure par défaut de l'offert, à partir d'une date de travail est de 10 heures
        /// </summary>
        private const int HEURE_DEFAUT_OFFERT = 10;
        /// <summary>
        /// L'heure par défaut du refus, à partir d'une date de travail est de 9 heures
        /// </summary>
        private const int HEURE_DEFAUT_REFUS = 9;
        /// <summary>
        /// L'heure par défaut de la fabrication d'une ration, à partir d'une date de travail est de 9 heures
        /// </summary>
        private const int HEURE_DEFAUT_FABRICATION_RATION = 9;
        #endregion

        #region Champs

        #region Champs de gestion des rations
        /// <summary>
        /// Service Aliment
        /// </summary>
        private readonly IAlimentService alimentService = ServicesAlimentation.GetAlimentService();

        /// <summary>
        /// Le service des rations
        /// </summary>
        private readonly IRationService rationService = ServicesAlimentation.GetRationService();

        /// <summary>
        /// Le service de type distribution
        /// </summary>
        private readonly ITypeDistributionService typeDistributionService = ServicesAlimentation.GetTypeDistributionService();

        /// <summary>
        /// le service de l'offert refus
        /// </summary>
        private readonly IOffertRefusService offertService = ServicesAlimentation.GetOffertRefusService();
        
        /// <summary>
        /// La date de fabrication temporaire (si il y en a une: = à la date si la distribution n'est pas individuelle ou date de travail de l'IHM pour les distribution individuelles)
        /// </summary>
        private DateTime dateFabricationRation;
        /// <summary>
        /// Le sauvegarde pour la ration simple
        /// </summary>
        private RationSimple sauvegardeNouvelleRationSimple;
        /// <summary>
        /// Le sauvegarde pour la ration simple existante
        /// </summary>
        private RationSimple sauvegardeRationSimpleExistante;

        /// <summary>
        /// Le boolean: est ce que la dernière ration simple est une ration existante
        /// </summary>
        private bool isDerniereRationSimpleExistante;

        /// <summary>
        /// Le sauvegarde pour la ration mélangée
        /// </summary>
        private RationMelangee sauvegardeNouvelleRationMelangee;

        /// <summary>
        /// Le sauvegarde pour la ration mélangée existante
        /// </summary>
        private RationMelangee sauvegardeRationMelangeeExistante;

        /// <summary>
        /// Le boolean: est ce que la dernière ration mélangée est une ration existante
        /// </summary>
        private bool isDerniereRationMelangeeExistante;


        /// <summary>
        /// Null when no feed is selected. Otherwise it holds sessions on the same site and calendar
        /// day for the same entities and feed.
        /// </summary>
        private IEnumerable<SessionOfferts> sessionsOffertsExistantes;
        #endregion

        #region Champ de travail
        /// <summary>
        /// les offerts prévisionnels
        /// </summary>
        private IList<OffertPrevisionnel> offertsPrevisionnels = new List<OffertPrevisionnel>();

        /// <summary>
        /// Set by the constructors to 9:00 on the day after the offer day, or to the date of the
        /// single linked refusal session.
        /// </summary>
        private DateTime dateRefus;
        private IList<Animal> animaux;
        private IList<AbstractLotAnimaux> lots;
        #endregion

        #endregion

        #region Accesseurs

        /// <summary>
        /// Le modèle de la vue: une session d'offert
        /// </summary>
        public SessionOfferts SessionOfferts
        {
            // The model is the base business object. The cast assumes every constructor passes a
            // SessionOfferts.
            get { return (SessionOfferts) DraverexBusinessBD;  }
        }

        #region Alimentation

        /// <summary>
        /// Les sessions d'offerts existantes
        /// </summary>
        public IEnumerable<SessionOfferts> SessionsOffertsExistantes
        {
            get => sessionsOffertsExistantes;
            private set => sessionsOffertsExistantes = value;
        }

        /// <summary>
        /// La date du refus
        /// </summary>
        public DateTime DateRefus
        {
            get => dateRefus;
            set => dateRefus = value;
        }

        #endregion

        /// <summary>
        /// Accesseur sur les types de distribution des sessions d'offerts
        /// </summary>
        public IList<TypeDistribution> TypesDistribution
        {
            get { return typeDistributionService.GetTypesDistribution(); }
        }

        /// <summary>
        /// Accesseur sur les offerts prévisionnel en fonction des animaux et de la distribution
        /// </summary>
        public IList<OffertPrevisionnel> OffertsPrevisionnels
        {
            get { return offertsPrevisionnels; }
        }

        /// <summary>
        /// Les animaux concernés par l'offert
        /// </summary>
        public IList<Animal> Animaux
        {
            get => animaux;
            private set => animaux = value;
        }

        /// <summary>
        /// Les lots concernés par l'offert
        /// </summary>
        public IList<AbstractLotAnimaux> Lots
        {
            get => lots;
            private set => lots = value;
        }

        /// <summary>
        /// Les entités (lots ou animaux) qui vont servir pour les offerts
        /// </summary>
        public IList<AbstractEntiteAnimal> Entites
        {
            // Lots take precedence whenever they are set. With no lots and no animals this throws,
            // since Animaux is null.
            get { return Lots == null ? Animaux.ToList<AbstractEntiteAnimal>() : Lots.ToList<AbstractEntiteAnimal>(); }
        }

        /// <summary>
        /// Les entités (lots ou animaux) qui vont servir pour les offerts dans le tableau des offerts refus
        /// </summary>
        public IList<AbstractEntiteAnimal> EntitesTableauOffertsRefus
        {
            // Unlike Entites, a single lot is shown as its animals here. MiseAJourAnimaux fills
            // Animaux from that lot.
            get { return IsLotsMultiples ? Lots.ToList<AbstractEntiteAnimal>() : Animaux.ToList<AbstractEntiteAnimal>(); }
        }

        /// <summary>
        /// Propriété pour savoir si on a des lots multiples
        /// </summary>
        public bool IsLotsMultiples
        {
            get { return Lots != null && Lots.Count > 1; }
        }

        /// <summary>
        /// Propriété pour savoir si on a un seul lot
        /// </summary>
        public bool IsLotUnique
        {
            get { return Lots != null && Lots.Count == 1; }
        }

        /// <summary>
        /// Les aliments pour la session d'offert
        /// </summary>
        public IEnumerable<Aliment> Aliments
        {
            get { return alimentService.GetAliments(SessionOfferts.Site, SessionOfferts.Date, null); }
        }
        /// <summary>
        /// Les rations mélangées
        /// </summary>
        public IList<RationMelangee> RationsMelangees
        {
            // The last argument, 7, lets mixed rations made for holidays still be picked. The cast
            // assumes the current ration is already a RationMelangee.
            get { return rationService.GetRationsMelangees(SessionOfferts.Site, ((RationMelangee)SessionOfferts.Ration).Aliment, SessionOfferts.Date, /*Sinon on ne peut pas saisir les rations mélangées des fêtes*/ 7); }
        }
        /// <summary>
        /// la date de fabrication de la ration temporaire
        /// </summary>
        public DateTime DateFabricationRation
        {
            get { return dateFabricationRation; }
            set
            {
                dateFabricationRation = value;
                // The date is copied onto the ration only for mixed rations. A simple ration keeps
                // no manufacturing date.
                if (SessionOfferts.Ration != null && SessionOfferts.Ration is RationMelangee)
                {
                    ((RationMelangee)SessionOfferts.Ration).DateFabrication = value;
                }
            }
        }
        #endregion

        /// <summary>
        /// Le constructeur de la vue Offert pour la création d'une session d'offert pour des animaux
        /// </summary>
        /// <param name="site">Le site sur lequel se fait l'offert</param>
        /// <param name="animaux">Les animaux pour lesquels on création l'offert</param>
        public SessionOffertsVue(Site_Alimentation site, IList<Animal> animaux) : this(site)
        {
            Animaux = animaux;
        }

        /// <summary>
        /// le constructeur de la vue Offert pour la création d'une session d'offert pour des lots
        /// </summary>
        /// <param name="lots">Les lots pour lesquels on crée un offert</param>
        public SessionOffertsVue(IList<AbstractLotAnimaux> lots)
            : this(lots == null || lots.Count == 0 ? null : lots[0].Site )
        {
            Lots = lots;

            //Chargement des animaux
            MiseAJourAnimaux();
        }

        /// <summary>
        /// le constructeur privé de l'offert refus à partir d'un site
        /// </summary>
        /// <param name="site">Le site sur lequel la session d'offert a lieu</param>
        private SessionOffertsVue(Site_Alimentation site) : this(new SessionOfferts(site, null, null))
        {
            // Selection de null pour avoir les bonnes informations par défaut dans le modèle
            SelectionAlimentNonMelange(null);
            // On calcul les date du refus et de la session par défaut 
            DateTime dateTravail = DateTime.Today.AddDays(-1);
            this.dateFabricationRation = dateTravail.AddHours(HEURE_DEFAUT_OFFERT - 1);
            // Setting the date through this method also refreshes the existing sessions.
            ChangementDateHeureOffert(dateTravail.AddHours(HEURE_DEFAUT_OFFERT));
            DateRefus = DateTime.Today.AddHours(HEURE_DEFAUT_OFFERT - 1);
        }

        /// <summary>
        /// le constructeur de SessionOffertsVue
        /// </summary>
        /// <param name="sessionOfferts">la session d'offert à visualiser</param>
        public SessionOffertsVue(SessionOfferts sessionOfferts) : base(sessionOfferts, false, sime.alimentation.enums.EnumModeAffichage.visualisation)
        {
            //En cas de visualisation on charge les offerts existants selon les animaux
            if (SessionOfferts.Offerts != null && SessionOfferts.Offerts.Count > 0)
            {
                // The session type decides the cast. Offers of an individual session must hold
                // Animal entities, and other sessions must hold lots.
                IEnumerable<AbstractEntiteAnimal> entites = SessionOfferts.Offerts.Select(o => o.Entite);
                if (sessionOfferts.IsDistributionIndividuelle)
                {
                    Animaux = entites.Cast<Animal>().ToList();
                }
                else 
                {
                    Lots = entites.Cast<AbstractLotAnimaux>().ToList();
                    //Chargement des animaux
                    MiseAJourAnimaux();
                }
            }
            #region Correction pour offert sur une session, il y a le problème de la réinitialisation des informations lors de la transition (de la date)
            // These dates are set again here so that loading an existing session does not fall
            // back to the defaults.
            if (sessionOfferts.IsUneSeuleSessionRefus)
            {
                DateRefus = sessionOfferts.SessionsRefus.First().Date;
            }
            else
            {
                // Without a single refusal session, the refusal defaults to 9:00 the next day. For
                // example, an offer on the 14th gives a refusal on the 15th at 9:00.
                this.DateRefus = sessionOfferts.Date.Date.AddDays(1).AddHours(HEURE_DEFAUT_OFFERT - 1);
            }
            if (SessionOfferts.Ration is RationMelangee)
            {
                dateFabricationRation = ((RationMelangee)SessionOfferts.Ration).DateFabrication;
            }
            else
            {
                dateFabricationRation = sessionOfferts.Date.Date.AddHours(HEURE_DEFAUT_OFFERT - 1);
            }
            #endregion
        }

        /// <summary>
        /// Changement de la date heure pour la session d'offerts
        /// </summary>
        /// <param name="dateHeure">La nouvelle date et heure</param>
        public void ChangementDateHeureOffert(DateTime dateHeure)
        {
            // Existing sessions depend on the date, so they must be searched again after each
            // change.
            SessionOfferts.Date = dateHeure;
            RechercherSessionsOffertsExistantes();
        }

        /// <summary>
        /// Sélection d'un nouvel aliment
        /// </summary>
        /// <param name="aliment">l'aliment sélectionné</param>
        /// <param name="quantite">la quantité de l'aliment dans la ration si l'aliment est mélangé</param>
        /// <param name="commentaire">le commentaire à mettre pour la ration</param>
        /// <returns>ration pour l'aliment est créée et sélectionnée</returns>
        public bool SelectionAliment(Aliment aliment, string quantite, string commentaire)
        {
            Aliment alimentAvantSelection = (SessionOfferts.Ration == null) ? null : SessionOfferts.Ration.Aliment;
            // Equals is used instead of ==, so an aliment equal to the current one, even if it is
            // another object, changes nothing and returns false.
            bool isSelectionChange = !Equals(alimentAvantSelection, aliment);


            if (isSelectionChange)
            {
                if (aliment != null && aliment.IsMelange)
                {
                    // A null aliment is handled as a simple ration.
                    SelectionMelangeAliments(aliment, quantite, commentaire);
                }
                else
                {
                    SelectionAlimentNonMelange(aliment);
                }

                RechercherSessionsOffertsExistantes();
            }

            return isSelectionChange;
        }

        /// <summary>
        /// Permet de sélectionner un nouvel aliment à partir des ingrédients du dernier aliment nouveau à compositions variées
        /// </summary>
        public void SelectionChoixNouvelleRation()
        {
            // This can set the ration to null if no new mixed ration has been saved yet.
            SessionOfferts.Ration = sauvegardeNouvelleRationMelangee;
            isDerniereRationMelangeeExistante = false;
        }

        /// <summary>
        /// Sélection d'une ration
        /// </summary>
        /// <param name="ration">la ration à sélectionner</param>
        public void SelectionRation(AbstractRation ration)
        {
            // The ration is reloaded through the service, and the reloaded instance is the one
            // kept as the existing ration.
            SessionOfferts.Ration = rationService.LoadRation(ration);

            if (SessionOfferts.Ration != null)
            {
                if (SessionOfferts.Ration is RationSimple)
                {
                    sauvegardeRationSimpleExistante = (RationSimple) SessionOfferts.Ration;
                    isDerniereRationSimpleExistante = true;
                }
                else
                {
                    sauvegardeRationMelangeeExistante = (RationMelangee) SessionOfferts.Ration;
                    isDerniereRationMelangeeExistante = true;
                }
            }
        }

        /// <summary>
        /// Recherche des offerts appliquables selon les animaux et dates et aliment
        /// </summary>
        public void RechercherOffertsPrevisionnels()
        {
            if (SessionOfferts.Ration != null && SessionOfferts.Ration.Aliment != null)
            {
                // Only the day part of the date is used, so the hour of the offer does not change
                // the planned quantities.
                DateTime dateAvecIntervalle = SessionOfferts.Date.Date;

                Aliment aliment = SessionOfferts.Ration.Aliment;

                // If no ration or aliment is set, the earlier list is left unchanged.
                offertsPrevisionnels = offertService.GetOffertsPrevisionnels(Entites, dateAvecIntervalle, aliment);
            }
        }

        /// <summary>
        /// Mise à jour des animaux à partir des lots
        /// </summary>
        /// <returns>true si les animaux ont été mis à jour, false sinon</returns>
        public bool MiseAJourAnimaux()
        {
            bool animauxOntEteMisAJour = false;
            if (Lots != null && Lots.Count > 0)
            {
                DateTime dateAvecIntervalle = SessionOfferts.Date.Date;
                IEnumerable<Animal> animauxSelectionnes;
                //On met a jour les animaux 
                foreach (AbstractLotAnimaux lotAnimaux in Lots)
                {
                    animauxSelectionnes = lotAnimaux.Animaux;
                    // Lot membership is recomputed for the offer day, so it follows the session
                    // date.
                    lotAnimaux.SetAnimaux(ServicesCommun.GetAnimalService().GetAnimaux(lotAnimaux, dateAvecIntervalle),dateAvecIntervalle);

                    //Les algos permet de verifier si les animaux ont ete bien modifies
                    animauxOntEteMisAJour |= (animauxSelectionnes == null && lotAnimaux.Animaux != null) || !lotAnimaux.Animaux.SequenceEqual(animauxSelectionnes);
                }
                
                //Avec un seul lot, on met a jour le lot de la session et les animaux
                if (Lots.Count == 1)
                {
                    // With several lots, the session lot and Animaux are left unchanged.
                    SessionOfferts.Lot = Lots[0];
                    Animaux = Lots[0].Animaux.ToList();
                }
            }
            
            return animauxOntEteMisAJour;
        }

        #region Methodes AbstractDraverexBusinessBDVue

        /// <summary>
        /// Méthode pour savoir si la session d'offert est est OK
        /// </summary>
        /// <param name="erreurs">dictionnaire avec l'ensemble des erreurs</param>
        /// <param name="warnings">dictionnaire avec l'ensemble des warnings</param>
        /// <returns>true si la session d'offert est OK</returns>
        public override bool IsDraverexBusinessBdOK(out IDictionary<string, string> erreurs, out IDictionary<string, string> warnings)
        {
            return offertService.IsSessionOffertsOK(SessionOfferts, out erreurs, out warnings);
        }

        /// <summary>
        /// Enregistrement de la session d'offert
        /// </summary>
        /// <returns>true si la session d'offert a été indéréré correctement</returns>
        public override bool Enregistrer()
        {
            return offertService.SaveIsNew(SessionOfferts);
        }

        /// <summary>
        /// Chargement de la session d'offert
        /// </summary>
        /// <returns>la session d'offert chargée</returns>
        protected override sime.commun_alimentation.draverex.DRAVEREXBusinessBD GetObjetCharge()
        {
            return offertService.LoadSessionOffertsForm(SessionOfferts);
        }

        #endregion

        #region Gestion des rations

        /// <summary>
        /// Sélectionne un aliment non mélangé pour la ration de la session d'offert 
        /// </summary>
        /// <param name="aliment">l'aliment à ajouter</param>
        private void SelectionAlimentNonMelange(Aliment aliment)
        {
            /* Si aucune ration existe ou si la ration n'est pas dans le bon format */
            if (SessionOfferts.Ration == null || SessionOfferts.Ration is RationMelangee)
            {
                RationSimple ration;
                // The first time, a new ration is created. After that, the last ration that was
                // active is brought back, whether new or existing.
                if (sauvegardeNouvelleRationSimple == null && sauvegardeRationSimpleExistante == null)
                {
                    ration = new RationSimple {Site = SessionOfferts.Site};
                    sauvegardeNouvelleRationSimple = ration;
                    isDerniereRationSimpleExistante = false;
                }
                else
                {
                    ration = isDerniereRationSimpleExistante ? sauvegardeRationSimpleExistante : sauvegardeNouvelleRationSimple;
                }
                
                SessionOfferts.Ration = ration;
            }

            /* On sélectionne l'aliment non mélangé à la ration simple */
            ((RationSimple) SessionOfferts.Ration).Aliment = aliment;

            /* Si l'aliment n'est pas null on sélectionne automatiquement la première ration associé */
            if (aliment != null)
            {
                IList<RationSimple> rations = rationService.GetRationsSimples(SessionOfferts.Site, aliment);

                // When the aliment has saved simple rations, the first one replaces the ration
                // just built.
                if (rations.Count > 0)
                {
                    SelectionRation(rations[0]);
                }
            }
        }

        /// <summary>
        /// Sélectionne un aliment mélangé pour la ration de la session d'offert
        /// </summary>
        /// <param name="aliment">Le aliment sélectionné pour la ration</param>
        /// <param name="quantite">la quantité de l'aliment dans la ration si il est mélangé</param>
        /// <param name="commentaire">le commentaire à mettre pour la ration</param>
        private void SelectionMelangeAliments(Aliment aliment, string quantite, string commentaire)
        {
            /* Si aucune ration existe ou si la ration n'est pas dans le bon format */
            if (SessionOfferts.Ration == null || SessionOfferts.Ration is RationSimple)
            {
                RationMelangee ration;
                if (sauvegardeNouvelleRationMelangee == null && sauvegardeRationMelangeeExistante == null)
                {
                    ration = CreerNouvelleRationMelangee(quantite, commentaire);
                    isDerniereRationMelangeeExistante = false;
                }
                else
                {
                    ration = isDerniereRationMelangeeExistante ? sauvegardeRationMelangeeExistante : sauvegardeNouvelleRationMelangee;
                }
                SessionOfferts.Ration = ration;
            }

            // On veut saisir une nouvelle ration à partir des ingrédients d'un aliment existant
            if (SessionOfferts.Ration == null || isDerniereRationMelangeeExistante)
            {
                if (sauvegardeNouvelleRationMelangee == null)
                {
                    CreerNouvelleRationMelangee(quantite, commentaire);
                }
                SelectionChoixNouvelleRation();
            }

            // The aliment is reloaded with its ingredients before the ingredient list is rebuilt
            // from it.
            aliment = alimentService.LoadAlimentAvecIngredients(aliment);
            ((RationMelangee)SessionOfferts.Ration).Aliment = aliment;


            // On reprend toutes les anciennes sélections
            ((RationMelangee)SessionOfferts.Ration).Ingredients = new ListeIngredientsRation(aliment, ((RationMelangee)SessionOfferts.Ration)).Ingredients;
        }

        /// <summary>
        /// Crée la nouvelle ration mélangée de la session et la garde comme telle
        /// </summary>
        private RationMelangee CreerNouvelleRationMelangee(string quantite, string commentaire)
        {
            RationMelangee ration = new RationMelangee { Site = SessionOfferts.Site };
            // Quantity and comment are used only when the ration is first created. Text
            // that does not parse leaves the quantity at its default.
            ration.DateFabrication = dateFabricationRation;
            decimal quantiteRation;
            if (decimal.TryParse(quantite, out quantiteRation))
            {
                ration.Quantite = quantiteRation;
            }
            ration.Commentaire = commentaire;
            sauvegardeNouvelleRationMelangee = ration;
            return ration;
        }
        #endregion

        /// <summary>
        /// Recherche les sessions d'offerts existantes à la date courant, au même site, pour les mêmes entités, et pour le même aliment
        /// correspond au nouvel aliement de la sessions d'offerts
        /// </summary>
        private void RechercherSessionsOffertsExistantes()
        {
            if (SessionOfferts.Ration == null || SessionOfferts.Ration.Aliment == null)
            {
                SessionsOffertsExistantes = null;
            }
            else
            {
                IList<Animal> animaux;

                // The search covers the whole offer day, from midnight to midnight the next day.
                SessionsOffertsExistantes = offertService.GetSessionsOfferts(
                    SessionOfferts.Site, SessionOfferts.Date.Date, SessionOfferts.Date.Date.AddDays(1),
                    Entites, SessionOfferts.Ration.Aliment, null);

                /* Les animaux sur lesquels porte l'offert */
                if (SessionsOffertsExistantes.Any() && SessionsOffertsExistantes.First().IsDistributionIndividuelle)
                {
                    // In individual sessions, each offer's entity is replaced by the matching
                    // animal present on the site that day. First throws if no match is found.
                    animaux = ServicesCommun.GetAnimalService().GetAnimauxBySiteAndDate(SessionOfferts.Site, SessionOfferts.Date.Date);

                    foreach (SessionOfferts offert in SessionsOffertsExistantes)
                    {
                        foreach (Offert o in offert.Offerts)
                        {
                            o.Entite = animaux.First(a => a.Equals(o.Entite));
                        }
                    }
                }
            }
        }
        
    }

}
