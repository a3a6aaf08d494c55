/*
 * Gathers stateless WinForms helpers: dimming a parent window while a modal dialog runs, building
 * and filling controls (combo boxes, group boxes, labels, text boxes, table layouts,
 * ObjectListView lists), reading and validating DataGridView cells, and drawing two-level column
 * headers. Every combo box fill goes through the private InitComboBox, where an optional blank
 * first entry stands for "no choice" and GetSelectedItem turns it back into null. Cell readers
 * share GetValue, which turns a null cell into an empty string before Utilitaire parses it. Merged
 * headers need InitFusionEntete first, then FusionEntete_CellPainting for the lower half of each
 * header, FusionnerColonnesEntete in a Paint handler for the upper half, and
 * FusionEntete_ColumnWidthChanged_Scroll to redraw that half.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using BrightIdeasSoftware;
using MetroFramework.Controls;
using sime.commun.form;
using sime.commun_alimentation.draverex;

namespace sime.commun.helper
{
    /// <summary>
    /// class utilitaire des fenêtres
    /// </summary>
    public static class FormHelper
    {
        /// <summary>
        /// ouvre une fenêtre modale
        /// </summary>
        /// <param name="fenetreParente">fenêtre parente</param>
        /// <param name="fenetreModale">fenêtre à ouvrir</param>
        /// <param name="position">position d'affichage de la fenêtre</param>
        /// <returns></returns>
        public static DialogResult OuvrirFenetreModale(Form fenetreParente, Form fenetreModale, FormStartPosition position = FormStartPosition.CenterParent)
        {
            if (fenetreParente != null)
            {
                // The parent is dimmed to half opacity only while the dialog is open; a null
                // parent is allowed, and then nothing is dimmed.
                fenetreParente.Opacity = 0.5;
            }
            fenetreModale.StartPosition = position;
            // ShowDialog blocks until the modal window closes, so the opacity is restored only
            // after the user has finished with it; the dialog's result is passed back unchanged.
            DialogResult dialogResult = fenetreModale.ShowDialog(fenetreParente);
            if (fenetreParente != null)
            {
                fenetreParente.Opacity = 1;
            }
            return dialogResult;
        }

        /// <summary>
        /// affiche la fenêtre avec les traitement dans un background worker et avec la jauge de progression
        /// </summary>
        /// <param name="traitement"></param>
        /// <param name="isTraitementAnnulable"></param>
        /// <param name="nbElementsTraitement"></param>
        /// <param name="titre"></param>
        /// <returns>true si traitement ok</returns>
        public static bool ShowProgressBarForm(Func<BackgroundWorker, bool> traitement, bool isTraitementAnnulable,
            int nbElementsTraitement = 0, string titre = null)
        {
            // The processing delegate and its item count go to ProgressBarForm; ShowDialog here
            // has no owner, and the result is read from the form only after it has closed.
            ProgressBarForm progressBarForm = new ProgressBarForm(traitement, isTraitementAnnulable, nbElementsTraitement, titre);
            progressBarForm.ShowDialog();
            return progressBarForm.ValeurRetourTraitement;
        }

        /// <summary>
        /// remet le curseur par défaut
        /// </summary>
        public static void CurseurDefaut()
        {
            Cursor.Current = Cursors.Default;

        }

        /// <summary>
        /// Sets the wait cursor; CurseurDefaut puts the default one back.
        /// </summary>
        public static void CurseurAttente()
        {
            Cursor.Current = Cursors.WaitCursor;
        }

        public static ComboBox GetComboBox(string name, int tabIndex, Object[] items, bool obligatoire, string displayMember = "ToString", DockStyle dockStyle = DockStyle.Fill)
        {
            // Builds a drop-down list that accepts no free text and does not trigger validation
            // when focus leaves it; the items and selection come from InitComboBox with no
            // selected item.
            ComboBox comboBox = new ComboBox();
            comboBox.CausesValidation = false;
            comboBox.Dock = dockStyle;
            comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox.FormattingEnabled = true;
            comboBox.Name = name;
            comboBox.TabIndex = tabIndex;
            // Passing no selected item means a mandatory list of exactly one item gets that item
            // selected, and any other list starts with nothing selected.
            InitComboBox(comboBox, items, obligatoire, displayMember);
            return comboBox;
        }

        /// <summary>
        /// initialiser la liste d'items d'un combobox la 1ère fois
        /// </summary>
        /// <param name="comboBox"></param>
        /// <param name="items"></param>
        /// <param name="obligatoire">saisie d'un des items obligatoire s'il y en a</param>
        /// <param name="displayMember">affichage d'un item</param>
        /// <param name="afficherPremier">true : affiche 1er item si plusieurs items et item à sélectionner à null</param>
        public static void InitComboBox(ComboBox comboBox, Object[] items, bool obligatoire, string displayMember = "ToString", bool afficherPremier = false)
        {
            // Same as the overload below with no selected item, so afficherPremier, when true,
            // always selects the first item of a mandatory list that has items.
            InitComboBox(comboBox, items, obligatoire, false, null, displayMember, afficherPremier);
        }
        /// <summary>
        /// Because string is more specific than Object, a call whose fourth argument is a string
        /// binds to the overload above and treats it as displayMember, not as the item to select.
        /// </summary>
        public static void InitComboBox(ComboBox comboBox, Object[] items, bool obligatoire, Object selectedItem, string displayMember = "ToString", bool afficherPremier = false)
        {
            InitComboBox(comboBox, items, obligatoire, false, selectedItem, displayMember, afficherPremier);
        }
        /// <summary>
        /// Fills a SuggestComboBox like the other combo boxes but with autoComplete on, which makes
        /// it an editable DropDown; a null propertySelector leaves the box's current selector in
        /// place.
        /// </summary>
        public static void InitSuggestComboBox(SuggestComboBox comboBox, Object[] items, System.Linq.Expressions.Expression<Func<ComboBox.ObjectCollection, IEnumerable<string>>> propertySelector, bool obligatoire, 
            Object selectedItem, string displayMember = "ToString", bool afficherPremier = false)
        {
            InitComboBox(comboBox, items, obligatoire, true, selectedItem, displayMember, afficherPremier);
            if (propertySelector != null)
            {
                comboBox.PropertySelector = propertySelector;
            }
        }
        /// <summary>
        /// Resets and refills the combo box in a fixed order: clear items and text, add items, pick
        /// an automatic selection, set the style, then apply selectedItem only if nothing was
        /// picked. Example: mandatory, items [A] and selectedItem B: A is selected by the
        /// single-item rule, so B is ignored. Example: not mandatory, items [A, B]: the list
        /// becomes ["", A, B] and, with selectedItem null, nothing is selected.
        /// </summary>
        private static void InitComboBox(ComboBox comboBox, Object[] items, bool obligatoire, bool autoComplete, Object selectedItem, string displayMember = "ToString", bool afficherPremier = false)
        {
            comboBox.Items.Clear();
            comboBox.Text = "";
            comboBox.DisplayMember = displayMember;
            if ((items != null) && (items.Length > 0))
            {
                comboBox.Items.AddRange(items);
                if (obligatoire)
                {
                    // The first item is chosen automatically when it is the only choice, or when
                    // afficherPremier asks for it and the caller gave no item to select.
                    if ((items.Length == 1) || (afficherPremier && selectedItem == null))
                    {
                        comboBox.SelectedItem = items[0];
                    }
                }
                else
                {
                    // A blank String.Empty entry at index 0 lets the user pick "nothing";
                    // GetSelectedItem maps it back to null.
                    comboBox.Items.Insert(0, String.Empty);
                }
            }
            // DropDown lets the user type text, while DropDownList restricts the box to its items.
            if (autoComplete)
            {
                comboBox.DropDownStyle = ComboBoxStyle.DropDown;
            }
            else
            {
                comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            }
            // dans le cas où l'autocomplétion a déjà mis un item à sélectionner alors on ne change pas
            if (comboBox.SelectedItem == null)
            {
                if (selectedItem == null)
                {
                    // Index -1 leaves the box with no selection, which GetSelectedItem also
                    // reports as null.
                    comboBox.SelectedIndex = -1;
                }
                else
                {
                    comboBox.SelectedItem = selectedItem;
                }
            }
        }

        /// <summary>
        /// vider la liste d'items d'un combobox
        /// </summary>
        /// <param name="comboBox"></param>
        public static void EmptyComboBox(ComboBox comboBox)
        {
            // Goes through the selected-item overload with a null item array, so the box is left
            // with no items and empty text.
            InitComboBox(comboBox, null, false, (Object)false, "ToString");
        }

        /// <summary>
        /// récupérer l'item sélectionné d'un combobox
        /// </summary>
        /// <param name="comboBox"></param>
        /// <returns></returns>
        public static Object GetSelectedItem(this ComboBox comboBox)
        {
            // Both the blank entry added for optional lists and an empty selection give null; any
            // other selected item is returned as is.
            return String.Empty.Equals(comboBox.SelectedItem) ? null : comboBox.SelectedItem;
        }

        /// <summary>
        /// récupérer le group box
        /// </summary>
        /// <param name="name"></param>
        /// <param name="text"></param>
        /// <returns>group box</returns>
        public static GroupBox GetGroupBox(string name, string text, DockStyle dockStyle = DockStyle.Fill)
        {
            // The group box grows and shrinks with its contents and is skipped by the Tab key.
            return new GroupBox
            {
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                Dock = dockStyle,
                Name = name,
                TabStop = false,
                Text = text
            };
        }

        /// <summary>
        /// récupérer le label
        /// </summary>
        /// <param name="name"></param>
        /// <param name="text"></param>
        /// <returns>label</returns>
        public static MetroLabel GetMetroLabel(string name, string text, AnchorStyles anchorStyle = AnchorStyles.Left)
        {
            // Anchored left by default, sized to its text and skipped by the Tab key.
            return new MetroLabel
            {
                Anchor = anchorStyle,
                AutoSize = true,
                Name = name,
                TabStop = false,
                Text = text
            };
        }

        /// <summary>
        /// initialises les données d'un controle ObjectListView
        /// </summary>
        /// <param name="olv"></param>
        /// <param name="colonnes"></param>
        public static void InitObjectListView(DRAVEREXObjectListView olv, params OLVColumn[] colonnes)
        {
            // Each shorter overload forwards to the full one, using null for what it does not take
            // and false for fixing column widths.
            InitObjectListView(olv, null, null, null, false, colonnes);
        }

        public static void InitObjectListView(DRAVEREXObjectListView olv, IEnumerable objects, params OLVColumn[] colonnes)
        {
            InitObjectListView(olv, objects, null, null, false, colonnes);
        }

        public static void InitObjectListView(DRAVEREXObjectListView olv, IEnumerable objects, bool fixerLargeurColonnes, params OLVColumn[] colonnes)
        {
            InitObjectListView(olv, objects, null, null, fixerLargeurColonnes, colonnes);
        }

        public static void InitObjectListView(DRAVEREXObjectListView olv, IEnumerable objects, ContextMenu contextMenu, object createurListe, params OLVColumn[] colonnes)
        {
            InitObjectListView(olv, objects, contextMenu, createurListe, false, colonnes);
        }

        public static void InitObjectListView(DRAVEREXObjectListView olv, IEnumerable objects, ContextMenu contextMenu, object createurListe, bool fixerLargeurColonnes, params OLVColumn[] colonnes)
        {
            // A null list view is ignored. The columns are replaced in AllColumns, the
            // ObjectListView master list, and RebuildColumns then rebuilds the visible columns
            // from it.
            if (olv != null)
            {
                olv.Clear();
                olv.AllColumns.Clear();
                olv.AllColumns.AddRange(colonnes);
                olv.RebuildColumns();
                // Objects are set, and column widths fixed, only when a collection is given;
                // otherwise the list stays as Clear left it.
                if (objects != null)
                {
                    olv.SetObjects(objects);
                    if (fixerLargeurColonnes)
                    {
                        olv.FixerLargeurColonnes();
                    }

                }
                // The context menu and CreateurListe are always assigned, so passing null removes
                // any previous ones.
                olv.ContextMenu = contextMenu;
                olv.CreateurListe = createurListe;
            }
        }

        public static TableLayoutPanel GetTableLayoutPanel(string name, DockStyle dockStyle = DockStyle.Fill)
        {
            return new TableLayoutPanel
            {
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                Dock = dockStyle,
                Name = name,
                TabStop = false
            };
        }

        public static void AddAutoSizeColumn(TableLayoutPanel tableLayoutPanel)
        {
            // One auto-size column: ColumnCount and ColumnStyles each grow by one.
            AddColumn(tableLayoutPanel, new ColumnStyle(SizeType.AutoSize));
        }

        public static void AddColumn(TableLayoutPanel tableLayoutPanel, ColumnStyle columnStyle)
        {
            AddColumns(tableLayoutPanel, 1, columnStyle);
        }

        public static void AddColumns(TableLayoutPanel tableLayoutPanel, int newColumnsCount, params ColumnStyle[] columnStyles)
        {
            // ColumnCount always grows by newColumnsCount, while the styles added depend on how
            // many were given.
            tableLayoutPanel.ColumnCount += newColumnsCount;
            // With a single style for several columns, each new column gets its own copy of that
            // style's type and width. Example: AddColumns(panel, 3, new
            // ColumnStyle(SizeType.Percent, 33)) adds three columns and three separate Percent 33
            // styles.
            if ((columnStyles.Length == 1) && (newColumnsCount > 1))
            {
                ColumnStyle columnStyle = columnStyles[0];
                for (int i = 0; i < newColumnsCount; i++)
                {
                    ColumnStyle newColumnStyle = new ColumnStyle(columnStyle.SizeType, columnStyle.Width);
                    tableLayoutPanel.ColumnStyles.Add(newColumnStyle);
                }
            }
            else
            {
                // Otherwise each given style is added once as is, whatever newColumnsCount is;
                // AddColumn's single column always lands here.
                foreach (ColumnStyle columnStyle in columnStyles)
                {
                    tableLayoutPanel.ColumnStyles.Add(columnStyle);
                }
            }
        }

        public static void AddAutoSizeRow(TableLayoutPanel tableLayoutPanel)
        {
            // An AutoSize style is passed here, so RowCount and RowStyles rise together.
            AddRows(tableLayoutPanel, 1, new RowStyle(SizeType.AutoSize));
        }

        /// <summary>
        /// Several auto-size rows: with newRowsCount above one, AddRows copies the AutoSize style
        /// once per row.
        /// </summary>
        public static void AddAutoSizeRows(TableLayoutPanel tableLayoutPanel, int newRowsCount)
        {
            AddRows(tableLayoutPanel, newRowsCount, new RowStyle(SizeType.AutoSize));
        }

        /// <summary>
        /// Adds one row with a fixed height of hauteur.
        /// </summary>
        public static void AddAbsoluteRow(TableLayoutPanel tableLayoutPanel, int hauteur)
        {
            AddRows(tableLayoutPanel, 1, new RowStyle(SizeType.Absolute, hauteur));
        }

        public static void AddRows(TableLayoutPanel tableLayoutPanel, int newRowsCount, params RowStyle[] rowStyles)
        {
            // Same scheme as AddColumns: RowCount grows by newRowsCount, a lone template style is
            // copied per row when more than one row is added, and otherwise the given styles are
            // added as they are. Example: AddRows(panel, 2, new RowStyle(SizeType.Absolute, 30))
            // adds two rows and two Absolute 30 styles.
            tableLayoutPanel.RowCount += newRowsCount;
            if ((rowStyles.Length == 1) && (newRowsCount > 1))
            {
                RowStyle rowStyle = rowStyles[0];
                for (int i = 0; i < newRowsCount; i++)
                {
                    RowStyle newRowStyle = new RowStyle(rowStyle.SizeType, rowStyle.Height);
                    tableLayoutPanel.RowStyles.Add(newRowStyle);
                }
            }
            else
            {
                foreach (RowStyle rowStyle in rowStyles)
                {
                    tableLayoutPanel.RowStyles.Add(rowStyle);
                }
            }
        }

        public static void ShowRow(TableLayoutPanel tableLayoutPanel, Control control, SizeType type, float height)
        {
            // The row is found from the control's position and its RowStyle is looked up by that
            // index, so the panel needs a style for that row; a control outside the panel gives
            // -1, which is not a valid index.
            int numLigne = tableLayoutPanel.GetRow(control);
            tableLayoutPanel.RowStyles[numLigne].SizeType = type;
            tableLayoutPanel.RowStyles[numLigne].Height = height;
        }

        public static void HideRow(TableLayoutPanel tableLayoutPanel, Control control)
        {
            // Hiding uses an absolute height of 0: the row and its controls stay in the panel, and
            // ShowRow with the wanted type and height brings it back.
            int numLigne = tableLayoutPanel.GetRow(control);
            tableLayoutPanel.RowStyles[numLigne].SizeType = SizeType.Absolute;
            tableLayoutPanel.RowStyles[numLigne].Height = 0;
        }

        public static void SwitchRowType(TableLayoutPanel tableLayoutPanel, Control control, Boolean isType1, 
            SizeType type1, float height1, SizeType type2, float height2)
        {
            // Picks between two size settings for the control's row. Example: isType1 false with
            // type2 Absolute and height2 0 hides the row the way HideRow does.
            int numLigne = tableLayoutPanel.GetRow(control);
            tableLayoutPanel.RowStyles[numLigne].SizeType = (isType1 ? type1 : type2);
            tableLayoutPanel.RowStyles[numLigne].Height = (isType1 ? height1 : height2);
        }

        public static MetroTextBox GetMetroTextBox(string name, int tabIndex, DockStyle dockStyle = DockStyle.Fill)
        {
            return new MetroTextBox
            {
                Dock = dockStyle,
                Name = name,
                TabIndex = tabIndex
            };
        }

        /// <summary>
        /// force l'utilisation du séparateur décimal du programme à la saisie
        /// </summary>
        /// <param name="e"></param>
        public static void ForcerSeparateurDecimal(KeyPressEventArgs e)
        {
            // Meant for a KeyPress handler: both '.' and ',' are replaced in the event by
            // Utilitaire.SeparateurDecimal, so the control receives the program's separator
            // whichever key was pressed; other keys pass unchanged.
            if (e.KeyChar.Equals('.') || (e.KeyChar.Equals(',')))
            {
                e.KeyChar = Utilitaire.SeparateurDecimal;
            }
        }

        /// <summary>
        /// convertir si possible le texte d'un textbox en decimal
        /// </summary>
        /// <param name="textBox"></param>
        /// <param name="valeur"></param>
        /// <param name="videToZero"></param>
        /// <returns></returns>
        public static bool TryGetDecimal(TextBoxBase textBox, out decimal valeur, Boolean videToZero = false)
        {
            // Parsing the text, and how an empty text is handled with videToZero, are left to
            // Utilitaire; the MetroTextBox overloads below do the same on their Text.
            return Utilitaire.TryGetDecimal(textBox.Text, out valeur, videToZero);
        }

        /// <summary>
        /// texte d'un textbox est decimal
        /// </summary>
        /// <param name="textBox"></param>
        /// <param name="videToZero"></param>
        /// <returns></returns>
        public static bool IsDecimal(TextBoxBase textBox, Boolean videToZero = false)
        {
            return Utilitaire.IsDecimal(textBox.Text, videToZero);
        }

        /// <summary>
        /// convertir si possible le texte d'un MetroTextBox en decimal
        /// </summary>
        /// <param name="textBox"></param>
        /// <param name="valeur"></param>
        /// <param name="videToZero"></param>
        /// <returns></returns>
        public static bool TryGetDecimal(MetroTextBox textBox, out decimal valeur, Boolean videToZero = false)
        {
            return Utilitaire.TryGetDecimal(textBox.Text, out valeur, videToZero);
        }

        /// <summary>
        /// texte d'un MetroTextBox est decimal
        /// </summary>
        /// <param name="textBox"></param>
        /// <param name="videToZero"></param>
        /// <returns></returns>
        public static bool IsDecimal(MetroTextBox textBox, Boolean videToZero = false)
        {
            return Utilitaire.IsDecimal(textBox.Text, videToZero);
        }

        /// <summary>
        /// afficher les erreurs de saisie de la fenêtre en cours
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="errorProvider"></param>
        /// <param name="erreurs">map des erreurs : key : control, value : erreur</param>
        public static void AfficherErreurs(IWin32Window owner, ErrorProvider errorProvider, IDictionary<Control, String> erreurs)
        {
            string messageErreur = "";
            Boolean isPremierControl = true;
            // Each control gets its own message on the error provider, and all messages are joined
            // one per line into a single dialog.
            foreach (var erreur in erreurs)
            {
                Control control = erreur.Key;
                String messageErreurControl = erreur.Value;
                errorProvider.SetError(control, messageErreurControl);
                messageErreur += messageErreurControl + Environment.NewLine;
                // focus sur premier control corrigé dans la fenêtre
                if (isPremierControl)
                {
                    isPremierControl = false;
                    // The first control in the dictionary's enumeration order gets the focus.
                    control.Focus();
                }
            }
            // The error dialog is shown even when erreurs is empty, with an empty text in that
            // case.
            AfficheurMessage.Instance.AfficherMessageErreur(messageErreur, owner);
        }

        public static void AddRow(DataGridView dataGridView, object tag, IEnumerable<object> valeursColonnes)
        {
            // The sequence is copied into an array and handed to the params overload.
            AddRow(dataGridView, tag, valeursColonnes.ToArray());
        }

        public static void AddRow(this DataGridView dataGridView, object tag, params object[] valeursColonnes)
        {
            // CreateCells builds one cell per grid column and fills them in order from
            // valeursColonnes; the Tag keeps the caller's object attached to the row.
            DataGridViewRow dataGridViewRow = new DataGridViewRow();
            dataGridViewRow.Tag = tag;
            dataGridViewRow.CreateCells(dataGridView, valeursColonnes);
            dataGridView.Rows.Add(dataGridViewRow);
        }

        /// <summary>
        /// afficher ou cacher une colonne d'un datagridview
        /// </summary>
        /// <param name="dataGridView"></param>
        /// <param name="indiceColonne"></param>
        /// <param name="afficher"></param>
        public static void GererAffichageColonne(DataGridView dataGridView, int indiceColonne, Boolean afficher)
        {
            // An index outside 0..ColumnCount-1 is ignored without error.
            if ((indiceColonne >= 0) && (indiceColonne < dataGridView.ColumnCount))
            {
                dataGridView.Columns[indiceColonne].Visible = afficher;
            }
        }

        /// <summary>
        /// modifier le texte d'en-tête d'une colonne
        /// </summary>
        /// <param name="dataGridView"></param>
        /// <param name="indiceColonne"></param>
        /// <param name="texte"></param>
        public static void ModifierTexteColonne(DataGridView dataGridView, int indiceColonne, String texte)
        {
            // Same bounds check as GererAffichageColonne: an out-of-range column leaves every
            // header unchanged.
            if ((indiceColonne >= 0) && (indiceColonne < dataGridView.ColumnCount))
            {
                dataGridView.Columns[indiceColonne].HeaderText = texte;
            }
        }

        /// <summary>
        /// récupérer la valeur d'une cellule
        /// </summary>
        /// <param name="dataGridView"></param>
        /// <param name="indiceLigne"></param>
        /// <param name="indiceColonne"></param>
        /// <returns></returns>
        public static String GetValue(DataGridView dataGridView, int indiceLigne, int indiceColonne)
        {
            // An out-of-range row index fails in the Rows indexer; a valid row is read by the row
            // overload below.
            return GetValue(dataGridView.Rows[indiceLigne], indiceColonne);
        }

        public static String GetValue(this DataGridViewRow ligne, int indiceColonne)
        {
            object value = ligne.Cells[indiceColonne].Value;
            // A null cell reads as an empty string, so every parsing helper below gets text and
            // never null.
            return value == null ? String.Empty : value.ToString();
        }

        public static Boolean GetValueCheckbox(this DataGridViewRow ligne, int indiceColonne)
        {
            // Expects the cell to hold a boolean; the value is unboxed directly, with no
            // conversion.
            return (Boolean)ligne.Cells[indiceColonne].Value;
        }

        public static bool TryGetDecimal(DataGridView dataGridView, int indiceLigne, int indiceColonne, out decimal valeur, Boolean videToZero = false)
        {
            return TryGetDecimal(dataGridView.Rows[indiceLigne], indiceColonne, out valeur, videToZero);
        }

        public static bool TryGetDecimal(DataGridViewRow ligne, int indiceColonne, out decimal valeur, Boolean videToZero = false)
        {
            // Parsing, and whether a blank cell reads as zero, are left to Utilitaire.
            return Utilitaire.TryGetDecimal(GetValue(ligne, indiceColonne), out valeur, videToZero);
        }

        public static bool IsDecimal(DataGridView dataGridView, int indiceLigne, int indiceColonne, Boolean videToZero = false)
        {
            return Utilitaire.IsDecimal(GetValue(dataGridView, indiceLigne, indiceColonne), videToZero);
        }

        public static bool IsDecimal(DataGridViewRow ligne, int indiceColonne, Boolean videToZero = false)
        {
            return Utilitaire.IsDecimal(GetValue(ligne, indiceColonne), videToZero);
        }

        public static bool TryGetInt(DataGridView dataGridView, int indiceLigne, int indiceColonne, out int valeur, Boolean videToZero = false)
        {
            return TryGetInt(dataGridView.Rows[indiceLigne], indiceColonne, out valeur, videToZero);
        }

        public static bool TryGetInt(DataGridViewRow ligne, int indiceColonne, out int valeur, Boolean videToZero = false)
        {
            return Utilitaire.TryGetInt(GetValue(ligne, indiceColonne), out valeur, videToZero);
        }

        public static bool TryGetLong(DataGridView dataGridView, int indiceLigne, int indiceColonne, out long valeur)
        {
            return TryGetLong(dataGridView.Rows[indiceLigne], indiceColonne, out valeur);
        }

        public static bool TryGetLong(DataGridViewRow ligne, int indiceColonne, out long valeur)
        {
            // Unlike the decimal and int readers there is no videToZero: Int64.TryParse on a blank
            // cell returns false with valeur 0, and it parses with the current culture.
            return Int64.TryParse(GetValue(ligne, indiceColonne), out valeur);
        }

        public static Boolean ModificationCelluleDecimale(DataGridView dataGridView, int numLigne, int numColonne,
            IWin32Window fenetre)
        {
            // Shortcut with no initial value, no colouring and no cancel character: it only
            // empties the cell when the entry is invalid, and it always returns false because
            // nouvelleValeur is set only when isValeurInitiale is true.
            return ModificationCelluleDecimale(dataGridView, numLigne, numColonne, fenetre, false, 0,
                false, Color.White, Color.White);
        }

        /// <summary>
        /// imposer la saisie de valeurs décimales pour une cellule d'un datagridview
        /// </summary>
        /// <param name="dataGridView"></param>
        /// <param name="numLigne"></param>
        /// <param name="numColonne"></param>
        /// <returns></returns>
        public static Boolean ModificationCelluleDecimale(DataGridView dataGridView, int numLigne, int numColonne,
            IWin32Window fenetre,
            Boolean isValeurInitiale, decimal valeurInitiale,
            Boolean modifierCouleurs, Color couleurInitiale, Color nouvelleCouleur,
            bool isAnnulation = false, string caractereAnnulation = "a")
        {
            // Returns true only when isValeurInitiale is set and the cell was left blank or holds
            // a decimal different from valeurInitiale. Example: valeurInitiale 5, isAnnulation on,
            // user types "A": the case-insensitive match cancels, the cell goes back to 5 with
            // couleurInitiale, and false is returned. Example: same setup, cell left blank: the
            // blank passes validation, nouvelleQuantite stays 0 and the cell counts as changed.
            Boolean nouvelleValeur = false;
            String valeur = GetValue(dataGridView, numLigne, numColonne);
            Boolean isAnnulerSaisie = (isAnnulation && valeur.Equals(caractereAnnulation, StringComparison.InvariantCultureIgnoreCase));

            if (!isAnnulerSaisie)
            {
                decimal nouvelleQuantite = 0;
                // TryGetDecimal only runs for non-blank text, so blank cells count as valid and
                // leave nouvelleQuantite at 0.
                Boolean isValeurIncorrecte = (!String.IsNullOrWhiteSpace(valeur) && !TryGetDecimal(dataGridView,
                    numLigne, numColonne, out nouvelleQuantite));
                if (isValeurIncorrecte)
                {
                    AfficheurMessage.Instance.AfficherMessageErreur("Valeur incorrecte.", fenetre);
                    isAnnulerSaisie = true;
                }
                else if (isValeurInitiale)
                {
                    // A blank cell counts as a change even when valeurInitiale is 0.
                    nouvelleValeur = (String.IsNullOrWhiteSpace(valeur) || valeurInitiale != nouvelleQuantite);
                    if (modifierCouleurs)
                    {
                        dataGridView[numColonne, numLigne].Style.BackColor = nouvelleValeur ? nouvelleCouleur : couleurInitiale;
                    }
                }
            }
            // Both cancellation and invalid text end here: the cell is reset and its colour put
            // back.
            if (isAnnulerSaisie)
            {
                // The cast to object gives the conditional one type for its decimal and string
                // branches; without an initial value the cell is emptied.
                dataGridView[numColonne, numLigne].Value = isValeurInitiale ? valeurInitiale : (object)String.Empty;
                if (modifierCouleurs)
                {
                    dataGridView[numColonne, numLigne].Style.BackColor = couleurInitiale;
                }
            }
            return nouvelleValeur;
        }

        /// <summary>
        /// initialiser pour la fusion de l'entête
        /// </summary>
        /// <param name="dataGridView"></param>
        public static void InitFusionEntete(DataGridView dataGridView)
        {
            // Disable default visual styles
            dataGridView.EnableHeadersVisualStyles = false;

            // To be able to resize the column header
            dataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
            // Double the header height to make room for the new cells
            dataGridView.ColumnHeadersHeight = dataGridView.ColumnHeadersHeight * 2;
            // Default text to be aligned at the bottom of the cell
            dataGridView.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.BottomCenter;

        }

        /// <summary>
        /// ne pas afficher les entêtes de colonnes par défaut pour chaque cellule de première ligne
        /// </summary>
        /// <param name="e"></param>
        public static void FusionEntete_CellPainting(DataGridViewCellPaintingEventArgs e)
        {
            // Only column header cells are handled; RowIndex -1 with ColumnIndex -1 is the
            // top-left corner cell, which keeps its default painting.
            if (e.RowIndex == -1 && e.ColumnIndex > -1)
            {
                // Decrease the height of the lower column header rectangle
                Rectangle newRect = e.CellBounds;
                // Example: a header height of 40 gives a rectangle starting 20 pixels down and 20
                // high, so only the lower half is painted.
                newRect.Y = e.CellBounds.Y + e.CellBounds.Height / 2;
                newRect.Height = e.CellBounds.Height / 2;
                e.PaintBackground(newRect, true);
                // The header text is drawn inside that lower half, using the bottom-centre
                // alignment set by InitFusionEntete.
                e.PaintContent(newRect);

                // Marking the event handled stops the default painting of the full cell, leaving
                // the upper half for FusionnerColonneEntete.
                e.Handled = true;
            }
        }

        /// <summary>
        /// éviter le problème d'affichage au scroll et sur appel à Autosize
        /// </summary>
        /// <param name="dataGridView"></param>
        public static void FusionEntete_ColumnWidthChanged_Scroll(DataGridView dataGridView)
        {
            // Force the upper cell header to repaint itself
            Rectangle newRect = dataGridView.DisplayRectangle;
            // Only the top half of the header band, where the merged captions are drawn, is
            // invalidated.
            newRect.Height = dataGridView.ColumnHeadersHeight / 2;
            dataGridView.Invalidate(newRect);
        }

        /// <summary>
        /// remplir les cellules de l'entête à la main
        /// </summary>
        /// <param name="dataGridView"></param>
        /// <param name="e"></param>
        /// <param name="indiceColonne"></param>
        /// <param name="nbColonnesFusionnees"></param>
        /// <param name="texte"></param>
        public static void FusionnerColonneEntete(DataGridView dataGridView, PaintEventArgs e, int indiceColonne, int nbColonnesFusionnees, string texte, Color couleur)
        {
            // Drawn only when all merged columns exist: for indiceColonne 3 and
            // nbColonnesFusionnees 2, the grid needs at least 5 columns.
            if (dataGridView.ColumnCount >= indiceColonne + nbColonnesFusionnees)
            {
                // Row -1 gives the header cell of the first merged column, clipped to its visible
                // part.
                Rectangle rectangle = dataGridView.GetCellDisplayRectangle(indiceColonne, -1, true);
                rectangle.X += 1;
                rectangle.Y += 1;
                // Inset by one pixel and limited to the upper half less 2 pixels: a 40-pixel
                // header gives a band 18 pixels high.
                rectangle.Height = rectangle.Height / 2 - 2;
                for (int i = 1; i < nbColonnesFusionnees; i++)
                {
                    Rectangle rectangleColonneFusion = dataGridView.GetCellDisplayRectangle(indiceColonne + i, -1, true);
                    // Each further column adds its width less 2. Example: widths 100, 80 and 80
                    // give 100 + 78 + 78 = 256.
                    rectangle.Width = rectangle.Width + rectangleColonneFusion.Width - 2;
                }
                // The band is filled with couleur, then texte is centred both ways in the header
                // font and colour.
                e.Graphics.FillRectangle(new SolidBrush(couleur), rectangle);
                StringFormat format = new StringFormat();
                format.Alignment = StringAlignment.Center;
                format.LineAlignment = StringAlignment.Center;
                e.Graphics.DrawString(texte, dataGridView.ColumnHeadersDefaultCellStyle.Font, new SolidBrush(dataGridView.ColumnHeadersDefaultCellStyle.ForeColor), rectangle, format);
            }
        }

        /// <summary>
        /// fusionner plusieurs colonnes de l'entête à la main
        /// </summary>
        /// <param name="dataGridView"></param>
        /// <param name="e"></param>
        /// <param name="nbColonnesParFusion"></param>
        /// <param name="nbColonnesFixes"></param>
        /// <param name="textesEntete"></param>
        public static void FusionnerColonnesEntete(DataGridView dataGridView, PaintEventArgs e,
            int nbColonnesParFusion, int nbColonnesFixes, string[] textesEntete,
            Boolean ajouterDate, int nbDates, DateTime dateDebut,
            Color couleurPair, Color couleurImpair)
        {
            // One merged group is drawn per header text; a group size of zero or less draws
            // nothing.
            int nbFusion = textesEntete.Length;
            if (nbColonnesParFusion > 0)
            {
                Boolean isCouleurOdd = true; //indicateur pour alternance de couleurs 
                for (int i = 0; i < nbFusion; i++)
                {
                    // Groups follow the fixed columns back to back. Example: 2 fixed columns and 3
                    // columns per group put group 0 at column 2 and group 1 at column 5.
                    int indiceColonne = i * nbColonnesParFusion + nbColonnesFixes;
                    // The first nbDates groups get a day-month date appended, dateDebut plus i
                    // days, formatted by Utilitaire.FormatDateJourMois.
                    FusionnerColonneEntete(dataGridView, e, indiceColonne, nbColonnesParFusion, 
                        textesEntete[i] + (ajouterDate && i < nbDates ? " " + Utilitaire.FormatDateJourMois(dateDebut.AddDays(i)) : ""), 
                        isCouleurOdd ? couleurPair : couleurImpair);
                    // Colours alternate: group 0 uses couleurPair, group 1 couleurImpair, and so
                    // on.
                    isCouleurOdd = !isCouleurOdd;
                }
            }
        }

        /// <summary>
        /// Replie puis déplie le noeud, ce qui recharge ses fils. Un noeud sans fils en reçoit d'abord un
        /// vide : Mono ne replie ni ne déplie un noeud sans fils.
        /// </summary>
        public static void RechargerFils(TreeNode noeud)
        {
            if (noeud.Nodes.Count == 0) noeud.Nodes.Add("");
            noeud.Collapse();
            noeud.Expand();
        }
    }
}
