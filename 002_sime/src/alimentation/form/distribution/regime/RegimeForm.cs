/*
 * Edits a site's regime: its name, dates and comment, its foods, the lots that follow it, each
 * lot's periods and the foods of each period. Simple fields and the food and lot lists are bound
 * to the regime through AjouterLienPropertyControl. The lists cascade: the selected lot drives the
 * period list, the selected period drives the period-food list, and each refresh ends in
 * GererBoutons. Changing the site empties the foods and the lots. Foods and lots are picked in
 * secondary dialogs opened through OuvrirDialogue. Saving first checks every period with
 * PeriodesValides, then calls Enregistrer while enregistrementEnCours is set, so that Fermer can
 * return OK to a modal caller instead of closing directly.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using BrightIdeasSoftware;
using MetroFramework.Controls;

using sime.alimentation.business.aliment;
using sime.alimentation.business.distribution.regime;
using sime.alimentation.vues.distribution.regime;
using sime.commun.helper;
using sime.commun_alimentation.business;
using sime.commun_alimentation.business.animal;
using sime.commun_alimentation.draverex;
using sime.commun_alimentation.form;

namespace sime.alimentation.form.distribution.regime
{
    /// <summary>
    /// Régime d'un site : nom, dates de validité, commentaire, aliments prévus, lots qui le suivent
    /// et, pour chaque lot, ses périodes avec les aliments distribués sur chacune (ordre, quantité
    /// offerte prévisionnelle, participation au refus).
    /// Ouverte en fenêtre modale (<see cref="DraverexBusinessBdForm.Afficher"/>) ou en fenêtre fille
    /// MDI non modale (Show) : l'enregistrement ferme la fenêtre (la vue n'a pas de mode visualisation).
    /// </summary>
    public class RegimeForm : DraverexBusinessBdForm
    {
        #region Attributs

        private Label labelSite;
        private MetroComboBox comboBoxSite;
        private Label labelNom;
        private MetroTextBox textBoxNom;
        private Label labelDateDebut;
        private DRAVEREXDateTimePicker dateTimePickerDateDebut;
        private Label labelDateFin;
        private DRAVEREXDateTimePicker dateTimePickerDateFin;
        private Label labelCommentaire;
        private MetroTextBox textBoxCommentaire;

        private GroupBox groupBoxAliments;
        private DRAVEREXObjectListView olvAliments;
        private MetroButton boutonModifierAliments;

        private GroupBox groupBoxLots;
        private DRAVEREXObjectListView olvLots;
        private MetroButton boutonModifierLots;

        private GroupBox groupBoxPeriodes;
        private DRAVEREXObjectListView olvPeriodes;
        private MetroButton boutonAjouterPeriode;
        private MetroButton boutonSupprimerPeriode;
        private MetroButton boutonAlimentsPeriode;

        private GroupBox groupBoxAlimentsPeriode;
        private DRAVEREXObjectListView olvAlimentsPeriode;

        private MetroButton boutonEnregistrer;
        private MetroButton boutonAnnuler;
        private MetroButton boutonFermer;

        /// <summary>
        /// Vrai pendant l'enregistrement demandé par le bouton "Enregistrer" (voir <see cref="Fermer"/>).
        /// </summary>
        private bool enregistrementEnCours;

        /// <summary>
        /// Casts the base vue field, which the private constructor fills with a RegimeVue.
        /// </summary>
        private RegimeVue Vue
        {
            get { return (RegimeVue)vue; }
        }

        /// <summary>
        /// Régime affiché (celui rechargé par la vue pour un régime déjà enregistré).
        /// </summary>
        public Regime Regime
        {
            get { return Vue.Regime; }
        }

        /// <summary>
        /// Lot sélectionné dans la liste des lots, null si aucun.
        /// </summary>
        private LienRegimeLot LienRegimeLotSelectionne
        {
            // The as cast gives null when nothing is selected.
            get { return olvLots.SelectedObject as LienRegimeLot; }
        }

        /// <summary>
        /// Période sélectionnée dans la liste des périodes du lot, null si aucune.
        /// </summary>
        private PeriodeRegime PeriodeRegimeSelectionnee
        {
            get { return olvPeriodes.SelectedObject as PeriodeRegime; }
        }

        #endregion Attributs

        #region Constructeurs

        /// <summary>
        /// Nouveau régime du site, valable à partir de la date de travail.
        /// </summary>
        /// <param name="dateTravail">Date de travail</param>
        /// <param name="site">Site du régime</param>
        public RegimeForm(DateTime dateTravail, Site_Alimentation site)
            : this(new RegimeVue(dateTravail, site))
        {
        }

        /// <summary>
        /// Régime existant.
        /// </summary>
        /// <param name="regime">Régime</param>
        public RegimeForm(Regime regime)
            : this(new RegimeVue(regime))
        {
        }

        /// <summary>
        /// Both public constructors go through here. The lists are set up before AfficherAliments
        /// and AfficherLots fill them, and GererAffichage runs last, once the lists are filled.
        /// </summary>
        private RegimeForm(RegimeVue regimeVue)
            : base(regimeVue)
        {
            InitializeComponent();

            // Site : les sites de l'utilisateur, plus le site actuel du régime s'il n'en fait pas partie.
            List<Site_Alimentation> sites = Vue.Sites.ToList();
            // The current site is put first so a regime whose site is not among the user's sites
            // still shows it.
            if (Regime.Site != null && !sites.Contains(Regime.Site))
            {
                sites.Insert(0, Regime.Site);
            }
            FormHelper.InitComboBox(comboBoxSite, sites.Cast<object>().ToArray(), true, Regime.Site);
            // Le changement de site est géré à la main : il retire les aliments et les lots du régime.
            // Il suit aussi SelectedIndexChanged : sous Mono, une liste déroulante (DropDownList) ne
            // lève pas TextChanged quand la sélection change. ChangerSite ne fait rien la deuxième fois.
            AjouterLienPropertyControl(Regime.CHAMP_SITE, comboBoxSite, true, comboBoxSite_Changement);
            comboBoxSite.SelectedIndexChanged += comboBoxSite_Changement;

            AjouterLienPropertyControl(Regime.CHAMP_NOM, textBoxNom);
            AjouterLienPropertyControl(Regime.CHAMP_DATE_DEBUT, dateTimePickerDateDebut);
            AjouterLienPropertyControl(Regime.CHAMP_DATE_FIN, dateTimePickerDateFin);
            AjouterLienPropertyControl(Regime.CHAMP_COMMENTAIRE, textBoxCommentaire);

            // Listes
            olvAliments.SmallImageList = DRAVEREXIconList.ImageList;
            // olvPeriodes gets no image list because none of its columns has an ImageAspectName.
            olvLots.SmallImageList = DRAVEREXIconList.ImageList;
            olvAlimentsPeriode.SmallImageList = DRAVEREXIconList.ImageList;
            FormHelper.InitObjectListView(olvAliments, GetColonnesAliments());
            FormHelper.InitObjectListView(olvLots, GetColonnesLots());
            FormHelper.InitObjectListView(olvPeriodes, GetColonnesPeriodes());
            FormHelper.InitObjectListView(olvAlimentsPeriode, GetColonnesAlimentsPeriode());
            AjouterLienPropertyControl(Regime.CHAMP_ALIMENTS, olvAliments);
            AjouterLienPropertyControl(Regime.CHAMP_LIENS_REGIME_LOT, olvLots);

            // AfficherLots cascades to AfficherPeriodes, AfficherAlimentsPeriode and GererBoutons,
            // so the selection-dependent lists and buttons are set from this call.
            AfficherAliments();
            AfficherLots();

            GererAffichage();
        }

        #endregion Constructeurs

        #region Méthodes protégées

        protected override void GererAffichage()
        {
            // The right is read once and drives every control below.
            bool modification = IsModificationAutorisee();
            comboBoxSite.Enabled = modification;
            textBoxNom.ReadOnly = !modification;
            dateTimePickerDateDebut.Enabled = modification;
            dateTimePickerDateFin.Enabled = modification;
            textBoxCommentaire.ReadOnly = !modification;

            // Quantités, ordre et participation au refus se saisissent dans les cellules ; les dates
            // des périodes aussi.
            ObjectListView.CellEditActivateMode edition = modification ? ObjectListView.CellEditActivateMode.SingleClick : ObjectListView.CellEditActivateMode.None;
            // Only the period list and the period-food list can be edited in place; every column
            // of the food and lot lists has IsEditable false.
            olvPeriodes.CellEditActivation = edition;
            olvAlimentsPeriode.CellEditActivation = edition;

            boutonEnregistrer.Visible = modification;
            boutonAnnuler.Visible = modification;
            // Fermer sits at the same place as Annuler, and only one of the two is visible.
            boutonFermer.Visible = !modification;

            GererBoutons();
        }

        /// <summary>
        /// Fermeture après un enregistrement réussi : en fenêtre modale, le résultat est OK pour
        /// l'appelant (<see cref="DraverexBusinessBdForm.Afficher"/>). Le bouton "Enregistrer" ne porte
        /// pas DialogResult.OK : sous Mono, ce réglage ferme la fenêtre modale dès le clic, même quand
        /// la saisie est refusée.
        /// </summary>
        protected override void Fermer()
        {
            // In a modal form, setting DialogResult closes the form and returns OK to the caller.
            // Every other case, including an MDI child, uses the base close.
            if (enregistrementEnCours && Modal)
            {
                DialogResult = DialogResult.OK;
            }
            else
            {
                base.Fermer();
            }
        }

        /// <summary>
        /// Sans droit d'affichage, la fenêtre ouverte par Show (fenêtre fille MDI) se referme aussitôt ;
        /// <see cref="DraverexBusinessBdForm.Afficher"/> ne l'ouvre pas du tout.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // isDroitLecture comes from the base form.
            if (!isDroitLecture)
            {
                AfficheurMessage.Instance.AfficherMessageErreur("Vous n'êtes pas autorisé à afficher cette fenêtre.", this);
                // BeginInvoke defers the close until after OnLoad has returned.
                BeginInvoke((MethodInvoker)Close);
            }
        }

        #endregion Méthodes protégées

        #region Colonnes

        private static OLVColumn[] GetColonnesAliments()
        {
            return new[]
            {
                new OLVColumn
                {
                    // A dotted AspectName makes ObjectListView read the nested property, here the
                    // food's code.
                    AspectName = AlimentRegime.CHAMP_ALIMENT + "." + Aliment.CHAMP_CODE,
                    ImageAspectName = DRAVEREXBusiness.CHAMP_ICON,
                    IsEditable = false,
                    Text = "Code"
                },
                new OLVColumn
                {
                    AspectName = AlimentRegime.CHAMP_ALIMENT + "." + Aliment.CHAMP_NOM,
                    IsEditable = false,
                    MinimumWidth = 150,
                    Text = "Nom"
                },
                new OLVColumn
                {
                    AspectName = AlimentRegime.CHAMP_ALIMENT + "." + Aliment.CHAMP_UNITE_MESURE,
                    IsEditable = false,
                    Text = "Unité"
                }
            };
        }

        private static OLVColumn[] GetColonnesLots()
        {
            return new[]
            {
                new OLVColumn
                {
                    // "ToString" as the aspect shows the lot as its ToString text, the same key
                    // AfficherLots sorts on.
                    AspectName = "ToString",
                    ImageAspectName = DRAVEREXBusiness.CHAMP_ICON,
                    IsEditable = false,
                    MinimumWidth = 150,
                    Text = "Lot"
                },
                new OLVColumn
                {
                    AspectName = AbstractElementAvecEntiteAnimal.CHAMP_ENTITE + "." + AbstractEntiteAnimal.CHAMP_TYPE_ENTITE,
                    IsEditable = false,
                    Text = "Type"
                }
            };
        }

        private static OLVColumn[] GetColonnesPeriodes()
        {
            return new[]
            {
                new OLVColumn
                {
                    // The date columns leave IsEditable at its default, so when editing is allowed
                    // the period dates can be changed in the cells; "{0:d}" shows a short date.
                    AspectName = AbstractPeriode.CHAMP_DATE_DEBUT,
                    AspectToStringFormat = "{0:d}",
                    Text = "Date de début"
                },
                new OLVColumn
                {
                    AspectName = AbstractPeriode.CHAMP_DATE_FIN,
                    AspectToStringFormat = "{0:d}",
                    Text = "Date de fin"
                },
                new OLVColumn
                {
                    // Les aliments de la période dans leur ordre (lecture seule : AspectGetter).
                    AspectGetter = periode => string.Join(", ", GetAlimentsOrdonnes((PeriodeRegime)periode).Select(a => a.ToString())),
                    MinimumWidth = 150,
                    Text = "Aliments"
                }
            };
        }

        private static OLVColumn[] GetColonnesAlimentsPeriode()
        {
            // The path ends with a dot so a field name can be appended, giving the path to the
            // food's code, name or unit.
            string cheminAliment = AlimentPeriodeRegime.CHAMP_ALIMENT_REGIME + "." + AlimentRegime.CHAMP_ALIMENT + ".";
            return new[]
            {
                new OLVColumn
                {
                    // Ordre is editable, so the user can reorder the foods by hand; the lists sort
                    // on it.
                    AspectName = AlimentPeriodeRegime.CHAMP_ORDRE,
                    Text = "Ordre"
                },
                new OLVColumn
                {
                    AspectName = cheminAliment + Aliment.CHAMP_CODE,
                    ImageAspectName = DRAVEREXBusiness.CHAMP_ICON,
                    IsEditable = false,
                    Text = "Code"
                },
                new OLVColumn
                {
                    AspectName = cheminAliment + Aliment.CHAMP_NOM,
                    IsEditable = false,
                    MinimumWidth = 120,
                    Text = "Aliment"
                },
                new OLVColumn
                {
                    AspectName = AlimentPeriodeRegime.CHAMP_QUANTITE_OFFERT_PREVISIONNEL,
                    AspectToStringFormat = "{0:N2}",
                    Text = "Quantité offerte prévisionnelle"
                },
                new OLVColumn
                {
                    AspectName = cheminAliment + Aliment.CHAMP_UNITE_MESURE,
                    IsEditable = false,
                    Text = "Unité"
                },
                new OLVColumn
                {
                    // Colonne éditable (case à cocher à la saisie), affichée en Oui / Non.
                    AspectName = AlimentPeriodeRegime.CHAMP_PARTICIPE_AU_REFUS,
                    AspectToStringConverter = valeur => valeur is bool && (bool)valeur ? "Oui" : "Non",
                    Text = "Participe au refus"
                }
            };
        }

        #endregion Colonnes

        #region Affichage des listes

        private static IEnumerable<AlimentPeriodeRegime> GetAlimentsOrdonnes(PeriodeRegime periode)
        {
            // A null period or a null food collection gives an empty sequence, so the Aliments
            // column shows an empty string and the period-food list is emptied.
            return periode == null || periode.AlimentsPeriodeRegime == null
                ? Enumerable.Empty<AlimentPeriodeRegime>()
                : periode.AlimentsPeriodeRegime.OrderBy(a => a.Ordre);
        }

        private void AfficherAliments()
        {
            // Sorted by ToString; a null collection passes null to SetObjects.
            olvAliments.SetObjects(Regime.Aliments == null ? null : Regime.Aliments.OrderBy(a => a.ToString()).ToList());
        }

        /// <summary>
        /// Recharge la liste des lots en gardant le lot sélectionné s'il est toujours là, puis ses
        /// périodes.
        /// </summary>
        private void AfficherLots()
        {
            // The selection is read before SetObjects replaces the list's objects, so it can be
            // selected again afterwards.
            LienRegimeLot lienSelectionne = LienRegimeLotSelectionne;
            olvLots.SetObjects(Regime.LiensRegimeLot == null ? null : Regime.LiensRegimeLot.OrderBy(l => l.ToString()).ToList());
            if (lienSelectionne != null && Regime.LiensRegimeLot.Contains(lienSelectionne))
            {
                olvLots.SelectObject(lienSelectionne);
            }
            AfficherPeriodes();
        }

        /// <summary>
        /// Périodes du lot sélectionné, par date de début, en gardant la période sélectionnée.
        /// </summary>
        private void AfficherPeriodes(PeriodeRegime periodeASelectionner = null)
        {
            // An explicit period takes priority, which AjouterPeriode and PeriodesValides use to
            // select a given period.
            PeriodeRegime periodeSelectionnee = periodeASelectionner ?? PeriodeRegimeSelectionnee;
            LienRegimeLot lien = LienRegimeLotSelectionne;
            if (lien == null || lien.PeriodesRegime == null)
            {
                olvPeriodes.ClearObjects();
            }
            else
            {
                olvPeriodes.SetObjects(lien.PeriodesRegime.OrderBy(p => p.DateDebut).ToList());
                // The Contains check avoids selecting a period that belongs to another lot or was
                // removed.
                if (periodeSelectionnee != null && lien.PeriodesRegime.Contains(periodeSelectionnee))
                {
                    olvPeriodes.SelectObject(periodeSelectionnee);
                }
            }
            // This always runs, even when the period list was cleared, so the period-food list
            // never shows a stale period.
            AfficherAlimentsPeriode();
        }

        private void AfficherAlimentsPeriode()
        {
            PeriodeRegime periode = PeriodeRegimeSelectionnee;
            if (periode == null)
            {
                olvAlimentsPeriode.ClearObjects();
            }
            else
            {
                olvAlimentsPeriode.SetObjects(GetAlimentsOrdonnes(periode).ToList());
            }
            GererBoutons();
        }

        /// <summary>
        /// Boutons des listes selon le droit de modification et la sélection.
        /// </summary>
        private void GererBoutons()
        {
            bool modification = IsModificationAutorisee();
            boutonModifierAliments.Enabled = modification;
            boutonModifierLots.Enabled = modification;
            // Adding a period needs a selected lot; deleting one or editing its foods needs a
            // selected period.
            boutonAjouterPeriode.Enabled = modification && LienRegimeLotSelectionne != null;
            boutonSupprimerPeriode.Enabled = modification && PeriodeRegimeSelectionnee != null;
            boutonAlimentsPeriode.Enabled = modification && PeriodeRegimeSelectionnee != null;
        }

        #endregion Affichage des listes

        #region Actions

        /// <summary>
        /// Les aliments et les lots du régime sont ceux du site : changer de site les retire, après
        /// confirmation s'il y en a. Un refus remet le site précédent dans la liste.
        /// </summary>
        private void ChangerSite()
        {
            // Gives null when the selection is not a Site_Alimentation.
            Site_Alimentation site = comboBoxSite.GetSelectedItem() as Site_Alimentation;
            // Returns here when the view reports the site as unchanged.
            if (!Vue.IsChangementSite(site))
            {
                return;
            }

            // Confirmation is asked only when there are foods or lots that would be lost.
            bool aDesElements = (Regime.Aliments != null && Regime.Aliments.Count > 0)
                                || (Regime.LiensRegimeLot != null && Regime.LiensRegimeLot.Count > 0);
            if (aDesElements
                && AfficheurMessage.Instance.AfficherMessageAvertissementChoix(
                       "Les aliments et les lots du régime dépendent du site : ils seront retirés du régime." + Environment.NewLine
                       + "Voulez-vous changer de site ?", this, MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                // On refusal the combo box goes back to the regime's site; this selection change
                // raises the change events again.
                comboBoxSite.SelectedItem = Regime.Site;
                return;
            }

            // The collections are cleared in place, not replaced, so the objects bound to the
            // lists stay the same.
            Regime.Site = site;
            if (Regime.Aliments != null)
            {
                Regime.Aliments.Clear();
            }
            if (Regime.LiensRegimeLot != null)
            {
                Regime.LiensRegimeLot.Clear();
            }
            // AfficherLots also refreshes the periods, which are empty now that no lot remains.
            AfficherAliments();
            AfficherLots();
        }

        /// <summary>
        /// Choix des aliments du régime parmi ceux du site. Les aliments retirés du régime le sont
        /// aussi des périodes des lots.
        /// </summary>
        private void ModifierAliments()
        {
            if (!IsSiteChoisi())
            {
                return;
            }
            SelectionAlimentsRegimeForm fenetre = new SelectionAlimentsRegimeForm(Regime);
            if (OuvrirDialogue(fenetre) == DialogResult.OK)
            {
                // La sélection est une suite de requêtes : on la fige avant de modifier le régime.
                IList<AlimentRegime> alimentsSelectionnes = fenetre.AlimentsRegimeSelectionnes.ToList();
                // Periods are cleaned only after Merge, because the cleaning compares them against
                // the updated Regime.Aliments.
                Regime.Merge(alimentsSelectionnes);
                RetirerAlimentsPeriodesHorsRegime();
                AfficherAliments();
                // AfficherPeriodes refreshes the Aliments column of the periods and the selected
                // period's foods, both of which may have lost items.
                AfficherPeriodes();
            }
        }

        /// <summary>
        /// Choix des lots du site qui suivent le régime ; un lot ajouté reçoit une période couvrant
        /// le régime (Regime.Merge des liens).
        /// </summary>
        private void ModifierLots()
        {
            if (!IsSiteChoisi())
            {
                return;
            }
            SelectionLiensRegimeLotForm fenetre = new SelectionLiensRegimeLotForm(Regime);
            if (OuvrirDialogue(fenetre) == DialogResult.OK)
            {
                IList<LienRegimeLot> liensSelectionnes = fenetre.LotsSelectionnes.ToList();
                // The new lot list is shown with AfficherLots, which keeps the selected lot if it
                // is still linked.
                Regime.Merge(liensSelectionnes);
                AfficherLots();
            }
        }

        private void AjouterPeriode()
        {
            LienRegimeLot lien = LienRegimeLotSelectionne;
            if (lien == null)
            {
                return;
            }
            PeriodeRegime periode = new PeriodeRegime(lien);
            // Deux périodes du lot aux mêmes dates sont égales : l'ajout échoue alors.
            if (!lien.PeriodesRegime.Add(periode))
            {
                AfficheurMessage.Instance.AfficherMessageErreur(
                    string.Format("Le lot a déjà une période du {0:d} au {1:d} : modifiez ses dates avant d'ajouter une nouvelle période.",
                                  periode.DateDebut, periode.DateFin), this);
                return;
            }
            // Passing the new period makes it the selected one.
            AfficherPeriodes(periode);
        }

        private void SupprimerPeriode()
        {
            PeriodeRegime periode = PeriodeRegimeSelectionnee;
            LienRegimeLot lien = LienRegimeLotSelectionne;
            if (periode == null || lien == null)
            {
                return;
            }
            string message;
            // The view decides whether the period may be deleted; an empty message falls back to a
            // generic text.
            if (!Vue.IsSuppressionPossible(periode, out message))
            {
                AfficheurMessage.Instance.AfficherMessageErreur(string.IsNullOrWhiteSpace(message) ? "Suppression impossible." : message, this);
                return;
            }
            if (AfficheurMessage.Instance.AfficherMessageAvertissementChoix(
                    string.Format("Voulez-vous supprimer la période du {0:d} au {1:d} ?", periode.DateDebut, periode.DateFin),
                    this, MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // After the removal, AfficherPeriodes no longer finds the period, so the selection
                // and the period-food list are cleared.
                lien.PeriodesRegime.Remove(periode);
                AfficherPeriodes();
            }
        }

        /// <summary>
        /// Choix des aliments de la période parmi ceux du régime. Les aliments gardés conservent leur
        /// saisie ; les nouveaux sont ajoutés à la fin de l'ordre.
        /// </summary>
        private void ModifierAlimentsPeriode()
        {
            PeriodeRegime periode = PeriodeRegimeSelectionnee;
            if (periode == null)
            {
                return;
            }
            if (Regime.Aliments == null || Regime.Aliments.Count == 0)
            {
                AfficheurMessage.Instance.AfficherMessageErreur("Veuillez d'abord choisir les aliments du régime.", this);
                return;
            }
            SelectionAlimentsPeriodeRegimeForm fenetre = new SelectionAlimentsPeriodeRegimeForm(periode);
            if (OuvrirDialogue(fenetre) == DialogResult.OK)
            {
                // Sélection figée une fois : chaque lecture de la requête créerait de nouveaux objets.
                IList<AlimentPeriodeRegime> selection = fenetre.AlimentsPeriodeRegimeSelectionnes.ToList();

                // The selection is matched by equality, so a kept food remains the same object
                // with its order, quantity and refusal flag. ToList copies the query so the set is
                // not changed while it is being enumerated.
                foreach (AlimentPeriodeRegime alimentRetire in periode.AlimentsPeriodeRegime.Where(a => !selection.Contains(a)).ToList())
                {
                    periode.AlimentsPeriodeRegime.Remove(alimentRetire);
                }

                // New foods go after the highest remaining order; empty gives 0. For example, with
                // remaining orders 1 and 3, two new foods get 4 and 5. Gaps left by removed foods
                // are not renumbered.
                int ordre = periode.AlimentsPeriodeRegime.Select(a => a.Ordre).DefaultIfEmpty(0).Max();
                foreach (AlimentPeriodeRegime alimentAjoute in selection)
                {
                    if (!periode.AlimentsPeriodeRegime.Contains(alimentAjoute))
                    {
                        // The food is linked to its period before it joins the period's set.
                        alimentAjoute.PeriodeRegime = periode;
                        alimentAjoute.Ordre = ++ordre;
                        periode.AlimentsPeriodeRegime.Add(alimentAjoute);
                    }
                }

                // UpdateObject redraws the period row so its Aliments column lists the new foods.
                olvPeriodes.UpdateObject(periode);
                AfficherAlimentsPeriode();
            }
        }

        /// <summary>
        /// Retire des périodes des lots les aliments qui ne sont plus dans le régime.
        /// </summary>
        private void RetirerAlimentsPeriodesHorsRegime()
        {
            // Without lots there are no periods to clean.
            if (Regime.LiensRegimeLot == null)
            {
                return;
            }
            foreach (LienRegimeLot lien in Regime.LiensRegimeLot)
            {
                foreach (PeriodeRegime periode in lien.PeriodesRegime)
                {
                    foreach (AlimentPeriodeRegime alimentPeriode in periode.AlimentsPeriodeRegime
                                 .Where(a => !Regime.Aliments.Contains(a.AlimentRegime)).ToList())
                    {
                        periode.AlimentsPeriodeRegime.Remove(alimentPeriode);
                    }
                }
            }
        }

        private bool IsSiteChoisi()
        {
            if (Regime.Site == null)
            {
                AfficheurMessage.Instance.AfficherMessageErreur("Veuillez d'abord choisir le site du régime.", this);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Ouvre une fenêtre de sélection en modal. Fenêtre fille MDI, ce formulaire n'est pas rendu
        /// transparent pendant la sélection.
        /// </summary>
        private DialogResult OuvrirDialogue(Form fenetre)
        {
            // As an MDI child, the dialog is opened over this form and centered on it; otherwise
            // FormHelper opens it.
            if (IsMdiChild)
            {
                fenetre.StartPosition = FormStartPosition.CenterParent;
                return fenetre.ShowDialog(this);
            }
            return FormHelper.OuvrirFenetreModale(this, fenetre);
        }

        /// <summary>
        /// Contrôle des périodes des lots avant l'enregistrement du régime (le service ne contrôle
        /// que le régime) : une erreur bloque et sélectionne la période en cause ; une période sans
        /// aliment demande confirmation.
        /// </summary>
        private bool PeriodesValides()
        {
            // A regime without lots has no periods to check.
            if (Regime.LiensRegimeLot == null)
            {
                return true;
            }
            IList<string> periodesSansAliment = new List<string>();
            // Lots by name and periods by start date, so the first error reported is the first one
            // in display order.
            foreach (LienRegimeLot lien in Regime.LiensRegimeLot.OrderBy(l => l.ToString()))
            {
                foreach (PeriodeRegime periode in lien.PeriodesRegime.OrderBy(p => p.DateDebut))
                {
                    IDictionary<string, string> erreurs, warnings;
                    // Each period is checked through its own PeriodeRegimeVue; warnings are not
                    // used here, and the first error stops the loop.
                    if (!new PeriodeRegimeVue(periode).IsDraverexBusinessBdOK(out erreurs, out warnings))
                    {
                        // The lot is selected, then the faulty period is passed to
                        // AfficherPeriodes so it appears selected when the message shows.
                        olvLots.SelectObject(lien);
                        AfficherPeriodes(periode);
                        AfficheurMessage.Instance.AfficherMessageErreur(
                            string.Format("Lot {0}, période du {1:d} au {2:d} :", lien, periode.DateDebut, periode.DateFin)
                            + Environment.NewLine + string.Join(Environment.NewLine, erreurs.Values), this);
                        return false;
                    }
                    // Periods without food do not block saving; they are gathered and shown
                    // together once every period has passed its check.
                    if (periode.AlimentsPeriodeRegime.Count == 0)
                    {
                        periodesSansAliment.Add(string.Format("Lot {0}, période du {1:d} au {2:d}", lien, periode.DateDebut, periode.DateFin));
                    }
                }
            }
            if (periodesSansAliment.Count > 0)
            {
                string message = "Les périodes suivantes n'ont aucun aliment :" + Environment.NewLine
                                 + string.Join(Environment.NewLine, periodesSansAliment) + Environment.NewLine
                                 + "Voulez-vous enregistrer quand même ?";
                // Only OK lets the save go on; Cancel returns false and keeps the form open.
                return AfficheurMessage.Instance.AfficherMessageAvertissementChoix(message, this, MessageBoxButtons.OKCancel) == DialogResult.OK;
            }
            return true;
        }

        #endregion Actions

        #region Evènements

        private void comboBoxSite_Changement(object sender, EventArgs e)
        {
            ChangerSite();
        }

        private void olvLots_SelectionChanged(object sender, EventArgs e)
        {
            AfficherPeriodes();
        }

        private void olvPeriodes_SelectionChanged(object sender, EventArgs e)
        {
            AfficherAlimentsPeriode();
        }

        /// <summary>
        /// Un contrôle refusé ou un enregistrement en erreur garde la fenêtre ouverte ; un
        /// enregistrement réussi la ferme (<see cref="Fermer"/>).
        /// </summary>
        private void boutonEnregistrer_Click(object sender, EventArgs e)
        {
            // A failed check returns before the flag is set, so no save and no close happen.
            if (!PeriodesValides())
            {
                return;
            }
            // The flag lets Fermer know it is reached from this save; finally resets it even if
            // Enregistrer throws.
            enregistrementEnCours = true;
            try
            {
                Enregistrer();
            }
            finally
            {
                enregistrementEnCours = false;
            }
        }

        #endregion Evènements

        #region Composants

        /// <summary>
        /// Builds the layout and wires every handler. boutonAnnuler and boutonFermer share one
        /// position, and GererAffichage shows only one of them.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelSite = new Label();
            this.comboBoxSite = new MetroComboBox();
            this.labelNom = new Label();
            this.textBoxNom = new MetroTextBox();
            this.labelDateDebut = new Label();
            this.dateTimePickerDateDebut = new DRAVEREXDateTimePicker();
            this.labelDateFin = new Label();
            this.dateTimePickerDateFin = new DRAVEREXDateTimePicker();
            this.labelCommentaire = new Label();
            this.textBoxCommentaire = new MetroTextBox();
            this.groupBoxAliments = new GroupBox();
            this.olvAliments = new DRAVEREXObjectListView();
            this.boutonModifierAliments = new MetroButton();
            this.groupBoxLots = new GroupBox();
            this.olvLots = new DRAVEREXObjectListView();
            this.boutonModifierLots = new MetroButton();
            this.groupBoxPeriodes = new GroupBox();
            this.olvPeriodes = new DRAVEREXObjectListView();
            this.boutonAjouterPeriode = new MetroButton();
            this.boutonSupprimerPeriode = new MetroButton();
            this.boutonAlimentsPeriode = new MetroButton();
            this.groupBoxAlimentsPeriode = new GroupBox();
            this.olvAlimentsPeriode = new DRAVEREXObjectListView();
            this.boutonEnregistrer = new MetroButton();
            this.boutonAnnuler = new MetroButton();
            this.boutonFermer = new MetroButton();
            ((System.ComponentModel.ISupportInitialize)(this.olvAliments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.olvLots)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.olvPeriodes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.olvAlimentsPeriode)).BeginInit();
            this.groupBoxAliments.SuspendLayout();
            this.groupBoxLots.SuspendLayout();
            this.groupBoxPeriodes.SuspendLayout();
            this.groupBoxAlimentsPeriode.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelSite
            // 
            this.labelSite.AutoSize = true;
            this.labelSite.Location = new Point(23, 68);
            this.labelSite.Name = "labelSite";
            this.labelSite.Text = "Site";
            // 
            // comboBoxSite
            // 
            this.comboBoxSite.Location = new Point(120, 65);
            this.comboBoxSite.Name = "comboBoxSite";
            this.comboBoxSite.Size = new Size(300, 23);
            this.comboBoxSite.TabIndex = 0;
            this.comboBoxSite.UseSelectable = true;
            // 
            // labelNom
            // 
            this.labelNom.AutoSize = true;
            this.labelNom.Location = new Point(470, 68);
            this.labelNom.Name = "labelNom";
            this.labelNom.Text = "Nom";
            // 
            // textBoxNom
            // 
            this.textBoxNom.Location = new Point(567, 65);
            this.textBoxNom.Name = "textBoxNom";
            this.textBoxNom.Size = new Size(300, 23);
            this.textBoxNom.TabIndex = 1;
            this.textBoxNom.UseSelectable = true;
            // 
            // labelDateDebut
            // 
            this.labelDateDebut.AutoSize = true;
            this.labelDateDebut.Location = new Point(23, 103);
            this.labelDateDebut.Name = "labelDateDebut";
            this.labelDateDebut.Text = "Date de début";
            // 
            // dateTimePickerDateDebut
            // 
            this.dateTimePickerDateDebut.Format = DateTimePickerFormat.Short;
            this.dateTimePickerDateDebut.Location = new Point(120, 100);
            this.dateTimePickerDateDebut.Name = "dateTimePickerDateDebut";
            this.dateTimePickerDateDebut.Size = new Size(120, 20);
            this.dateTimePickerDateDebut.TabIndex = 2;
            // 
            // labelDateFin
            // 
            this.labelDateFin.AutoSize = true;
            this.labelDateFin.Location = new Point(470, 103);
            this.labelDateFin.Name = "labelDateFin";
            this.labelDateFin.Text = "Date de fin";
            // 
            // dateTimePickerDateFin
            // 
            this.dateTimePickerDateFin.Format = DateTimePickerFormat.Short;
            this.dateTimePickerDateFin.Location = new Point(567, 100);
            this.dateTimePickerDateFin.Name = "dateTimePickerDateFin";
            this.dateTimePickerDateFin.Size = new Size(120, 20);
            this.dateTimePickerDateFin.TabIndex = 3;
            // 
            // labelCommentaire
            // 
            this.labelCommentaire.AutoSize = true;
            this.labelCommentaire.Location = new Point(23, 135);
            this.labelCommentaire.Name = "labelCommentaire";
            this.labelCommentaire.Text = "Commentaire";
            // 
            // textBoxCommentaire
            // 
            this.textBoxCommentaire.Location = new Point(120, 132);
            this.textBoxCommentaire.Multiline = true;
            this.textBoxCommentaire.Name = "textBoxCommentaire";
            this.textBoxCommentaire.ScrollBars = ScrollBars.Vertical;
            this.textBoxCommentaire.Size = new Size(747, 45);
            this.textBoxCommentaire.TabIndex = 4;
            this.textBoxCommentaire.UseSelectable = true;
            // 
            // olvAliments
            // 
            this.olvAliments.Location = new Point(10, 20);
            this.olvAliments.MultiSelect = false;
            this.olvAliments.Name = "olvAliments";
            this.olvAliments.Size = new Size(400, 150);
            this.olvAliments.TabIndex = 0;
            // 
            // boutonModifierAliments
            // 
            this.boutonModifierAliments.Location = new Point(10, 177);
            this.boutonModifierAliments.Name = "boutonModifierAliments";
            this.boutonModifierAliments.Size = new Size(150, 25);
            this.boutonModifierAliments.TabIndex = 1;
            this.boutonModifierAliments.Text = "Modifier les aliments";
            this.boutonModifierAliments.UseSelectable = true;
            this.boutonModifierAliments.Click += (sender, e) => ModifierAliments();
            // 
            // groupBoxAliments
            // 
            this.groupBoxAliments.Controls.Add(this.olvAliments);
            this.groupBoxAliments.Controls.Add(this.boutonModifierAliments);
            this.groupBoxAliments.Location = new Point(23, 190);
            this.groupBoxAliments.Name = "groupBoxAliments";
            this.groupBoxAliments.Size = new Size(420, 210);
            this.groupBoxAliments.TabIndex = 5;
            this.groupBoxAliments.TabStop = false;
            this.groupBoxAliments.Text = "Aliments du régime";
            // 
            // olvLots
            // 
            this.olvLots.Location = new Point(10, 20);
            this.olvLots.MultiSelect = false;
            this.olvLots.Name = "olvLots";
            this.olvLots.Size = new Size(400, 150);
            this.olvLots.TabIndex = 0;
            this.olvLots.SelectionChanged += new EventHandler(this.olvLots_SelectionChanged);
            // 
            // boutonModifierLots
            // 
            this.boutonModifierLots.Location = new Point(10, 177);
            this.boutonModifierLots.Name = "boutonModifierLots";
            this.boutonModifierLots.Size = new Size(150, 25);
            this.boutonModifierLots.TabIndex = 1;
            this.boutonModifierLots.Text = "Modifier les lots";
            this.boutonModifierLots.UseSelectable = true;
            this.boutonModifierLots.Click += (sender, e) => ModifierLots();
            // 
            // groupBoxLots
            // 
            this.groupBoxLots.Controls.Add(this.olvLots);
            this.groupBoxLots.Controls.Add(this.boutonModifierLots);
            this.groupBoxLots.Location = new Point(457, 190);
            this.groupBoxLots.Name = "groupBoxLots";
            this.groupBoxLots.Size = new Size(420, 210);
            this.groupBoxLots.TabIndex = 6;
            this.groupBoxLots.TabStop = false;
            this.groupBoxLots.Text = "Lots suivant le régime";
            // 
            // olvPeriodes
            // 
            this.olvPeriodes.Location = new Point(10, 20);
            this.olvPeriodes.MultiSelect = false;
            this.olvPeriodes.Name = "olvPeriodes";
            this.olvPeriodes.Size = new Size(400, 150);
            this.olvPeriodes.TabIndex = 0;
            this.olvPeriodes.SelectionChanged += new EventHandler(this.olvPeriodes_SelectionChanged);
            // 
            // boutonAjouterPeriode
            // 
            this.boutonAjouterPeriode.Location = new Point(10, 177);
            this.boutonAjouterPeriode.Name = "boutonAjouterPeriode";
            this.boutonAjouterPeriode.Size = new Size(110, 25);
            this.boutonAjouterPeriode.TabIndex = 1;
            this.boutonAjouterPeriode.Text = "Ajouter";
            this.boutonAjouterPeriode.UseSelectable = true;
            this.boutonAjouterPeriode.Click += (sender, e) => AjouterPeriode();
            // 
            // boutonSupprimerPeriode
            // 
            this.boutonSupprimerPeriode.Location = new Point(126, 177);
            this.boutonSupprimerPeriode.Name = "boutonSupprimerPeriode";
            this.boutonSupprimerPeriode.Size = new Size(110, 25);
            this.boutonSupprimerPeriode.TabIndex = 2;
            this.boutonSupprimerPeriode.Text = "Supprimer";
            this.boutonSupprimerPeriode.UseSelectable = true;
            this.boutonSupprimerPeriode.Click += (sender, e) => SupprimerPeriode();
            // 
            // boutonAlimentsPeriode
            // 
            this.boutonAlimentsPeriode.Location = new Point(242, 177);
            this.boutonAlimentsPeriode.Name = "boutonAlimentsPeriode";
            this.boutonAlimentsPeriode.Size = new Size(168, 25);
            this.boutonAlimentsPeriode.TabIndex = 3;
            this.boutonAlimentsPeriode.Text = "Aliments de la période";
            this.boutonAlimentsPeriode.UseSelectable = true;
            this.boutonAlimentsPeriode.Click += (sender, e) => ModifierAlimentsPeriode();
            // 
            // groupBoxPeriodes
            // 
            this.groupBoxPeriodes.Controls.Add(this.olvPeriodes);
            this.groupBoxPeriodes.Controls.Add(this.boutonAjouterPeriode);
            this.groupBoxPeriodes.Controls.Add(this.boutonSupprimerPeriode);
            this.groupBoxPeriodes.Controls.Add(this.boutonAlimentsPeriode);
            this.groupBoxPeriodes.Location = new Point(23, 410);
            this.groupBoxPeriodes.Name = "groupBoxPeriodes";
            this.groupBoxPeriodes.Size = new Size(420, 210);
            this.groupBoxPeriodes.TabIndex = 7;
            this.groupBoxPeriodes.TabStop = false;
            this.groupBoxPeriodes.Text = "Périodes du lot sélectionné";
            // 
            // olvAlimentsPeriode
            // 
            this.olvAlimentsPeriode.Location = new Point(10, 20);
            this.olvAlimentsPeriode.MultiSelect = false;
            this.olvAlimentsPeriode.Name = "olvAlimentsPeriode";
            this.olvAlimentsPeriode.Size = new Size(400, 182);
            this.olvAlimentsPeriode.TabIndex = 0;
            // 
            // groupBoxAlimentsPeriode
            // 
            this.groupBoxAlimentsPeriode.Controls.Add(this.olvAlimentsPeriode);
            this.groupBoxAlimentsPeriode.Location = new Point(457, 410);
            this.groupBoxAlimentsPeriode.Name = "groupBoxAlimentsPeriode";
            this.groupBoxAlimentsPeriode.Size = new Size(420, 210);
            this.groupBoxAlimentsPeriode.TabIndex = 8;
            this.groupBoxAlimentsPeriode.TabStop = false;
            this.groupBoxAlimentsPeriode.Text = "Aliments de la période sélectionnée";
            // 
            // boutonEnregistrer
            // 
            this.boutonEnregistrer.Location = new Point(681, 635);
            this.boutonEnregistrer.Name = "boutonEnregistrer";
            this.boutonEnregistrer.Size = new Size(95, 25);
            this.boutonEnregistrer.TabIndex = 9;
            this.boutonEnregistrer.Text = "Enregistrer";
            this.boutonEnregistrer.UseSelectable = true;
            this.boutonEnregistrer.Click += new EventHandler(this.boutonEnregistrer_Click);
            // 
            // boutonAnnuler
            // 
            this.boutonAnnuler.Location = new Point(782, 635);
            this.boutonAnnuler.Name = "boutonAnnuler";
            this.boutonAnnuler.Size = new Size(95, 25);
            this.boutonAnnuler.TabIndex = 10;
            this.boutonAnnuler.Text = "Annuler";
            this.boutonAnnuler.UseSelectable = true;
            this.boutonAnnuler.Click += (sender, e) => Annuler();
            // 
            // boutonFermer
            // 
            this.boutonFermer.Location = new Point(782, 635);
            this.boutonFermer.Name = "boutonFermer";
            this.boutonFermer.Size = new Size(95, 25);
            this.boutonFermer.TabIndex = 11;
            this.boutonFermer.Text = "Fermer";
            this.boutonFermer.UseSelectable = true;
            this.boutonFermer.Click += (sender, e) => Fermer();
            // 
            // RegimeForm
            // 
            this.ClientSize = new Size(900, 680);
            this.Controls.Add(this.labelSite);
            this.Controls.Add(this.comboBoxSite);
            this.Controls.Add(this.labelNom);
            this.Controls.Add(this.textBoxNom);
            this.Controls.Add(this.labelDateDebut);
            this.Controls.Add(this.dateTimePickerDateDebut);
            this.Controls.Add(this.labelDateFin);
            this.Controls.Add(this.dateTimePickerDateFin);
            this.Controls.Add(this.labelCommentaire);
            this.Controls.Add(this.textBoxCommentaire);
            this.Controls.Add(this.groupBoxAliments);
            this.Controls.Add(this.groupBoxLots);
            this.Controls.Add(this.groupBoxPeriodes);
            this.Controls.Add(this.groupBoxAlimentsPeriode);
            this.Controls.Add(this.boutonEnregistrer);
            this.Controls.Add(this.boutonAnnuler);
            this.Controls.Add(this.boutonFermer);
            this.Name = "RegimeForm";
            this.Text = "Régime";
            ((System.ComponentModel.ISupportInitialize)(this.olvAliments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.olvLots)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.olvPeriodes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.olvAlimentsPeriode)).EndInit();
            this.groupBoxAliments.ResumeLayout(false);
            this.groupBoxLots.ResumeLayout(false);
            this.groupBoxPeriodes.ResumeLayout(false);
            this.groupBoxAlimentsPeriode.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Composants
    }
}
