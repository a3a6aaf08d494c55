using sime.alimentation.business.aliment;
using sime.alimentation.business.caracteristique;
using sime.alimentation.vues.caracteristique;
using sime.commun.helper;
using System.Windows.Forms;

namespace sime.alimentation.form.caracteristique
{
    /// <summary>
    /// Fenêtre d'affichage de l'historique des valeurs d'une caractéristique spécifique
    /// associée à un aliment.
    /// </summary>
    public partial class HistoriqueCaracteristiqueForm : MetroFramework.Forms.MetroForm
    {
        /// <summary>Vue associée à la fenêtre d'affichage.</summary>
        private HistoriqueCaracteristiqueVue vue = null;

        /// <summary>
        /// Constructeur.
        /// </summary>
        /// <param name="aliment">aliment pour lequel l'historique de la caractéristique doit être affiché.</param>
        /// <param name="caracteristique">caractéristique pour laquelle l'historique doit être affiché.</param>
        public HistoriqueCaracteristiqueForm(Aliment aliment, Caracteristique caracteristique)
        {
            // initialisation des composants graphiques
            InitializeComponent();

            // création de la vue
            vue = new HistoriqueCaracteristiqueVue(aliment, caracteristique);

            // affichage des informations disponibles
            labelLibelleAliment.Text = aliment.ToString();
            // Both labels show the objects' ToString output. The constructor uses aliment and
            // caracteristique without any check, so a null argument fails here.
            labelLibelleCaracteristique.Text = caracteristique.ToString();

            // affichage des valeurs de la caractéristique
            InitHistorique();
        }

        /// <summary>
        /// Initialiser la liste permettant d'afficher l'historique.
        /// </summary>
        private void InitHistorique()
        {
            // configurer la colonne date de l'échantillon
            BrightIdeasSoftware.OLVColumn colonneDateEchantillon = new BrightIdeasSoftware.OLVColumn();
            // Deriving AspectName from a lambda rather than a literal keeps the column tied to the
            // property when it is renamed. Every column is typed as string, so it shows and sorts
            // the text labels.
            colonneDateEchantillon.AspectName = Utilitaire.GetPropertyName<IValeurCaracteristique, string>(v => v.LibelleDateValeur);
            colonneDateEchantillon.Text = "Date échantillon";

            // configurer la colonne élément
            BrightIdeasSoftware.OLVColumn colonneElement = new BrightIdeasSoftware.OLVColumn();
            colonneElement.AspectName = Utilitaire.GetPropertyName<IValeurCaracteristique, string>(v => v.LibelleTypeElement);
            colonneElement.Text = "Élement";

            // Adds the column for the element's date, placed after the element column; it's passed
            // in the same order to InitObjectListView below.
            BrightIdeasSoftware.OLVColumn colonneDateEnvoiElement = new BrightIdeasSoftware.OLVColumn();
            colonneDateEnvoiElement.AspectName = Utilitaire.GetPropertyName<IValeurCaracteristique, string>(v => v.LibelleDateElement);
            colonneDateEnvoiElement.Text = "Date élément";

            // configurer la colonne valeur
            BrightIdeasSoftware.OLVColumn colonneValeur = new BrightIdeasSoftware.OLVColumn();
            // The value is bound as a string. Sorting on this column therefore compares text, not
            // numbers.
            colonneValeur.AspectName = Utilitaire.GetPropertyName<IValeurCaracteristique, string>(v => v.Valeur);
            colonneValeur.Text = "Valeur";

            // configurer la colonne commentaire
            BrightIdeasSoftware.OLVColumn colonneCommentaire = new BrightIdeasSoftware.OLVColumn();
            colonneCommentaire.AspectName = Utilitaire.GetPropertyName<IValeurCaracteristique, string>(v => v.Commentaire);
            colonneCommentaire.Text = "Commentaire";

            // configurer l'affichage de la liste
            FormHelper.InitObjectListView(olvHistorique, vue.GetValeursCaracteristiques(),
                colonneDateEchantillon, colonneElement, colonneDateEnvoiElement, colonneValeur, colonneCommentaire);

            // trier la liste par date d'échantillon
            olvHistorique.Sort(colonneDateEchantillon, SortOrder.Descending);
        }
    }
}
