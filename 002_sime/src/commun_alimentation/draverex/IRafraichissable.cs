using System.Windows.Forms;

namespace sime.commun_alimentation.draverex {
    /// <summary>
    /// Windows refreshed after an object is edited, created or deleted.
    /// </summary>
    public interface IRafraichissable {
        /// <summary>
        /// Raffraichit la fenêtre avec les valeurs de l'objet
        /// </summary>
        void refresh(DRAVEREXBusiness objet);
        /// <summary>
        /// Called when the object has just been created.
        /// </summary>
        void refreshNew(DRAVEREXBusiness objet);
        /// <summary>
        /// Called when the object has just been deleted.
        /// </summary>
        void refreshDelete(DRAVEREXBusiness objet);
    }
}
