using System;
using draverex;

namespace sime.sanitaire.business
{
    /// <summary>
    /// Détail d'un trayon atteint lors d'une mammite : état (cases normal, crevasse, nodule, blessure),
    /// note de gravité et température.
    /// </summary>
    public class Trayon : DRAVEREXBusiness
    {
        private int id;
        public virtual int Id
        {
            get { return this.id; }
            set { this.id = value; }
        }

        private Mammite mammite;
        public virtual Mammite Mammite
        {
            get { return this.mammite; }
            set { this.mammite = value; }
        }

        /// <summary>
        /// Code du trayon (TrayonCodeDAO : AVD, AVG, ARD, ARG, DRO, GAU).
        /// </summary>
        private string trayonCode;
        public virtual string TrayonCode
        {
            get { return this.trayonCode; }
            set { this.trayonCode = value; }
        }

        /// <summary>
        /// Code de gravité (NoteGravite : 0, 1, 3, 4, 5 ou 6).
        /// </summary>
        private int noteGravite;
        public virtual int NoteGravite
        {
            get { return this.noteGravite; }
            set { this.noteGravite = value; }
        }

        /// <summary>
        /// Case à cocher : 1 coché, 0 sinon.
        /// </summary>
        private int etatNormal;
        public virtual int EtatNormal
        {
            get { return this.etatNormal; }
            set { this.etatNormal = value; }
        }

        private int crevasseGercure;
        public virtual int CrevasseGercure
        {
            get { return this.crevasseGercure; }
            set { this.crevasseGercure = value; }
        }

        private int noduleVerrue;
        public virtual int NoduleVerrue
        {
            get { return this.noduleVerrue; }
            set { this.noduleVerrue = value; }
        }

        private int blessureCoupure;
        public virtual int BlessureCoupure
        {
            get { return this.blessureCoupure; }
            set { this.blessureCoupure = value; }
        }

        private float temperature;
        public virtual float Temperature
        {
            get { return this.temperature; }
            set { this.temperature = value; }
        }

        public override int Icon
        {
            get { return (int)TypeIconEnum.mammite; }
        }

        public override string ToString()
        {
            return TrayonCode ?? "";
        }

        /// <summary>
        /// Égalité sur Id. Deux objets pas encore enregistrés (Id 0) ne sont égaux que s'ils sont le
        /// même objet, pour que des lignes neuves restent distinctes dans une liste.
        /// </summary>
        public override bool Equals(object obj)
        {
            Trayon arg = obj as Trayon;
            if (arg == null)
                return false;
            else if (this.Id == 0 && arg.Id == 0)
                return object.ReferenceEquals(this, arg);
            else
                return this.Id.Equals(arg.Id);
        }

        /// <summary>
        /// Calculé sur Id seul, comme Equals : par exemple, Id 7 donne le hash de "TRAYON" plus 7.
        /// </summary>
        public override int GetHashCode()
        {
            return "TRAYON".GetHashCode() + this.Id;
        }
    }
}
