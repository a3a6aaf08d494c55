using System;
using draverex;

namespace sime.sanitaire.business
{
    /// <summary>
    /// Lot de prélèvements saisis ensemble pour plusieurs animaux : les prélèvements du lot pointent
    /// vers lui (Prelevement.Lot). Type vaut « PRELEVEMENT ».
    /// </summary>
    public class Lot : DRAVEREXBusiness
    {
        private int id;
        public virtual int Id
        {
            get { return this.id; }
            set { this.id = value; }
        }

        private string type;
        public virtual string Type
        {
            get { return this.type; }
            set { this.type = value; }
        }

        public override int Icon
        {
            get { return (int)TypeIconEnum.inconnu; }
        }

        public override string ToString()
        {
            return Type;
        }

        /// <summary>
        /// Égalité sur Id. Deux objets pas encore enregistrés (Id 0) ne sont égaux que s'ils sont le
        /// même objet, pour que des lignes neuves restent distinctes dans une liste.
        /// </summary>
        public override bool Equals(object obj)
        {
            Lot arg = obj as Lot;
            if (arg == null)
                return false;
            else if (this.Id == 0 && arg.Id == 0)
                return object.ReferenceEquals(this, arg);
            else
                return this.Id.Equals(arg.Id);
        }

        /// <summary>
        /// Calculé sur Id seul, comme Equals : par exemple, Id 7 donne le hash de "LOT" plus 7.
        /// </summary>
        public override int GetHashCode()
        {
            return "LOT".GetHashCode() + this.Id;
        }
    }
}
