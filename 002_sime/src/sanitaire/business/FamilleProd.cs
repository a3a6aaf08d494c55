using System;
using draverex;

namespace sime.sanitaire.business
{
    /// <summary>
    /// Famille de produits de pharmacie (antibiotique, anti-inflammatoire, ...). Code est la valeur
    /// comparée par le filtre « FamilleProd » des produits.
    /// </summary>
    public class FamilleProd : DRAVEREXBusiness
    {
        private int id;
        public virtual int Id
        {
            get { return this.id; }
            set { this.id = value; }
        }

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
            FamilleProd arg = obj as FamilleProd;
            if (arg == null)
                return false;
            else if (this.Id == 0 && arg.Id == 0)
                return object.ReferenceEquals(this, arg);
            else
                return this.Id.Equals(arg.Id);
        }

        /// <summary>
        /// Calculé sur Id seul, comme Equals : par exemple, Id 7 donne le hash de "FAMILLEPROD" plus 7.
        /// </summary>
        public override int GetHashCode()
        {
            return "FAMILLEPROD".GetHashCode() + this.Id;
        }
    }
}
