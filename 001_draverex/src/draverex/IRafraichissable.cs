using System;
using System.Windows.Forms;
using MetroFramework.Forms;

namespace draverex
{
    /// <summary>
    /// Views that DraverexController updates when a linked record changes.
    /// </summary>
    public interface IRafraichissable
    {
        void refresh(DRAVEREXBusiness objet);
        void refreshNew(DRAVEREXBusiness objet);

        void refreshDelete(DRAVEREXBusiness objet);

        /// <summary>
        /// Paired with the record as link key in AJOUTE.
        /// </summary>
        String getNomObjet();
    }

}
