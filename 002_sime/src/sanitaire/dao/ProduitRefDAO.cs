using draverex;
using sime.commun.business;
using sime.sanitaire.business;
using System.Collections.Generic;
using System.Windows.Forms;

namespace sime.sanitaire.dao
{
    /// <summary>
    /// Data access for reference products; deletion is blocked while products use them.
    /// </summary>
    public class ProduitRefDAO : SuperSanitaireDao
   {
       /// <summary>
       /// Récupère tous les produits de la table ProdRef liés au site passé en paramètres.
       /// </summary>
       public List<ProduitRef> getProduitRefsBySite(Site site)
       {
           return aldarenDao.getProduitRefBySite(site);
       }

       /// <summary>
       /// Objects that are not ProduitRef are silently ignored.
       /// </summary>
       public override void delete(object objet)
       {
           ProduitRef produitRef = objet as ProduitRef;
           if (produitRef != null)
           {
               //Dependance Produit - Produit Reference
               ProduitDAO produitDAO = new ProduitDAO();
               List<Produit> listeProduit = produitDAO.getProduitsByProdRef(produitRef);

               // Any product built on this reference blocks deletion and stops here before
               // anything is removed.
               if (listeProduit.Count > 0)
               {
                   MessageBox.Show(
                       "Ce produit de référence est utilisé.",
                       "Suppression impossible",
                       MessageBoxButtons.OK, MessageBoxIcon.Error);
                   return;
               }

               //Suppression des anciennes substances liees
               SubstanceDAO substanceDAO = new SubstanceDAO();
               //Recup des substances
               List<Substance> listeSubstance = substanceDAO.getSubstanceByProdRef((ProduitRef)objet);
               //Suppression 
               foreach (Substance substance in listeSubstance)
               {
                   // Linked substances are removed first without a refresh, so only the final
                   // delete refreshes the display.
                   substanceDAO.deleteSansRefresh(substance);
               }

               //Suppression du produit de référence
               aldarenDao.delete(objet);
               //Refresh
               DraverexController.refreshDelete(objet);
           }
       }
    }
}
