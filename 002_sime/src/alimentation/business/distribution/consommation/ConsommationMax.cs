using System;
using sime.commun_alimentation.business.animal;
using sime.commun.helper;
using sime.alimentation.business.distribution.ration;

namespace sime.alimentation.business.distribution.consommation
{
    /// <summary>
    /// Periode de consommation d'aliment limitée pour un individu.
    /// </summary>
    public class ConsommationMax : AbstractElementAvecEntiteAnimal
    {
        #region CHAMPS

        // Ration
        public static string CHAMP_RATION = Utilitaire.GetPropertyName<ConsommationMax, AbstractRation>(c => c.Ration);
        // Quantité
        public static string CHAMP_QUANTITE = Utilitaire.GetPropertyName<ConsommationMax, decimal>(c => c.Quantite);
        // Quantité illimitée
        public static string CHAMP_ILLIMITE = Utilitaire.GetPropertyName<ConsommationMax, bool>(c => c.Illimite);
        // Date début
        public static string CHAMP_DATE_DEBUT = Utilitaire.GetPropertyName<ConsommationMax, DateTime>(c => c.DateDebut);
        // Date fin
        public static string CHAMP_DATE_FIN = Utilitaire.GetPropertyName<ConsommationMax, DateTime>(c => c.DateFin);

        #endregion
        #region ATTRIBUTS

        private sime.alimentation.business.distribution.ration.AbstractRation ration;
        private decimal quantite;
        /// <summary>
        /// When true, the quantity field is ignored for display.
        /// </summary>
        private bool illimite;
        private DateTime dateDebut;
        private DateTime dateFin;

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
        /// Quantité
        /// </summary>
        public virtual decimal Quantite { get => quantite; set => quantite = value; }
        /// <summary>
        /// Quantité illimitée
        /// </summary>
        public virtual bool Illimite { get => illimite; set => illimite = value; }
        /// <summary>
        /// Date début
        /// </summary>
        public virtual DateTime DateDebut { get => dateDebut; set => dateDebut = value; }
        /// <summary>
        /// Date fin
        /// </summary>
        public virtual DateTime DateFin { get => dateFin; set => dateFin = value; }

        #endregion
        #region METHODES

        /// <summary>
        /// Test l'égalité des attributs de l'objet.
        /// </summary>
        /// <param name="obj">Objet à tester</param>
        /// <returns>Présence ou non de l'égalité des attributs de l'objet</returns>
        public override bool Equals(object obj)
        {
            // Identity is ration plus start date plus the inherited entity comparison; quantity,
            // the unlimited flag and the end date do not take part, so changing them does not
            // change equality or hash.
            ConsommationMax value = obj as ConsommationMax;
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
            // Same FNV-style mixing as in the equality fields above; keep both methods on the same
            // fields.
            int hash = Utilitaire.HASHING_BASE;
            hash = (hash * 16777619) ^ (ReferenceEquals(null, Ration) ? 0 : Ration.GetHashCode());
            hash = (hash * 16777619) ^ (ReferenceEquals(null, DateDebut) ? 0 : DateDebut.GetHashCode());
            hash = (hash * 16777619) ^ base.GetHashCode();
            return hash;
        }

        /// <summary>
        /// Affichage d'un objet ConsommationMax.
        /// </summary>
        /// <returns>Valeur de l'affichage</returns>
        public override string ToString()
        {
            string data = "[CONSOMMATION MAX]";
            data += " id : " + Id;
            // Throws when the ration is null.
            data += ", ration : " + Ration.ToString();
            data += ", entité type : " + EntiteTypeId;
            data += ", entité id : " + EntiteId;
            // When the period is unlimited the quantity is not shown, since it carries no meaning
            // then.
            if (Illimite)
            {
                data += ", illimité";
            }
            else
            {
                data += ", quantité : " + Quantite;
            }
            data += ", début : " + DateDebut.ToString();
            data += ", fin : " + DateFin.ToString();
            return data;
        }

        #endregion
    }
}
