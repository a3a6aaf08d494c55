/*
 * Base for Excel exports: a ClosedXML workbook that carries its output file name and sets A4
 * landscape print options when it is constructed. Subclasses add the worksheets. Enregistrer then
 * asks the user for a path in a Windows Forms save dialog and writes the workbook there.
 */
#region Références

using System;
using System.Windows.Forms;
using ClosedXML.Excel;

#endregion Références

namespace sime.alimentation.exports.excel
{
    /// <summary>
    /// Gère les fichiers Excel.
    /// </summary>
    public abstract class AbstractExcel : XLWorkbook
    {
        #region Constructeurs

        /// <summary>
        /// Constructeur.
        /// </summary>
        /// <param name="nomFichierSansExtension"></param>
        protected AbstractExcel(string nomFichierSansExtension)
        {
            NomFichierSansExtension = nomFichierSansExtension;
            // FormaterImpression is virtual and is called here, so a subclass override runs before
            // the subclass constructor body has set its own fields.
            FormaterImpression();
        }

        #endregion Constructeurs

        #region Variables d'instance

        /// <summary>
        /// Marges : nom en cm, valeur en pouces.
        /// </summary>
        protected const double MARGE_0_3 = 0.1;
        protected const double MARGE_0_5 = 0.2;
        protected const double MARGE_1 = 0.4;
        protected const double MARGE_1_1 = 0.45;
        protected const double MARGE_1_3 = 0.5;
        /// <summary>
        /// For example, MARGE_1_1 is 0.45 in, which is about 1.14 cm.
        /// </summary>
        protected const double MARGE_1_5 = 0.6;

        #endregion Variables d'instance

        #region Propriétés

        protected string NomFichierSansExtension { get; private set; }

        public string NomFichier
        {
            // For example, "rapport" gives "rapport.xlsx", which is the name proposed in the
            // dialog.
            get { return NomFichierSansExtension + ".xlsx"; }
        }

        #endregion Propriétés

        #region Méthodes publiques

        /// <summary>
        /// Enregistre le fichier Excel en proposant une boîte de dialogue.
        /// </summary>
        public void Enregistrer()
        {
            // Saving needs at least one worksheet, and adding it is the subclass's job.
            if (Worksheets.Count == 0)
            {
                throw new Exception("Erreur lors de la création du fichier.");
            }

            SaveFileDialog dlgEnregistrer = new SaveFileDialog();
            dlgEnregistrer.Filter = "Excel|*.xlsx";
            dlgEnregistrer.FileName = NomFichier;
            // Blocks until the user closes the dialog. On Cancel nothing is written and no
            // exception is raised.
            DialogResult resultat = dlgEnregistrer.ShowDialog();

            if (resultat == DialogResult.OK && !string.IsNullOrWhiteSpace(dlgEnregistrer.FileName))
            {
                SaveAs(dlgEnregistrer.FileName);
            }
        }

        #endregion Méthodes publiques

        #region Méthodes protégées

        /// <summary>
        /// Formate les options d'impression.
        /// </summary>
        protected virtual void FormaterImpression()
        {
            PageOptions.PaperSize = XLPaperSize.A4Paper;
            PageOptions.PageOrientation = XLPageOrientation.Landscape;
            // Scales the printout so that every column fits on one page width.
            PageOptions.PagesWide = 1;

            // Définit les marges.
            PageOptions.Margins.Header = MARGE_0_3;
            PageOptions.Margins.Top = MARGE_1_1;
            PageOptions.Margins.Left = MARGE_0_5;
            PageOptions.Margins.Right = MARGE_0_5;
            PageOptions.Margins.Bottom = MARGE_1_1;
            PageOptions.Margins.Footer = MARGE_0_3;

            PageOptions.CenterHorizontally = true;
        }

        #endregion Méthodes protégées
    }
}
