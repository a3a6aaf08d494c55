using System;
using draverex;

namespace sime.sanitaire.business
{
    /// <summary>
    /// Référence de produit externe, « sans détail » : seule la liste en est lue
    /// (RefProduitDAO.getProduitsSansDetail). À ne pas confondre avec ProduitRef, le produit de
    /// référence d'un site.
    /// </summary>
    public class RefProduit : DRAVEREXBusiness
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

        public override int Icon
        {
            get { return (int)TypeIconEnum.medicament; }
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
            RefProduit arg = obj as RefProduit;
            if (arg == null)
                return false;
            else if (this.Id == 0 && arg.Id == 0)
                return object.ReferenceEquals(this, arg);
            else
                return this.Id.Equals(arg.Id);
        }

        /// <summary>
        /// Calculé sur Id seul, comme Equals : par exemple, Id 7 donne le hash de "REFPRODUIT" plus 7.
        /// </summary>
        public override int GetHashCode()
        {
            return "REFPRODUIT".GetHashCode() + this.Id;
        }
    }
}
