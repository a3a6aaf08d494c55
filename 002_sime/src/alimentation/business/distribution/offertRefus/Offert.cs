using System;
using System.Collections.Generic;
using sime.alimentation.business.distribution.session;

namespace sime.alimentation.business.distribution.offertRefus
{
    /// <summary>
    /// Représente une offert
    /// </summary>
    public class Offert : AbstractElementDistributionReel
    {
        /// <summary>
        /// Nom du champ "session"
        /// </summary>
        public static string CHAMP_SESSION_OFFERTS = sime.commun.helper.Utilitaire.GetPropertyName<Offert, SessionOfferts>(o => o.SessionOfferts);
        
        /// <summary>
        /// Nom du champ "quantité"
        /// </summary>
        public static string CHAMP_QUANTITE = sime.commun.helper.Utilitaire.GetPropertyName<Offert, decimal>(o => o.Quantite);

        /// <summary>
        /// Nom du champ "refus"
        /// </summary>
        public static string CHAMP_REFUS = sime.commun.helper.Utilitaire.GetPropertyName<Offert, Refus>(o => o.Refus);

        /// <summary>
        /// Nom du champ "lieu de consommation"
        /// </summary>
        public static string CHAMP_LIEUX_CONSOMMATION = sime.commun.helper.Utilitaire.GetPropertyName<Offert, ISet<consommation.LieuConsommation>>(o => o.LieuxConsommation);

        /// <summary>
        /// Constructeur
        /// </summary>
        public Offert() 
        {
            // The set starts empty so callers can add places of consumption without a null check.
            // NHibernate may replace it with its own collection when it loads the entity.
            LieuxConsommation = new HashSet<consommation.LieuConsommation>();

        }

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="sessionOfferts">Session associée</param>
        /// <param name="entite">Entité associée</param>
        public Offert(SessionOfferts sessionOfferts, sime.commun_alimentation.business.animal.AbstractEntiteAnimal entite)
            : base(sessionOfferts, entite) 
        {
            // The set is created here too because this constructor does not chain to the
            // parameterless one.
            LieuxConsommation = new HashSet<consommation.LieuConsommation>();
        }

        /// <summary>
        /// Représente le refus lié à l'offert
        /// </summary>
        private Refus refus;

        /// <summary>
        /// Représente le refus lié à l'offert
        /// </summary>
        public virtual Refus Refus
        {
            // NHibernate needs virtual members so it can proxy the entity for lazy loading. Null
            // means no refusal is recorded for this offering.
            get { return refus; }
            set { refus = value; }
        }

        /// <summary>
        /// Les lieux de consommations du refus.
        /// </summary>
        private ISet<consommation.LieuConsommation> lieuxConsommation;

        /// <summary>
        /// Les lieux de consommations du refus.
        /// </summary>
        public virtual ISet<consommation.LieuConsommation> LieuxConsommation
        {
            // The setter replaces the whole set rather than merging into it, so NHibernate can
            // assign its persistent collection.
            get { return lieuxConsommation; }
            set { lieuxConsommation = value; }
        }

        /// <summary>
        /// Type de la liste déroulante
        /// </summary>
        public override int Icon
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// Session associée
        /// </summary>
        public virtual SessionOfferts SessionOfferts
        {
            // This views the base Session as a SessionOfferts. A null session comes back as null,
            // but a session of any other type throws InvalidCastException on read.
            get { return (SessionOfferts)Session; }
            set { Session = value; }
        }

        /// <summary>
        /// Permet de définir si deux objets sont égaux ou non
        /// </summary>
        /// <param name="obj">Objet représentant un élément de distribution</param>
        /// <returns>True si les objets sont égaux, false sinon</returns>
        public override bool Equals(object obj)
        {
            // Only another Offert can be equal. Any other subtype of the base class is rejected
            // before the base comparison runs.
            Offert x = obj as Offert;
            if (ReferenceEquals(null, x)) return false;
            // No field of Offert itself takes part in equality, so two offerings with different
            // quantities or refusals can still be equal.
            return base.Equals(obj);
        }

        /// <summary>
        /// Permet d'obtenir le code de hashage de l'objet
        /// </summary>
        /// <returns>Code de hashage de l'objet</returns>
        public override int GetHashCode()
        {
            // This delegates to the base hash, which keeps it consistent with Equals, since Equals
            // also adds no fields here.
            return base.GetHashCode();
        }

        /// <summary>
        /// Permet d'avoir une représentation de l'objet en chaîne de caractères
        /// </summary>
        /// <returns>La représentation de l'objet en chaîne de caractères</returns>
        public override string ToString()
        {
            string resultat = "[OFFERT]";
            resultat += " id : " + Id;
            // This requires a session with a ration. A detached Offert with a null session throws
            // here rather than printing.
            resultat += ", ration : " + SessionOfferts.Ration.ToString();
            resultat += ", entité type : " + this.EntiteTypeId;
            resultat += ", entité id : " + this.EntiteId;
            resultat += ", date : " + SessionOfferts.Date.ToString();
            // An untracked session prints "non suivi" instead of the quantity, so the quantity is
            // never shown for such sessions.
            if (SessionOfferts.NonSuivi)
            {
                resultat += ", non suivi";
            }
            else
            {
                resultat += ", quantité : " + Quantite;
            }

            return resultat;
        }
    }
}
