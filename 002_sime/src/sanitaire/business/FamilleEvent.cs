using System;
using sime.commun.business;
using draverex;

namespace sime.sanitaire.business
{
    /// <summary>
    /// Famille d'évènements sanitaires d'une espèce (par exemple la famille de code HOSPITALISATION
    /// pour les interventions chirurgicales). Les évènements de référence (EventRef) en dépendent.
    /// </summary>
    public class FamilleEvent : DRAVEREXBusiness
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

        /// <summary>
        /// Espèce de la famille ; FamilleEventDAO filtre sur Espece.Code.
        /// </summary>
        private Espece espece;
        public virtual Espece Espece
        {
            // Relu par son Id dans le magasin "simecommundao" à chaque lecture ; null quand rien
            // n'est affecté, objet affecté tel quel tant qu'il n'est pas enregistré (Id 0).
            get
            {
                Espece retour = this.espece;
                if (this.espece != null && this.espece.Id != 0)
                {
                    NHibernateHelper<Espece> nhh = new NHibernateHelper<Espece>();
                    retour = nhh.getInstance(this.espece.Id, "simecommundao");
                }
                return retour;
            }
            set { this.espece = value; }
        }

        public override int Icon
        {
            get { return (int)TypeIconEnum.folder; }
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
            FamilleEvent arg = obj as FamilleEvent;
            if (arg == null)
                return false;
            else if (this.Id == 0 && arg.Id == 0)
                return object.ReferenceEquals(this, arg);
            else
                return this.Id.Equals(arg.Id);
        }

        /// <summary>
        /// Calculé sur Id seul, comme Equals : par exemple, Id 7 donne le hash de "FAMILLEEVENT" plus 7.
        /// </summary>
        public override int GetHashCode()
        {
            return "FAMILLEEVENT".GetHashCode() + this.Id;
        }
    }
}
