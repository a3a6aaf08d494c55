/*
 * Provides a base modal form for editing one DRAVEREXBusinessBD record held by an
 * AbstractDraverexBusinessBdVue, moving between visualisation, modification, duplication and
 * creation modes according to the user's read and write rights. Subclasses register their controls
 * through the AjouterLienPropertyControl overloads, which either add WinForms data bindings on
 * bindingSource or attach event handlers that write control values into the vue's record through
 * Utilitaire.SetValue, while recording a property-to-control map. Enregistrer runs the vue's
 * pre-save hook, validates through the vue, marks faulty controls with the ErrorProvider, saves,
 * then returns to visualisation or closes. Every vue or mode change ends with the overridable
 * GererAffichage so subclasses can adapt the layout.
 */
using sime.alimentation.enums;
using sime.commun.helper;
using sime.commun_alimentation.services;
using sime.commun_alimentation.draverex;
using sime.commun_alimentation.vues.util.classes;
using MetroFramework.Controls;
using MetroFramework.Forms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace sime.commun_alimentation.form
{
    public class DraverexBusinessBdForm : MetroForm
    {
        /// <summary>
        /// Current vue, replaced by Recharger and by Annuler after a duplication. The manual
        /// binding handlers read this field when they fire, so they write into whichever record the
        /// current vue holds at that moment.
        /// </summary>
        protected AbstractDraverexBusinessBdVue vue;
        /// <summary>
        /// Vue that was current before a duplication, kept so that Annuler can restore it; set only
        /// by AfficherModeDuplication and cleared when the duplication is cancelled.
        /// </summary>
        private AbstractDraverexBusinessBdVue vueOrigine;
        /// <summary>
        /// Both rights are read once in the constructor. Read rights gate Afficher, and write
        /// rights gate modification and IsModificationAutorisee.
        /// </summary>
        protected bool isDroitLecture;
        private bool isDroitEcriture;

        /// <summary>
        /// Takes the return value of vue.Enregistrer, so a later save can set it back to false; it
        /// stays unchanged when saving skips the database.
        /// </summary>
        private bool isNew; // flag si l'action sur le formulaire à abouti à la création d'une draverexBusinessBD

        /// <summary>
        /// Follows the current vue, so after a duplication it returns the copy's record rather than
        /// the original's.
        /// </summary>
        public DRAVEREXBusinessBD DraverexBusinessBD {get { return vue.DraverexBusinessBD; }}
        public bool IsNew { get { return isNew; } }

        private ErrorProvider errorProvider;

        /// <summary>
        /// Maps property names to the controls that edit them. AfficherErreurs uses it to place
        /// error icons and focus the first faulty control; registering the same property again
        /// replaces the entry.
        /// </summary>
        private IDictionary<string, Control> liensPropertyControl = new Dictionary<string, Control>();

        /// <summary>
        /// Source for the standard bindings. Its DataSource is pointed at the vue's record again
        /// whenever the vue or its mode changes.
        /// </summary>
        protected BindingSource bindingSource;

        private IContainer components = null;

        /// <summary>
        /// InitializeComponent is not called on this path, so bindingSource and errorProvider stay
        /// null and no rights are loaded.
        /// </summary>
        public DraverexBusinessBdForm()
        {
        }

        /// <summary>
        /// Components are built before the vue is assigned so that bindingSource exists when its
        /// DataSource is set. The rights lookup uses the runtime type, so each subclass gets its
        /// own rights.
        /// </summary>
        public DraverexBusinessBdForm(AbstractDraverexBusinessBdVue vue) : base()
        {
            InitializeComponent();
            this.vue = vue;
            this.bindingSource.DataSource = this.vue.DraverexBusinessBD;

            // injection services
            ServicesCommun.GetDroitsFenetreService().GetDroitsFenetre(this.GetType(), Gestionnaire.UtilisateurConnecteAlimentation, out isDroitLecture, out isDroitEcriture);
        }

        /// <summary>
        /// Opens the form modally, centred on the parent, only when read rights are granted;
        /// otherwise it returns Cancel without showing anything.
        /// </summary>
        public virtual DialogResult Afficher(Form fenetreParente)
        {
            DialogResult result = DialogResult.Cancel;
            if (isDroitLecture)
            {
                result = FormHelper.OuvrirFenetreModale(fenetreParente, this, FormStartPosition.CenterParent);
            }
            return result;
        }

        protected bool IsModificationAutorisee()
        {
            return IsModificationAutorisee(vue.ModeAffichage);
        }

        /// <summary>
        /// True only with write rights and a mode other than visualisation; for example, write
        /// rights in duplication mode give true, while missing write rights give false in every
        /// mode.
        /// </summary>
        protected bool IsModificationAutorisee(EnumModeAffichage modeAffichagePrevu)
        {
            return isDroitEcriture && (modeAffichagePrevu != EnumModeAffichage.visualisation);
        }

        /// <summary>
        /// Recharger une Form avec une nouvelle vue.
        /// </summary>
        /// <param name="vue"></param>
        protected void Recharger(AbstractDraverexBusinessBdVue vue)
        {
            FormHelper.CurseurAttente();

            // The binding is pointed at the new record before GererAffichage runs, so the layout
            // logic already sees the new data.
            this.vue = vue;
            this.bindingSource.DataSource = this.vue.DraverexBusinessBD;
            GererAffichage();

            this.Refresh();
        }

        protected void Modifier()
        {
            // Only the wait cursor is set here; the write-rights check happens in
            // AfficherModeModification.
            FormHelper.CurseurAttente();
            AfficherModeModification();
        }

        protected void Dupliquer()
        {
            // No rights check is made here. The current vue is kept and the one built by
            // GetVueDuplication is loaded.
            FormHelper.CurseurAttente();
            AfficherModeDuplication();
        }

        /// <summary>
        /// Overridable so subclasses can intercept closing; Annuler on a creation and
        /// AfficherModeVisualisation both close through this method.
        /// </summary>
        protected virtual void Fermer()
        {
            Close();
        }

        /// <summary>
        /// Runs the vue's pre-save hook, then validation. When enregistrerBD is false the data is
        /// only validated, but the mode switch still happens. Returns true once the form is valid,
        /// even if nothing was written. Any exception, from the hook or the save, shows its message
        /// and returns false.
        /// </summary>
        protected bool Enregistrer(bool enregistrerBD = true, bool fermerSiPasModeVisualisation = true)
        {
            bool hasBeenSaved = false;
            try
            {
                vue.AvantEnregistrement();

                if (FormulaireValide())
                {
                    if (enregistrerBD)
                    {
                        isNew = this.vue.Enregistrer();
                    }

                    // After a save the form goes back to visualisation if the vue supports it;
                    // otherwise it closes or stays open depending on fermerSiPasModeVisualisation.
                    AfficherModeVisualisation(fermerSiPasModeVisualisation);

                    hasBeenSaved = true;
                }
                else
                {
                    // Setting None keeps the modal dialog open when the triggering button carries
                    // a DialogResult, so the user can correct the input.
                    DialogResult = DialogResult.None;
                }
            }
            catch (Exception e)
            {
                AfficheurMessage.Instance.AfficherMessageErreur(e.Message, this);
            }

            return hasBeenSaved;
        }

        /// <summary>
        /// Asks for confirmation first. A refusal keeps the current edit and leaves the dialog
        /// open; an acceptance ends the edit according to the current mode.
        /// </summary>
        protected void Annuler()
        {
            if (AfficheurMessage.Instance.AfficherMessageAvertissementChoix("Êtes-vous sûr de vouloir annuler ?", this, MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                if (vue.ModeAffichage == EnumModeAffichage.creation)
                {
                    // Comportement ajouté pour ne pas avoir à ouvrir en visialisation
                    // une fenêtre d'ajout si on annule la création.
                    Fermer();

                }
                else
                {
                    // For a duplication, the original vue kept by AfficherModeDuplication is
                    // restored, and AfficherModeVisualisation then rebinds the controls to its
                    // record.
                    if (vue.ModeAffichage == EnumModeAffichage.duplication)
                    {
                        vue = vueOrigine;
                        vueOrigine = null;
                    }

                    AfficherModeVisualisation();
                }
            }
            else
            {
                // on n'annule pas ce qui est en cours de modification
                DialogResult = DialogResult.None;
            }
        }

        /// <summary>
        /// Hook called after each vue or mode change so subclasses can enable, hide or fill
        /// controls; empty in the base.
        /// </summary>
        protected virtual void GererAffichage()
        {
        }

        /// <summary>
        /// Subclasses that support duplication override this to build the vue for the copy; the
        /// base returns null.
        /// </summary>
        protected virtual AbstractDraverexBusinessBdVue GetVueDuplication()
        {
            return null;
        }

        #region databinding methods

        /// <summary>
        /// Méthode à invoquer pour lier un champ textbox et une propriété.
        /// </summary>
        /// <param name="property"> nom de la propriété</param>
        /// <param name="control"> textbox bindée</param>
        protected void AjouterLienPropertyControl(string property, TextBoxBase control, bool replaceHandler = false, params EventHandler[] eventHandlers)
        {
            // Indexer assignment, so registering a property twice overwrites the entry instead of
            // throwing.
            liensPropertyControl[property] = control;
            AjouterDataBindingTextBox(property, control, replaceHandler, eventHandlers);
        }

        protected void AjouterLienPropertyControl(string property, MetroTextBox control, bool replaceHandler = false, params EventHandler[] eventHandlers)
        {
            liensPropertyControl[property] = control;
            AjouterDataBindingTextBox(property, control, replaceHandler, eventHandlers);
        }

        /// <summary>
        /// Méthode à invoquer pour lier un contenu de combo box et une propriété.
        /// </summary>
        /// <param name="property"> nom de la propriété</param>
        /// <param name="control"> combo bindée</param>
        protected void AjouterLienPropertyControl(string property, ComboBox control, bool replaceHandler = false, params EventHandler[] eventHandlers)
        {
            // Combo boxes are only mapped here; the update of the record is handled by
            // AjouterDataBindingComboBox.
            liensPropertyControl[property] = control;
            AjouterDataBindingComboBox(property, control, replaceHandler, eventHandlers);
        }

        protected void AjouterLienPropertyControl(string property, SuggestComboBox control, bool replaceHandler = false, params EventHandler[] eventHandlers)
        {
            liensPropertyControl[property] = control;
            AjouterDataBindingComboBox(property, control, replaceHandler, eventHandlers);
        }

        /// <summary>
        /// Méthode à invoquer pour lier un dateTimePicker et une propriété.
        /// Attention : le nom de la propriété peut débuter par ".", ce qui permet de binder les .Date et .Time
        /// </summary>
        /// <param name="property"> nom de la propriété</param>
        /// <param name="control"> dateTimePicker bindé</param>
        protected void AjouterLienPropertyControl(string property, DateTimePicker control)
        {
            liensPropertyControl[property] = control;
            // Standard binding on Value that updates the source as soon as the value changes, not
            // only on validation.
            control.DataBindings.Add("Value", bindingSource, property, false, DataSourceUpdateMode.OnPropertyChanged);
        }

        protected void AjouterLienPropertyControl(string property, DRAVEREXDateTimePicker control)
        {
            liensPropertyControl[property] = control;
            // Called with replaceHandler false and no handlers, so the standard Date binding is
            // always added.
            AjouterDataBindingDraverexDateTimePicker(property, control, false);
        }

        /// <summary>
        /// Méthode à invoquer pour lier un champ checbox et une propriété.
        /// </summary>
        /// <param name="property"> nom de la propriété</param>
        /// <param name="control"> texbox bindée</param>
        protected void AjouterLienPropertyControl(string property, CheckBox control, bool replaceHandler = false, params EventHandler[] eventHandlers)
        {
            liensPropertyControl[property] = control;
            AjouterDataBindingCheckBox(property, control, replaceHandler, eventHandlers);
        }

        /// <summary>
        /// Méthode à invoquer pour lier des radioboutons et une propriété.
        /// </summary>
        /// <param name="property">nom de la propriété</param>
        /// <param name="mapControlesValeurs">mapping des radios boutons bindées vers leur valeur</param>
        protected void AjouterLienPropertyControl(string property, IDictionary<RadioButton, object> mapControlesValeurs, bool replaceHandler = false, params EventHandler[] eventHandlers)
        {
            //pour les erreurs, on met la premier radio bouton
            liensPropertyControl[property] = mapControlesValeurs.Keys.First<RadioButton>();
            // The map must hold at least one radio button, because First throws on an empty key
            // collection.
            AjouterDataBindingRadioButtons(property, mapControlesValeurs, replaceHandler, eventHandlers);
        }

        protected void AjouterLienPropertyControl(string property, DRAVEREXObjectListView control)
        {
            // Registered only so validation errors can be shown on it; no binding is created, so
            // the subclass fills and reads this control itself.
            liensPropertyControl[property] = control;
        }

        protected void AjouterLienPropertyControl(string property, DataGridView control)
        {
            liensPropertyControl[property] = control;
        }

        protected void AjouterLienPropertyControl(string property, Panel control)
        {
            liensPropertyControl[property] = control;
        }

        /// <summary>
        /// Méthode à invoquer pour binder uniquement l'affichage d'une propriété à un label
        /// </summary>
        /// <param name="property"> nom de la propriété</param>
        /// <param name="control"> label bindé</param>
        protected void AjouterLienPropertyControl(string property, Label control, string formatString = "")
        {
            // Labels are bound for display only and are not added to liensPropertyControl, so a
            // validation error on this property gets no icon.
            AjouterDataBindingLabel(property, control, formatString);
        }

        private void AfficherModeVisualisation(bool fermerSiPasModeVisualisation = true)
        {
            // Vues without a visualisation mode lead to closing the form or keeping it open
            // instead.
            if (vue.HasModeVisualisation)
            {
                vue.PasserEnModeVisualisation();

                // The binding is pointed again at vue.DraverexBusinessBD after the mode change, so
                // the controls show whatever record the vue now holds.
                bindingSource.DataSource = vue.DraverexBusinessBD;
                GererAffichage();
                Refresh();

                // None keeps the modal form open, now in visualisation, after the button that
                // triggered the save.
                DialogResult = DialogResult.None;
            }
            else
            {
                if (fermerSiPasModeVisualisation)
                {
                    Fermer();
                }
                else
                {
                    DialogResult = DialogResult.None;
                }
            }
        }

        private void AfficherModeModification()
        {
            // Without write rights the mode stays unchanged and the error is shown with no owner
            // window.
            if (isDroitEcriture)
            {
                vue.PasserEnModeModification();
                GererAffichage();
                Refresh();
            }
            else
            {
                AfficheurMessage.Instance.AfficherMessageErreur("Vous n'êtes pas autorisé à modifier cet élément.", null);
            }
        }

        private void AfficherModeDuplication()
        {
            // The current vue must be kept before Recharger replaces it, otherwise Annuler could
            // not restore it.
            vueOrigine = vue;
            Recharger(GetVueDuplication());
        }

        private void AjouterDataBindingTextBox(string property, Control control, bool replaceHandler, params EventHandler[] eventHandlers)
        {
            // The default update is set up unless the caller asks to replace it and actually
            // passes handlers; for example, replaceHandler true with zero handlers still gets the
            // default update.
            if (!replaceHandler || eventHandlers.Length == 0)
            {
                // Dotted property paths are not bound through DataBindings; the text is written by
                // hand through Utilitaire.SetValue.
                if (property.Contains("."))
                {
                    // on gère le binding manuellement
                    EventHandler handler = (param0, param1) =>
                                                {
                                                    bool wasOK = Utilitaire.SetValue(vue.DraverexBusinessBD, property, control.Text);
                                                    // A false return from SetValue means the text could
                                                    // not be stored in the property, which triggers the
                                                    // error message and the pink background.
                                                    if (!wasOK)
                                                    {
                                                        AfficheurMessage.Instance.AfficherMessageErreur("La valeur saisie est incorrecte.", this);

                                                        // on met le fond du contrôle en rouge, on le remettra en couleur normale la prochaine fois que l'on
                                                        // focalise dessus ou si on recharge le formulaire
                                                        Color previousBackColor = control.BackColor;
                                                        control.BackColor = Color.LightPink;
                                                        // MetroTextBox uses its own style colours unless
                                                        // UseCustomBackColor is set, so the flag is turned
                                                        // on for the pink to show.
                                                        if (control is MetroTextBox)
                                                        {
                                                            (control as MetroTextBox).UseCustomBackColor = true;
                                                        }

                                                        EventHandler resetHandler = (param2, param3) =>
                                                                                        {
                                                                                            control.BackColor = previousBackColor;
                                                                                        };

                                                        control.Enter -= resetHandler;
                                                        control.Enter += resetHandler;
                                                    }
                                                };
                    // The record is updated only when focus leaves the control, not on every
                    // keystroke.
                    control.Leave -= handler;
                    control.Leave += handler;
                }
                else
                {
                    // le binding peut être géré par la méthode DataBindings
                    control.DataBindings.Add("Text", bindingSource, property);
                }
            }

            // Caller handlers are attached after the default one, so on Leave they run after the
            // record has been updated.
            foreach (EventHandler eventHandler in eventHandlers)
            {
                control.Leave -= eventHandler;
                control.Leave += eventHandler;
            }
        }

        /// <summary>
        /// Combo boxes never use DataBindings: on each TextChanged the item returned by
        /// GetSelectedItem is written into the property, so a new selection takes effect at once.
        /// </summary>
        private void AjouterDataBindingComboBox(string property, ComboBox control, bool replaceHandler, params EventHandler[] eventHandlers)
        {
            if (!replaceHandler || eventHandlers.Length == 0)
            {
                // on gère le binding manuellement
                EventHandler handler = (param0, param1) =>
                                            {
                                                bool wasOK = Utilitaire.SetValue(vue.DraverexBusinessBD, property, control.GetSelectedItem());
                                                if (!wasOK)
                                                {
                                                    AfficheurMessage.Instance.AfficherMessageErreur("La valeur sélectionnée est incorrecte.", this);
                                                }
                                            };
                control.TextChanged -= handler;
                control.TextChanged += handler;
            }

            foreach (EventHandler eventHandler in eventHandlers)
            {
                control.TextChanged -= eventHandler;
                control.TextChanged += eventHandler;
            }
        }

        /// <summary>
        /// Same logic as the ComboBox overload, applied to the SuggestComboBox type.
        /// </summary>
        private void AjouterDataBindingComboBox(string property, SuggestComboBox control, bool replaceHandler, params EventHandler[] eventHandlers)
        {
            if (!replaceHandler || eventHandlers.Length == 0)
            {
                // on gère le binding manuellement
                EventHandler handler = (param0, param1) =>
                                            {
                                                bool wasOK = Utilitaire.SetValue(vue.DraverexBusinessBD, property, control.GetSelectedItem());
                                                if (!wasOK)
                                                {
                                                    AfficheurMessage.Instance.AfficherMessageErreur("La valeur sélectionnée est incorrecte.", this);
                                                }
                                            };
                control.TextChanged -= handler;
                control.TextChanged += handler;
            }

            foreach (EventHandler eventHandler in eventHandlers)
            {
                control.TextChanged -= eventHandler;
                control.TextChanged += eventHandler;
            }
        }

        private void AjouterDataBindingCheckBox(string property, CheckBox control, bool replaceHandler, params EventHandler[] eventHandlers)
        {
            // The box is set once from the record. The cast requires the property to hold a bool,
            // so a null or non-bool value throws here, and a later Recharger does not refresh the
            // box.
            control.Checked = (bool)Utilitaire.GetValue(vue.DraverexBusinessBD, property);
            if (!replaceHandler || eventHandlers.Length == 0)
            {
                // on gère le binding manuellement
                EventHandler handler = (param0, param1) =>
                    {
                        bool wasOK = Utilitaire.SetValue(vue.DraverexBusinessBD, property, control.Checked);
                        if (!wasOK)
                        {
                            AfficheurMessage.Instance.AfficherMessageErreur(string.Format("La propriété '{0}' n'est pas booléenne.", property), this);
                        }
                    };
                control.CheckedChanged -= handler;
                control.CheckedChanged += handler;
            }

            foreach (EventHandler eventHandler in eventHandlers)
            {
                control.CheckedChanged -= eventHandler;
                control.CheckedChanged += eventHandler;
            }
        }

        private void AjouterDataBindingRadioButtons(string property, IDictionary<RadioButton, object> mapControlesValeurs, bool replaceHandler, params EventHandler[] eventHandlers)
        {
            // The value is read once. The button whose mapped value matches it by Equals is
            // checked, and no button is checked when none matches.
            var valeurProp = Utilitaire.GetValue(vue.DraverexBusinessBD, property);
            foreach (var entry in mapControlesValeurs)
            {
                var radioButton = entry.Key;
                var valeurRadioButton = entry.Value;

                if (Equals(valeurProp, valeurRadioButton))
                {
                    radioButton.Checked = true;
                }
                if (!replaceHandler || eventHandlers.Length == 0)
                {
                    // on gère le binding manuellement
                    EventHandler handler = (param0, param1) =>
                    {
                        // Only the button that becomes checked writes its value; the button being
                        // unchecked also raises CheckedChanged but is ignored.
                        if (radioButton.Checked)
                        {
                            bool wasOK = Utilitaire.SetValue(vue.DraverexBusinessBD, property, valeurRadioButton);
                            if (!wasOK)
                            {
                                AfficheurMessage.Instance.AfficherMessageErreur(
                                    string.Format("Erreur de mise à jour de la propriété '{0}' avec la valeur '{1}'.",
                                                  property, valeurRadioButton), this);
                            }
                        }
                    };
                    radioButton.CheckedChanged -= handler;
                    radioButton.CheckedChanged += handler;
                }

                foreach (EventHandler eventHandler in eventHandlers)
                {
                    radioButton.CheckedChanged -= eventHandler;
                    radioButton.CheckedChanged += eventHandler;
                }
            }
        }

        private void AjouterDataBindingDraverexDateTimePicker(string property, DRAVEREXDateTimePicker control, bool replaceHandler, params EventHandler[] eventHandlers)
        {
            if (!replaceHandler || eventHandlers.Length == 0)
            {
                // Binds the control's Date property with immediate updates, while caller handlers
                // are attached to ValueChanged.
                control.DataBindings.Add("Date", bindingSource, property, false, DataSourceUpdateMode.OnPropertyChanged);
            }

            foreach (EventHandler eventHandler in eventHandlers)
            {
                control.ValueChanged -= eventHandler;
                control.ValueChanged += eventHandler;
            }
        }

        private void AjouterDataBindingLabel(string property, Label control, string formatString)
        {
            var formattingEnabled = !string.IsNullOrWhiteSpace(formatString); // true si le formatString n'est pas vide
            // With an empty format, formatting is off and the value is shown with its default
            // text.
            control.DataBindings.Add("Text", bindingSource, property, formattingEnabled, DataSourceUpdateMode.OnPropertyChanged, "", formatString);
        }
        #endregion

        /// <summary>
        /// Clears earlier error icons, then asks the vue for errors and warnings keyed by property
        /// name. Errors block the save; warnings alone let the user choose to go on with OK. When
        /// both exist, only the errors are shown.
        /// </summary>
        private bool FormulaireValide()
        {
            bool isOK = true;

            errorProvider.Clear();

            // on met des messages d'erreur explicites
            errorProvider.BlinkStyle = ErrorBlinkStyle.NeverBlink;

            IDictionary<string, string> erreurs, warnings;
            if (!this.vue.IsDraverexBusinessBdOK(out erreurs, out warnings))
            {
                isOK = false;
                string messageFenetre;
                if (erreurs.Count > 0)
                {
                    messageFenetre = AfficherErreurs(erreurs);
                    AfficheurMessage.Instance.AfficherMessageErreur(messageFenetre, this);
                }
                else if (warnings.Count > 0)
                {
                    messageFenetre = AfficherErreurs(warnings, true);
                    messageFenetre += Environment.NewLine + "Voulez-vous valider quand même la saisie ?";
                    // The result depends only on the user's choice: OK validates the form despite
                    // the warnings, and Cancel keeps it invalid.
                    isOK = AfficheurMessage.Instance.AfficherMessageAvertissementChoix(messageFenetre, this, MessageBoxButtons.OKCancel) == DialogResult.OK;
                }
            }

            return isOK;
        }

        /// <summary>
        /// Builds one message line per entry and sets an error icon on each mapped control. Only
        /// the first mapped entry gets focus, and entries without a mapped control appear only in
        /// the text; for example, two entries with only the second mapped give a two-line message
        /// and focus on that second control.
        /// </summary>
        private string AfficherErreurs(IDictionary<string, string> erreurs, bool warning = false)
        {
            string messageFenetre = "";
            bool premiereErreur = true;
            foreach (var ligneErreur in erreurs)
            {
                string message = ligneErreur.Value;
                messageFenetre += message + Environment.NewLine;

                Control control;
                if (liensPropertyControl.TryGetValue(ligneErreur.Key, out control))
                {
                    errorProvider.SetError(control, message);

                    if (premiereErreur)
                    {
                        premiereErreur = false;
                        control.Focus();
                    }
                }
            }
            return messageFenetre;
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.bindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            this.errorProvider.DataSource = this.bindingSource;
            // 
            // DraverexBusinessForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = MetroFramework.Forms.MetroFormBorderStyle.FixedSingle;
            this.ClientSize = new System.Drawing.Size(284, 261);
            this.Name = "DraverexBusinessForm";
            this.Resizable = false;
            this.Text = "DRAVEREXBusinessForm";
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposing the container also disposes errorProvider and bindingSource, which were
            // created with it in InitializeComponent.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
