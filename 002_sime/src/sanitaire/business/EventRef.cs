using System;
using draverex;

namespace sime.sanitaire.business
{
    /// <summary>
    /// Évènement de référence d'une famille (par exemple « Mammite clinique ») : c'est ce que choisit
    /// l'utilisateur en saisissant un évènement, un prélèvement ou une intervention.
    /// </summary>
    public class EventRef : DRAVEREXBusiness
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

        private FamilleEvent familleEvent;
        public virtual FamilleEvent FamilleEvent
        {
            get { return this.familleEvent; }
            set { this.familleEvent = value; }
        }

        /// <summary>
        /// Vrai pour un évènement de mammite : son libellé commence par « Mammite » (casse
        /// ignorée). Les éditions retirent ces 8 premiers caractères (« Mammite ») du libellé.
        /// Un libellé nul donne faux.
        /// </summary>
        public virtual bool isMammite()
        {
            return Libelle != null && Libelle.Trim().ToUpperInvariant().StartsWith("MAMMITE");
        }

        public override int Icon
        {
            get { return (int)TypeIconEnum.calendar; }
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
            EventRef arg = obj as EventRef;
            if (arg == null)
                return false;
            else if (this.Id == 0 && arg.Id == 0)
                return object.ReferenceEquals(this, arg);
            else
                return this.Id.Equals(arg.Id);
        }

        /// <summary>
        /// Calculé sur Id seul, comme Equals : par exemple, Id 7 donne le hash de "EVENTREF" plus 7.
        /// </summary>
        public override int GetHashCode()
        {
            return "EVENTREF".GetHashCode() + this.Id;
        }
    }
}
