/*
 * Holds a small animal record with four string attributes and exposes them by name through
 * getValue. Its static constructor runs once before the type is first used. It derives the CHAMP_
 * names from property expressions, builds COLONNES from them in the same order, and leaves
 * MAP_TYPE_LOT_CHAMP empty.
 */
using System;
using System.Collections.Generic;
using sime.commun.helper;
using System.Linq.Expressions;
using sime.commun_alimentation.form;

namespace sime.commun_alimentation.business.animal
{
    public class AnimalTest : Animal
    {
        public static string CHAMP_BANDE;
        public static string CHAMP_BATIMENT;
        public static string CHAMP_CAGE;
        public static string CHAMP_CELLULE;
        public static IList<ColonneAnimauxTvlv> COLONNES;
        public static IDictionary<TypeEntiteAnimal, string> MAP_TYPE_LOT_CHAMP;

        private string bande;
        private string batiment;
        private string cage;
        private string cellule;
        
        public string Bande
        {
            get { return bande; }
            set { bande = value; }
        }

        public string Batiment
        {
            get { return batiment; }
            set { batiment = value; }
        }

        public string Cage
        {
            get { return cage; }
            set { cage = value; }
        }

        public string Cellule
        {
            get { return cellule; }
            set { cellule = value; }
        }

        public AnimalTest(Site_Alimentation site, String id) : base(site, id)
        {
        }

        /// <summary>
        /// Matches the property name exactly and case-sensitively. For example, "Cage" returns
        /// Cage, while "cage", null or any other code returns an empty string, which looks the same
        /// as a property holding an empty string.
        /// </summary>
        public override object getValue(string code)
        {
            switch (code)
            {
                case "Bande":
                    return Bande;
                case "Batiment":
                    return Batiment;
                case "Cage":
                    return Cage;
                case "Cellule":
                    return Cellule;
            }
            return "";
        }

        /// <summary>
        /// The CHAMP_ fields are set before COLONNES because each column reads one of them; with
        /// the order swapped, the columns would get null codes. MAP_TYPE_LOT_CHAMP stays empty, so
        /// no lot type maps to a field.
        /// </summary>
        static AnimalTest()
        {
            CHAMP_BANDE = Utilitaire.GetPropertyName<AnimalTest, String>(a => a.Bande);
            CHAMP_BATIMENT = Utilitaire.GetPropertyName<AnimalTest, String>(a => a.Batiment);
            CHAMP_CAGE = Utilitaire.GetPropertyName<AnimalTest, String>(a => a.Cage);
            CHAMP_CELLULE = Utilitaire.GetPropertyName<AnimalTest, String>(a => a.Cellule);

            COLONNES = new List<ColonneAnimauxTvlv>
                {
                new ColonneAnimauxTvlv(CHAMP_BANDE, "Bande"),
                new ColonneAnimauxTvlv(CHAMP_BATIMENT, "Bâtiment"),
                new ColonneAnimauxTvlv(CHAMP_CAGE, "Cage"),
                new ColonneAnimauxTvlv(CHAMP_CELLULE, "Cellule")
            };

            MAP_TYPE_LOT_CHAMP = new Dictionary<TypeEntiteAnimal, string>();
        }
    }
}
