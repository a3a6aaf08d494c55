using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using sime.commun.helper;
using sime.commun_alimentation.draverex;

namespace sime.alimentation.business.distribution
{
    /// <summary>
    /// Classe <c>TypeDistribution</c> :
    /// Type de distribution des aliments (distribution manuelle, automates BioControl, ...), lié
    /// aux sites qui l'utilisent par <see cref="LienSiteTypeDistribution"/>.
    /// Deux types sont égaux s'ils ont le même nom : les noms sont uniques (voir
    /// TypeDistributionService.IsTypeDistributionOK), et deux types vides (sans nom) sont égaux, ce qui
    /// permet de regrouper sous un même type vide les lieux de consommation sans type
    /// (<see cref="consommation.LieuConsommation.GetLibelle"/>).
    /// </summary>
    public class TypeDistribution : DRAVEREXBusinessBD
    {
        #region Champs statiques

        /// <summary>
        /// Nom de la propriété <see cref="Nom"/>, utilisé pour les requêtes.
        /// </summary>
        public static string CHAMP_NOM = Utilitaire.GetPropertyName<TypeDistribution, string>(t => t.Nom);

        /// <summary>
        /// Nom de la propriété <see cref="Commentaire"/>, utilisé pour les requêtes.
        /// </summary>
        public static string CHAMP_COMMENTAIRE = Utilitaire.GetPropertyName<TypeDistribution, string>(t => t.Commentaire);

        /// <summary>
        /// Nom de la propriété <see cref="IsAffichageEnPremier"/>, utilisé pour les requêtes.
        /// </summary>
        public static string CHAMP_IS_AFFICHAGE_EN_PREMIER = Utilitaire.GetPropertyName<TypeDistribution, bool>(t => t.IsAffichageEnPremier);

        /// <summary>
        /// Nom de la propriété <see cref="LiensSiteTypeDistribution"/>, utilisé pour les requêtes.
        /// </summary>
        public static string CHAMP_LIENS_SITE_TYPE_DISTRIBUTION = Utilitaire.GetPropertyName<TypeDistribution, ISet<LienSiteTypeDistribution>>(t => t.LiensSiteTypeDistribution);

        /// <summary>
        /// Heure de début de journée lue dans le paramétrage : "8", "08:30", "8h30", "8h", "08:30:00".
        /// </summary>
        private static readonly Regex REGEX_HEURE = new Regex(@"^\s*(\d{1,2})\s*(?:[:hH]\s*(\d{1,2})?)?(?:\s*:\s*\d{1,2})?\s*$");

        #endregion

        #region Proprietes persistantes

        private string nom;

        /// <summary>
        /// Accès : Lecture/Écriture
        /// Description :
        /// Nom du type de distribution (unique).
        /// </summary>
        public virtual string Nom
        {
            get { return nom; }
            set { nom = value; }
        }

        private string commentaire;

        /// <summary>
        /// Accès : Lecture/Écriture
        /// Description :
        /// Commentaire libre.
        /// </summary>
        public virtual string Commentaire
        {
            get { return commentaire; }
            set { commentaire = value; }
        }

        private bool isAffichageEnPremier;

        /// <summary>
        /// Accès : Lecture/Écriture
        /// Description :
        /// Indique si le type est affiché en premier dans les listes ; c'est aussi le type pris par
        /// défaut pour les distributions sans type (TransfertAladin).
        /// </summary>
        public virtual bool IsAffichageEnPremier
        {
            get { return isAffichageEnPremier; }
            set { isAffichageEnPremier = value; }
        }

        private ISet<LienSiteTypeDistribution> liensSiteTypeDistribution;

        /// <summary>
        /// Accès : Lecture/Écriture
        /// Description :
        /// Liens avec les sites qui utilisent ce type de distribution
        /// (inverse de <see cref="LienSiteTypeDistribution.TypeDistribution"/>).
        /// </summary>
        public virtual ISet<LienSiteTypeDistribution> LiensSiteTypeDistribution
        {
            get { return liensSiteTypeDistribution; }
            set { liensSiteTypeDistribution = value; }
        }

        #endregion Proprietes persistantes

        #region Proprietes calculees

        /// <summary>
        /// Accès : R
        /// Description :
        /// Libellé du dispositif de distribution, écrit devant ses lieux de consommation
        /// (par exemple "BioControl : 1, 2, 3") : le nom du type sans les espaces autour, null pour un
        /// type sans nom (aucun en-tête n'est alors écrit).
        /// </summary>
        public virtual string LibelleDispositif
        {
            get { return string.IsNullOrWhiteSpace(Nom) ? null : Nom.Trim(); }
        }

        /// <summary>
        /// Accès : R
        /// Description :
        /// Icône d'un type de distribution.
        /// </summary>
        public override sime.commun_alimentation.form.DraverexBusinessBdForm Form
        {
            get { return new sime.alimentation.form.distribution.TypeDistributionForm(this); }
        }

        public override int Icon
        {
            get { return 0; }
        }

        #endregion Proprietes calculees

        #region Constructeurs

        /// <summary>
        /// Constructeur par défaut (NHibernate, nouveau type, type vide) : sans nom, sans lien.
        /// </summary>
        public TypeDistribution()
        {
            LiensSiteTypeDistribution = new HashSet<LienSiteTypeDistribution>();
        }

        #endregion Constructeurs

        #region Methodes statiques

        /// <summary>
        /// Lit l'heure de début de la journée de distribution depuis un texte de paramétrage
        /// ("HEURE DEBUT JOURNEE") : seules l'heure et les minutes de la date rendue comptent, le jour est
        /// celui d'aujourd'hui. Exemples : "8" et "8h" donnent 8h00, "08:30" et "8h30" donnent 8h30.
        /// Un texte de date et heure complet donne son heure. Un texte nul, vide ou illisible, ou une
        /// heure hors de 0-23h59, donne minuit (la journée commence alors à 0h00).
        /// </summary>
        /// <param name="texte">Texte du paramétrage, peut être nul</param>
        /// <returns>Date du jour à l'heure lue</returns>
        public static DateTime GetHeureDebutJournee(string texte)
        {
            DateTime resultat = DateTime.Today;
            if (!string.IsNullOrWhiteSpace(texte))
            {
                Match match = REGEX_HEURE.Match(texte);
                if (match.Success)
                {
                    int heures = int.Parse(match.Groups[1].Value, CultureInfo.InvariantCulture);
                    int minutes = match.Groups[2].Success ? int.Parse(match.Groups[2].Value, CultureInfo.InvariantCulture) : 0;
                    if (heures < 24 && minutes < 60)
                    {
                        resultat = resultat.AddHours(heures).AddMinutes(minutes);
                    }
                }
                else
                {
                    // Texte complet de date et heure ("01/01/2000 08:30") : seule l'heure est gardée.
                    DateTime dateHeure;
                    if (DateTime.TryParse(texte, CultureInfo.CurrentCulture, DateTimeStyles.None, out dateHeure))
                    {
                        resultat = resultat.Add(dateHeure.TimeOfDay);
                    }
                }
            }
            return resultat;
        }

        #endregion Methodes statiques

        #region Implémentation de Object

        /// <summary>
        /// Égalité sur le nom seul (voir la classe). Renommer un type rangé dans un ensemble haché le
        /// laisse dans le mauvais seau.
        /// </summary>
        public override bool Equals(object obj)
        {
            TypeDistribution autre = obj as TypeDistribution;
            return !ReferenceEquals(null, autre) && string.Equals(Nom, autre.Nom, StringComparison.Ordinal);
        }

        public override int GetHashCode()
        {
            int hash = Utilitaire.HASHING_BASE;
            hash = hash * 16777619 ^ (ReferenceEquals(null, Nom) ? 0 : Nom.GetHashCode());
            return hash;
        }

        public override string ToString()
        {
            return Nom;
        }

        #endregion Implémentation de Object
    }
}
