using System;
using sime.commun_alimentation.business.animal;

namespace sime.alimentation.business.distribution.offertRefus
{
    /// <summary>
    /// Classe <c>LienPeriodeOffertsPrevisionnelsEntite</c> :
    /// Lien entre une période d'offerts prévisionnels et une entité animale (animal ou lot) à qui
    /// la période s'applique. L'entité est gardée par ses trois clés (base, type, identifiant) de
    /// <see cref="AbstractElementAvecEntiteAnimal"/>.
    /// </summary>
    public class LienPeriodeOffertsPrevisionnelsEntite : AbstractElementAvecEntiteAnimal
    {
        #region Proprietes persistantes

        private PeriodeOffertsPrevisionnels periodeOffertsPrevisionnels;

        /// <summary>
        /// Accès : Lecture/Écriture
        /// Description :
        /// Période liée (inverse de <see cref="offertRefus.PeriodeOffertsPrevisionnels.LiensPeriodeOffertsPrevisionnelsEntite"/>).
        /// </summary>
        public virtual PeriodeOffertsPrevisionnels PeriodeOffertsPrevisionnels
        {
            get { return periodeOffertsPrevisionnels; }
            set { periodeOffertsPrevisionnels = value; }
        }

        #endregion Proprietes persistantes

        /// <summary>
        /// Accès : R
        /// Description :
        /// Icône du lien.
        /// </summary>
        public override int Icon
        {
            get { return 0; }
        }

        #region Constructeurs

        /// <summary>
        /// Constructeur par défaut, requis par NHibernate.
        /// </summary>
        public LienPeriodeOffertsPrevisionnelsEntite()
        {
        }

        /// <summary>
        /// Lien de la période avec l'entité ; les clés de l'entité sont copiées sans la relire. Le lien
        /// n'est pas ajouté à la période : c'est à l'appelant de le faire.
        /// </summary>
        /// <param name="periodeOffertsPrevisionnels">Période</param>
        /// <param name="entite">Entité animale</param>
        public LienPeriodeOffertsPrevisionnelsEntite(PeriodeOffertsPrevisionnels periodeOffertsPrevisionnels, AbstractEntiteAnimal entite)
            : base(entite)
        {
            PeriodeOffertsPrevisionnels = periodeOffertsPrevisionnels;
        }

        #endregion Constructeurs

        #region Implémentation de Object

        /// <summary>
        /// Égaux pour la même période et la même entité (mêmes trois clés) : une période n'a qu'un
        /// lien par entité, et <see cref="offertRefus.PeriodeOffertsPrevisionnels.Contains"/> s'appuie
        /// sur cette égalité.
        /// </summary>
        public override bool Equals(object obj)
        {
            LienPeriodeOffertsPrevisionnelsEntite autre = obj as LienPeriodeOffertsPrevisionnelsEntite;
            return !ReferenceEquals(null, autre)
                && Object.Equals(PeriodeOffertsPrevisionnels, autre.PeriodeOffertsPrevisionnels)
                && base.Equals(obj);
        }

        /// <summary>
        /// Calculé sur les clés de l'entité seules (des liens égaux ont la même entité) : les champs de
        /// la période qui entrent dans son code peuvent changer pendant la saisie sans déplacer les liens
        /// de l'ensemble.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override string ToString()
        {
            string resultat = "[LIEN PERIODE OFFERTS PREVISIONNELS ENTITE]";
            resultat += " id : " + Id;
            resultat += ", entité type : " + EntiteTypeId;
            resultat += ", entité id : " + EntiteId;
            return resultat;
        }

        #endregion Implémentation de Object
    }
}
