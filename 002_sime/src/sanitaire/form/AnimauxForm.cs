/*
 * Shows a site's animals in a checkable list and hands the checked one back to the caller. The
 * caller sets Elevage and Animaux, and optionally Filtre, then calls load(). load() rebuilds the
 * columns for the site's NomBD, binds Animaux, puts Filtre into the filter box and sizes the
 * columns. Typing in the filter box narrows the rows and highlights the matches. "Récupérer"
 * stores the checked animal in AnimalSelectionne and closes the form only when an animal is
 * checked, while "Fermer" just closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using log4net;
using Spring.Context.Support;
using BrightIdeasSoftware;
using sime.commun.helper;
using sime.commun.business;
using MetroFramework.Forms;
using MetroFramework.Controls;
using System.Drawing.Text;

namespace sime.sanitaire.form
{
    public partial class AnimauxForm : MetroForm
    {
        /// <summary>
        /// Its NomBD picks the row type and the extra columns in load(), so it must be set before
        /// load() is called, because load() reads it directly.
        /// </summary>
        private Site elevage;

        public Site Elevage
        { 
            get { return elevage; }
            set { elevage = value; } 
        }

        /// <summary>
        /// Attribut permettant de stocker les animaux qui sont à sélectionner
        /// pour ajout dans le formulaire des traitements
        /// </summary>
        private List<Animal> animaux = new List<Animal>();
        public List<Animal> Animaux
        {
            get { return animaux; }
            set { animaux = value; }
        }


        /// <summary>
        /// Copied into the filter box at the end of load(), so a caller can open the form already
        /// filtered.
        /// </summary>
        private string filtre;
        public string Filtre
        {
            get { return filtre; }
            set { filtre = value; }
        }

        /// <summary>
        /// Set by btnTraiter_Click from the checked row and read by the caller once the form has
        /// closed.
        /// </summary>
        private Animal animalSelectionne;

        public Animal AnimalSelectionne
        {
            get { return animalSelectionne; }
            set { animalSelectionne = value; }
        }
        
        /// <summary>
        /// Constructeur de la classe
        /// </summary>
        public AnimauxForm()
        {
            InitializeComponent();
        }
        
        /// <summary>
        /// Méthode permettant de charger les données du formulaire
        /// </summary>
        /// 
        public void load()
        {
            // Réinitialise la liste des animaux
            listeAnimaux.AllColumns.Clear();
            
            // Seeds the list with an empty list of the row type that matches the database name. A
            // name that is not listed here leaves the objects already in the list untouched.
            switch (Elevage.NomBD){
                case "ALADIN" :
                    listeAnimaux.SetObjects(new List<AnimalAladin>());
                    break;
                case "GEEDOC" :
                    listeAnimaux.SetObjects(new List<AnimalGeedoc>());
                    break;
                case "GEEL" :
                    listeAnimaux.SetObjects(new List<AnimalGeel>());
                    break;
                case "MARGAUB" :
                    listeAnimaux.SetObjects(new List<AnimalBovin>());
                    break;
                case "MARGAUP" :
                    listeAnimaux.SetObjects(new List<AnimalPorcin>());
                    break;
                case "SIVOL" :
                    listeAnimaux.SetObjects(new List<AnimalSivol>());
                    break;
                case "TEST" :
                    listeAnimaux.SetObjects(new List<AnimalTest>());
                    break;
                case "POISSON" :
                    listeAnimaux.SetObjects(new List<AnimalPoisson>());
                    break;
                case "PORSTA":
                    listeAnimaux.SetObjects(new List<AnimalPorsta>());
                    break;
                case "CSV_EQUINS":
                    listeAnimaux.SetObjects(new List<AnimalEquin>());
                    break;
                case "ASTER" :
                    listeAnimaux.SetObjects(new List<AnimalAster>());
                    break;
                case "ZENVERIA" :
                    listeAnimaux.SetObjects(new List<AnimalZENVERIA>());
                    break;
            }
            // This column has no aspect and a blank header. It carries the row check boxes, and
            // listeNotifications_FormatCell clears its text.
            OLVColumn colChkAnimal = new OLVColumn();
            colChkAnimal.Text = " ";
            
            listeAnimaux.AllColumns.Add(colChkAnimal);
            OLVColumn colNumero = new OLVColumn();
            colNumero.AspectName = "Numero";

            colNumero.Text = "Numéro";
            colNumero.ImageAspectName = "Icon";

            // Shows the number as a bold title with DateNaisString as a second line and the Icon
            // property as the image, in a column 200 px wide. The call also sets the row height to
            // 40 and turns off alternating colours and hot tracking for the whole list.
            this.addDescribedTaskRenderer(colNumero, "DateNaisString", 200);
            
            
            listeAnimaux.AllColumns.Add(colNumero);
            OLVColumn colDate = new OLVColumn();
            colDate.Text = "Date de Naissance";
            colDate.AspectName = "DateNaissance";
            colDate.AspectToStringFormat = "{0:d}";
            listeAnimaux.AllColumns.Add(colDate);
            OLVColumn colSexe = new OLVColumn();
            colSexe.Text = "Sexe";
            colSexe.AspectName = "Sexe";
            listeAnimaux.AllColumns.Add(colSexe);
            // Ajouter les colonnes supplémentaires propres à l'espèce
            List<String> libs = new List<String>();
            // libs and codes are parallel lists. codes[i] is the property bound to the column and
            // libs[i] is its header, so libs needs at least as many entries as codes.
            libs = ServiceReferenceHelper.ANIMAL_LIBELLES(Elevage.NomBD);
            List<String> codes = new List<String>();
            codes = ServiceReferenceHelper.ANIMAL_CODES(Elevage.NomBD);
            for (int i = 0; i < codes.Count; i++)
            {
                if (codes[i].Equals("Transgene"))
                {
                    OLVColumn colPropE = new OLVColumn();
                    colPropE.Text = libs[i];
                    colPropE.AspectName = codes[i];
                    // Only AnimalPorcin rows can get an icon. A null Transgene is treated as "00",
                    // and "00" shows no icon, while any other value shows the transgene icon.
                    colPropE.ImageGetter = delegate(object row)
                    {
                        if (row is AnimalPorcin)
                        {
                            String temp = ((AnimalPorcin)row).Transgene;
                            if (temp == null) temp = "00";
                            if (temp.Equals("00"))
                            {
                                return null;
                            }
                            else
                            {
                                // Index 64 in imageListDraverex is the key "transgene.ico".
                                return 64;
                            }
                        }
                        else return null;
                    };
                    listeAnimaux.AllColumns.Add(colPropE);
                }
                else
                {
                    OLVColumn colPropE = new OLVColumn();
                    colPropE.AspectName = codes[i];
                    // Codes starting with "DATE_" are shown as short dates, the same as the birth
                    // date column.
                    if (codes[i].StartsWith("DATE_")) colPropE.AspectToStringFormat = "{0:d}";
                    colPropE.Text = libs[i];
                    listeAnimaux.AllColumns.Add(colPropE);
                }
            }
            // Paramétrer la liste
            listeAnimaux.RebuildColumns();
            // This runs after RebuildColumns has made the columns in AllColumns visible. It
            // replaces the empty list set by the switch with the caller's animals.
            listeAnimaux.SetObjects(animaux);
            textBoxFiltre.Text = this.filtre;
            
            // Runs last so that the widths are measured against the rows that were just loaded.
            ajusteColonnes();
        }

        /// <summary>
        /// Sizes each column to its content, then widens it so the header text fits with 10 px to
        /// spare. For example, a column sized to 50 px whose header measures 70 px ends at 80 px.
        /// Columns drawn by a DescribedTaskRenderer keep the width set in addDescribedTaskRenderer.
        /// i follows each column's position in Columns for AutoResizeColumn.
        /// </summary>
        private void ajusteColonnes()
        {
            int i = 0;
            int j;
            foreach (OLVColumn column in listeAnimaux.Columns)
            {
                if (column.Renderer is DescribedTaskRenderer)
                {
                    // nothing to do
                }
                else 
                {
                    listeAnimaux.AutoResizeColumn(i, ColumnHeaderAutoResizeStyle.ColumnContent);
                    j = TextRenderer.MeasureText(column.Text, this.Font).Width + 10;
                    if (j > column.Width)
                    {
                        column.Width = j;
                    }
                }
                i = i + 1;
            }
        }


        /// <summary>
        /// Sets up a column with a title and a smaller description line taken from the named
        /// property, with the icon from imageListDraverex.
        /// </summary>
        public void addDescribedTaskRenderer(OLVColumn colonne, String propriete, int taille)
        {

            DescribedTaskRenderer renderer0 = new DescribedTaskRenderer();
            renderer0.ImageList = this.imageListDraverex;
            renderer0.DescriptionAspectName = propriete;
            // Creates new Tahoma fonts each time the method is called.
            renderer0.TitleFont = new Font("Tahoma", 11, FontStyle.Bold);
            renderer0.DescriptionFont = new Font("Tahoma", 9);
            renderer0.ImageTextSpace = 8;
            renderer0.UseGdiTextRendering = true;
            colonne.Renderer = renderer0;
            colonne.CellPadding = new Rectangle(4, 2, 4, 2);
            colonne.MinimumWidth = 40;
            colonne.Width = taille;
            // Unlike the renderer settings, these three lines apply to the whole list and not only
            // to the given column.
            this.listeAnimaux.RowHeight = 40;
            this.listeAnimaux.UseAlternatingBackColors = false;
            this.listeAnimaux.UseHotItem = false;

        }

        /// <summary>
        /// Méthode permettant de fermer le formulaire
        /// </summary>
        /// <param name="sender">Objet source de l'évènement</param>
        /// <param name="e">Arguments associés à l'évènement</param>
        private void btnFermer_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnTraiter_Click(object sender, EventArgs e)
        {
            // When CheckedObject gives null, the form stays open and AnimalSelectionne is left
            // null.
            this.animalSelectionne = (Animal)this.listeAnimaux.CheckedObject;
            if (this.animalSelectionne != null)
            {
                this.Close();
            }
            
        }

        /// <summary>
        /// Méthode permettant de vider le texte de la colonne des cases à cocher
        /// </summary>
        /// <param name="sender">Objet source de l'évènement</param>
        /// <param name="e">Arguments associés à l'évènement</param>
        private void listeNotifications_FormatCell(object sender, FormatCellEventArgs e)
        {
            // Column 0 is the check box column, so clearing its text leaves only the box in the
            // cell.
            if (e.ColumnIndex == 0) e.SubItem.Text = "";
         }

        /// <summary>
        /// An empty box gives a null filter, which removes both the highlighting and
        /// AdditionalFilter, so every row shows again. Any other text keeps the rows whose columns
        /// contain it and highlights the matching text.
        /// </summary>
        private void textBoxFiltre_TextChanged(object sender, EventArgs e)
        {
            string filterString = this.textBoxFiltre.Text;
            TextMatchFilter filter = null;

            if (!String.IsNullOrEmpty(filterString))
            {
                filter = TextMatchFilter.Contains(listeAnimaux, filterString);
            }

            if (filter == null)
            {
                listeAnimaux.DefaultRenderer = null;
            }
            else
            {
                listeAnimaux.DefaultRenderer = new HighlightTextRenderer(filter);
            }
            // DefaultRenderer only applies to columns that have no renderer of their own. Column 0
            // also gets the filter, but only if it already uses a HighlightTextRenderer.
            HighlightTextRenderer renderer = listeAnimaux.GetColumn(0).Renderer as HighlightTextRenderer;
            if (renderer != null)
                renderer.Filter = filter;

            listeAnimaux.AdditionalFilter = filter;

	    }
    }
}
