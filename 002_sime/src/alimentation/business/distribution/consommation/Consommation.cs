using System;
using sime.commun_alimentation.business.animal;
using sime.alimentation.business.distribution.ration;
using sime.commun.helper;

namespace sime.alimentation.business.distribution.consommation
{
    /// <summary>
    /// Consommation d'aliment pour un animal.
    /// </summary>
    public class Consommation : AbstractElementAvecEntiteAnimal
    {
        #region CHAMPS

        /// <summary>
        /// Champ : Ration.
        /// </summary>
        public static string CHAMP_RATION = Utilitaire.GetPropertyName<Consommation, AbstractRation>(c => c.Ration);
        /// <summary>
        /// Champ : Jour.
        /// </summary>
        public static string CHAMP_JOUR = Utilitaire.GetPropertyName<Consommation, DateTime>(c => c.Jour);
        /// <summary>
        /// Champ : Date début.
        /// </summary>
        public static string CHAMP_DATE_DEBUT = Utilitaire.GetPropertyName<Consommation, DateTime>(c => c.DateDebut);
        /// <summary>
        /// Champ : Date fin.
        /// </summary>
        public static string CHAMP_DATE_FIN = Utilitaire.GetPropertyName<Consommation, DateTime>(c => c.DateFin);
        /// <summary>
        /// Champ : Durée.
        /// </summary>
        public static string CHAMP_DUREE = Utilitaire.GetPropertyName<Consommation, int>(c => c.Duree);
        /// <summary>
        /// Champ : Quantite.
        /// </summary>
        public static string CHAMP_QUANTITE = Utilitaire.GetPropertyName<Consommation, decimal>(c => c.Quantite);
        /// <summary>
        /// Champ : LieuConsommation.
        /// </summary>
        public static string CHAMP_LIEU_CONSOMMATION = Utilitaire.GetPropertyName<Consommation, LieuConsommation>(c => c.LieuConsommation);

        #endregion
        #region ATTRIBUTS

        /// <summary>
        /// Mapped by NHibernate through the virtual properties below, which must stay virtual for
        /// lazy proxies to work.
        /// </summary>
        private AbstractRation ration;
        private DateTime jour;
        private DateTime dateDebut;
        private DateTime dateFin;
        /// <summary>
        /// Stored independently of the start and end dates; nothing here keeps it consistent with
        /// them.
        /// </summary>
        private int duree;
        private decimal quantite;
        private LieuConsommation lieuConsommation;

        #endregion
        #region ACCESSEURS

        /// <summary>
        /// Accesseur sur l'icon pour DataTreeView.
        /// </summary>
        public override int Icon { get { return 0; } }

        /// <summary>
        /// Ration.
        /// </summary>
        public virtual AbstractRation Ration { get => ration; set => ration = value; }
        /// <summary>
        /// Jour.
        /// </summary>
        public virtual DateTime Jour { get => jour; set => jour = value; }
        /// <summary>
        /// Date début.
        /// </summary>
        public virtual DateTime DateDebut { get => dateDebut; set => dateDebut = value; }
        /// <summary>
        /// Date fin.
        /// </summary>
        public virtual DateTime DateFin { get => dateFin; set => dateFin = value; }
        /// <summary>
        /// Durée.
        /// </summary>
        public virtual int Duree { get => duree; set => duree = value; }
        /// <summary>
        /// Quantité.
        /// </summary>
        public virtual decimal Quantite { get => quantite; set => quantite = value; }
        /// <summary>
        /// Lieu de consommation.
        /// </summary>
        public virtual LieuConsommation LieuConsommation { get => lieuConsommation; set => lieuConsommation = value; }

        #endregion
        #region CONSTRUCTEURS

        /// <summary>
        /// Constructeur.
        /// </summary>
        public Consommation() : base() { }
        /// <summary>
        /// Constructeur.
        /// </summary>
        /// <param name="animal">Animal consommateur</param>
        public Consommation(Animal animal) : base(animal) { }

        #endregion
        #region METHODES

        /// <summary>
        /// Test l'égalité des attributs de l'objet.
        /// </summary>
        /// <param name="obj">Objet à tester</param>
        /// <returns>Présence ou non de l'égalité des attributs de l'objet</returns>
        public override bool Equals(object obj)
        {
            // Two consumptions are equal when they share ration and start time and the inherited
            // animal-entity comparison also holds; quantity, end time, duration and place are
            // ignored, so two records that differ only in those collapse into one inside a hash
            // set.
            Consommation value = obj as Consommation;
            return !ReferenceEquals(null, value)
                && Equals(Ration, value.Ration)
                && Equals(DateDebut, value.DateDebut)
                && base.Equals(obj);
        }

        /// <summary>
        /// Hash sur les champs de l'objet.
        /// </summary>
        /// <returns>Valeur du hash</returns>
        public override int GetHashCode()
        {
            int hash = Utilitaire.HASHING_BASE;
            // Each step multiplies by 16777619 and XORs in one field; the arithmetic wraps
            // silently on overflow because the project is not built as checked. The fields must
            // stay the ones compared in Equals so equal objects keep equal hashes.
            hash = (hash * 16777619) ^ (ReferenceEquals(null, Ration) ? 0 : Ration.GetHashCode());
            // DateTime is a value type, so this null test is always false and the date's own hash
            // is always used.
            hash = (hash * 16777619) ^ (ReferenceEquals(null, DateDebut) ? 0 : DateDebut.GetHashCode());
            hash = (hash * 16777619) ^ base.GetHashCode();
            return hash;
        }

        /// <summary>
        /// Affichage d'un objet Consommation.
        /// </summary>
        /// <returns>Valeur de l'affichage</returns>
        public override string ToString()
        {
            // Display text for logs and debugging; id, entity type and id, start date and quantity
            // are included, not end date or place.
            string data = "[CONSOMMATION]";
            data += " id : " + Id;
            // Throws NullReferenceException when no ration is set, so only call this on a fully
            // loaded record.
            data += ", ration : " + Ration.ToString();
            data += ", entité type : " + EntiteTypeId;
            data += ", entité id : " + EntiteId;
            data += ", date : " + DateDebut.ToString();
            data += ", quantité : " + Quantite;
            return data;
        }

        #endregion
    }
}
