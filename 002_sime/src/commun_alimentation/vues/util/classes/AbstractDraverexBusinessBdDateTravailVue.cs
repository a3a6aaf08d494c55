/*
 * Adds a working date to the business-object view. The date is set only after the base constructor
 * has run, so while that constructor calls GetObjetCharge, DateTravail still holds
 * default(DateTime).
 */
using sime.alimentation.enums;
using sime.commun_alimentation.draverex;
using sime.commun_alimentation.vues.util.interfaces;
using System;

namespace sime.commun_alimentation.vues.util.classes
{
    public abstract class AbstractDraverexBusinessBdDateTravailVue : AbstractDraverexBusinessBdVue
    {
        public DateTime DateTravail { get; set; }

        public AbstractDraverexBusinessBdDateTravailVue(DRAVEREXBusinessBD draverexBusinessBD, DateTime dateTravail, bool hasModeVisualisation = false, EnumModeAffichage modeAffichage = EnumModeAffichage.visualisation) : base(draverexBusinessBD, hasModeVisualisation, modeAffichage)
        {
            // Assigned after the base constructor; subclasses reading DateTravail during base
            // construction see default(DateTime).
            DateTravail = dateTravail;
        }
    }
}
