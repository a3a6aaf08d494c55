using System.Windows.Forms;
using sime.sanitaire.form;

namespace sime.commun.form
{
    /// <summary>
    /// Modules sanitaires dont l'arbre part des sites de l'utilisateur (SiteTreeNode,
    /// SiteHistoTreeNode), ajoutés au menu Sanitaire selon les rôles.
    /// </summary>
    public partial class SimePrincipal
    {
        partial void AjouterModulesSites(ToolStripMenuItem menu, bool responsable, bool animalier, bool pharmacie, bool hopital)
        {
            AjouterModuleSanitaire(menu, "Utilisateurs et rôles par site", typeof(PersonneTvlv), responsable);
            AjouterModuleSanitaire(menu, "Suivi sanitaire", typeof(SuiviSanitaireTvlv), animalier);
            AjouterModuleSanitaire(menu, "Statut sanitaire des élevages", typeof(SuiviSanitaireElevageTvlv), animalier);
            AjouterModuleSanitaire(menu, "Historique des évènements", typeof(HistoEvenementsTvLv), animalier);
            AjouterModuleSanitaire(menu, "Pharmacies", typeof(PharmacieTvlv), pharmacie);
            AjouterModuleSanitaire(menu, "Hôpital", typeof(HopitalTvlv), hopital);
        }
    }
}
