/*
 * Abstract base for distribution sessions that extends DRAVEREXBusinessBD with a site and a date,
 * which subclasses set through the protected constructor or the virtual properties.
 */
using sime;
using sime.commun_alimentation.business;
using sime.commun_alimentation.draverex;
using System;

namespace sime.alimentation.business.distribution.session
{
    public abstract class AbstractSessionDistribution : DRAVEREXBusinessBD
    {
        #region Property

        public virtual Site_Alimentation Site { get; set; }
        public virtual DateTime Date { get; set; }

        #endregion

        #region Constructors

        protected AbstractSessionDistribution() { }

        /// <summary>
        /// Assigns both values as given, with no null or range checks on the site or the date.
        /// </summary>
        protected AbstractSessionDistribution(Site_Alimentation site, DateTime date) {
            Site = site;
            Date = date;
        }
	
    	#endregion

    }
}
