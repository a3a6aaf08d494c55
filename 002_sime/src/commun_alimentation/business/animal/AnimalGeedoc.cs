/*
 * Describes an animal record with extra descriptive fields: campaigns, seasons, lineage,
 * physiological state, weighing, experiment lots and departure details. Each field is an
 * auto-property that starts empty, and getValue reads it back by name through a string switch.
 * Static CHAMP_ strings hold those property names, and two tables are built from them: COLONNES, a
 * list of labelled column descriptors, and MAP_TYPE_LOT_CHAMP, which links a TypeEntiteAnimal to
 * the field that holds that kind of grouping. The class has no logic of its own beyond these
 * lookups, so code that reads or fills an instance relies on the names staying consistent across
 * the constants, the properties and the switch.
 */
using sime.commun.helper;
using sime.commun_alimentation.form;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace sime.commun_alimentation.business.animal
{
    /// <summary>
    /// Extends Animal with data-only properties and overrides getValue so base-class code can read
    /// them by name.
    /// </summary>
    public class AnimalGeedoc : Animal
    {
        #region constructor
        // le constructeur d'une classe ne s'hérite pas des classes mère, le constructeur doit donc s'écrire dans chaque classe fille
        public AnimalGeedoc(Site_Alimentation site, string id) : base(site, id)
        {
        }

        #endregion constructor

        #region constants
        /// <summary>
        /// Each CHAMP_ value comes from a lambda that points at the property, so renaming a
        /// property through the compiler keeps these lambdas compiling. The case labels in getValue
        /// are plain literals, though, and must be edited by hand to match.
        /// </summary>
        public static string CHAMP_CAMPAGNE_REPRO =
            Utilitaire.GetPropertyName((AnimalGeedoc a) => a.CampagneRepro);

        public static string CHAMP_CAMPAGNE_NAISSANCE =
            Utilitaire.GetPropertyName((AnimalGeedoc a) => a.CampagneNaissance);

        public static string CHAMP_DATE_PESEE =
            Utilitaire.GetPropertyName((AnimalGeedoc a) => a.DATE_pesee);

        public static string CHAMP_DATE_ETAT_PHYSIO =
            Utilitaire.GetPropertyName((AnimalGeedoc a) => a.DATE_EtatPhysio);

        public static string CHAMP_DATE_REPRO =
            Utilitaire.GetPropertyName((AnimalGeedoc a) => a.DATE_repro);

        public static string CHAMP_ELV_NE =
            Utilitaire.GetPropertyName((AnimalGeedoc a) => a.ElvNe);

        public static string CHAMP_ETAT_PHYSIO =
            Utilitaire.GetPropertyName((AnimalGeedoc a) => a.EtatPhysio);

        public static string CHAMP_FAMILLE =
            Utilitaire.GetPropertyName((AnimalGeedoc a) => a.Famille);

        public static string CHAMP_GROUPE_MISE_BAS =
            Utilitaire.GetPropertyName((AnimalGeedoc a) => a.GroupeMiseBas);

        /// <summary>
        /// IdAnimal, ElvNe, the departure fields, ReproActif and the two experiment-lot dates have
        /// CHAMP_ constants but no entry in COLONNES or MAP_TYPE_LOT_CHAMP below. Only the
        /// constants themselves refer to them in this class.
        /// </summary>
        public static string CHAMP_ID_ANIMAL =
            Utilitaire.GetPropertyName((AnimalGeedoc a) => a.IdAnimal);

        public static string CHAMP_IPG =
            Utilitaire.GetPropertyName((AnimalGeedoc a) => a.Ipg);

        public static string CHAMP_LIGNEE =
            Utilitaire.GetPropertyName((AnimalGeedoc a) => a.Lignee);

        public static string CHAMP_LOT_LUTTE =
            Utilitaire.GetPropertyName((AnimalGeedoc a) => a.LotLutte);

        public static string CHAMP_MILLESIME =
            Utilitaire.GetPropertyName((AnimalGeedoc a) => a.Millesime);

        public static string CHAMP_SAISON_REPRO =
            Utilitaire.GetPropertyName((AnimalGeedoc a) => a.SaisonRepro);

        public static string CHAMP_SAISON_NAISSANCE =
            Utilitaire.GetPropertyName((AnimalGeedoc a) => a.SaisonNaissance);

        public static string CHAMP_TYP_GEN =
            Utilitaire.GetPropertyName((AnimalGeedoc a) => a.TypGen);

        public static string CHAMP_MODE_ALLAITEMENT =
            Utilitaire.GetPropertyName((AnimalGeedoc a) => a.ModeAllaitement);

        public static string CHAMP_LOT_PHYSIQUE =
            Utilitaire.GetPropertyName((AnimalGeedoc a) => a.LotPhysique);

        public static string CHAMP_REPRODUCTEUR =
            Utilitaire.GetPropertyName((AnimalGeedoc a) => a.Reproducteur);

        public static string CHAMP_DATE_SORTIE =
            Utilitaire.GetPropertyName((AnimalGeedoc a) => a.DATE_Sortie);

        public static string CHAMP_CODE_PESEE =
            Utilitaire.GetPropertyName((AnimalGeedoc a) => a.CodePesee);

        public static string CHAMP_LOT_PESEE =
            Utilitaire.GetPropertyName((AnimalGeedoc a) => a.LotPesee);

        public static string CHAMP_DATE_DEPART =
            Utilitaire.GetPropertyName((AnimalGeedoc a) => a.DATE_Depart);

        public static string CHAMP_CODE_DEPART =
            Utilitaire.GetPropertyName((AnimalGeedoc a) => a.CodeDepart);

        public static string CHAMP_CAUSE_DEPART =
            Utilitaire.GetPropertyName((AnimalGeedoc a) => a.CauseDepart);

        public static string CHAMP_LIB_CODE_DEPART =
            Utilitaire.GetPropertyName((AnimalGeedoc a) => a.LibCodeDepart);

        public static string CHAMP_LIB_CAUSE_DEPART =
            Utilitaire.GetPropertyName((AnimalGeedoc a) => a.LibCauseDepart);

        public static string CHAMP_GROUPE_DEPART =
            Utilitaire.GetPropertyName((AnimalGeedoc a) => a.GroupeDepart);

        public static string CHAMP_LIB_GROUPE_DEPART =
            Utilitaire.GetPropertyName((AnimalGeedoc a) => a.LibGroupeDepart);

        public static string CHAMP_REPRO_ACTIF =
            Utilitaire.GetPropertyName((AnimalGeedoc a) => a.ReproActif);

        public static string CHAMP_NOM_EXPE =
            Utilitaire.GetPropertyName((AnimalGeedoc a) => a.NomExpe);

        public static string CHAMP_LOT_EXPE =
            Utilitaire.GetPropertyName((AnimalGeedoc a) => a.LotExpe);

        public static string CHAMP_DATE_ARRIVEE_LOT_EXPE = Utilitaire
            .GetPropertyName((AnimalGeedoc a) => a.DATE_ArriveeLotExpe);

        public static string CHAMP_DATE_SORTIE_LOT_EXPE = Utilitaire
            .GetPropertyName((AnimalGeedoc a) => a.DATE_SortieLotExpe);

        /// <summary>
        /// Static field initializers run in textual order. This list must therefore stay below
        /// every CHAMP_ field it uses, or those fields would still be null when it is built. It
        /// holds 23 columns. The third argument is true for exactly the four DateTime? properties
        /// (last weighing, reproduction, physiological state date and exit date), and the fourth
        /// argument is null throughout.
        /// </summary>
        public static IList<ColonneAnimauxTvlv> COLONNES = new List<ColonneAnimauxTvlv>
        {
            new ColonneAnimauxTvlv(CHAMP_CAMPAGNE_REPRO, "Campagne repro", false, null),
            new ColonneAnimauxTvlv(CHAMP_SAISON_REPRO, "Saison repro", false, null),
            new ColonneAnimauxTvlv(CHAMP_CAMPAGNE_NAISSANCE, "Campagne naissance", false, null),
            new ColonneAnimauxTvlv(CHAMP_SAISON_NAISSANCE, "Saison naissance", false, null),
            new ColonneAnimauxTvlv(CHAMP_FAMILLE, "Famille", false, null),
            new ColonneAnimauxTvlv(CHAMP_IPG, "IPG", false, null),
            new ColonneAnimauxTvlv(CHAMP_LIGNEE, "Lignée", false, null),
            new ColonneAnimauxTvlv(CHAMP_MILLESIME, "Millésime", false, null),
            new ColonneAnimauxTvlv(CHAMP_DATE_PESEE, "Date dernière pesée", true, null),
            new ColonneAnimauxTvlv(CHAMP_DATE_REPRO, "Date de reproduction", true, null),
            new ColonneAnimauxTvlv(CHAMP_ETAT_PHYSIO, "Etat physiologique", false, null),
            new ColonneAnimauxTvlv(CHAMP_DATE_ETAT_PHYSIO, "Date état physio", true, null),
            new ColonneAnimauxTvlv(CHAMP_GROUPE_MISE_BAS, "Groupe mise bas", false, null),
            new ColonneAnimauxTvlv(CHAMP_LOT_LUTTE, "Lot de lutte", false, null),
            new ColonneAnimauxTvlv(CHAMP_TYP_GEN, "Type génétique", false, null),
            new ColonneAnimauxTvlv(CHAMP_MODE_ALLAITEMENT, "Mode d'allaitement", false, null),
            new ColonneAnimauxTvlv(CHAMP_NOM_EXPE, "Expé", false, null),
            new ColonneAnimauxTvlv(CHAMP_LOT_EXPE, "Lot expé", false, null),
            new ColonneAnimauxTvlv(CHAMP_LOT_PHYSIQUE, "Lot physique", false, null),
            new ColonneAnimauxTvlv(CHAMP_REPRODUCTEUR, "Reproducteur (O/N)", false, null),
            new ColonneAnimauxTvlv(CHAMP_DATE_SORTIE, "Date de sortie", true, null),
            new ColonneAnimauxTvlv(CHAMP_CODE_PESEE, "Code pesée", false, null),
            new ColonneAnimauxTvlv(CHAMP_LOT_PESEE, "Lot pesée", false, null)
        };

        /// <summary>
        /// Only four TypeEntiteAnimal values are mapped. Reading an unmapped type with the indexer
        /// throws KeyNotFoundException, so callers that may pass other types need TryGetValue or
        /// ContainsKey. Like COLONNES, this initializer must come after the CHAMP_ fields it reads.
        /// </summary>
        public static IDictionary<TypeEntiteAnimal, string> MAP_TYPE_LOT_CHAMP = new Dictionary
            <TypeEntiteAnimal, string> {
            {TypeEntiteAnimal.CAMPAGNE_NAISSANCE, CHAMP_CAMPAGNE_NAISSANCE},
            {TypeEntiteAnimal.CAMPAGNE_REPRODUCTION, CHAMP_CAMPAGNE_REPRO},
            {TypeEntiteAnimal.LOT_EXPERIMENTAL, CHAMP_LOT_EXPE},
            {TypeEntiteAnimal.LOT_PHYSIQUE, CHAMP_LOT_PHYSIQUE},
        };

        #endregion constants

        #region attributes

        /// <summary>
        /// String properties start as null and stay null until they are set. Nothing here checks or
        /// normalises what is assigned.
        /// </summary>
        public string CampagneRepro { get; set; }

        public string CampagneNaissance { get; set; }

        /// <summary>
        /// Dates are nullable so that a missing date can be null rather than DateTime.MinValue.
        /// </summary>
        public DateTime? DATE_pesee { get; set; }

        public DateTime? DATE_EtatPhysio { get; set; }

        public DateTime? DATE_repro { get; set; }

        public string ElvNe { get; set; }

        public string EtatPhysio { get; set; }

        public string Famille { get; set; }

        public string GroupeMiseBas { get; set; }

        public string IdAnimal { get; set; }

        public string Ipg { get; set; }

        public string Lignee { get; set; }

        public string LotLutte { get; set; }

        public string Millesime { get; set; }

        public string SaisonRepro { get; set; }

        public string SaisonNaissance { get; set; }

        public string TypGen { get; set; }

        public string ModeAllaitement { get; set; }

        public string LotPhysique { get; set; }

        public string Reproducteur { get; set; }

        public DateTime? DATE_Sortie { get; set; }

        public string CodePesee { get; set; }

        public string LotPesee { get; set; }

        public DateTime? DATE_Depart { get; set; }

        public string CodeDepart { get; set; }

        public string CauseDepart { get; set; }

        public string LibCodeDepart { get; set; }

        public string LibCauseDepart { get; set; }

        public string GroupeDepart { get; set; }

        public string LibGroupeDepart { get; set; }

        public string ReproActif { get; set; }

        public string NomExpe { get; set; }

        public string LotExpe { get; set; }

        public DateTime? DATE_ArriveeLotExpe { get; set; }

        public DateTime? DATE_SortieLotExpe { get; set; }

        #endregion attributes

        /// <summary>
        /// Maps a property name to its current value, with one case for each of the 35 properties
        /// below. String properties come back as strings. DateTime? properties come back boxed: a
        /// DateTime when they have a value, and null when they do not. For example, if DATE_pesee
        /// has no value, getValue("DATE_pesee") returns null, while getValue("Ipg") returns the Ipg
        /// string or null.
        /// </summary>
        public override object getValue(string code)
        {
            // A switch on a string compares with exact, case-sensitive matching. So "ipg" or "IPG"
            // does not reach the Ipg case and falls to default, and a null code also falls to
            // default.
            switch (code)
            {
                case "CampagneRepro":
                    return CampagneRepro;
                case "CampagneNaissance":
                    return CampagneNaissance;
                // Returning a DateTime? as object boxes the underlying DateTime, or gives null
                // when it has no value. Callers therefore see a DateTime and never a Nullable.
                case "DATE_pesee":
                    return DATE_pesee;
                case "DATE_EtatPhysio":
                    return DATE_EtatPhysio;
                case "DATE_repro":
                    return DATE_repro;
                case "ElvNe":
                    return ElvNe;
                case "EtatPhysio":
                    return EtatPhysio;
                case "Famille":
                    return Famille;
                case "GroupeMiseBas":
                    return GroupeMiseBas;
                case "IdAnimal":
                    return IdAnimal;
                case "Ipg":
                    return Ipg;
                case "Lignee":
                    return Lignee;
                case "LotLutte":
                    return LotLutte;
                case "Millesime":
                    return Millesime;
                case "SaisonRepro":
                    return SaisonRepro;
                case "SaisonNaissance":
                    return SaisonNaissance;
                case "TypGen":
                    return TypGen;
                case "ModeAllaitement":
                    return ModeAllaitement;
                case "LotPhysique":
                    return LotPhysique;
                case "Reproducteur":
                    return Reproducteur;
                case "DATE_Sortie":
                    return DATE_Sortie;
                case "CodePesee":
                    return CodePesee;
                case "LotPesee":
                    return LotPesee;
                case "DATE_Depart":
                    return DATE_Depart;
                case "CodeDepart":
                    return CodeDepart;
                case "CauseDepart":
                    return CauseDepart;
                case "LibCodeDepart":
                    return LibCodeDepart;
                case "LibCauseDepart":
                    return LibCauseDepart;
                case "GroupeDepart":
                    return GroupeDepart;
                case "LibGroupeDepart":
                    return LibGroupeDepart;
                case "ReproActif":
                    return ReproActif;
                case "NomExpe":
                    return NomExpe;
                case "LotExpe":
                    return LotExpe;
                case "DATE_ArriveeLotExpe":
                    return DATE_ArriveeLotExpe;
                case "DATE_SortieLotExpe":
                    return DATE_SortieLotExpe;
                // Unknown, misspelled or null codes return an empty string, not null. A caller
                // cannot tell this result apart from a string property that was set to "". A new
                // property needs its own case here, or it will silently hit this branch.
                default:
                    return "";
            }
        }
    }
}
