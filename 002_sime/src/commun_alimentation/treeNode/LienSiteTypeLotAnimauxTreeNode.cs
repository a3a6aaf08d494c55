/*
 * Tree node for one site and animal-type link, whose child nodes are lots of animals of type
 * TypeNoeudFils. It takes its label from the type's plural name and loads its children through the
 * tree view's Vue.
 */
using System.Collections.Generic;
using sime.commun_alimentation.business.animal;
using sime.commun_alimentation.business.lot;
using sime.commun_alimentation.business;
using System.Linq;
using sime.commun_alimentation.form;

namespace sime.commun_alimentation.treeNode
{
    public class LienSiteTypeLotAnimauxTreeNode<TypeNoeudFils> : AbstractDraverexTreeNodeBusinessAvecListeEtFils<LienSiteTypeEntiteAnimal, TypeNoeudFils, AbstractLotAnimaux>, ILienSiteTypeLotAnimauxTreeNode where TypeNoeudFils : AbstractLotAnimauxTreeNode, new()
    {
        protected override string Label
        {
            // An empty label is used when the link or its animal type is missing.
            get { return ObjetLie != null && ObjetLie.TypeEntiteAnimal != null ? ObjetLie.TypeEntiteAnimal.LibellePluriel : ""; }
        }

        public IAbstractAnimauxParLotsTvlv AnimauxTvlv
        {
            get { return DraverexTvlv as IAbstractAnimauxParLotsTvlv; }
        }

        public LienSiteTypeLotAnimauxTreeNode()
            : base()
        {

        }


        protected override IList<AbstractLotAnimaux> GetObjetsNoeudsFils()
        {
            // Requires the node's tree view to implement IAbstractAnimauxParLotsTvlv, since
            // AnimauxTvlv is null otherwise.
            return AnimauxTvlv.Vue.GetLotsAnimaux(ObjetLie).ToList();
        }

    }
}
