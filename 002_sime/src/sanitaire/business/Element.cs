using System;
using draverex;

namespace sime.sanitaire.business
{
    /// <summary>
    /// Élément d'une liste de référence (Liste) : un code, lu par les traitements (par exemple POSITIF,
    /// NEGATIF, RAPPORT, DOUTE pour les résultats), et son libellé affiché.
    /// </summary>
    public class Element : DRAVEREXBusiness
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

        private Liste liste;
        public virtual Liste Liste
        {
            get { return this.liste; }
            set { this.liste = value; }
        }

        public override int Icon
        {
            get { return (int)TypeIconEnum.valide; }
        }

        /// <summary>
        /// Texte des listes déroulantes et du noeud.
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
            Element arg = obj as Element;
            if (arg == null)
                return false;
            else if (this.Id == 0 && arg.Id == 0)
                return object.ReferenceEquals(this, arg);
            else
                return this.Id.Equals(arg.Id);
        }

        /// <summary>
        /// Calculé sur Id seul, comme Equals : par exemple, Id 7 donne le hash de "ELEMENT" plus 7.
        /// </summary>
        public override int GetHashCode()
        {
            return "ELEMENT".GetHashCode() + this.Id;
        }
    }
}
