/*
 * Exposes five feeding screens as public actions on the current selection of animals. Each public
 * method passes its matching private action to the inherited ExecutionActionSurListeObjets, and
 * that action receives the animal list. The private action then builds its form from the site
 * returned by GetSiteSelectionne and passes it to FormHelper.OuvrirFenetreModale along with
 * FormExecution. The site is read when the action runs, not when this object is built.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using sime.alimentation.form.distribution;
using sime.alimentation.form.distribution.distributionsForm;
using sime.alimentation.form.distribution.offertRefus;
using sime.alimentation.form.imports.importBioControlForm;
using sime.commun;
using sime.commun.helper;
using sime.commun_alimentation.business;
using sime.commun_alimentation.business.animal;
using sime.commun_alimentation.form.actions;
using sime.commun_alimentation.draverex;

namespace sime.alimentation.form.actions
{
    public class AnimauxAlimentationActions : AbstractAnimauxActions
    {
        /********************************************************************************
        * Constructeurs                                                                *
        ********************************************************************************/

        public AnimauxAlimentationActions( IWin32Window fenetreExecution, IRafraichissable conteneurObjets, Func<IList<Animal>> getAnimauxSelectionnes, Func<Site_Alimentation> getSiteSelectionne )
            : base( fenetreExecution, conteneurObjets, getAnimauxSelectionnes, getSiteSelectionne )
        {
        }

        /********************************************************************************
         * Méthodes publiques                                                           *
         ********************************************************************************/

        public void SaisirOffertsRefus( )
        {
            // The method group is handed over rather than called, so whether and with which list
            // the entry form opens is decided by the inherited helper.
            ExecutionActionSurListeObjets( SaisirOffertsRefusAction );
        }

        public void AfficherHistoriqueOffertsRefus()
        {
            ExecutionActionSurListeObjets( AfficherHistoriqueOffertsRefusAction );
        }

        public void SaisirOffertsPrevisionnels()
        {
            ExecutionActionSurListeObjets( SaisirOffertsPrevisionnelsAction );
        }

        public void AfficherEditions()
        {
            ExecutionActionSurListeObjets( AfficherEditionsAction );
        }

        public void AjouterBioControl()
        {
            ExecutionActionSurListeObjets( AjouterBioControlAction );
        }

        /********************************************************************************
         * Méthodes privées                                                             *
         ********************************************************************************/

        private void SaisirOffertsRefusAction( IList<Animal> animaux )
        {
            // Entry of offered and refused amounts is centred on the parent window, whereas the
            // history, editions and BioControl screens are centred on the screen.
            FormHelper.OuvrirFenetreModale( FormExecution, new SessionOffertsForm( GetSiteSelectionne( ), animaux ), FormStartPosition.CenterParent );
        }

        private void AfficherHistoriqueOffertsRefusAction( IList<Animal> animaux )
        {
            FormHelper.OuvrirFenetreModale( FormExecution, new DistributionsForm( GetSiteSelectionne( ), animaux ), FormStartPosition.CenterScreen );
        }

        private void SaisirOffertsPrevisionnelsAction( IList<Animal> animaux )
        {
            // Unlike the other screens, this one receives a HashSet copy. An animal listed twice
            // in the selection appears once, according to Animal's equality, and the list's order
            // is not kept.
            FormHelper.OuvrirFenetreModale( FormExecution, new OffertsPrevisionnelsForm( GetSiteSelectionne( ), new HashSet<Animal>( animaux ) ), FormStartPosition.CenterParent );
        }

        private void AfficherEditionsAction( IList<Animal> animaux )
        {
            FormHelper.OuvrirFenetreModale( FormExecution, new ConsommationsSemaineForm( GetSiteSelectionne( ), animaux ), FormStartPosition.CenterScreen );
        }

        private void AjouterBioControlAction( IList<Animal> animaux )
        {
            // The BioControl data is loaded through Gestionnaire for the selected site each time
            // the action runs, before the import form is built. The form gets that data rather
            // than the site itself.
            FormHelper.OuvrirFenetreModale( FormExecution, new ImportBioControlForm( Gestionnaire.GetDonneesBioControl( GetSiteSelectionne( ) ), animaux ), FormStartPosition.CenterScreen );
        }
    }
}
