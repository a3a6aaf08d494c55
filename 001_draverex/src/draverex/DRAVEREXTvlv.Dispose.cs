namespace draverex
{
    #region Imports


    #endregion

    /// <summary>
    /// Class partialle.
    /// </summary>
    public partial class DRAVEREXTvlv
    {
        /// <summary>
        /// Nettoie toutes les ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources gérées doivent être supprimées, sinon false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
