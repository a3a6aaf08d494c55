using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

using MetroFramework.Forms;
using MetroFramework.Controls;

using sime.commun.helper;

namespace sime.commun.form
{
    /// <summary>
    /// Modal dialog that runs a task on a BackgroundWorker. It displays the task's progress, keeps
    /// its boolean result and elapsed time, and closes itself when the task ends.
    /// </summary>
    public class ProgressBarForm : MetroForm
    {

        /* ############################################### *
         * #####  Attributs & Getters/Setters   ##### *
         * ############################################### */
        #region Attributs & Getters/Setters 
     
        /// <summary>
        /// Récupère la valeur de retour du traitement
        /// </summary>
        public bool ValeurRetourTraitement
        {
            get;
            // Set on the worker thread when the task returns. It keeps the default false if there
            // is no task.
            private set;
        }

        /// <summary>
        /// Chronomètre mesurant le temps passé depuis le lancement du traitement.
        /// </summary>
        public Stopwatch Chronometre
        {
            get;
            private set;
        }

        /*traitement de l'élement du back ground*/
        private Func<BackgroundWorker, bool> traitement;
        /*nombre d'élements total de la progbar*/
        private int nbElementsTraitement;

        #endregion Attributs & Getters/Setters 


        /* ############################################### *
       * #####              Constructeur             ##### *
       * ############################################### */
        #region Constructeur

        /// <summary>
        /// Constructeur d'un formulaire contenant une barre de progression.
        /// </summary>
        /// <param name="traitement">Traitement à mener. Contient un objet de type BackgroundWorker indiquant au traitement l'avancement de ce dernier et s'il doit s'annuler.</param>
        /// <param name="isTraitementAnnulable">Indique si le traitement est annulable. True mène à l'affichage du bouton de demande d'annulation et inversement.</param>
        /// <param name="nbElementsTraitement">Par défaut à 0. Si != 0   : nombre d'éléments total à traiter, qui devient la valeur maximale de la barre de progression.
        /// Si 0, les libellés de temps restant et d'éléments restants sont masqués.</param>
        /// <param name="titre">Par défaut à: 'Traitement en cours...'. Titre de la fenêtre.</param>
        public ProgressBarForm(Func<BackgroundWorker, bool> traitement, bool isTraitementAnnulable, int nbElementsTraitement = 0, string titre = null)
        {
            InitializeComponent();
            this.traitement = traitement;
            this.nbElementsTraitement = nbElementsTraitement;
            if (!string.IsNullOrWhiteSpace(titre))
            {
                this.Text = titre;
            }

            // When cancellation is not allowed, the cancel button is hidden below, so CancelAsync
            // is never reached.
            this.backgroundWorker.WorkerSupportsCancellation = isTraitementAnnulable;
            if (!isTraitementAnnulable)
            {
                FormHelper.HideRow(this.panelGeneral, this.boutonAnnuler);
                // 40 is the height of the button's row in panelGeneral.
                this.Height -= 40;
            }

            if (nbElementsTraitement > 0)
            {
                this.progressBar.Maximum = nbElementsTraitement;
            }
            else
            {
                FormHelper.HideRow(this.panelGeneral, this.labelTempsRestant);
                FormHelper.HideRow(this.panelGeneral, this.labelElementsRestants);
                // 60 is the height of the two 30-pixel label rows removed together.
                this.Height -= 60;
            }

            progressBar.Select();
            // The worker starts as soon as the form is built, so the task may already be reporting
            // before the dialog is shown.
            this.backgroundWorker.RunWorkerAsync();
        }

        #endregion Constructeur
        


        /* ############################################### *
       * #####                Events                 ##### *
       * ############################################### */
        #region Events
        /// <summary>
        /// Exécution du traitement en arrière plan.
        /// </summary>
        /// <param name="sender">BackGroundWorker</param>
        /// <param name="e">EventArg</param>
        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            LancementTraitement();
        }

        /// <summary>
        /// Notifier l'objet Windows.Forms.ProgressBar de la progression courante du traitement en arrière plan.
        /// </summary>
        /// <param name="sender">BackGroundWorker</param>
        /// <param name="e">EventArg</param>
        private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
 		    ProgressionTraitement(e.ProgressPercentage);
        }

        /// <summary>
        /// Notifier le backGroundWorker de son arrêt
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void boutonAnnuler_Click(object sender, EventArgs e)
        {
            AnnulationTraitement();
        }

        /// <summary>
        /// Gérer la fermeture du formulaire une fois la tâche en arrière plan terminée (par annulation ou par fin de tâche)
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A task that throws is shown to the user; the caller still gets false.
            if (e.Error != null)
            {
                AfficheurMessage.Instance.AfficherMessageErreur(e.Error.Message, this);
            }
            FinTraitement();
        }
        #endregion Events

        /* ############################################### *
       * #####              Méthodes                 ##### *
       * ############################################### */
        #region Méthodes

        /// <summary>
        /// Démarre le chronomètre et exécute le traitement en arrière-plan.
        /// </summary>
	    private void LancementTraitement()
        {
            if (traitement != null)
            {
                // The stopwatch is created only when a task exists, so Chronometre stays null when
                // the task is null. FinTraitement and readers of the property must allow for that.
                this.Chronometre = new Stopwatch();
                this.Chronometre.Start();
                // Runs on the worker thread. The task should reach the UI only through
                // ReportProgress on the worker it receives, and should stop early when
                // CancellationPending is set.
                ValeurRetourTraitement = traitement(this.backgroundWorker);
            }
        }

        /// <summary>
        /// Appelé lors du clic sur le bouton de demande d'annulation de traitement.
        /// </summary>
        private void AnnulationTraitement()
        {
            DialogResult choixAnnulation = AfficheurMessage.Instance.AfficherMessageAvertissementChoix("Êtes-vous sûr de vouloir annuler le traitement ?", this, MessageBoxButtons.YesNo);
            if (choixAnnulation.Equals(DialogResult.Yes))
            {
                // This only raises CancellationPending. The form closes when the task returns and
                // RunWorkerCompleted fires, not here. Answering No lets the task continue.
                backgroundWorker.CancelAsync();
            }
            // Gives focus back to the progress bar, as the constructor does, after the
            // confirmation dialog.
            progressBar.Select();
        }

        /// <summary>
        /// Appelé lors de la notification d'un changement de l'état d'avancement du traitement en arrière-plan.
        /// </summary>
        /// <param name="nbElementsTraites">Nombre d'éléments traités depuis le début du traitement global.</param>
        private void ProgressionTraitement(int nbElementsTraites)
        {
            // The worker's "percentage" carries the number of items processed so far, not a
            // percent. The value must stay between 0 and Maximum. Maximum is nbElementsTraitement
            // when that is positive, and the bar's default otherwise.
            progressBar.Value = nbElementsTraites;
            if (nbElementsTraitement > 0)
            {
                // The remaining count is only shown when a total was given to the constructor.
                int nbElementsRestants = nbElementsTraitement - nbElementsTraites;
                labelElementsRestantsValeur.Text = nbElementsRestants.ToString();

                // Calcul du temps restant
                if (nbElementsTraites > 0)
                {
                    // Estimates the remaining time by assuming every item takes as long as the
                    // average so far. The int by long product is computed as a long, so large
                    // counts do not overflow. For example, 10 items done in 1000 ticks with 30
                    // left gives 30 * 1000 / 10 = 3000 ticks.
                    long nbTicksRestants = (nbElementsRestants * Chronometre.Elapsed.Ticks) / nbElementsTraites;
                    labelTempsRestantValeur.Text = Utilitaire.FormatTimeSpan(new TimeSpan(nbTicksRestants));
                }
            }
        }

        /// <summary>
        /// Appelé lors de la fin du traitement en arrière-plan (terminaison naturelle ou forcée suite à une demande d'annulation).
        /// </summary>
        private void FinTraitement()
        {
            if (Chronometre != null)
            {
                Chronometre.Stop();
            }
            // The form closes in the same way whether the task ended normally or was cancelled.
            // Callers read ValeurRetourTraitement and Chronometre after the dialog returns.
            this.Close();
        }

        #endregion Méthodes

		// )))))))))))))))))))))  Code généré par le concepteur  (((((((((((((((((((((((
        #region  Code généré par le concepteur

        private System.Windows.Forms.TableLayoutPanel panelGeneral;
        private System.ComponentModel.BackgroundWorker backgroundWorker;
        private MetroFramework.Controls.MetroButton boutonAnnuler;
        private MetroFramework.Controls.MetroProgressBar progressBar;
        private MetroFramework.Controls.MetroLabel labelTempsRestant;
        private MetroFramework.Controls.MetroLabel labelElementsRestants;
        private MetroFramework.Controls.MetroLabel labelTempsRestantValeur;
        private MetroFramework.Controls.MetroLabel labelElementsRestantsValeur;

        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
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
            this.panelGeneral = new System.Windows.Forms.TableLayoutPanel();
            this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.progressBar = new MetroFramework.Controls.MetroProgressBar();
            this.boutonAnnuler = new MetroFramework.Controls.MetroButton();
            this.labelTempsRestant = new MetroFramework.Controls.MetroLabel();
            this.labelElementsRestants = new MetroFramework.Controls.MetroLabel();
            this.labelTempsRestantValeur = new MetroFramework.Controls.MetroLabel();
            this.labelElementsRestantsValeur = new MetroFramework.Controls.MetroLabel();
            this.panelGeneral.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelGeneral
            // 
            this.panelGeneral.ColumnCount = 2;
            this.panelGeneral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.panelGeneral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.panelGeneral.Controls.Add(this.boutonAnnuler, 0, 3);
            this.panelGeneral.Controls.Add(this.progressBar, 0, 0);
            this.panelGeneral.Controls.Add(this.labelTempsRestant, 0, 1);
            this.panelGeneral.Controls.Add(this.labelElementsRestants, 0, 2);
            this.panelGeneral.Controls.Add(this.labelTempsRestantValeur, 1, 1);
            this.panelGeneral.Controls.Add(this.labelElementsRestantsValeur, 1, 2);
            this.panelGeneral.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelGeneral.Location = new System.Drawing.Point(20, 60);
            this.panelGeneral.Name = "panelGeneral";
            this.panelGeneral.RowCount = 4;
            this.panelGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.panelGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.panelGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.panelGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.panelGeneral.Size = new System.Drawing.Size(460, 140);
            this.panelGeneral.TabIndex = 0;
            // 
            // backgroundWorker
            // 
            this.backgroundWorker.WorkerReportsProgress = true;
            this.backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_DoWork);
            this.backgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker_ProgressChanged);
            this.backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_RunWorkerCompleted);
            // 
            // progressBar
            // 
            this.progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.panelGeneral.SetColumnSpan(this.progressBar, 2);
            this.progressBar.Location = new System.Drawing.Point(3, 8);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(454, 23);
            this.progressBar.Step = 1;
            this.progressBar.TabIndex = 1;
            // 
            // boutonAnnuler
            // 
            this.boutonAnnuler.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.panelGeneral.SetColumnSpan(this.boutonAnnuler, 2);
            this.boutonAnnuler.Location = new System.Drawing.Point(192, 114);
            this.boutonAnnuler.Name = "boutonAnnuler";
            this.boutonAnnuler.Size = new System.Drawing.Size(75, 23);
            this.boutonAnnuler.TabIndex = 2;
            this.boutonAnnuler.Text = "Annuler";
            this.boutonAnnuler.UseSelectable = true;
            this.boutonAnnuler.Click += new System.EventHandler(this.boutonAnnuler_Click);
            // 
            // labelTempsRestant
            // 
            this.labelTempsRestant.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelTempsRestant.AutoSize = true;
            this.labelTempsRestant.Location = new System.Drawing.Point(131, 45);
            this.labelTempsRestant.Name = "labelTempsRestant";
            this.labelTempsRestant.Size = new System.Drawing.Size(96, 19);
            this.labelTempsRestant.TabIndex = 0;
            this.labelTempsRestant.Text = "Temps restant :";
            // 
            // labelElementsRestants
            // 
            this.labelElementsRestants.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelElementsRestants.AutoSize = true;
            this.labelElementsRestants.Location = new System.Drawing.Point(111, 75);
            this.labelElementsRestants.Name = "labelElementsRestants";
            this.labelElementsRestants.Size = new System.Drawing.Size(116, 19);
            this.labelElementsRestants.TabIndex = 0;
            this.labelElementsRestants.Text = "Élements restants :";
            // 
            // labelTempsRestantValeur
            // 
            this.labelTempsRestantValeur.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTempsRestantValeur.AutoSize = true;
            this.labelTempsRestantValeur.Location = new System.Drawing.Point(233, 55);
            this.labelTempsRestantValeur.Name = "labelTempsRestantValeur";
            this.labelTempsRestantValeur.Size = new System.Drawing.Size(0, 0);
            this.labelTempsRestantValeur.TabIndex = 0;
            // 
            // labelElementsRestantsValeur
            // 
            this.labelElementsRestantsValeur.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelElementsRestantsValeur.AutoSize = true;
            this.labelElementsRestantsValeur.Location = new System.Drawing.Point(233, 85);
            this.labelElementsRestantsValeur.Name = "labelElementsRestantsValeur";
            this.labelElementsRestantsValeur.Size = new System.Drawing.Size(0, 0);
            this.labelElementsRestantsValeur.TabIndex = 0;
            // 
            // ProgressBarForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(500, 220);
            this.ControlBox = false;
            this.Controls.Add(this.panelGeneral);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProgressBarForm";
            this.Resizable = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Traitement en cours...";
            this.panelGeneral.ResumeLayout(false);
            this.panelGeneral.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
