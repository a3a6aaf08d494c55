/*
 * Lets the user, when sessions of offerts already exist, either pick one to modify or ask for a
 * new one. The caller reads the choice from IsSelectionSession and SessionOffertsSelectionnee
 * after the form closes. The constructor fills the designer texts' {0} placeholders by whether
 * exactly one session was passed, then builds the list columns from the sessions' data. Each
 * button only sets IsSelectionSession and closes the form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BrightIdeasSoftware;
using MetroFramework.Forms;
using sime.alimentation.business.distribution.session;
using sime.commun.helper;
using sime.commun_alimentation.draverex;

namespace sime.alimentation.form.forms.distribution.offertRefus
{
    public partial class SelectionSessionOffertsForm : MetroForm
    {
        /// <summary>
        /// True only when the form closed through the modify button with a row selected; false
        /// after the create button or before any click.
        /// </summary>
        public bool IsSelectionSession { get; private set; }
        private bool isUneSession;

        public SelectionSessionOffertsForm(IEnumerable<SessionOfferts> sessionsOfferts)
        {
            InitializeComponent();
            // Count() walks the sequence once more, so it is enumerated several times in this
            // constructor.
            isUneSession = sessionsOfferts.Count() == 1;
            // Fills the designer's "{0}" placeholder, e.g. 3 sessions gives "Il existe déjà des
            // sessions d'offerts…".
            labelInformation.Text = string.Format(labelInformation.Text, isUneSession ? "une session" : "des sessions");
            // With one session the text becomes "Modifier la session"; otherwise "Modifier la
            // session sélectionnée".
            boutonModifierSessionSelectionnee.Text = string.Format(boutonModifierSessionSelectionnee.Text,
                isUneSession ? "" : " sélectionnée");
            InitTableauSessions(sessionsOfferts);
            labelInformation.Select();
        }

        public SessionOfferts SessionOffertsSelectionnee
        {
            get { return olvSessionsOfferts.SelectedObject as SessionOfferts; }
        }

        private void boutonModifierSessionSelectionnee_Click(object sender, EventArgs e)
        {
            ModifierSessionSelectionnee();
        }

        private void boutonCreerNouvelleSession_Click(object sender, EventArgs e)
        {
            CreerNouvelleSession();
        }

        private void InitTableauSessions(IEnumerable<SessionOfferts> sessionsOfferts)
        {
            IList<OLVColumn> colonnes = new List<OLVColumn>
            {
                new OLVColumn
                {
                    AspectName = SessionOfferts.CHAMP_DATE,
                    AspectToStringFormat = "{0:g}",
                    Text = "Date - heure"
                },
                new OLVColumn
                {
                    AspectName = AbstractSessionDistributionReelle.CHAMP_RATION,
                    Text = "Aliment"
                }
            };
            // The Lot column is shown if at least one session has a lot.
            if (sessionsOfferts.Any(s => s.Lot != null))
            {
                colonnes.Add(new OLVColumn
                {
                    AspectName = SessionOfferts.CHAMP_LOT,
                    Text = "Lot"
                });
            }
            // The entity label column is added only when some session has no lot and the labels
            // are not all identical. An empty sequence fails the Any test, so First() below is
            // never reached on empty input.
            if (sessionsOfferts.Any(s => s.Lot == null) &&
                sessionsOfferts.Select(s => s.LibelleEntites).Distinct().Count() > 1)
            {
                colonnes.Add(new OLVColumn
                {
                    AspectName = SessionOfferts.CHAMP_LIBELLE_ENTITES,
                    Text = sessionsOfferts.First().IsDistributionIndividuelle ? "Animaux" : "Lots"
                });
            }
            // Ajout des sessions au tableau
            FormHelper.InitObjectListView(olvSessionsOfferts, sessionsOfferts, colonnes.ToArray());
        }

        private void ModifierSessionSelectionnee()
        {
            if (isUneSession)
            {
                // With a single row, selecting all selects it, so the user need not click it
                // before modifying.
                olvSessionsOfferts.SelectAll();
            }
            if (olvSessionsOfferts.SelectedObject == null)
            {
                // The form stays open, so the user can select a row and try again.
                AfficheurMessage.Instance.AfficherMessageErreur("Veuillez sélectionner une session", this, null);
                return;
            }
            IsSelectionSession = true;
            Close();
        }

        private void CreerNouvelleSession()
        {
            IsSelectionSession = false;
            Close();
        }
    }
}
