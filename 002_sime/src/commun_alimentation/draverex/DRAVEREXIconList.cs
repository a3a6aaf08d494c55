using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.IO;
using System.Windows.Forms;

namespace sime.commun_alimentation.draverex
{
    /// <summary>
    /// Liste des icônes 16x16 partagée par les arbres et les listes de l'alimentation : l'indice
    /// d'une image est la valeur de la propriété Icon des objets (DRAVEREXBusiness.CHAMP_ICON).
    /// Les images d'origine manquent : ce sont des images provisoires dessinées ici (carré de
    /// couleur avec une lettre), une par indice utilisé.
    /// </summary>
    public static class DRAVEREXIconList
    {
        #region Icônes de fenêtre

        /// <summary>
        /// Icônes de fenêtre, la valeur est l'indice de l'image dans la liste.
        /// </summary>
        public enum Icon
        {
            ModificationCaracteristiques = 17
        }

        /// <summary>
        /// Indice de l'image de l'icône de fenêtre d'une liste (IconType.LIST).
        /// </summary>
        private const int INDICE_LISTE = 18;

        #endregion

        #region Images provisoires

        /// <summary>
        /// Taille des images de la liste.
        /// </summary>
        private const int TAILLE = 16;

        /// <summary>
        /// Image provisoire de chaque indice : couleur et lettre, null pour un indice inutilisé
        /// (image transparente, qui garde les indices suivants à leur place).
        /// 0 dossier, 1 unité, 2 site, 3 animal mâle, 4 animal femelle, 5 lot ou animal,
        /// 6 étiquette (IconsNames.LABEL), 12 espèce, 13 utilisateur, 14 utilisateur inactif,
        /// 15 affectation active, 16 affectation inactive, 17 modification des caractéristiques,
        /// 18 liste.
        /// </summary>
        private static readonly object[][] IMAGES_PROVISOIRES =
        {
            new object[] { Color.Goldenrod, "D" },
            new object[] { Color.SteelBlue, "U" },
            new object[] { Color.SeaGreen, "S" },
            new object[] { Color.RoyalBlue, "M" },
            new object[] { Color.HotPink, "F" },
            new object[] { Color.DarkOrange, "L" },
            new object[] { Color.MediumPurple, "E" },
            null,
            null,
            null,
            null,
            null,
            new object[] { Color.OliveDrab, "Es" },
            new object[] { Color.Teal, "U" },
            new object[] { Color.Gray, "U" },
            new object[] { Color.ForestGreen, "A" },
            new object[] { Color.Silver, "A" },
            new object[] { Color.Firebrick, "C" },
            new object[] { Color.SlateGray, "L" }
        };

        #endregion

        #region Propriétés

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
                    imageList = CreerImageList();
                }
                return imageList;
            }
        }

        #endregion

        #region Méthodes

        /// <summary>
        /// Icône de fenêtre construite à partir de l'image d'indice donné.
        /// </summary>
        public static System.Drawing.Icon GetIcon(int indice)
        {
            // L'image rendue peut être celle de la liste (Mono) : elle n'est pas libérée ici.
            return CreerIcone(ImageList.Images[indice]);
        }

        public static System.Drawing.Icon GetIcon(IconType type)
        {
            // Un seul type d'icône existe : la liste.
            return GetIcon(INDICE_LISTE);
        }

        /// <summary>
        /// Dessine une image provisoire : un carré arrondi de la couleur donnée portant la lettre
        /// donnée (aucun dessin si la couleur est vide).
        /// </summary>
        internal static Bitmap CreerImageProvisoire(int taille, Color couleur, string lettre)
        {
            Bitmap image = new Bitmap(taille, taille, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            using (Graphics g = Graphics.FromImage(image))
            {
                g.Clear(Color.Transparent);
                if (!couleur.IsEmpty)
                {
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    g.TextRenderingHint = TextRenderingHint.AntiAliasGridFit;
                    int marge = Math.Max(1, taille / 16);
                    Rectangle cadre = new Rectangle(marge, marge, taille - 2 * marge - 1, taille - 2 * marge - 1);
                    using (GraphicsPath chemin = GetRectangleArrondi(cadre, Math.Max(2, taille / 5)))
                    using (Brush fond = new SolidBrush(couleur))
                    using (Pen bord = new Pen(ControlPaint.Dark(couleur)))
                    {
                        g.FillPath(fond, chemin);
                        g.DrawPath(bord, chemin);
                    }
                    if (!string.IsNullOrEmpty(lettre))
                    {
                        float taillePolice = taille * (lettre.Length > 1 ? 0.42f : 0.6f);
                        using (Font police = new Font(FontFamily.GenericSansSerif, taillePolice, FontStyle.Bold, GraphicsUnit.Pixel))
                        using (StringFormat format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
                        {
                            g.DrawString(lettre, police, Brushes.White, new RectangleF(0, 0, taille, taille), format);
                        }
                    }
                }
            }
            return image;
        }

        private static ImageList CreerImageList()
        {
            ImageList liste = new ImageList();
            liste.ColorDepth = ColorDepth.Depth32Bit;
            liste.ImageSize = new Size(TAILLE, TAILLE);
            liste.TransparentColor = Color.Transparent;
            foreach (object[] image in IMAGES_PROVISOIRES)
            {
                liste.Images.Add(image == null ? CreerImageProvisoire(TAILLE, Color.Empty, null)
                                               : CreerImageProvisoire(TAILLE, (Color)image[0], (string)image[1]));
            }
            return liste;
        }

        private static GraphicsPath GetRectangleArrondi(Rectangle cadre, int rayon)
        {
            int diametre = 2 * rayon;
            GraphicsPath chemin = new GraphicsPath();
            chemin.AddArc(cadre.X, cadre.Y, diametre, diametre, 180, 90);
            chemin.AddArc(cadre.Right - diametre, cadre.Y, diametre, diametre, 270, 90);
            chemin.AddArc(cadre.Right - diametre, cadre.Bottom - diametre, diametre, diametre, 0, 90);
            chemin.AddArc(cadre.X, cadre.Bottom - diametre, diametre, diametre, 90, 90);
            chemin.CloseFigure();
            return chemin;
        }

        /// <summary>
        /// Construit une icône en mémoire au format .ico (une image 32 bits) : Icon.FromHandle et
        /// Bitmap.GetHicon ne sont pas disponibles partout (Mono).
        /// </summary>
        private static System.Drawing.Icon CreerIcone(Image image)
        {
            int largeur = image.Width;
            int hauteur = image.Height;
            int tailleMasqueLigne = ((largeur + 31) / 32) * 4;
            int tailleImage = 40 + largeur * hauteur * 4 + tailleMasqueLigne * hauteur;

            using (Bitmap bitmap = new Bitmap(image))
            using (MemoryStream flux = new MemoryStream())
            using (BinaryWriter ecrivain = new BinaryWriter(flux))
            {
                // ICONDIR
                ecrivain.Write((short)0);
                ecrivain.Write((short)1);
                ecrivain.Write((short)1);
                // ICONDIRENTRY
                ecrivain.Write((byte)(largeur >= 256 ? 0 : largeur));
                ecrivain.Write((byte)(hauteur >= 256 ? 0 : hauteur));
                ecrivain.Write((byte)0);
                ecrivain.Write((byte)0);
                ecrivain.Write((short)1);
                ecrivain.Write((short)32);
                ecrivain.Write(tailleImage);
                ecrivain.Write(6 + 16);
                // BITMAPINFOHEADER (hauteur doublée : image puis masque)
                ecrivain.Write(40);
                ecrivain.Write(largeur);
                ecrivain.Write(hauteur * 2);
                ecrivain.Write((short)1);
                ecrivain.Write((short)32);
                ecrivain.Write(0);
                ecrivain.Write(largeur * hauteur * 4 + tailleMasqueLigne * hauteur);
                ecrivain.Write(0);
                ecrivain.Write(0);
                ecrivain.Write(0);
                ecrivain.Write(0);
                // pixels BGRA, de la ligne du bas à celle du haut
                for (int y = hauteur - 1; y >= 0; y--)
                {
                    for (int x = 0; x < largeur; x++)
                    {
                        Color pixel = bitmap.GetPixel(x, y);
                        ecrivain.Write(pixel.B);
                        ecrivain.Write(pixel.G);
                        ecrivain.Write(pixel.R);
                        ecrivain.Write(pixel.A);
                    }
                }
                // masque AND : bit à 1 pour un pixel transparent
                for (int y = hauteur - 1; y >= 0; y--)
                {
                    byte[] ligne = new byte[tailleMasqueLigne];
                    for (int x = 0; x < largeur; x++)
                    {
                        if (bitmap.GetPixel(x, y).A == 0)
                        {
                            ligne[x / 8] |= (byte)(0x80 >> (x % 8));
                        }
                    }
                    ecrivain.Write(ligne);
                }
                ecrivain.Flush();
                flux.Position = 0;
                return new System.Drawing.Icon(flux);
            }
        }

        #endregion
    }
}
