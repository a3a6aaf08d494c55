/*
 * Base list window that ties an object list view, a search box, an element counter, a toolbar and
 * a work-date picker to an IDateTravailVue. Subclasses call Init with their own controls, then
 * override Charger to reload the list and Supprimer to delete elements. The date handlers write
 * the date, or whether it is in use, into the view, and they reload only after Init has run.
 */
using BrightIdeasSoftware;
using MetroFramework.Controls;
using MetroFramework.Forms;
using sime.commun.helper;
using sime.commun_alimentation.vues.util.interfaces;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace sime.commun_alimentation.draverex
{
    public class DRAVEREXListForm : MetroForm
    {
        protected IDateTravailVue vue;
        private SICPAOLVGestionnaire draverexOlvGestionnaire;
        private DateTimePicker dateTimePickerDateTravail;
        private CheckBox checkBoxDateTravail;
        private MetroLabel labelDateTravail;
        /// <summary>
        /// Set at construction and applied in Init: when false, the picker, the label and the
        /// checkbox are all hidden, and the checkbox also needs afficherCheckBoxDateTravail.
        /// </summary>
        private bool afficherDateTravail;
        private bool afficherCheckBoxDateTravail;
        private ToolStrip toolStrip;
        private MetroTextBox textBoxRecherche;
        private MetroLabel labelNbElements;
        /// <summary>
        /// Becomes true at the end of Init. Until then, date events only update the view and skip
        /// Charger, because the list manager and controls are not yet stored.
        /// </summary>
        private bool initOK = false;

        public DateTime DateTravail
        {
            // When the view does not use its own work date, the manager's default date is returned
            // instead.
            get { return vue.UtiliserDateTravail ? vue.DateTravail : Gestionnaire.DateTravailDefaut; }
        }


        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Sets neither vue nor the display flags and skips InitializeComponent, so a subclass
        /// using it must assign vue before Init or DateTravail reads it.
        /// </summary>
        protected DRAVEREXListForm() : base()
        {
        }

        public DRAVEREXListForm(IDateTravailVue vue, bool afficherDateTravail, bool afficherCheckBoxDateTravail) : base()
        {
            this.vue = vue;
            this.afficherDateTravail = afficherDateTravail;
            this.afficherCheckBoxDateTravail = afficherCheckBoxDateTravail;
            InitializeComponent();
        }

        /// <summary>
        /// Empty here; subclasses reload their list in it, and the date handlers call it once
        /// initOK is set.
        /// </summary>
        public virtual void Charger()
        {
        }

        /// <summary>
        /// Must run after the subclass has created its controls and before the other helpers, since
        /// they all use the stored controls and the list manager. The picker starts at the view's
        /// date.
        /// </summary>
        protected void Init(DRAVEREXObjectListView draverexOlv, DateTimePicker dateTimePickerDateTravail, System.Windows.Forms.CheckBox checkBoxDateTravail, MetroLabel labelDateTravail, ToolStrip toolStrip, MetroTextBox textBoxRecherche, MetroLabel labelNbElements)
        {
            draverexOlvGestionnaire = new SICPAOLVGestionnaire(this, draverexOlv);
            this.dateTimePickerDateTravail = dateTimePickerDateTravail;
            this.dateTimePickerDateTravail.Visible = afficherDateTravail;
            this.dateTimePickerDateTravail.Value = vue.DateTravail;
            this.checkBoxDateTravail = checkBoxDateTravail;
            this.checkBoxDateTravail.Visible = afficherDateTravail && afficherCheckBoxDateTravail;
            this.labelDateTravail = labelDateTravail;
            this.labelDateTravail.Visible = afficherDateTravail;
            this.toolStrip = toolStrip;
            this.textBoxRecherche = textBoxRecherche;
            this.labelNbElements = labelNbElements;
            initOK = true;
        }


        protected void FiltrerRecherche()
        {
            draverexOlvGestionnaire.FiltrerRecherche(textBoxRecherche.Text);
            AfficherNbElements();
        }

        /// <summary>
        /// Besides showing or hiding the picker, this sets the label's top and bottom margins to 0
        /// and 3 when the date is active, or 3 and 7 when it is not.
        /// </summary>
        protected void GererActivationDateTravail(bool isActivee)
        {
            vue.UtiliserDateTravail = isActivee;
            dateTimePickerDateTravail.Visible = isActivee;
            System.Windows.Forms.Padding marge = labelDateTravail.Margin;
            marge.Top = isActivee ? 0 : 3;
            marge.Bottom = isActivee ? 3 : 7;
            labelDateTravail.Margin = marge;
            if (initOK)
            {
                Charger();
            }
        }

        protected void ChangementDateTravail()
        {
            // .Date drops the time of day, so a picker value at 14:30 is stored as midnight of the
            // same day.
            vue.DateTravail = dateTimePickerDateTravail.Value.Date;
            if (initOK)
            {
                Charger();
            }
        }

        protected DateTime GetDateTravail()
        {
            return DateTravail;
        }

        protected void AfficherToolStrip(bool ajouterSeparation = false)
        {
            toolStrip.Show();
            if (ajouterSeparation)
            {
                AddToToolStrip(new ToolStripSeparator());
            }
        }

        protected void AddToToolStrip(ToolStripItem item)
        {
            toolStrip.Items.Add(item);
        }

        protected void AddToToolStrip(ToolStripItem item, int margeGaucheDroite)
        {
            AddToToolStrip(item, margeGaucheDroite, margeGaucheDroite);
        }

        protected void AddToToolStrip(ToolStripItem item, int margeGauche, int margeDroite)
        {
            // Only the left and right margins are replaced; the top and bottom keep the item's
            // current values.
            System.Windows.Forms.Padding marge = item.Margin;
            marge.Left = margeGauche;
            marge.Right = margeDroite;
            item.Margin = marge;
            AddToToolStrip(item);
        }

        protected void AfficherObjets(IEnumerable objets, params OLVColumn[] colonnes)
        {
            draverexOlvGestionnaire.AfficherObjets(objets, colonnes);
        }

        protected void AfficherNbElements()
        {
            // Reads the list view's item count when called; FiltrerRecherche calls it right after
            // applying the filter.
            labelNbElements.Text = string.Format("{0} élément(s)", draverexOlvGestionnaire.DraverexOlv.Items.Count);
        }

        protected virtual void SelectionnerElementListe()
        {
        }

        protected void OuvrirElementSelectionneListe()
        {
            draverexOlvGestionnaire.OuvrirElementSelectionne();
        }

        protected bool IsUnSeulElementSelectionne()
        {
            return draverexOlvGestionnaire.IsUnSeulElementSelectionne();
        }

        protected bool IsPlusieursElementsSelectionnes()
        {
            return draverexOlvGestionnaire.IsPlusieursElementsSelectionnes();
        }

        protected virtual void Supprimer(ISet<object> elements)
        {
        }

        protected void SupprimerElementsSelectionnesListe()
        {
            // Nothing happens if the user declines. Otherwise the selected objects are copied into
            // a set, which drops duplicates, and passed to Supprimer, which does nothing in this
            // class.
            if (draverexOlvGestionnaire.ConfirmerSuppressionElementsSelectionnes())
            {
                ISet<object> elementsSelectionnes = new HashSet<object>();
                foreach (object item in draverexOlvGestionnaire.DraverexOlv.SelectedObjects)
                {
                    elementsSelectionnes.Add(item);
                }
                Supprimer(elementsSelectionnes);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // DRAVEREXListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(300, 300);
            this.Name = "DRAVEREXListForm";
            this.Text = "DRAVEREXListForm";
            this.ResumeLayout(false);
        }
    }
}
