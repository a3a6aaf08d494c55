/*
 * Narrows a site's animal list by the user's filter criteria, then marks as dead the listed
 * animals that are no longer on the site today. AnimauxWithFilter sets the order of work.
 * InitAnimaux loads the working-date list into the container when asked to or when that list is
 * empty, and makes sure today's list is cached. FiltrerAnimaux then applies each filter in turn,
 * and SetAnimauxMorts compares the result with today's list. The filtered list lives in the
 * container, so every step reads and writes the same shared data through Animaux.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using sime.commun.business;
using sime.commun.dao;
using sime.commun.helper;
using sime.commun.helper_alimentation;
using sime.commun_alimentation.business;
using sime.commun_alimentation.business.animal;
using Animal = sime.commun_alimentation.business.animal.Animal;
using sime.commun_alimentation.form;
using sime.commun_alimentation.services;
using sime.commun_alimentation.dao;


namespace sime.commun_alimentation.filter
{
    /// <summary>
    /// Filter set of type animal bound to one site, which is fixed at construction and used by
    /// every load.
    /// </summary>
    public class FiltresAnimaux : AbstractFiltres<Animal>
    {
        /// <summary>
        /// Fetched once per instance, at creation; every load of animals for a date goes through
        /// it.
        /// </summary>
        private IAnimalService animalService = ServicesCommun.GetAnimalService();
        /// <summary>
        /// Animals on the site today, the reference list for SetAnimauxMorts. It stays null until
        /// InitAnimaux first runs and is then kept across calls, being replaced only when a reload
        /// happens while the working date is today.
        /// </summary>
        private IList<Animal> animauxAujourdhui = null;
        public Site_Alimentation Site { get; private set; }

        public IList<Animal> Animaux
        {
            // Reads and writes the container's filtered data, so the container sees each filtering
            // step and the next step starts from its result.
            get { return Conteneur.DonneesFiltrees; }
            set { Conteneur.DonneesFiltrees = value; }
        }

        public FiltresAnimaux(IConteneurFiltres<Animal> conteneur, Site_Alimentation site) : base(conteneur, EnumTypeFiltre.animal)
        {
            Site = site;
        }

        public override FiltresForm<Animal> GetFiltresForm()
        {
            return new FiltrerAnimalForm(this);
        }

        /// <summary>
        /// Asks the service for the animals of this filter's site on the given date; both the
        /// working-date load and the presence-date filter use it.
        /// </summary>
        public IList<Animal> GetAnimaux(DateTime date)
        {
            return animalService.GetAnimauxBySiteAndDate(Site, date);
        }

        public void InitAnimaux(bool reinitDonnees)
        {
            // Reload when forced, or when there is nothing to filter yet (a null or empty list).
            if (reinitDonnees || Animaux == null || Animaux.Count == 0)
            {
                ReinitialiserDonnees();

                // When the working date is today, the list just loaded is today's list, so it is
                // reused instead of calling the service a second time.
                if (DateTravail.Equals(DateTime.Today))
                {
                    //date d'aujourd'hui : récupère tous les animaux entrés sur le site !
                    animauxAujourdhui = Animaux;
                }
            }

            // Covers a past working date, and also later calls that did no reload; in this path
            // the cache is filled only while it is still null.
            if (animauxAujourdhui == null)
            {
                //cas date antérieure
                animauxAujourdhui = GetAnimaux(DateTime.Today);
            }
        }

        /// <summary>
        /// Entry point called by the base class; the flag is passed down to InitAnimaux to force a
        /// reload.
        /// </summary>
        protected override void FiltrerDonnees(bool reinitDonnees)
        {
            AnimauxWithFilter(reinitDonnees);
        }
        
        /// <summary>
        /// Replaces the container's list with the animals for the base class's working date,
        /// discarding any earlier filtering.
        /// </summary>
        protected override void ReinitialiserDonnees()
        {
            Animaux = GetAnimaux(DateTravail);
        }

        protected virtual void AnimauxWithFilter(bool reinitDonnees)
        {
            // Shows the wait cursor before the service calls.
            FormHelper.CurseurAttente();
            InitAnimaux(reinitDonnees);

            // Must follow InitAnimaux, which provides a list to narrow and a non-null today's list
            // for SetAnimauxMorts.
            FiltrerAnimaux();
            SetAnimauxMorts();
        }

        /// <summary>
        /// Each filter narrows the current list further, so all filters must hold together; the
        /// ToList after each Where applies that filter at once, before the next item is read.
        /// </summary>
        protected void FiltrerAnimaux()
        {
            if (FiltresParType != null && FiltresParType.ContainsKey(EnumTypeFiltre.animal))
            {
                // The predicates are rebuilt for each filter item, and each lambda captures that
                // item. A criterion that does not set a predicate keeps every animal, for example
                // SUPERIEUR on NUM_ANIMAL.
                Func<Animal, bool> equalFunc = null;
                Func<Animal, bool> notEqualFunc = null;
                Func<Animal, bool> startFunc = null;
                Func<Animal, bool> endFunc = null;
                Func<Animal, bool> containsFunc = null;
                Func<Animal, bool> supFunc = null;
                Func<Animal, bool> infFunc = null;

                // OrderBy puts false before true and keeps the original order among equal keys, so
                // DATE_PRESENCE items come first and the others follow in their listed order.
                foreach (Filtre item in FiltresParType[EnumTypeFiltre.animal].OrderBy(f => !"DATE_PRESENCE".Equals(f.Critere.Code)))
                {
                    // Resetting to accept-all on every item stops an operator from using a
                    // predicate left over from an earlier item.
                    equalFunc = notEqualFunc = startFunc = endFunc = containsFunc = supFunc = infFunc = (Animal a) => true;
                    switch (item.Critere.Code)
                    {
                        // A presence date replaces the whole list with the animals present on that
                        // date. It is taken before the other filters, wherever it stands in the
                        // list, so none of them is discarded.
                        case "DATE_PRESENCE":
                            // For this criterion every predicate stays accept-all, so whatever the
                            // operator, the swapped list passes through the second switch
                            // unchanged.
                            DateTime datePresenceSaisie = Convert.ToDateTime(item.Valeur);
                            Animaux = this.GetAnimaux(datePresenceSaisie);
                            break;
                        case "NUM_ANIMAL":
                            // A null number counts as empty and both sides are upper-cased, so the
                            // match ignores case: the value "ab" with CONTIENT keeps the number
                            // "XAB12".
                            equalFunc = (Animal a) => (a.Numero ?? "").ToUpper().Equals(item.Valeur.ToUpper());
                            notEqualFunc = (Animal a) => !(a.Numero ?? "").ToUpper().Equals(item.Valeur.ToUpper());
                            startFunc = (Animal a) => (a.Numero ?? "").ToUpper().StartsWith(item.Valeur.ToUpper());
                            endFunc = (Animal a) => (a.Numero ?? "").ToUpper().EndsWith(item.Valeur.ToUpper());
                            containsFunc = (Animal a) => (a.Numero ?? "").ToUpper().Contains(item.Valeur.ToUpper());
                            break;
                        case "DATE_NAIS":
                            DateTime dateNaisSaisie = Convert.ToDateTime(item.Valeur);
                            // Equality compares calendar days only, while SUPERIEUR and INFERIEUR
                            // compare full timestamps and include the bound. If the entered value
                            // has no time it reads as midnight, so an animal born at noon that day
                            // passes SUPERIEUR but not INFERIEUR.
                            equalFunc = (Animal a) => a.DateNaissance.Date.CompareTo(dateNaisSaisie.Date) == 0;
                            supFunc = (Animal a) => a.DateNaissance.CompareTo(dateNaisSaisie) >= 0;
                            infFunc = (Animal a) => a.DateNaissance.CompareTo(dateNaisSaisie) <= 0;
                            break;
                        case "SEXE":
                            // The same case-insensitive comparisons as for the number, applied to
                            // the sex code.
                            equalFunc = (Animal a) => a.Sexe.ToUpper().Equals(item.Valeur.ToUpper());
                            notEqualFunc = (Animal a) => !a.Sexe.ToUpper().Equals(item.Valeur.ToUpper());
                            startFunc = (Animal a) => a.Sexe.ToUpper().StartsWith(item.Valeur.ToUpper());
                            endFunc = (Animal a) => a.Sexe.ToUpper().EndsWith(item.Valeur.ToUpper());
                            containsFunc = (Animal a) => a.Sexe.ToUpper().Contains(item.Valeur.ToUpper());
                            break;
                        default:
                            // Any other criterion code is handed, with the entered value, to the
                            // shared helper, which provides all seven operators.
                            equalFunc = (Animal a) => FiltreHelper_Alimentation.Equals(a, item.Critere.Code, item.Valeur);
                            notEqualFunc = (Animal a) => FiltreHelper_Alimentation.NotEquals(a, item.Critere.Code, item.Valeur);
                            startFunc = (Animal a) => FiltreHelper_Alimentation.Starts(a, item.Critere.Code, item.Valeur);
                            endFunc = (Animal a) => FiltreHelper_Alimentation.Ends(a, item.Critere.Code, item.Valeur);
                            containsFunc = (Animal a) => FiltreHelper_Alimentation.Contains(a, item.Critere.Code, item.Valeur);
                            supFunc = (Animal a) => FiltreHelper_Alimentation.Sup(a, item.Critere.Code, item.Valeur);
                            infFunc = (Animal a) => FiltreHelper_Alimentation.Inf(a, item.Critere.Code, item.Valeur);
                            break;
                    }

                    // An operator code not listed here leaves the list as it is.
                    switch (item.Operateur.Code)               
                    {
                        case "EGAL":
                            // The presence-date list was already set above, so EGAL adds nothing
                            // for it.
                            if (!"DATE_PRESENCE".Equals(item.Critere.Code))
                            {
                                Animaux = Animaux.Where(equalFunc).ToList();
                            }
                            break;
                        case "DIFFERENT":
                            Animaux = Animaux.Where(notEqualFunc).ToList();
                            break;
                        case "COMMENCE":
                            Animaux = Animaux.Where(startFunc).ToList();
                            break;
                        case "TERMINE":
                            Animaux = Animaux.Where(endFunc).ToList();
                            break;
                        case "CONTIENT":
                            Animaux = Animaux.Where(containsFunc).ToList();
                            break;
                        case "SUPERIEUR":
                            Animaux = Animaux.Where(supFunc).ToList();
                            break;
                        case "INFERIEUR":
                            Animaux = Animaux.Where(infFunc).ToList();
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Flags as dead each listed animal missing from today's list, matched by Animal's
        /// equality; this method only sets flags and never clears them.
        /// </summary>
        protected void SetAnimauxMorts()
        {
            // Needs animauxAujourdhui to be non-null, which InitAnimaux ensures when it runs
            // first.
            IList<Animal> animauxVivants = Animaux.Intersect(animauxAujourdhui).ToList();

            foreach (Animal a in Animaux)
            {
                if (!animauxVivants.Contains(a))
                {
                    a.Mort = true;
                }
            }
        }

    }
}
