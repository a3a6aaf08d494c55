using System;
using draverex;

namespace sime.sanitaire.business
{
    /// <summary>
    /// Substance active d'un produit de référence. Critique vaut « O » pour une substance critique
    /// (antibiotique d'importance critique), « N » sinon ; CodeAnses et Concentration viennent du
    /// registre ANSES.
    /// </summary>
    public class Substance : DRAVEREXBusiness
    {
        private int id;
        public virtual int Id
        {
            get { return this.id; }
            set { this.id = value; }
        }

        private string nom;
        public virtual string Nom
        {
            get { return this.nom; }
            set { this.nom = value; }
        }

        private string concentration;
        public virtual string Concentration
        {
            get { return this.concentration; }
            set { this.concentration = value; }
        }

        private string codeAnses;
        public virtual string CodeAnses
        {
            get { return this.codeAnses; }
            set { this.codeAnses = value; }
        }

        private string critique;
        public virtual string Critique
        {
            get { return this.critique; }
            set { this.critique = value; }
        }

        private ProduitRef produitRef;
        public virtual ProduitRef ProduitRef
        {
            get { return this.produitRef; }
            set { this.produitRef = value; }
        }

        public override int Icon
        {
            get { return (int)TypeIconEnum.inconnu; }
        }

        public override string ToString()
        {
            return Nom;
        }

        /// <summary>
        /// Égalité sur Id. Deux objets pas encore enregistrés (Id 0) ne sont égaux que s'ils sont le
        /// même objet, pour que des lignes neuves restent distinctes dans une liste.
        /// </summary>
        public override bool Equals(object obj)
        {
            Substance arg = obj as Substance;
            if (arg == null)
                return false;
            else if (this.Id == 0 && arg.Id == 0)
                return object.ReferenceEquals(this, arg);
            else
                return this.Id.Equals(arg.Id);
        }

        /// <summary>
        /// Calculé sur Id seul, comme Equals : par exemple, Id 7 donne le hash de "SUBSTANCE" plus 7.
        /// </summary>
        public override int GetHashCode()
        {
            return "SUBSTANCE".GetHashCode() + this.Id;
        }
    }
}
