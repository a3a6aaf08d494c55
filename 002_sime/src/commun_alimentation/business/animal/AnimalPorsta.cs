/*
 * Holds one animal record of the Porsta kind as eleven text attributes on top of the base Animal
 * built from a site and an id. Each attribute gets a static name constant made from a property
 * expression by Utilitaire.GetPropertyName. COLONNES pairs these constants with French display
 * labels to give an ordered column list. getValue lets callers read an attribute by a code string
 * instead of by property.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using sime.commun.helper;
using sime.commun_alimentation.form;

#endregion

namespace sime.commun_alimentation.business.animal
{
    public class AnimalPorsta : Animal
    {
        /// <summary>
        /// Names come from lambdas, not literals, so renaming a property breaks the build here
        /// instead of leaving a stale string. Static initializers run in textual order, so these
        /// must stay above COLONNES, or the columns would be built from null names.
        /// </summary>
        public static String CHAMP_SITE_PORSTA = Utilitaire.GetPropertyName<AnimalPorsta, String>(a => a.SitePorsta);
        public static String CHAMP_BATIMENT = Utilitaire.GetPropertyName<AnimalPorsta, String>(a => a.Batiment);
        public static String CHAMP_SALLE = Utilitaire.GetPropertyName<AnimalPorsta, String>(a => a.Salle);
        public static String CHAMP_P_CASE = Utilitaire.GetPropertyName<AnimalPorsta, String>(a => a.PCase);
        public static String CHAMP_BANDE = Utilitaire.GetPropertyName<AnimalPorsta, String>(a => a.Bande);
        public static String CHAMP_NUM_TRAV_PS = Utilitaire.GetPropertyName<AnimalPorsta, String>(a => a.NumTravPs);
        public static String CHAMP_NUM_TRAV_ENG = Utilitaire.GetPropertyName<AnimalPorsta, String>(a => a.NumTravEng);
        public static String CHAMP_NUM_ANL = Utilitaire.GetPropertyName<AnimalPorsta, String>(a => a.NumAnl);
        public static String CHAMP_RACE = Utilitaire.GetPropertyName<AnimalPorsta, String>(a => a.Race);
        public static String CHAMP_CASTRE = Utilitaire.GetPropertyName<AnimalPorsta, String>(a => a.Castre);
        public static String CHAMP_CODE_PROTO = Utilitaire.GetPropertyName<AnimalPorsta, String>(a => a.CodeProto);

        /// <summary>
        /// Column order follows this list, not the constant order: the site column, declared first
        /// above, is shown last.
        /// </summary>
        public static IList<ColonneAnimauxTvlv> COLONNES = new List<ColonneAnimauxTvlv>
        {
            new ColonneAnimauxTvlv(CHAMP_NUM_TRAV_PS, "Numéro post sevrage"),
            new ColonneAnimauxTvlv(CHAMP_NUM_TRAV_ENG, "Numéro engraissement"),
            new ColonneAnimauxTvlv(CHAMP_BATIMENT, "Bâtiment"),
            new ColonneAnimauxTvlv(CHAMP_SALLE, "Salle"),
            new ColonneAnimauxTvlv(CHAMP_P_CASE, "Case"),
            new ColonneAnimauxTvlv(CHAMP_BANDE, "Bande"),
            new ColonneAnimauxTvlv(CHAMP_NUM_ANL, "Numéro animal"),
            new ColonneAnimauxTvlv(CHAMP_RACE, "Race"),
            new ColonneAnimauxTvlv(CHAMP_CASTRE, "Castré Oui/Non"),
            new ColonneAnimauxTvlv(CHAMP_CODE_PROTO, "Code protocole"),
            new ColonneAnimauxTvlv(CHAMP_SITE_PORSTA, "Site")
        };

        public static IDictionary<TypeEntiteAnimal, String> MAP_TYPE_LOT_CHAMP = new Dictionary<TypeEntiteAnimal, String>();

        /// <summary>
        /// Every attribute is a plain string, including Castre, whose column label expects a yes/no
        /// value.
        /// </summary>
        public String SitePorsta { get; set; }
        public String Batiment { get; set; }
        public String Salle { get; set; }
        public String PCase { get; set; }
        public String Bande { get; set; }
        public String NumTravPs { get; set; }
        public String NumTravEng { get; set; }
        public String NumAnl { get; set; }
        public String Race { get; set; }
        public String Castre { get; set; }
        public String CodeProto { get; set; }

        public AnimalPorsta(Site_Alimentation site, string id) : base(site, id)
        {
        }

        /// <summary>
        /// Codes are matched as exact, case-sensitive literals, so "salle" or "batiment" falls
        /// through to the default branch. A null code also reaches the default, since a string
        /// switch does not throw on null.
        /// </summary>
        public override object getValue(string code)
        {
            switch (code)
            {
                case "SitePorsta":
                    return SitePorsta;
                case "Batiment":
                    return Batiment;
                case "Salle":
                    return Salle;
                case "PCase":
                    return PCase;
                case "Bande":
                    return Bande;
                case "NumTravPs":
                    return NumTravPs;
                case "NumTravEng":
                    return NumTravEng;
                case "NumAnl":
                    return NumAnl;
                case "Race":
                    return Race;
                case "Castre":
                    return Castre;
                case "CodeProto":
                    return CodeProto;
                // Unknown codes give an empty string, while a known but unset property gives null.
                default:
                    return "";
            }
        }
    }
}
