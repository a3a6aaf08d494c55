/*
 * Collects notifications for each site of the connected user, shows them in a NotificationForm,
 * and opens the matching edit form for the ones the user picks. lancerNotifications rebuilds the
 * shared list from scratch. For pharmacy managers it adds expired and soon-expired products, then
 * it adds unvalidated treatments for every user, sorts the list and hands this object to the form
 * before calling its load. traiterNotification goes the other way: the Action string set while
 * building decides which dialog opens and which type ObjetConcerne is cast to, so both methods
 * must use the same strings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using sime.commun.business;
using sime.commun.dao;
using sime.commun.form;
using sime.sanitaire.business;
using sime.sanitaire.dao;
using sime.sanitaire.form;
using aldaren.form;




namespace sime.commun.helper
{
    public class GestionnaireNotifications
    {
        /// <summary>
        /// Shared list filled by lancerNotifications and read by the form; the property returns
        /// this same list, so setting Notifications replaces what later runs clear and fill.
        /// </summary>
        private List<Notification> notifications = new List<Notification>();

        public List<Notification> Notifications
        {
            get { return notifications; }
            set { notifications = value; }
        }

        public void lancerNotifications(NotificationForm fenetre)
        {
            Cursor.Current = Cursors.WaitCursor; 
            // Cleared first so each run shows only the current state, not the previous run's
            // notifications as well.
            notifications.Clear();
            SiteDAO sdao = new SiteDAO();
            List<Site> listeSites = sdao.getSitesByUser(Gestionnaire.UtilisateurConnecte);
            
            foreach (Site site in listeSites)
            {
                //notifications liées au stock pharmacie
                if (Gestionnaire.isGestionnairePharmacie())
                {
                    // Runs only for pharmacy managers and is repeated for each site, on that
                    // site's products.
                    ProduitDAO pdao = new ProduitDAO();
                    List<Produit> liste = pdao.getProduitsBySite(site);
                    // Each filter works on its own array copy of liste and is evaluated lazily by
                    // the foreach that follows it.
                    IEnumerable<Produit> condition = liste.ToArray();
                    condition=condition.Where<Produit>(p=>
                    {
                        // A product with no expiry date is treated as expiring today, and today is
                        // not before today, so undated products never count as expired.
                        DateTime dateperemption=p.DatePeremption ?? DateTime.Today; 
                        return dateperemption.CompareTo(DateTime.Today)<0;
                    });
                    foreach(Produit p in condition)
                    {
                        int importance=Notification.TRES_IMPORTANT;
                        string titre="Produit périmé";
                        string description="Dans la pharmacie "+p.Pharmacie.Nom+", le produit "+p+" est périmé";
                        string action="PRODUIT_PERIME";
                        Notification notification=new Notification(importance,titre,description,action,p);
                        Notifications.Add(notification);
                    }

                    IEnumerable<Produit> condition1 = liste.ToArray();
                    condition1 = condition1.Where<Produit>(p =>
                    {
                        // A missing date defaults to two months ahead, outside the window, so
                        // undated products are skipped here too. The window is today up to one
                        // month ahead: a product expiring today lands here rather than among the
                        // expired, one expiring in 20 days lands here, one expiring in exactly one
                        // month does not.
                        DateTime dateperemption = p.DatePeremption ?? DateTime.Today.AddMonths(2);
                        return dateperemption.CompareTo(DateTime.Today.AddMonths(1))<0 &&!(dateperemption.CompareTo(DateTime.Today) < 0); ;
                    });
                    foreach (Produit p in condition1)
                    {
                        int importance = Notification.IMPORTANT;
                        string titre = "Produit bientôt périmé";
                        string description = "Dans la pharmacie " + p.Pharmacie.Nom + ", le produit " + p + " sera périmé dans moins d'un mois";
                        string action = "PRODUIT_BIENTOT_PERIME";
                        Notification notification = new Notification(importance, titre, description, action, p);
                        Notifications.Add(notification);
                    }
                }

                //notifications liées aux traitements
                TraitementDAO tdao = new TraitementDAO();
                // Treatment notifications are built whatever the user's role; this constructor
                // overload also takes the event location, and the description reads the animal
                // number from the treatment's Evenement.
                List<Traitement> listeTraitements=tdao.getTraitementsNonValidesBySite(site);
                foreach(Traitement t in listeTraitements)
                {
                    Notification notification = new Notification(Notification.IMPORTANT,
                        "Traitement à valider", "Traitement " + t.NomProduit + " " + t.Quantite + " " + t.UniteProdLibelle + " prévu le " + t.Date.ToShortDateString() + " pour l'animal N°" + t.Evenement.Numero_origine, 
                        t.Evenement.Localisation,"TRAITEMENT_A_VALIDER",t);
                    notifications.Add(notification);
                }
                
            }
            // Sorted with Notification's own default comparison before the form receives the list.
            notifications.Sort();
            // The form gets this object before load, so load reads the list just built.
            fenetre.GestionnaireNotifications = this;
            fenetre.load();
            Cursor.Current = Cursors.Default;
         }




        /// <summary>
        /// Builds the notifications into a new form and shows it modally only if at least one was
        /// found; load runs either way.
        /// </summary>
        public void lancerNotifications()
        {
            NotificationForm fenetre = new NotificationForm();
            lancerNotifications(fenetre);
            if(notifications.Count>0)
                fenetre.ShowDialog();
        }

        /// <summary>
        /// Works on the list passed in, whose parameter hides the field of the same name. Null
        /// entries and unknown actions are skipped, and each cast relies on the object type stored
        /// for that action. Dialogs are modal and open one after another.
        /// </summary>
        public void traiterNotification(List<Notification> notifications)
        {
            
            foreach(Notification notification in notifications)
            {
                if (notification != null)
                {
                    switch (notification.Action)
                    {
                        case "PRODUIT_PERIME":
                        case "PRODUIT_BIENTOT_PERIME":
                            {
                                Produit produit = (Produit)notification.ObjetConcerne;
                                ProduitForm fenetreProduit = new ProduitForm();
                                fenetreProduit.Produit = produit;
                                fenetreProduit.load();
                                fenetreProduit.ShowDialog();
                                break;
                            }
                        case "TRAITEMENT_A_VALIDER":
                            {
                                Traitement traitement = (Traitement)notification.ObjetConcerne;
                                TraitementForm fenetreTraitement = new TraitementForm();
                                fenetreTraitement.Traitement = traitement;
                                // The treatment form gets the creation site of the event and a
                                // visible delete button, and its title gets the animal number
                                // appended before load.
                                fenetreTraitement.SiteEnCours = traitement.Evenement.getSiteCrea();
                                fenetreTraitement.metroTextButtonSupprimer.Visible= true;
                                fenetreTraitement.Text = (fenetreTraitement.Text) + "- Animal numéro " + traitement.Evenement.Numero_origine;
                                fenetreTraitement.load();
                                fenetreTraitement.ShowDialog();
                                break;
                            }
                    }
                }
            }
        }
    }
}
