/*
 * Builds one display row of cells for a consumption table, tied to an animal entity and a feed. A
 * derived class appends cells through the protected Ajouter* methods, so column order is call
 * order. The constructor flags set how many quantity cells each day index adds.
 */
using System.Collections.Generic;
using System.Linq;
using sime.commun_alimentation.business.animal;
using sime.alimentation.business.aliment;
using sime.alimentation.enums.distribution;
using sime.alimentation.business.distribution.offertRefus;
using System.Data.OleDb;

namespace sime.alimentation.business.distribution.lignes
{
    public abstract class AbstractLigneConsommation
    {
        public AbstractEntiteAnimal Entite { get; private set; }
        public Aliment Aliment { get; private set; }
        public bool IsPaire { get; private set; }
        public IList<ValeurCellule> ValeursColonnes { get { return valeursColonnes; } }
        /// <summary>
        /// Re-evaluated on each enumeration. A cell flagged IsNumber goes through decimal.Parse
        /// with the current culture, so a value that does not parse throws FormatException.
        /// </summary>
        public IEnumerable<object> ValeursColonnesTypees
        {
            get { return from v in valeursColonnes select v.IsNumber ? (object)decimal.Parse(v.Valeur) : v.Valeur; }
        }

        private bool afficherCodeAliment;
        private int nbColonnesQuantite;
        private bool isOffertsRefus;
        private bool isConsomme;
        private IList<ValeurCellule> valeursColonnes = new List<ValeurCellule>();

        public AbstractLigneConsommation(AbstractEntiteAnimal entite, Aliment aliment, bool afficherCodeAliment, bool isPaire, int nbColonnesQuantite, bool isOffertsRefus, bool isConsomme)
        {
            this.Entite = entite;
            this.Aliment = aliment;
            this.afficherCodeAliment = afficherCodeAliment;
            this.IsPaire = isPaire;
            this.nbColonnesQuantite = nbColonnesQuantite;
            this.isOffertsRefus = isOffertsRefus;
            this.isConsomme = isConsomme;
        }

        protected void AjouterValeur(ValeurCellule valeur)
        {
            this.valeursColonnes.Add(valeur);
        }

        /// <summary>
        /// With no entity, or afficherLibelle false, an empty cell is still added so later columns
        /// keep their place.
        /// </summary>
        protected void AjouterValeurEntite(bool afficherLibelle = true)
        {
            this.valeursColonnes.Add(new ValeurCellule(Entite != null && afficherLibelle ? this.Entite.ToString() : "", false));
        }

        /// <summary>
        /// A non-blank custom label wins; otherwise the feed's ToString when afficherCodeAliment is
        /// set, else its short label, or an empty cell without a feed.
        /// </summary>
        protected void AjouterValeurAliment(string libellePersonnalise = "")
        {
            string s = string.IsNullOrWhiteSpace(libellePersonnalise) ? this.Aliment == null ? "" : this.afficherCodeAliment ? this.Aliment.ToString() : this.Aliment.LibelleAbrege : libellePersonnalise;
            this.valeursColonnes.Add(new ValeurCellule(s, false));
        }

        /// <summary>
        /// Per day index this adds offert then refus when isOffertsRefus, then consommation when
        /// isConsomme; with 7 indices and only offert/refus on, 14 cells are appended.
        /// </summary>
        protected void AjouterValeursQuantites(IDictionary<EnumTypeDistribution, ValeurCellule[]> quantites, bool isConsommeAfficheDansOffert = false)
        {
            for (int i = 0; i < nbColonnesQuantite; i++)
            {
                if (isOffertsRefus)
                {
                    ValeurCellule valRefus = GetValeurQuantite(quantites, EnumTypeDistribution.offert, i);
                    ValeurCellule val = GetValeurQuantite(quantites, EnumTypeDistribution.refus, i);
                    // A blank offert cell is replaced by the consommation cell when
                    // isConsommeAfficheDansOffert is set.
                    this.valeursColonnes.Add(string.IsNullOrWhiteSpace(valRefus.Valeur) && isConsommeAfficheDansOffert ?
                        GetValeurQuantite(quantites, EnumTypeDistribution.consommation, i) :
                        valRefus);
                    this.valeursColonnes.Add(val);
                }

                if (isConsomme)
                {
                    this.valeursColonnes.Add(GetValeurQuantite(quantites, EnumTypeDistribution.consommation, i));
                }
            }
        }

        /// <summary>
        /// A null dictionary or an absent type gives an empty text cell, so the row keeps its
        /// width; an array shorter than indiceJour + 1 throws.
        /// </summary>
        private ValeurCellule GetValeurQuantite(IDictionary<EnumTypeDistribution, ValeurCellule[]> quantites,
            EnumTypeDistribution typeDistribution, int indiceJour)
        {
            return quantites != null && quantites.ContainsKey(typeDistribution) ?
                    quantites[typeDistribution][indiceJour] : new ValeurCellule("", false);
        }
    }
}
