using BrightIdeasSoftware;
using System.Windows.Forms;

namespace sime.commun_alimentation.form
{
    /// <summary>
    /// Représente une colonne de la milieu interfaçant une liste d'objets animaux
    /// </summary>
    public class ColonneAnimauxTvlv : OLVColumn
    {
        public string Champ
        {
            // The field name doubles as the ObjectListView aspect used to read the value from each
            // animal.
            get { return AspectName; }
        }
        public string Libelle
        {
            get { return Text; }
        }

        /// <summary>
        /// Constructeur de la colonne
        /// </summary>
        /// <param name="champ">Champ des animaux représenté par cette colonne</param>
        /// <param name="libelle">Libellé de la colonne</param>
        /// <param name="isDate">Doit-t-on suivre le format date ?</param>
        /// <param name="champImage">Caractéristique permettant de récupèrer l'image à afficher</param>
        public ColonneAnimauxTvlv(string champ, string libelle, bool isDate = false, string champImage = null)
            : base(libelle, champ)
        {
            if (isDate)
            {
                // "{0:d}" applies the short date pattern of the current culture.
                AspectToStringFormat = "{0:d}";
            }
            // A null, empty or blank image field leaves ImageAspectName unset, so no image is
            // shown.
            if (!string.IsNullOrWhiteSpace(champImage))
            {
                ImageAspectName = champImage;
            }
        }
    }
}
