/*
 * Deletable list of species. The rows are re-read from the species service each time Objets is
 * read. The service decides whether a species can be deleted and carries out the deletion, and
 * this class only supplies the French description used in messages.
 */
using sime.commun_alimentation.business;
using sime.commun_alimentation.services;
using sime.commun_alimentation.vues.util.classes;
using System;
using System.Collections.Generic;

namespace sime.commun_alimentation.vues.business.liste
{
    public class ListeEspecesVue : AbstractListeAvecSuppressionVue<Espece_Alimentation>
    {
        private IEspeceService especeService = ServicesCommun.GetEspeceService();

        public override IEnumerable<Espece_Alimentation> Objets
        {
            get { return especeService.GetEspeces(); }
        }

        public ListeEspecesVue(DateTime dateTravail, bool utiliserDateTravail = true)
            : base(dateTravail, utiliserDateTravail)
        {
        }

        public override bool IsSuppressionPossible(Espece_Alimentation espece, out string message)
        {
            return especeService.IsSuppressionPossible(espece, out message);
        }
        public override string GetDescription(Espece_Alimentation espece)
        {
            // Example: a species whose ToString is "Bovin" gives l'espèce "Bovin".
            return "l'espèce \"" + espece.ToString() + "\"";
        }
        public override void Supprimer(Espece_Alimentation espece)
        {
            especeService.Supprimer(espece);
        }
    }
}
