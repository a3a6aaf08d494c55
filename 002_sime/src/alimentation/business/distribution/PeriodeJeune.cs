using System;

namespace sime.alimentation.business.distribution
{
    /// <summary>
    /// Représente une période de jeune
    /// </summary>
    public class PeriodeJeune : sime.commun_alimentation.business.animal.AbstractElementAvecEntiteAnimal
    {
        /// <summary>
        /// Nom du champ "date de début"
        /// </summary>
        public static string CHAMP_DATE_DEBUT = sime.commun.helper.Utilitaire.GetPropertyName<PeriodeJeune, DateTime>(p => p.DateDebut);

        /// <summary>
        /// Nom du champ "date de fin"
        /// </summary>
        public static string CHAMP_DATE_FIN = sime.commun.helper.Utilitaire.GetPropertyName<PeriodeJeune, DateTime>(p => p.DateFin);

        /// <summary>
        /// Date de début
        /// </summary>
        private DateTime dateDebut;

        /// <summary>
        /// Date de début
        /// </summary>
        public virtual DateTime DateDebut
        {
            // NHibernate needs the member to be virtual for proxying. The start date is part of
            // equality and hashing, so changing it on an entity held in a hashed set leaves it in
            // the wrong bucket.
            get { return dateDebut; }
            set { dateDebut = value; }
        }

        /// <summary>
        /// Date de fin
        /// </summary>
        private DateTime dateFin;

        /// <summary>
        /// Date de fin
        /// </summary>
        public virtual DateTime DateFin
        {
            // The end date plays no part in Equals or GetHashCode.
            get { return dateFin; }
            set { dateFin = value; }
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
        /// Permet de définir si deux objets sont égaux ou non
        /// </summary>
        /// <param name="obj">Objet représentant une période de jeûne</param>
        /// <returns>True si les objets sont égaux, false sinon</returns>
        public override bool Equals(object obj)
        {
            PeriodeJeune x = obj as PeriodeJeune;
            if (ReferenceEquals(null, x)) return false;
            // Equality uses the start date plus the base comparison only. Two fasting periods on
            // the same entity with the same start but different ends compare equal.
            return Equals(DateDebut, x.DateDebut)
                && base.Equals(obj);
        }

        /// <summary>
        /// Permet d'obtenir le code de hashage de l'objet
        /// </summary>
        /// <returns>Code de hashage de l'objet</returns>
        public override int GetHashCode()
        {
            // The hash covers the same fields as Equals, start date then base, which keeps equal
            // objects on equal hashes.
            int hash = sime.commun.helper.Utilitaire.HASHING_BASE;
            // Each step multiplies by 16777619 and XORs in the next field. Int overflow wraps in
            // the default unchecked context, so large products do not throw.
            hash = hash * 16777619 ^
                (ReferenceEquals(null, DateDebut) ? 0 : DateDebut.GetHashCode());
            // The base hash is mixed in last. Changing the order changes the value but not its
            // consistency with Equals.
            hash = hash * 16777619 ^ base.GetHashCode();
            return hash;
        }

        /// <summary>
        /// Permet d'avoir une représentation de l'objet en chaîne de caractères
        /// </summary>
        /// <returns>La représentation de l'objet en chaîne de caractères</returns>
        public override string ToString()
        {
            // The end date is printed here even though it is ignored by equality.
            string resultat = "[PERIODE JEUNE]";
            resultat += " id : " + Id;
            resultat += ", entité type : " + this.EntiteTypeId;
            resultat += ", entité id : " + this.EntiteId;
            resultat += ", début : " + DateDebut.ToString();
            resultat += ", fin : " + DateFin.ToString();

            return resultat;
        }
    }
}
