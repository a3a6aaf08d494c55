using System;
using System.Collections.Generic;
using draverex;

namespace sime.sanitaire.business
{
    /// <summary>
    /// Produit du registre des médicaments vétérinaires de l'ANSES, tel que le montre la vue de
    /// recherche ANSES ; l'utilisateur en reprend le nom, l'AMM, le numéro et les substances dans un
    /// produit de référence. Objet d'affichage, non persisté.
    /// </summary>
    public class AnsesProduit : DRAVEREXBusiness
    {
        /// <summary>
        /// Numéro du produit au registre.
        /// </summary>
        private string numero;
        public virtual string Numero
        {
            get { return this.numero; }
            set { this.numero = value; }
        }

        private string nom;
        public virtual string Nom
        {
            get { return this.nom; }
            set { this.nom = value; }
        }

        /// <summary>
        /// Numéro d'autorisation de mise sur le marché.
        /// </summary>
        private string numAMM;
        public virtual string NumAMM
        {
            get { return this.numAMM; }
            set { this.numAMM = value; }
        }

        /// <summary>
        /// Adresse de la fiche du produit sur le site de l'ANSES.
        /// </summary>
        private string url;
        public virtual string Url
        {
            get { return this.url; }
            set { this.url = value; }
        }

        /// <summary>
        /// Substances actives du produit (lues dans le registre par le champ, liste de NHibernate,
        /// rendue en List).
        /// </summary>
        private IList<AnsesSubstance> substances = new List<AnsesSubstance>();
        public virtual List<AnsesSubstance> Substances
        {
            get { return this.substances as List<AnsesSubstance> ?? new List<AnsesSubstance>(this.substances); }
            set { this.substances = value; }
        }

        public override int Icon
        {
            get { return (int)TypeIconEnum.medicament; }
        }

        /// <summary>
        /// Texte du noeud.
        /// </summary>
        public override string ToString()
        {
            return Nom;
        }
    }
}
