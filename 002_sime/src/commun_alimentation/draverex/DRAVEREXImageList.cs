using System.Drawing;
using System.Windows.Forms;

namespace sime.commun_alimentation.draverex
{
    /// <summary>
    /// Images 32x32 des boutons des barres d'outils des modules (image au-dessus du texte).
    /// Les images d'origine manquent : ce sont des images provisoires (carré de couleur avec une
    /// lettre) dessinées par <see cref="DRAVEREXIconList.CreerImageProvisoire"/>.
    /// </summary>
    public static class DRAVEREXImageList
    {
        /// <summary>
        /// Taille des images de la liste.
        /// </summary>
        private const int TAILLE = 32;

        /// <summary>
        /// Image provisoire de chaque indice : 0 inutilisé, 1 filtrer, 2 filtre actif, 3 régime,
        /// 4 offerts/refus, 5 historique, 6 offerts prévisionnels, 7 édition, 8 ajout BioControl.
        /// </summary>
        private static readonly object[][] IMAGES_PROVISOIRES =
        {
            null,
            new object[] { Color.SteelBlue, "F" },
            new object[] { Color.OrangeRed, "F" },
            new object[] { Color.MediumPurple, "R" },
            new object[] { Color.SeaGreen, "O" },
            new object[] { Color.SlateGray, "H" },
            new object[] { Color.Teal, "P" },
            new object[] { Color.Goldenrod, "E" },
            new object[] { Color.OliveDrab, "B" }
        };

        private static ImageList imageList;

        /// <summary>
        /// La liste d'images, construite au premier accès.
        /// </summary>
        public static ImageList ImageList
        {
            get
            {
                if (imageList == null)
                {
                    imageList = new ImageList();
                    imageList.ColorDepth = ColorDepth.Depth32Bit;
                    imageList.ImageSize = new Size(TAILLE, TAILLE);
                    imageList.TransparentColor = Color.Transparent;
                    foreach (object[] image in IMAGES_PROVISOIRES)
                    {
                        imageList.Images.Add(image == null ? DRAVEREXIconList.CreerImageProvisoire(TAILLE, Color.Empty, null)
                                                           : DRAVEREXIconList.CreerImageProvisoire(TAILLE, (Color)image[0], (string)image[1]));
                    }
                }
                return imageList;
            }
        }
    }
}
