/*
 * Shows business objects in a DRAVEREXObjectListView on behalf of a parent window, and handles the
 * usual list actions on it. These are setting rows and columns, filtering by search text with
 * highlighting, opening the selected element's form, and asking before deletion. The list view and
 * parent window are set once in the constructor, and every method works on that same pair.
 * Selection helpers rely on ObjectListView's SelectedObject being null unless exactly one row is
 * selected.
 */
using System;
using System.Windows.Forms;
using BrightIdeasSoftware;
using System.Collections;
using sime.commun.helper;
using System.Collections.Generic;

namespace sime.commun_alimentation.draverex
{
    public class SICPAOLVGestionnaire
    {

        #region Attributs

        private IWin32Window fenetreParente;
        
        private DRAVEREXObjectListView draverexOlv;
        public DRAVEREXObjectListView DraverexOlv
        {
            get { return draverexOlv; }
        }

        #endregion

        #region Propriétés

        public Form FormParent {
            // Null when the parent window is not a Form, and that null is then passed to the
            // element form's Afficher call.
            get { return fenetreParente as Form; }
        }

        #endregion

        #region Constructeurs

        public SICPAOLVGestionnaire(IWin32Window fenetreParente, DRAVEREXObjectListView draverexOlv)
        {
            this.fenetreParente = fenetreParente;

            this.draverexOlv = draverexOlv;
            // Draws a border around the cell being edited and takes row icons from the shared
            // DRAVEREXIconList.
            this.draverexOlv.AddDecoration(new EditingCellBorderDecoration(true));
            this.draverexOlv.SmallImageList = DRAVEREXIconList.ImageList;
        }

        #endregion

        #region Méthodes

        public void AfficherObjets(IEnumerable objets, params OLVColumn[] colonnes)
        {
            // Because colonnes is a params array, a call with no columns passes an empty array,
            // not null, so it still goes to InitObjectListView; only an explicit null keeps the
            // current columns.
            if (colonnes == null)
            {
                draverexOlv.SetObjects(objets);
            }
            else
            {
                FormHelper.InitObjectListView(draverexOlv, objets, colonnes);
            }
        }

        public void FiltrerRecherche(String texteRecherche)
        {
            // A null or empty search text gives a null filter, which on the lines below clears the
            // highlighting and the extra filter so every row shows again.
            var filtre = String.IsNullOrEmpty(texteRecherche) ? null : TextMatchFilter.Contains(draverexOlv, texteRecherche);

            if (filtre == null)
            {
                draverexOlv.DefaultRenderer = null;
            }
            else
            {
                draverexOlv.DefaultRenderer = new HighlightTextRenderer(filtre);
            }

            // A renderer set on a column takes precedence over DefaultRenderer, so a highlight
            // renderer already on column 0 must get the new filter too; this needs the list to
            // have at least one column.
            HighlightTextRenderer renderer = draverexOlv.GetColumn(0).Renderer as HighlightTextRenderer;
            if (renderer != null)
            {
                renderer.Filter = filtre;
            }
            draverexOlv.AdditionalFilter = filtre;

        }

        public void OuvrirElementSelectionne()
        {
            FormHelper.CurseurAttente();
            // SelectedObject is null when no row or several rows are selected, so the form opens
            // only for a single selection.
            object element = draverexOlv.SelectedObject;

            if (element != null)
            {
                // Only DRAVEREXBusinessBD elements can supply a form. Any other selected object
                // gets the error message.
                var fenetre = element is DRAVEREXBusinessBD ? ((DRAVEREXBusinessBD)element).Form : null;
                if (fenetre != null)
                {
                    // The row is redrawn only when the form closes with OK, so a cancelled edit
                    // leaves the displayed values untouched.
                    if (fenetre.Afficher(FormParent) == DialogResult.OK)
                    {
                        draverexOlv.UpdateObject(element);
                    }
                }
                else
                {
                    AfficheurMessage.Instance.AfficherMessageErreur("Aucune fenêtre définie pour cet élément.", fenetreParente, null);
                }
            }
        }

        /// <summary>
        /// Only asks the question; the caller does the deletion when true is returned.
        /// </summary>
        public bool ConfirmerSuppressionElementsSelectionnes()
        {
            bool confirm = false;

            int nbElt = draverexOlv.SelectedObjects.Count;
            if (nbElt > 0)
            {
                // One selected row gives "cet élément", while three give "ces éléments".
                String message = "Êtes-vous sûr de vouloir supprimer " + (nbElt == 1 ? "cet élément" : "ces éléments") + " ?";
                if (AfficheurMessage.Instance.AfficherMessageAvertissementChoix(message, fenetreParente, MessageBoxButtons.OKCancel, null) == DialogResult.OK)
                {
                    confirm = true;
                }
            }
            else
            {
                AfficheurMessage.Instance.AfficherMessageErreur("Veuillez sélectionner un élément à supprimer.", fenetreParente, null);
            }

            return confirm;
        }

        public bool IsUnSeulElementSelectionne()
        {
            return draverexOlv.SelectedObject != null;
        }

        public bool IsPlusieursElementsSelectionnes()
        {
            // True only for two or more rows: with 2 selected, Count is 2 and SelectedObject is
            // null, so the result is true; with 1 selected, SelectedObject is set, so the result
            // is false.
            return draverexOlv.SelectedObjects.Count > 0 && !IsUnSeulElementSelectionne();
        }

        #endregion

    }
}
