using BrightIdeasSoftware;
using sime.commun.helper;
using sime.commun_alimentation.draverex;
using sime.commun_alimentation.form;
using System;
using System.Windows.Forms;

namespace sime.alimentation.form.administration.util
{
    /// <summary>
    /// Écran d'administration d'une table : la liste (ou l'arbre) des éléments, fournie par la
    /// sous-classe (ObjectListView), au-dessus d'une barre de boutons Nouveau / Modifier /
    /// Supprimer, avec le menu contextuel correspondant. La création et la modification passent par
    /// la fenêtre de l'élément (DRAVEREXBusinessBD.Form), la suppression par la sous-classe.
    /// </summary>
    public abstract class AdminControlObjectListView : AdminControl, IAdminControl
    {
        #region Propriétés

        private ObjectListView objectListView;

        /// <summary>
        /// La liste des éléments, ajoutée aux contrôles par la sous-classe : elle occupe la place
        /// laissée par la barre de boutons.
        /// </summary>
        public ObjectListView ObjectListView
        {
            get { return objectListView; }
            set
            {
                objectListView = value;
                if (objectListView != null)
                {
                    objectListView.Dock = DockStyle.Fill;
                    if (objectListView.Parent == this)
                    {
                        // Au premier plan, la liste est placée en dernier : après la barre de boutons.
                        objectListView.BringToFront();
                    }
                }
            }
        }

        protected FlowLayoutPanel PanelBoutons { get { return panelBoutons; } }

        protected Button BoutonNouveau { get { return boutonNouveau; } }

        protected Button BoutonModifier { get { return boutonModifier; } }

        protected Button BoutonSupprimer { get { return boutonSupprimer; } }

        protected ContextMenuStrip MenuContextuel { get { return menuContextuel; } }

        protected ToolStripMenuItem ToolStripMenuItemNouveau { get { return toolStripMenuItemNouveau; } }

        protected ToolStripMenuItem ToolStripMenuItemModifier { get { return toolStripMenuItemModifier; } }

        protected ToolStripMenuItem ToolStripMenuItemSupprimer { get { return toolStripMenuItemSupprimer; } }

        #endregion

        #region Constructeurs

        protected AdminControlObjectListView()
        {
            InitializeComponent();
        }

        #endregion

        #region Méthodes publiques

        /// <summary>
        /// Prépare l'écran avant son affichage : état des boutons et menu contextuel de la liste.
        /// </summary>
        public virtual void Init()
        {
            AffichageBoutons();
            if (ObjectListView != null)
            {
                ObjectListView.ContextMenuStrip = MenuContextuel;
            }
        }

        #endregion

        #region Méthodes à redéfinir

        protected abstract bool IsElementAdministreSelectionne();

        protected abstract DRAVEREXBusiness GetElementAdministreSelectionne();

        /// <summary>
        /// Nouvel élément à créer par sa fenêtre.
        /// </summary>
        protected abstract DRAVEREXBusiness GetNouveau();

        protected abstract bool IsSuppressionPossible(DRAVEREXBusiness element, out string message);

        /// <summary>
        /// Description de l'élément dans le message de confirmation de sa suppression.
        /// </summary>
        protected abstract string GetDescription(DRAVEREXBusiness element);

        protected abstract void Supprimer(DRAVEREXBusiness element);

        /// <summary>
        /// Nouveau toujours actif, Modifier et Supprimer actifs si un élément administré est
        /// sélectionné.
        /// </summary>
        protected virtual void AffichageBoutons()
        {
            bool elementSelectionne = IsElementAdministreSelectionne();
            BoutonNouveau.Enabled = true;
            BoutonModifier.Enabled = elementSelectionne;
            BoutonSupprimer.Enabled = elementSelectionne;
        }

        /// <summary>
        /// Menu du clic droit : Modifier et Supprimer seulement sur un élément administré.
        /// </summary>
        protected virtual void AfficherMenuContextuel()
        {
            bool elementSelectionne = IsElementAdministreSelectionne();
            ToolStripMenuItemNouveau.Visible = true;
            ToolStripMenuItemModifier.Visible = elementSelectionne;
            ToolStripMenuItemSupprimer.Visible = elementSelectionne;

            ObjectListView.ContextMenuStrip = MenuContextuel;
        }

        /// <summary>
        /// Met à jour la liste après l'enregistrement d'un élément par sa fenêtre : ajout s'il est
        /// nouveau, sinon mise à jour de sa ligne ; puis sélection.
        /// </summary>
        protected virtual void Refresh(DRAVEREXBusiness element, bool isNew)
        {
            if (isNew)
            {
                ObjectListView.AddObject(element);
            }
            else
            {
                ObjectListView.UpdateObject(element);
            }
            ObjectListView.SelectObject(element);
        }

        #endregion

        #region Méthodes protégées

        protected bool IsElementSelectionne<T>() where T : DRAVEREXBusiness
        {
            return ObjectListView != null && ObjectListView.SelectedObject is T;
        }

        /// <summary>
        /// L'élément sélectionné s'il est du type donné, sinon null.
        /// </summary>
        protected T GetElementSelectionne<T>() where T : DRAVEREXBusiness
        {
            return ObjectListView == null ? null : ObjectListView.SelectedObject as T;
        }

        /// <summary>
        /// Ouvre la fenêtre de l'élément sélectionné.
        /// </summary>
        protected void ModifierElement()
        {
            if (IsElementAdministreSelectionne())
            {
                OuvreElementForm(GetElementAdministreSelectionne());
            }
        }

        /// <summary>
        /// Ouvre la fenêtre de l'élément et, si elle est validée, met la liste à jour.
        /// </summary>
        protected void OuvreElementForm(DRAVEREXBusiness element)
        {
            FormHelper.CurseurAttente();
            DRAVEREXBusinessBD elementBD = element as DRAVEREXBusinessBD;
            DraverexBusinessBdForm fenetre = elementBD == null ? null : elementBD.Form;
            if (fenetre == null)
            {
                AfficheurMessage.Instance.AfficherMessageErreur("Aucune fenêtre définie pour cet élément.", this);
            }
            else if (fenetre.Afficher(ParentForm) == DialogResult.OK)
            {
                // La fenêtre peut avoir enregistré une autre instance (rechargée ou dupliquée).
                DRAVEREXBusiness elementEnregistre = fenetre.DraverexBusinessBD ?? elementBD;
                Refresh(elementEnregistre, fenetre.IsNew);
                AffichageBoutons();
            }
        }

        #endregion

        #region Méthodes privées

        private void NouvelElement()
        {
            OuvreElementForm(GetNouveau());
        }

        /// <summary>
        /// Supprime l'élément sélectionné après confirmation, si la suppression est possible.
        /// </summary>
        private void SupprimerElement()
        {
            if (!IsElementAdministreSelectionne())
            {
                return;
            }
            DRAVEREXBusiness element = GetElementAdministreSelectionne();
            string message;
            if (IsSuppressionPossible(element, out message))
            {
                string confirmation = string.Format("Êtes-vous sûr de vouloir supprimer {0} ?", GetDescription(element));
                if (AfficheurMessage.Instance.AfficherMessageAvertissementChoix(confirmation, this, MessageBoxButtons.OKCancel, null) == DialogResult.OK)
                {
                    FormHelper.CurseurAttente();
                    Supprimer(element);
                    ObjectListView.RemoveObject(element);
                    // Un arbre relit les fils : l'élément disparaît aussi s'il n'était pas une racine.
                    TreeListView arbre = ObjectListView as TreeListView;
                    if (arbre != null)
                    {
                        arbre.RebuildAll(true);
                    }
                    AffichageBoutons();
                }
            }
            else if (!string.IsNullOrWhiteSpace(message))
            {
                AfficheurMessage.Instance.AfficherMessageErreur(message, this);
            }
        }

        #endregion

        #region Evenements

        private void boutonNouveau_Click(object sender, EventArgs e)
        {
            NouvelElement();
        }

        private void boutonModifier_Click(object sender, EventArgs e)
        {
            ModifierElement();
        }

        private void boutonSupprimer_Click(object sender, EventArgs e)
        {
            SupprimerElement();
        }

        private void toolStripMenuItemNouveau_Click(object sender, EventArgs e)
        {
            NouvelElement();
        }

        private void toolStripMenuItemModifier_Click(object sender, EventArgs e)
        {
            ModifierElement();
        }

        private void toolStripMenuItemSupprimer_Click(object sender, EventArgs e)
        {
            SupprimerElement();
        }

        #endregion

        #region Liés au Windows Form Designer

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelBoutons = new System.Windows.Forms.FlowLayoutPanel();
            this.boutonNouveau = new System.Windows.Forms.Button();
            this.boutonModifier = new System.Windows.Forms.Button();
            this.boutonSupprimer = new System.Windows.Forms.Button();
            this.menuContextuel = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemNouveau = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemModifier = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSupprimer = new System.Windows.Forms.ToolStripMenuItem();
            this.panelBoutons.SuspendLayout();
            this.menuContextuel.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelBoutons
            // 
            this.panelBoutons.Controls.Add(this.boutonNouveau);
            this.panelBoutons.Controls.Add(this.boutonModifier);
            this.panelBoutons.Controls.Add(this.boutonSupprimer);
            this.panelBoutons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBoutons.Location = new System.Drawing.Point(0, 447);
            this.panelBoutons.Name = "panelBoutons";
            this.panelBoutons.Size = new System.Drawing.Size(528, 32);
            this.panelBoutons.TabIndex = 1;
            this.panelBoutons.WrapContents = false;
            // 
            // boutonNouveau
            // 
            this.boutonNouveau.AutoSize = true;
            this.boutonNouveau.Name = "boutonNouveau";
            this.boutonNouveau.Size = new System.Drawing.Size(75, 23);
            this.boutonNouveau.TabIndex = 0;
            this.boutonNouveau.Text = "Nouveau";
            this.boutonNouveau.UseVisualStyleBackColor = true;
            this.boutonNouveau.Click += new System.EventHandler(this.boutonNouveau_Click);
            // 
            // boutonModifier
            // 
            this.boutonModifier.AutoSize = true;
            this.boutonModifier.Enabled = false;
            this.boutonModifier.Name = "boutonModifier";
            this.boutonModifier.Size = new System.Drawing.Size(75, 23);
            this.boutonModifier.TabIndex = 1;
            this.boutonModifier.Text = "Modifier";
            this.boutonModifier.UseVisualStyleBackColor = true;
            this.boutonModifier.Click += new System.EventHandler(this.boutonModifier_Click);
            // 
            // boutonSupprimer
            // 
            this.boutonSupprimer.AutoSize = true;
            this.boutonSupprimer.Enabled = false;
            this.boutonSupprimer.Name = "boutonSupprimer";
            this.boutonSupprimer.Size = new System.Drawing.Size(75, 23);
            this.boutonSupprimer.TabIndex = 2;
            this.boutonSupprimer.Text = "Supprimer";
            this.boutonSupprimer.UseVisualStyleBackColor = true;
            this.boutonSupprimer.Click += new System.EventHandler(this.boutonSupprimer_Click);
            // 
            // menuContextuel
            // 
            this.menuContextuel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemNouveau,
            this.toolStripMenuItemModifier,
            this.toolStripMenuItemSupprimer});
            this.menuContextuel.Name = "menuContextuel";
            this.menuContextuel.Size = new System.Drawing.Size(130, 70);
            // 
            // toolStripMenuItemNouveau
            // 
            this.toolStripMenuItemNouveau.Name = "toolStripMenuItemNouveau";
            this.toolStripMenuItemNouveau.Size = new System.Drawing.Size(129, 22);
            this.toolStripMenuItemNouveau.Text = "Nouveau";
            this.toolStripMenuItemNouveau.Click += new System.EventHandler(this.toolStripMenuItemNouveau_Click);
            // 
            // toolStripMenuItemModifier
            // 
            this.toolStripMenuItemModifier.Name = "toolStripMenuItemModifier";
            this.toolStripMenuItemModifier.Size = new System.Drawing.Size(129, 22);
            this.toolStripMenuItemModifier.Text = "Modifier";
            this.toolStripMenuItemModifier.Click += new System.EventHandler(this.toolStripMenuItemModifier_Click);
            // 
            // toolStripMenuItemSupprimer
            // 
            this.toolStripMenuItemSupprimer.Name = "toolStripMenuItemSupprimer";
            this.toolStripMenuItemSupprimer.Size = new System.Drawing.Size(129, 22);
            this.toolStripMenuItemSupprimer.Text = "Supprimer";
            this.toolStripMenuItemSupprimer.Click += new System.EventHandler(this.toolStripMenuItemSupprimer_Click);
            // 
            // AdminControlObjectListView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelBoutons);
            this.Name = "AdminControlObjectListView";
            this.Size = new System.Drawing.Size(528, 479);
            this.panelBoutons.ResumeLayout(false);
            this.panelBoutons.PerformLayout();
            this.menuContextuel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.FlowLayoutPanel panelBoutons;
        private System.Windows.Forms.Button boutonNouveau;
        private System.Windows.Forms.Button boutonModifier;
        private System.Windows.Forms.Button boutonSupprimer;
        private System.Windows.Forms.ContextMenuStrip menuContextuel;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemNouveau;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemModifier;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSupprimer;

        #endregion
    }
}
