/*
 * Models groups of animals on a site whose make-up at a given date is known either as a bare head
 * count or as an explicit list of animals. Each concrete group overrides the Correspondre
 * overloads for the animal types it can recognize, to decide whether an animal belongs to it; any
 * overload left alone answers false. LotBassin and LotExperimentation both accept fish, rebuilding
 * an id from the fish's site and basin or experiment number and comparing it with their own Id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using sime.commun.helper;
using sime.commun_alimentation.business.animal;

namespace sime.commun_alimentation.business.lot
{
    /// <summary>
    /// Un lot d'animaux est à compter comme regroupement d'animaux de même origine, mis dans le même endroit et ayant l'effectif nécessaire.
    /// (mais pas forcément l'effectif actuel)
    /// Il peut être simplement un effectif ou être une liste d'animaux
    /// </summary>
    public abstract class AbstractLotAnimaux : AbstractEntiteAnimal {
        public override int Icon { get { return 5; } }
        public static String CHAMP_EFFECTIF = Utilitaire.GetPropertyName((AbstractLotAnimaux l) => l.Effectif);
        public static String CHAMP_ANIMAUX = Utilitaire.GetPropertyName((AbstractLotAnimaux l) => l.Animaux);

        protected const char SEPARATEUR_ID = ';';

        public string Libelle { get; private set; }
        public int Effectif { get; private set; }
        public IEnumerable<Animal> Animaux { get; private set; }
        /// <summary>
        /// Date à laquelle l'effectif ou la liste d'animaux est connue
        /// </summary>
        public DateTime DateAnimaux { get; private set; }

        /// <summary>
        /// Count and list stay unset here; the two overloads below chain to this one for Libelle,
        /// then fill one of them.
        /// </summary>
        protected AbstractLotAnimaux(Site_Alimentation site, TypeEntiteAnimal type, String id, String libelle = null)
            : base(site, type, id) {
            Libelle = libelle;
        }

        protected AbstractLotAnimaux(Site_Alimentation site, TypeEntiteAnimal type, String id, String libelle, int effectif, DateTime dateEffectif)
            : this(site, type, id, libelle) {
            SetEffectif(effectif, dateEffectif);
        }

        protected AbstractLotAnimaux(Site_Alimentation site, TypeEntiteAnimal type, String id, String libelle, IEnumerable<Animal> animaux, DateTime dateAnimaux)
            : this(site, type, id, libelle) {
            SetAnimaux(animaux, dateAnimaux);
        }

        /// <summary>
        /// This is count-only mode: clearing the list makes IsCompositionConnue false for any date.
        /// </summary>
        public virtual void SetEffectif(int effectif, DateTime dateEffectif) {
            Effectif = effectif;
            Animaux = null;
            DateAnimaux = dateEffectif;
        }

        public virtual void SetAnimaux(IEnumerable<Animal> animaux, DateTime dateAnimaux) {
            // The count is derived from the list, with 0 for null, so three animals give Effectif
            // 3. Count() walks the sequence now, so a lazy sequence is walked again whenever
            // Animaux is read later.
            Effectif = (animaux == null) ? 0 : animaux.Count();
            Animaux = animaux;
            DateAnimaux = dateAnimaux;
        }

        public bool IsCompositionConnue(DateTime date) {
            // This needs an exact DateTime match, time part included, plus a non-empty list; a lot
            // set through SetEffectif or given an empty list answers false.
            return (DateAnimaux == date) && (Animaux != null) && Animaux.Any();
        }

        /// <summary>
        /// The default for every animal type is "not in this lot"; subclasses override only the
        /// types they recognize.
        /// </summary>
        public virtual bool Correspondre(AnimalGeedoc animal) {
            return false;
        }

        public virtual bool Correspondre(AnimalGeel animal) {
            return false;
        }

        public virtual bool Correspondre(AnimalSivol animal) {
            return false;
        }

        public virtual bool Correspondre(AnimalBovin animal) {
            return false;
        }

        public virtual bool Correspondre(AnimalPorcin animal) {
            return false;
        }

        public virtual bool Correspondre(AnimalPoisson animal) {
            return false;
        }

        public virtual bool Correspondre(AnimalTest animal) {
            return false;
        }

        public override bool Equals(Object obj) {
            var o = obj as AbstractLotAnimaux;
            // Anything that is not a lot is rejected; otherwise the base entity comparison
            // decides, and GetHashCode reuses the base hash to stay consistent with it.
            return (!ReferenceEquals(null, o)) && base.Equals(obj);
        }

        public override int GetHashCode() {
            return base.GetHashCode();
        }
    }
}

namespace sime.commun_alimentation.business.lot
{
    /// <summary>
    /// Accès aux méthodes partagées dans le métier pour les lots de poissons
    /// </summary>
    public class LotBassin : AbstractLotAnimauxAvecCodeUnique
    {
        private static TypeEntiteAnimal TYPE = TypeEntiteAnimal.BASSIN;

        /// <summary>
        /// The numeric basin number becomes the id passed to the base, and its name becomes the
        /// label.
        /// </summary>
        public LotBassin(Site_Alimentation site, int idBassin, string nomBassin)
            : base(site, TYPE, idBassin.ToString(), nomBassin)
        {
        }

        public LotBassin(Site_Alimentation site, string id) : base(site, TYPE, id) {
        }

        public override bool Correspondre(AnimalPoisson animal) {
            // A fish belongs when the id rebuilt from its own site and basin number equals this
            // lot's Id.
            return Id.Equals(GetId(animal.Site, animal.IdBassin.ToString()));
        }
    }
}

namespace sime.commun_alimentation.business.lot
{
    /// <summary>
    /// Accès aux méthodes partagées dans le métier pour les lots de poissons
    /// </summary>
    public class LotExperimentation : AbstractLotAnimauxAvecCodeUnique
    {
        private static TypeEntiteAnimal TYPE = TypeEntiteAnimal.EXPERIMENTATION;

        public LotExperimentation(Site_Alimentation site, int idExpe, string nomExpe)
            : base(site, TYPE, idExpe.ToString(), nomExpe)
        {
        }

        public LotExperimentation(Site_Alimentation site, string id) : base(site, TYPE, id) {
        }

        /// <summary>
        /// This is the same test as for basins, using the fish's experiment number instead.
        /// </summary>
        public override bool Correspondre(AnimalPoisson animal) {
            return Id.Equals(GetId(animal.Site, animal.IdExpe.ToString()));
        }
    }
}
