using System;
using sime.commun.business;
using draverex;

namespace sime.sanitaire.business
{
    /// <summary>
    /// Liste de référence paramétrable (classes, types et résultats de prélèvement, catégories d'âge,
    /// localisations, types d'opération, destinations). Code est le code lu par ListeDAO (CLASSE_PRE,
    /// TYPE_PRELE, ..., coupé à 10 caractères) ; une liste peut être propre à une espèce.
    /// </summary>
    public class Liste : DRAVEREXBusiness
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

        private CategListe categListe;
        public virtual CategListe CategListe
        {
            get { return this.categListe; }
            set { this.categListe = value; }
        }

        /// <summary>
        /// Espèce à laquelle la liste est propre ; null pour une liste commune à toutes les espèces.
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
            Liste arg = obj as Liste;
            if (arg == null)
                return false;
            else if (this.Id == 0 && arg.Id == 0)
                return object.ReferenceEquals(this, arg);
            else
                return this.Id.Equals(arg.Id);
        }

        /// <summary>
        /// Calculé sur Id seul, comme Equals : par exemple, Id 7 donne le hash de "LISTE" plus 7.
        /// </summary>
        public override int GetHashCode()
        {
            return "LISTE".GetHashCode() + this.Id;
        }
    }
}
