/*
 * Abstract link between a Site_Alimentation and any DRAVEREXBusinessBD element, whose icon and
 * form come from the linked element. Two links are equal when their site and element are equal,
 * whatever their Id. The hash combines the same two values, so a set of links holds one entry per
 * site and element pair.
 */
using sime.commun.helper;
using sime.commun_alimentation.form;
using sime.commun_alimentation.draverex;
using System.Linq.Expressions;
using sime.commun_alimentation;

namespace sime.commun_alimentation.business
{
    public abstract class AbstractLienSiteElement : DRAVEREXBusinessBD
    {
        public static string CHAMP_SITE = Utilitaire.GetPropertyName<AbstractLienSiteElement, Site_Alimentation>(s => s.Site);
        private Site_Alimentation site;
        private DRAVEREXBusinessBD element;

        /// <summary>
        /// Reads Element on each call, so Element must be set before the icon or form is requested.
        /// </summary>
        public override int Icon
        {
            get { return Element.Icon; }
        }

        public override DraverexBusinessBdForm Form
        {
            get { return Element.Form; }
        }

        public virtual Site_Alimentation Site
        {
            get { return site; }
            set { site = value; }
        }

        public virtual DRAVEREXBusinessBD Element
        {
            get { return element; }
            set { element = value; }
        }

        public AbstractLienSiteElement()
        {
        }

        /// <summary>
        /// New links start with Id 0.
        /// </summary>
        public AbstractLienSiteElement(Site_Alimentation site, DRAVEREXBusinessBD element) : this(0, site, element)
        {
        }

        public AbstractLienSiteElement(int id, Site_Alimentation site, DRAVEREXBusinessBD element)
        {
            Id = id;
            Site = site;
            Element = element;
        }

        public override bool Equals(object obj)
        {
            AbstractLienSiteElement paramSite = obj as AbstractLienSiteElement;
            return !ReferenceEquals(null, paramSite) && Equals(Site, paramSite.Site) && Equals(Element, paramSite.Element);
        }

        public override int GetHashCode()
        {
            int hash = Utilitaire.HASHING_BASE;
            // Uses the same multiply-and-XOR combination as the ingredient classes, with 0 for a
            // null site or element.
            hash = hash * 16777619 ^ (ReferenceEquals(null, Site) ? 0 : Site.GetHashCode());
            hash = hash * 16777619 ^ (ReferenceEquals(null, Element) ? 0 : Element.GetHashCode());
            return hash;
        }

        public override string ToString()
        {
            return Element.ToString();
        }
    }
}
