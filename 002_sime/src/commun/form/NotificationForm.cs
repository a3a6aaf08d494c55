/*
 * Shows the notifications held by a notifications manager in a checkable list, and lets the user
 * process the checked ones, reload, print or close the window. The caller must set
 * GestionnaireNotifications before calling load(), because load() and the process button both
 * dereference it. load() sets French menu labels, builds an icon column, a title column and an
 * info column, fills the rows from the manager's Notifications list, then sizes the columns.
 * Refresh and close first flush the data-access object fetched from the helper; refresh then
 * clears the list and hands this form back to the manager's lancerNotifications.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using sime.commun.business;
using BrightIdeasSoftware;
using sime.sanitaire.report;
using sime.commun.helper;

namespace sime.commun.form
{
    /// <summary>
    /// Liste de notifications
    /// </summary>
    public class NotificationForm : MetroFramework.Forms.MetroForm
    {
        /// <summary>
        /// Gestionnaire de notifications
        /// </summary>
        private GestionnaireNotifications gestionnaireNotifications;
        /// <summary>
        /// Model de la liste des notifications
        /// </summary>
        public GestionnaireNotifications GestionnaireNotifications
        {
            get { return gestionnaireNotifications; }
            set { gestionnaireNotifications = value; }
        }

        private MetroFramework.Controls.MetroLabel label1;
        private MetroFramework.Controls.MetroTextBox.MetroTextButton btnFermer;
        private MetroFramework.Controls.MetroTextBox.MetroTextButton btnTraiter;
        private BrightIdeasSoftware.ObjectListView listeNotifications;
        private ImageList imageListNotification;
        /// <summary>
        /// Owns the image list created in InitializeComponent and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private MetroFramework.Controls.MetroTextBox.MetroTextButton btnRefresh;
        private MetroFramework.Controls.MetroTextBox.MetroTextButton btnImprimer;

        /// <summary>
        /// Constructeur
        /// </summary>
        public NotificationForm()
        {
            // Only builds the designer controls; no column exists until load() runs.
            InitializeComponent();
        }

        /**
         * Chargement
         */
        public void load()
        {
            //liste en français
            this.listeNotifications.MenuLabelSortAscending = "Tri ascendant";
            this.listeNotifications.MenuLabelSortDescending = "Tri descendant";
            this.listeNotifications.MenuLabelGroupBy = "Grouper par '{0}'";
            this.listeNotifications.MenuLabelLockGroupingOn = "Bloquer le regroupement sur '{0}'";
            this.listeNotifications.MenuLabelUnlockGroupingOn = "Débloquer le regroupement sur '{0}'";
            this.listeNotifications.MenuLabelTurnOffGroups = "Dégrouper";
            this.listeNotifications.MenuLabelUnsort = "Annuler tri";
            // These FilterMenuBuilder labels are static fields, so setting them changes the filter
            // menu of every ObjectListView in the process, not just this one.
            BrightIdeasSoftware.FilterMenuBuilder.CLEAR_ALL_FILTERS_LABEL = "Effacer les filtres";
            BrightIdeasSoftware.FilterMenuBuilder.APPLY_LABEL = "Appliquer";
            BrightIdeasSoftware.FilterMenuBuilder.FILTERING_LABEL = "Filtrer";
            BrightIdeasSoftware.FilterMenuBuilder.SELECT_ALL_LABEL = "Sélectionner Tout";

            //création liste vide
            this.listeNotifications.SetObjects(new List<Notification>());
            
            //cellule de type image
            BrightIdeasSoftware.OLVColumn col = new BrightIdeasSoftware.OLVColumn();
            // This column has no text aspect; its image comes from each row's Icon property, and
            // FormatCell blanks its text because it is the first column.
            col.Text = "Sélection";
            col.ImageAspectName = "Icon";
            //colonne description
            BrightIdeasSoftware.OLVColumn columnTitre = new BrightIdeasSoftware.OLVColumn();
            columnTitre.AspectName = "Titre";
            columnTitre.Text = "Message";
            // The title column gets a 700 px described-task renderer, which draws each row's
            // Message property as a description under the title.
            addDescribedTaskRenderer(columnTitre, "Message",700);
            //colonne description
            BrightIdeasSoftware.OLVColumn columnInfos = new BrightIdeasSoftware.OLVColumn();
            columnInfos.AspectName = "Infos";
            columnInfos.Text = "Infos";
            //on ajoute les colonnes
            this.listeNotifications.AllColumns.Add(col);
            this.listeNotifications.AllColumns.Add(columnTitre);
            // AllColumns is only the pool of columns; RebuildColumns below is what turns it into
            // displayed columns.
            this.listeNotifications.AllColumns.Add(columnInfos);

            //on les affiche
            this.listeNotifications.RebuildColumns();

            //on charge la liste
            this.listeNotifications.SetObjects(gestionnaireNotifications.Notifications);
            // Runs after SetObjects so that content-based widths are measured on the real rows
            // rather than on the empty list.
            this.ajusteColonnes();
        }

        /**
         * permet d'ajuster la taille des colonnes entre les colonnes de type described task
         * et le contenu des colonnes
         */
        private void ajusteColonnes()
        {
            // index follows the column's position in Columns and is advanced on both paths, so
            // AutoResizeColumn always targets the column c being examined.
            int index = 0;
            foreach (OLVColumn c in this.listeNotifications.Columns)
            {
                //on ignore les colonnes qui ont le type de cellule described task
                if (c.Renderer is DescribedTaskRenderer)
                {
                    // Described-task columns keep the fixed width given in
                    // addDescribedTaskRenderer instead of shrinking to their content.
                    index++;
                    continue;
                }

                //pour les autres, on ajuste la taille au contenu des cellules
                this.listeNotifications.AutoResizeColumn(index, ColumnHeaderAutoResizeStyle.ColumnContent);

                //on met une marge sur la taille du titre
                int widthTitle = TextRenderer.MeasureText(c.Text, this.Font).Width + 10;
                // Example: if the header text measures 30 px, widthTitle is 40, and a column
                // auto-sized to 25 px is widened to 40 so its header is not cut.
                if (widthTitle > c.Width)
                {
                    c.Width = widthTitle;
                }

                index++;
            }
        }

        /**
         * Ajoute un render de type described task
         */
        public void addDescribedTaskRenderer(BrightIdeasSoftware.OLVColumn colonne, string propriete, int taille)
        {
            DescribedTaskRenderer renderer = new DescribedTaskRenderer();
            renderer.ImageList = imageListNotification;
            renderer.DescriptionAspectName = propriete;
            renderer.TitleFont = new System.Drawing.Font("Tahoma", 11, System.Drawing.FontStyle.Bold);
            renderer.DescriptionFont = new System.Drawing.Font("Tahoma", 9, System.Drawing.FontStyle.Regular);
            renderer.ImageTextSpace = 8;
            renderer.UseGdiTextRendering = true;
            colonne.Renderer = renderer;
            colonne.CellPadding = new System.Drawing.Rectangle(4, 2, 4, 2);
            colonne.MinimumWidth = 40;
            colonne.Width = taille;
            // These three settings apply to the whole list, not only to this column, and override
            // the designer values; 40 px rows leave room for the title and description lines.
            this.listeNotifications.RowHeight = 40;
            this.listeNotifications.UseAlternatingBackColors = false;
            this.listeNotifications.UseHotItem = false;
        }

        /**
         * Fermer la fenetre
         */
        private void btnFermer_Click(object sender, EventArgs e)
        {
            // Flushes before closing, taking the same path as refresh.
            flushAndClear();
            this.Close();
        }

        /**
         * Traiter les notifications cochées
         */
        private void btnTraiter_Click(object sender, EventArgs e)
        {
            // Gathers only checked rows, in the order of the list's Items; if nothing is checked,
            // an empty list is still passed to the manager.
            List<Notification> liste = new List<Notification>();
            foreach (OLVListItem item in this.listeNotifications.Items)
            {
                if (item.Checked )
                    liste.Add((Notification)item.RowObject);
            }
            gestionnaireNotifications.traiterNotification(liste);
        }

        /**
         * Evenement checkbox
         */
        private void listeNotifications_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
        }
        

        private void listeNotifications_FormatCell(object sender, FormatCellEventArgs e)
        {
            // Fires for every cell because UseCellFormatEvents is enabled in the designer; column
            // 0 is the icon column, so only its image is shown.
            if (e.ColumnIndex == 0)
                e.SubItem.Text = "";           
        }

        /**
         * Bouton rafraichir
         */
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // load() adds its three columns to AllColumns every time it runs; clearing them here
            // keeps a later load() from adding them a second time.
            this.listeNotifications.AllColumns.Clear();
            this.listeNotifications.SetObjects(new List<Notification>());
            flushAndClear();
            // The manager receives this form itself, so it can act on the form that asked for the
            // refresh.
            this.gestionnaireNotifications.lancerNotifications(this);
        }

        private void flushAndClear()
        {
            // Shows a wait cursor while the flush runs and restores the default cursor afterwards;
            // an exception in the flush would leave the wait cursor showing.
            Cursor.Current = Cursors.WaitCursor;
            // The data-access object is looked up by name through the helper, and the cast throws
            // if that object does not implement the interface.
            sime.sanitaire.dao.IAldarenDAO aldarenDAO = (sime.sanitaire.dao.IAldarenDAO)SpringHelper.GetObject("casamedao");
            aldarenDAO.flushAndClearPublic();
            Cursor.Current = Cursors.Default;
        }

        /**
         * Imprimer
         */
        private void btnImprimer_Click(object sender, EventArgs e)
        {            
			try
			{
                ListeNotificationsReport rptDoc = new ListeNotificationsReport();
                List<Notification> notifications = new List<Notification>();
                // The report rows are built from the list's Items, so they follow the order
                // currently shown.
                foreach (OLVListItem item in this.listeNotifications.Items)
                    notifications.Add((Notification)item.RowObject);
                rptDoc.SetDataSource(notifications);
                ListeNotificationsForm ms = new ListeNotificationsForm();
                ms.Liste = notifications;
                ms.crystalReportViewer1.ReportSource = rptDoc;
                ms.Show();
            }
            catch
            {
                // Any exception while building or showing the report ends here, and the user is
                // told that the report runtime has to be installed, with a link to download it.
                MessageForm message = new MessageForm();
                message.Text = "Impossible de lancer l'impression";
                message.labelText.Text = "L'IMPRESSION NE PEUT PAS SE LANCER.\n\nVous devez installer Crystal Reports Runtime.\nCliquez sur le lien ci-dessous.";
                message.linkLabel.Text = "Crystal Reports Runtime";
                message.url = "http://downloads.example/pub/CRRuntime_13_0_13.msi";
                message.ShowDialog();
            }
        }





        #region C# form code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds the image list, so disposing it also releases the notification
            // icons.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated layout; the list is created with checkboxes, filtering and
        /// cell-format events turned on, which the handlers above rely on.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NotificationForm));
            this.label1 = new MetroFramework.Controls.MetroLabel();
            this.btnFermer = new MetroFramework.Controls.MetroTextBox.MetroTextButton();
            this.btnTraiter = new MetroFramework.Controls.MetroTextBox.MetroTextButton();
            this.listeNotifications = new BrightIdeasSoftware.ObjectListView();
            this.imageListNotification = new System.Windows.Forms.ImageList(this.components);
            this.btnRefresh = new MetroFramework.Controls.MetroTextBox.MetroTextButton();
            this.btnImprimer = new MetroFramework.Controls.MetroTextBox.MetroTextButton();
            ((System.ComponentModel.ISupportInitialize)(this.listeNotifications)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 58);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(138, 19);
            this.label1.TabIndex = 0;
            this.label1.Text = "Liste des notifications :";
            // 
            // btnFermer
            // 
            this.btnFermer.Image = null;
            this.btnFermer.Location = new System.Drawing.Point(925, 382);
            this.btnFermer.Name = "btnFermer";
            this.btnFermer.Size = new System.Drawing.Size(75, 23);
            this.btnFermer.TabIndex = 2;
            this.btnFermer.Text = "Fermer";
            this.btnFermer.UseSelectable = true;
            this.btnFermer.UseVisualStyleBackColor = true;
            this.btnFermer.Click += new System.EventHandler(this.btnFermer_Click);
            // 
            // btnTraiter
            // 
            this.btnTraiter.Image = null;
            this.btnTraiter.Location = new System.Drawing.Point(795, 382);
            this.btnTraiter.Name = "btnTraiter";
            this.btnTraiter.Size = new System.Drawing.Size(124, 23);
            this.btnTraiter.TabIndex = 3;
            this.btnTraiter.Text = "Traiter la notification";
            this.btnTraiter.UseSelectable = true;
            this.btnTraiter.UseVisualStyleBackColor = true;
            this.btnTraiter.Click += new System.EventHandler(this.btnTraiter_Click);
            // 
            // listeNotifications
            // 
            this.listeNotifications.AllowColumnReorder = true;
            this.listeNotifications.CellEditUseWholeCell = false;
            this.listeNotifications.CheckBoxes = true;
            this.listeNotifications.Cursor = System.Windows.Forms.Cursors.Default;
            this.listeNotifications.EmptyListMsg = "Aucun élément";
            this.listeNotifications.SelectedBackColor = System.Drawing.Color.Empty;
            this.listeNotifications.SelectedForeColor = System.Drawing.Color.Empty;
            this.listeNotifications.LargeImageList = this.imageListNotification;
            this.listeNotifications.Location = new System.Drawing.Point(7, 77);
            this.listeNotifications.MenuLabelGroupBy = "Grouper par \'{0}\'";
            this.listeNotifications.MenuLabelLockGroupingOn = "Bloquer le regroupement sur \'{0}\'";
            this.listeNotifications.MenuLabelSortAscending = "Tri ascendant";
            this.listeNotifications.MenuLabelSortDescending = "Tri descendant";
            this.listeNotifications.MenuLabelTurnOffGroups = "Dégrouper";
            this.listeNotifications.MenuLabelUnlockGroupingOn = "Débloquer le regroupement sur \'{0}\'";
            this.listeNotifications.MenuLabelUnsort = "Annuler tri";
            this.listeNotifications.Name = "listeNotifications";
            this.listeNotifications.ShowCommandMenuOnRightClick = true;
            this.listeNotifications.ShowGroups = false;
            this.listeNotifications.ShowItemToolTips = true;
            this.listeNotifications.Size = new System.Drawing.Size(993, 299);
            this.listeNotifications.SmallImageList = this.imageListNotification;
            this.listeNotifications.SortGroupItemsByPrimaryColumn = false;
            this.listeNotifications.TabIndex = 4;
            this.listeNotifications.TintSortColumn = true;
            this.listeNotifications.UseAlternatingBackColors = true;
            this.listeNotifications.UseCellFormatEvents = true;
            this.listeNotifications.UseCompatibleStateImageBehavior = false;
            this.listeNotifications.UseFilterIndicator = true;
            this.listeNotifications.UseFiltering = true;
            this.listeNotifications.UseHotItem = true;
            this.listeNotifications.View = System.Windows.Forms.View.Details;
            this.listeNotifications.FormatCell += new System.EventHandler<BrightIdeasSoftware.FormatCellEventArgs>(this.listeNotifications_FormatCell);
            this.listeNotifications.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.listeNotifications_ItemChecked);
            // 
            // imageListNotification
            // 
            this.imageListNotification.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListNotification.ImageStream")));
            this.imageListNotification.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListNotification.Images.SetKeyName(0, "information.ico");
            this.imageListNotification.Images.SetKeyName(1, "important.ico");
            this.imageListNotification.Images.SetKeyName(2, "important2.ico");
            this.imageListNotification.Images.SetKeyName(3, "urgent.ico");
            // 
            // btnRefresh
            // 
            this.btnRefresh.Image = null;
            this.btnRefresh.Location = new System.Drawing.Point(714, 382);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(75, 23);
            this.btnRefresh.TabIndex = 5;
            this.btnRefresh.Text = "Rafraichir";
            this.btnRefresh.UseSelectable = true;
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnImprimer
            // 
            this.btnImprimer.Image = null;
            this.btnImprimer.Location = new System.Drawing.Point(633, 382);
            this.btnImprimer.Name = "btnImprimer";
            this.btnImprimer.Size = new System.Drawing.Size(75, 23);
            this.btnImprimer.TabIndex = 6;
            this.btnImprimer.Text = "Imprimer";
            this.btnImprimer.UseSelectable = true;
            this.btnImprimer.UseVisualStyleBackColor = true;
            this.btnImprimer.Click += new System.EventHandler(this.btnImprimer_Click);
            // 
            // NotificationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = MetroFramework.Forms.MetroFormBorderStyle.FixedSingle;
            this.ClientSize = new System.Drawing.Size(1023, 416);
            this.Controls.Add(this.btnImprimer);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.listeNotifications);
            this.Controls.Add(this.btnTraiter);
            this.Controls.Add(this.btnFermer);
            this.Controls.Add(this.label1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "NotificationForm";
            this.Resizable = false;
            this.Text = "Notifications";
            ((System.ComponentModel.ISupportInitialize)(this.listeNotifications)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
