/*
 * List of window rights with deletion support, in which listing, deletion checks and deletion are
 * all delegated to IDroitsFenetreService.
 */
using sime.commun_alimentation.vues.util.classes;
using sime.commun_alimentation.services;
using System;
using System.Collections.Generic;
using sime.commun_alimentation.business;

namespace sime.commun_alimentation.vues.business.liste
{
    public class ListeDroitsFenetresVue : AbstractListeAvecSuppressionVue<DroitsFenetre>
    {

        protected IDroitsFenetreService droitsFenetreService;

        public override IEnumerable<DroitsFenetre> Objets
        {
            // Queried from the service on every read, with nothing kept between reads.
            get { return droitsFenetreService.GetDroitsFenetres(); }
        }

        public ListeDroitsFenetresVue(DateTime dateTravail, bool utiliserDateTravail = true)
            : base(dateTravail, utiliserDateTravail)
        {
            if (Program.IsRunning)
            {
                droitsFenetreService = ServicesCommun.GetDroitsFenetreService();
            }
        }

        public override bool IsSuppressionPossible(DroitsFenetre droitsFenetre, out string message)
        {
            // The service decides, and on refusal its message is returned through the out
            // parameter.
            return droitsFenetreService.IsSuppressionPossible(droitsFenetre, out message);
        }

        public override String GetDescription(DroitsFenetre droitsFenetre)
        {
            // For window W and role R this gives: les droits pour la fenêtre "W" et le rôle "R";
            // both Fenetre and Role must be non-null.
            return "les droits pour la fenêtre \"" + droitsFenetre.Fenetre.ToString() + "\" et le rôle \"" + droitsFenetre.Role.ToString() + "\"";
        }

        public override void Supprimer(DroitsFenetre droitsFenetre)
        {
            droitsFenetreService.Supprimer(droitsFenetre);
        }
    }
}
