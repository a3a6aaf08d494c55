/*
 * Declares one call that returns a data manager for a site and hands back four import settings
 * through out parameters.
 */
using System;
using sime.alimentation.dao.imports.biocontrol;
using sime.commun_alimentation.business;

namespace sime.alimentation.services.imports
{
    public interface IBioControlService
    {
        IBioControlGestionnaireDonnees GetGestionnaireDonnees(Site_Alimentation site, out bool isOffertsRefus,
            out DateTime dateDebutImport, out DateTime heureDebutJournee, out bool isSauvegardeJPlus2);
    }
}
