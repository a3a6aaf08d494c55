using System;
using draverex;

namespace sime.sanitaire.business
{
    /// <summary>
    /// Substance active d'un produit du registre ANSES (AnsesProduit.Substances). Objet d'affichage,
    /// non persisté.
    /// </summary>
    public class AnsesSubstance : DRAVEREXBusiness
    {
        /// <summary>
        /// Code de la substance au registre.
        /// </summary>
        private string code;
        public virtual string Code
        {
            get { return this.code; }
            set { this.code = value; }
        }

        private string libelle;
        public virtual string Libelle
        {
            get { return this.libelle; }
            set { this.libelle = value; }
        }

        private string concentration;
        public virtual string Concentration
        {
            get { return this.concentration; }
            set { this.concentration = value; }
        }

        public override int Icon
        {
            get { return (int)TypeIconEnum.inconnu; }
        }

        /// <summary>
        /// Texte du noeud.
        /// </summary>
        public override string ToString()
        {
            return Libelle;
        }
    }
}
