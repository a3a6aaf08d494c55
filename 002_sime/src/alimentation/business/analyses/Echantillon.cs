using System;
using System.Collections.Generic;
using System.Linq;
using sime.alimentation.business.approvisionnement;
using sime.alimentation.business.distribution.offertRefus;
using sime.alimentation.business.distribution.ration;
using sime.alimentation.business.distribution.session;
using sime.alimentation.enums.distribution;
using sime.commun.helper;
using sime.commun_alimentation.draverex;

namespace sime.alimentation.business.analyses
{
    /// <summary>
    /// Classe <c>Echantillon</c> :
    /// Échantillon prélevé pour analyse sur un seul élément (l'élément prélevé) parmi : un
    /// approvisionnement, une session d'offerts, une session de refus, un offert, un refus, le refus
    /// d'un ingrédient ou une ration consommée (voir <see cref="EnumTypeEchantillon"/>), avec les
    /// valeurs des caractéristiques analysées.
    /// Un nouvel échantillon n'est pas ajouté aux échantillons de l'élément prélevé : il est
    /// enregistré seul, ce qui permet d'abandonner un échantillon sans valeur.
    /// L'égalité est celle de <see cref="DRAVEREXBusinessBD"/> (identifiant, sinon l'objet lui-même).
    /// </summary>
    public class Echantillon : DRAVEREXBusinessBD
    {
        #region Constantes

        /// <summary>
        /// Valeur de <see cref="ElementPreleveQuantite"/> quand la quantité de l'élément prélevé ne
        /// limite pas celle de l'échantillon.
        /// </summary>
        private const decimal QUANTITE_NON_APPLICABLE = -1;

        #endregion

        #region Champs statiques

        /// <summary>
        /// Noms des propriétés, utilisés pour les requêtes et les messages d'erreur par champ
        /// </summary>
        public static string CHAMP_DATE = Utilitaire.GetPropertyName<Echantillon, DateTime>(e => e.Date);
        public static string CHAMP_NUMERO = Utilitaire.GetPropertyName<Echantillon, string>(e => e.Numero);
        public static string CHAMP_QUANTITE = Utilitaire.GetPropertyName<Echantillon, decimal>(e => e.Quantite);
        public static string CHAMP_VALEURS_CARACTERISTIQUES = Utilitaire.GetPropertyName<Echantillon, ISet<ValeurCaracteristiqueEchantillon>>(e => e.ValeursCaracteristiques);

        /// <summary>
        /// Noms des propriétés des éléments prélevés, utilisés pour les requêtes
        /// </summary>
        public static string CHAMP_APPROVISIONNEMENT = Utilitaire.GetPropertyName<Echantillon, Approvisionnement>(e => e.Approvisionnement);
        public static string CHAMP_SESSION_OFFERTS = Utilitaire.GetPropertyName<Echantillon, SessionOfferts>(e => e.SessionOfferts);
        public static string CHAMP_SESSION_REFUS = Utilitaire.GetPropertyName<Echantillon, SessionRefus>(e => e.SessionRefus);
        public static string CHAMP_OFFERT = Utilitaire.GetPropertyName<Echantillon, Offert>(e => e.Offert);
        public static string CHAMP_REFUS = Utilitaire.GetPropertyName<Echantillon, Refus>(e => e.Refus);
        public static string CHAMP_REFUS_INGREDIENT = Utilitaire.GetPropertyName<Echantillon, RefusIngredient>(e => e.RefusIngredient);
        public static string CHAMP_RATION_CONSOMMATIONS = Utilitaire.GetPropertyName<Echantillon, AbstractRation>(e => e.RationConsommations);

        /// <summary>
        /// Clé d'erreur quand on ne sait pas quel élément l'échantillon devait prélever
        /// </summary>
        private static readonly string CHAMP_ELEMENT_PRELEVE = Utilitaire.GetPropertyName<Echantillon, DRAVEREXBusinessBD>(e => e.ElementPreleve);

        #endregion

        /// <summary>
        /// Icône d'un échantillon
        /// </summary>
        public override int Icon
        {
            get { return 0; }
        }

        #region Proprietes persistantes

        /// <summary>
        /// Date et heure du prélèvement
        /// </summary>
        public virtual DateTime Date { get; set; }

        /// <summary>
        /// Numéro de l'échantillon (obligatoire)
        /// </summary>
        public virtual string Numero { get; set; }

        /// <summary>
        /// Quantité prélevée, dans l'unité de l'aliment (0 si non saisie)
        /// </summary>
        public virtual decimal Quantite { get; set; }

        /// <summary>
        /// Valeurs des caractéristiques analysées sur l'échantillon
        /// (inverse de <see cref="ValeurCaracteristiqueEchantillon.Echantillon"/>)
        /// </summary>
        public virtual ISet<ValeurCaracteristiqueEchantillon> ValeursCaracteristiques { get; set; }

        /// <summary>
        /// Approvisionnement prélevé, ou null
        /// </summary>
        public virtual Approvisionnement Approvisionnement { get; set; }

        /// <summary>
        /// Session d'offerts prélevée dans son ensemble, ou null
        /// </summary>
        public virtual SessionOfferts SessionOfferts { get; set; }

        /// <summary>
        /// Session de refus prélevée dans son ensemble, ou null
        /// </summary>
        public virtual SessionRefus SessionRefus { get; set; }

        /// <summary>
        /// Offert prélevé (une entité d'une session d'offerts), ou null
        /// </summary>
        public virtual Offert Offert { get; set; }

        /// <summary>
        /// Refus prélevé (une entité d'une session de refus), ou null
        /// </summary>
        public virtual Refus Refus { get; set; }

        /// <summary>
        /// Refus d'un ingrédient prélevé, ou null
        /// </summary>
        public virtual RefusIngredient RefusIngredient { get; set; }

        /// <summary>
        /// Ration dont on a prélevé les consommations, ou null
        /// (inverse de <see cref="AbstractRation.EchantillonsConsommations"/>)
        /// </summary>
        public virtual AbstractRation RationConsommations { get; set; }

        #endregion

        #region Proprietes calculees

        /// <summary>
        /// Type d'élément que l'échantillon prélève, donné par le constructeur : il permet de nommer
        /// l'élément manquant quand l'échantillon a été créé sans élément. Non enregistré : pour un
        /// échantillon chargé, le type est celui de l'élément renseigné.
        /// </summary>
        private EnumTypeEchantillon? typeElementPreleve;

        /// <summary>
        /// Type de l'élément prélevé : celui de l'élément renseigné, à défaut celui donné à la
        /// construction, à défaut null.
        /// </summary>
        private EnumTypeEchantillon? TypeElementPreleve
        {
            get
            {
                if (Approvisionnement != null) return EnumTypeEchantillon.approvisionnement;
                if (SessionOfferts != null) return EnumTypeEchantillon.sessionOfferts;
                if (SessionRefus != null) return EnumTypeEchantillon.sessionRefus;
                if (Offert != null) return EnumTypeEchantillon.offert;
                if (Refus != null) return EnumTypeEchantillon.refus;
                if (RefusIngredient != null) return EnumTypeEchantillon.refusIngredient;
                if (RationConsommations != null) return EnumTypeEchantillon.rationConsommations;
                return typeElementPreleve;
            }
        }

        /// <summary>
        /// Élément prélevé : le seul élément renseigné, ou null.
        /// </summary>
        public virtual DRAVEREXBusinessBD ElementPreleve
        {
            get
            {
                switch (TypeElementPreleve)
                {
                    case EnumTypeEchantillon.approvisionnement: return Approvisionnement;
                    case EnumTypeEchantillon.sessionOfferts: return SessionOfferts;
                    case EnumTypeEchantillon.sessionRefus: return SessionRefus;
                    case EnumTypeEchantillon.offert: return Offert;
                    case EnumTypeEchantillon.refus: return Refus;
                    case EnumTypeEchantillon.refusIngredient: return RefusIngredient;
                    case EnumTypeEchantillon.rationConsommations: return RationConsommations;
                    default: return null;
                }
            }
        }

        /// <summary>
        /// Nom de la propriété de l'élément prélevé (clé des erreurs qui le concernent).
        /// </summary>
        public virtual string ElementPreleveChamp
        {
            get
            {
                switch (TypeElementPreleve)
                {
                    case EnumTypeEchantillon.approvisionnement: return CHAMP_APPROVISIONNEMENT;
                    case EnumTypeEchantillon.sessionOfferts: return CHAMP_SESSION_OFFERTS;
                    case EnumTypeEchantillon.sessionRefus: return CHAMP_SESSION_REFUS;
                    case EnumTypeEchantillon.offert: return CHAMP_OFFERT;
                    case EnumTypeEchantillon.refus: return CHAMP_REFUS;
                    case EnumTypeEchantillon.refusIngredient: return CHAMP_REFUS_INGREDIENT;
                    case EnumTypeEchantillon.rationConsommations: return CHAMP_RATION_CONSOMMATIONS;
                    default: return CHAMP_ELEMENT_PRELEVE;
                }
            }
        }

        /// <summary>
        /// L'élément prélevé avec son article indéfini, par exemple "un offert".
        /// </summary>
        public virtual string ElementPreleveLibelleArticleIndefini
        {
            get
            {
                switch (TypeElementPreleve)
                {
                    case EnumTypeEchantillon.approvisionnement: return "un approvisionnement";
                    case EnumTypeEchantillon.sessionOfferts: return "une session d'offerts";
                    case EnumTypeEchantillon.sessionRefus: return "une session de refus";
                    case EnumTypeEchantillon.offert: return "un offert";
                    case EnumTypeEchantillon.refus: return "un refus";
                    case EnumTypeEchantillon.refusIngredient: return "un refus d'ingrédient";
                    case EnumTypeEchantillon.rationConsommations: return "une ration";
                    default: return "un élément";
                }
            }
        }

        /// <summary>
        /// L'élément prélevé précédé de la préposition "de" et de son article, par exemple
        /// "de l'offert".
        /// </summary>
        public virtual string ElementPreleveLibellePreposition
        {
            get
            {
                switch (TypeElementPreleve)
                {
                    case EnumTypeEchantillon.approvisionnement: return "de l'approvisionnement";
                    case EnumTypeEchantillon.sessionOfferts: return "de la session d'offerts";
                    case EnumTypeEchantillon.sessionRefus: return "de la session de refus";
                    case EnumTypeEchantillon.offert: return "de l'offert";
                    case EnumTypeEchantillon.refus: return "du refus";
                    case EnumTypeEchantillon.refusIngredient: return "du refus d'ingrédient";
                    case EnumTypeEchantillon.rationConsommations: return "de la ration";
                    default: return "de l'élément";
                }
            }
        }

        /// <summary>
        /// Premier jour où l'échantillon peut être prélevé : le jour de la session pour une session,
        /// un offert, un refus ou le refus d'un ingrédient, le jour de fabrication pour un mélange,
        /// le jour de livraison (à défaut de fabrication) pour un approvisionnement.
        /// <c>default(DateTime)</c> quand rien ne limite la date (aucun élément, ration simple).
        /// </summary>
        public virtual DateTime ElementPreleveDateReference
        {
            get
            {
                switch (TypeElementPreleve)
                {
                    case EnumTypeEchantillon.approvisionnement:
                        return (Utilitaire.IsDateNull(Approvisionnement.DateLivraison) ? Approvisionnement.DateFabrication : Approvisionnement.DateLivraison).Date;
                    case EnumTypeEchantillon.sessionOfferts:
                        return GetDateReferenceSessionPrelevee(SessionOfferts);
                    case EnumTypeEchantillon.sessionRefus:
                        return GetDateReferenceSessionPrelevee(SessionRefus);
                    case EnumTypeEchantillon.offert:
                        return GetDateReferenceSessionPrelevee(Offert.SessionOfferts);
                    case EnumTypeEchantillon.refus:
                        return GetDateReferenceSessionPrelevee(Refus.SessionRefus);
                    case EnumTypeEchantillon.refusIngredient:
                        return RefusIngredient.Refus == null ? default(DateTime) : GetDateReferenceSessionPrelevee(RefusIngredient.Refus.SessionRefus);
                    case EnumTypeEchantillon.rationConsommations:
                        RationMelangee rationMelangee = RationConsommations as RationMelangee;
                        return rationMelangee == null ? default(DateTime) : rationMelangee.DateFabrication.Date;
                    default:
                        return default(DateTime);
                }
            }
        }

        /// <summary>
        /// Quantité de l'élément prélevé, que l'échantillon doit rester en dessous : celle de
        /// l'offert, du refus ou du refus de l'ingrédient, le total distribué par une session, la
        /// quantité fabriquée d'un mélange. -1 quand elle ne s'applique pas (approvisionnement,
        /// ration simple, aucun élément, ou quantité de l'élément nulle).
        /// </summary>
        public virtual decimal ElementPreleveQuantite
        {
            get
            {
                decimal quantite;
                switch (TypeElementPreleve)
                {
                    case EnumTypeEchantillon.sessionOfferts:
                        quantite = SessionOfferts.ElementsDistribution.Sum(e => e.Quantite);
                        break;
                    case EnumTypeEchantillon.sessionRefus:
                        quantite = SessionRefus.ElementsDistribution.Sum(e => e.Quantite);
                        break;
                    case EnumTypeEchantillon.offert:
                        quantite = Offert.Quantite;
                        break;
                    case EnumTypeEchantillon.refus:
                        quantite = Refus.Quantite;
                        break;
                    case EnumTypeEchantillon.refusIngredient:
                        quantite = RefusIngredient.Quantite;
                        break;
                    case EnumTypeEchantillon.rationConsommations:
                        RationMelangee rationMelangee = RationConsommations as RationMelangee;
                        quantite = rationMelangee == null ? 0 : rationMelangee.Quantite;
                        break;
                    default:
                        quantite = 0;
                        break;
                }
                return quantite > 0 ? quantite : QUANTITE_NON_APPLICABLE;
            }
        }

        #endregion

        #region Constructeurs

        /// <summary>
        /// Constructeur par defaut, requis par NHibernate : aucune valeur.
        /// </summary>
        public Echantillon()
        {
            ValeursCaracteristiques = new HashSet<ValeurCaracteristiqueEchantillon>();
        }

        /// <summary>
        /// Échantillon d'une session entière : la session d'offerts ou la session de refus selon la
        /// session donnée.
        /// </summary>
        /// <param name="session">Session d'offerts ou de refus prélevée</param>
        /// <param name="date">Date et heure du prélèvement</param>
        /// <param name="numero">Numéro de l'échantillon</param>
        public Echantillon(AbstractSessionDistributionReelle session, DateTime date, string numero) : this(date, numero)
        {
            if (session is SessionRefus)
            {
                typeElementPreleve = EnumTypeEchantillon.sessionRefus;
                SessionRefus = (SessionRefus)session;
            }
            else
            {
                typeElementPreleve = EnumTypeEchantillon.sessionOfferts;
                SessionOfferts = session as SessionOfferts;
            }
        }

        /// <summary>
        /// Échantillon de la distribution d'une entité : l'offert ou le refus selon l'élément donné.
        /// </summary>
        /// <param name="element">Offert ou refus prélevé</param>
        /// <param name="date">Date et heure du prélèvement</param>
        /// <param name="numero">Numéro de l'échantillon</param>
        public Echantillon(AbstractElementDistributionReel element, DateTime date, string numero) : this(date, numero)
        {
            if (element is Refus)
            {
                typeElementPreleve = EnumTypeEchantillon.refus;
                Refus = (Refus)element;
            }
            else
            {
                typeElementPreleve = EnumTypeEchantillon.offert;
                Offert = element as Offert;
            }
        }

        /// <summary>
        /// Échantillon des consommations d'une ration.
        /// </summary>
        /// <param name="ration">Ration prélevée</param>
        /// <param name="date">Date et heure du prélèvement</param>
        /// <param name="numero">Numéro de l'échantillon</param>
        public Echantillon(AbstractRation ration, DateTime date, string numero) : this(date, numero)
        {
            typeElementPreleve = EnumTypeEchantillon.rationConsommations;
            RationConsommations = ration;
        }

        /// <summary>
        /// Partie commune des constructeurs : date et numéro, aucune valeur.
        /// </summary>
        private Echantillon(DateTime date, string numero) : this()
        {
            Date = date;
            Numero = numero;
        }

        #endregion

        #region Methodes

        /// <summary>
        /// Premier jour où une session peut être échantillonnée : le jour de la session (minuit), de
        /// sorte que l'heure du prélèvement peut être choisie librement ce jour-là.
        /// <c>default(DateTime)</c> sans session.
        /// </summary>
        /// <param name="session">Session prélevée</param>
        /// <returns>La date de référence</returns>
        public static DateTime GetDateReferenceSessionPrelevee(AbstractSessionDistributionReelle session)
        {
            return session == null ? default(DateTime) : session.Date.Date;
        }

        /// <summary>
        /// Affichage de l'échantillon : son numéro et sa date
        /// </summary>
        public override string ToString()
        {
            return Numero + " (" + Utilitaire.FormatShortDateShortTime(Date) + ")";
        }

        #endregion
    }
}
