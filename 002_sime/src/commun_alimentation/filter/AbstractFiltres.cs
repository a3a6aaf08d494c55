/*
 * Keeps the filters applied to a data container, grouped by filter type, and leaves the actual
 * filtering and the data reset to subclasses. AppliquerFiltres merges incoming lists by type,
 * replacing any existing list of the same type, then calls FiltrerDonnees. AnnulerFiltres drops
 * the filters of every type and calls ReinitialiserDonnees. IsFiltresActifs looks only at the
 * instance's own TypeFiltre, although lists of other types can still be stored and read.
 */
using sime.commun.business;
using System;
using System.Collections.Generic;

namespace sime.commun_alimentation.filter
{
    public abstract class AbstractFiltres<TypeDonnees> : IFiltres<TypeDonnees>
    {
        private IConteneurFiltres<TypeDonnees> conteneur;
        private IDictionary<EnumTypeFiltre, IList<Filtre>> filtresParType;
        private EnumTypeFiltre typeFiltre;

        public IConteneurFiltres<TypeDonnees> Conteneur
        {
            get { return this.conteneur; }
            private set { this.conteneur = value; }
        }

        public IDictionary<EnumTypeFiltre, IList<Filtre>> FiltresParType
        {
            get { return this.filtresParType; }
            private set { this.filtresParType = value; }
        }

        public EnumTypeFiltre TypeFiltre
        {
            get { return this.typeFiltre; }
            private set { this.typeFiltre = value; }
        }

        public bool IsFiltresActifs
        {
            // This is true only when the instance's own type has a non-empty list. A stored empty
            // list, or filters of another type only, count as inactive.
            get { return this.FiltresParType != null && this.FiltresParType.ContainsKey(this.TypeFiltre) && this.FiltresParType[this.TypeFiltre].Count > 0; }
        }

        protected DateTime DateTravail
        {
            // The date is read from the container on each access, so it follows the container's
            // current date.
            get { return this.Conteneur.DateTravail; }
        }

        protected AbstractFiltres(IConteneurFiltres<TypeDonnees> conteneur, EnumTypeFiltre typeFiltre)
        {
            this.Conteneur = conteneur;
            this.TypeFiltre = typeFiltre;
            // The dictionary starts empty, so GetFiltres returns null and IsFiltresActifs is false
            // until filters are applied.
            this.FiltresParType = new Dictionary<EnumTypeFiltre, IList<Filtre>>();
        }

        public abstract sime.commun_alimentation.form.FiltresForm<TypeDonnees> GetFiltresForm();

        public bool IsFiltres(EnumTypeFiltre typeFiltre)
        {
            return FiltresParType.ContainsKey(typeFiltre);
        }

        public IList<Filtre> GetFiltres(EnumTypeFiltre typeFiltre)
        {
            // Returns the stored list object, or null for a type that has never been applied.
            return IsFiltres(typeFiltre) ? FiltresParType[typeFiltre] : null;
        }

        public virtual void AppliquerFiltres(IDictionary<EnumTypeFiltre, IList<Filtre>> listeFiltresParType, bool reinitDonnees)
        {
            foreach (KeyValuePair<EnumTypeFiltre, IList<Filtre>> pair in listeFiltresParType)
            {
                EnumTypeFiltre typeFiltre = pair.Key;
                IList<Filtre> filtres = pair.Value;

                // Types missing from listeFiltresParType keep their previous filters. Example:
                // holding type X and applying only Y keeps X and adds Y. An empty dictionary
                // changes nothing but still refilters.
                if (FiltresParType.ContainsKey(typeFiltre))
                    FiltresParType[typeFiltre] = filtres;
                else
                    FiltresParType.Add(typeFiltre, filtres);
            }

            FiltrerDonnees(reinitDonnees);
        }

        public virtual void AnnulerFiltres()
        {
            // Replacing the dictionary drops the filters of every type, not only TypeFiltre.
            this.FiltresParType = new Dictionary<EnumTypeFiltre, IList<Filtre>>();
            ReinitialiserDonnees();
        }

        protected abstract void FiltrerDonnees(bool reinitDonnees);

        protected abstract void ReinitialiserDonnees();
    }
}
