using System;
using draverex;

namespace sime.sanitaire.business
{
    /// <summary>
    /// Catégorie de listes de référence paramétrables (niveau haut de l'arbre des listes). Les listes
    /// qui en dépendent pointent vers elle (Liste.CategListe).
    /// </summary>
    public class CategListe : DRAVEREXBusiness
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
            get { return (int)TypeIconEnum.folder; }
        }

        /// <summary>
        /// Texte du noeud dans l'arbre des listes.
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
            CategListe arg = obj as CategListe;
            if (arg == null)
                return false;
            else if (this.Id == 0 && arg.Id == 0)
                return object.ReferenceEquals(this, arg);
            else
                return this.Id.Equals(arg.Id);
        }

        /// <summary>
        /// Calculé sur Id seul, comme Equals : par exemple, Id 7 donne le hash de "CATEGLISTE" plus 7.
        /// </summary>
        public override int GetHashCode()
        {
            return "CATEGLISTE".GetHashCode() + this.Id;
        }
    }
}
