using System;
using draverex;

namespace sime.sanitaire.business
{
    /// <summary>
    /// Unité de quantité d'un produit (ml, comprimé, ...). Le stock ne bouge que si l'unité du
    /// traitement est égale (même Id) à celle du produit.
    /// </summary>
    public class UniteProd : DRAVEREXBusiness
    {
        private int id;
        public virtual int Id
        {
            get { return this.id; }
            set { this.id = value; }
        }

        private string libelle;
        public virtual string Libelle
        {
            get { return this.libelle; }
            set { this.libelle = value; }
        }

        public override int Icon
        {
            get { return (int)TypeIconEnum.inconnu; }
        }

        /// <summary>
        /// Texte des listes déroulantes.
        /// </summary>
        public override string ToString()
        {
            return Libelle;
        }

        /// <summary>
        /// Égalité sur Id. Deux objets pas encore enregistrés (Id 0) ne sont égaux que s'ils sont le
        /// même objet, pour que des lignes neuves restent distinctes dans une liste.
        /// </summary>
        public override bool Equals(object obj)
        {
            UniteProd arg = obj as UniteProd;
            if (arg == null)
                return false;
            else if (this.Id == 0 && arg.Id == 0)
                return object.ReferenceEquals(this, arg);
            else
                return this.Id.Equals(arg.Id);
        }

        /// <summary>
        /// Calculé sur Id seul, comme Equals : par exemple, Id 7 donne le hash de "UNITEPROD" plus 7.
        /// </summary>
        public override int GetHashCode()
        {
            return "UNITEPROD".GetHashCode() + this.Id;
        }
    }
}
