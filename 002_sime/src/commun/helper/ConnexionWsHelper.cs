/*
 * Checks and hands out clients for several web services, caching one client of each kind in a
 * static field. Each getter creates its client when the field is null and calls getVersion on it
 * as a probe. On any exception it clears the field and returns null with the exception text in
 * message; on success message is empty and the cached client is returned. isConnexionOk routes a
 * service name from the constants to the matching getter and turns the result into a bool. Because
 * every getter call probes the service again, each call costs a remote round trip even when the
 * client is cached.
 */
using System;
using System.Collections.Generic;
using sime.ServiceReferenceAldaren;
using sime.ServiceReferenceGeel;
using sime.ServiceReferenceSivol;
using sime.ServiceReferenceGeedoc;
using sime.ServiceReferenceMargauB;
using sime.ServiceReferenceMargauP;
using sime.ServiceReferencePoisson;
using sime.ServiceReferenceGardouch;

namespace sime.commun.helper
{
    class ConnexionWsHelper
    {
        /// <summary>
        /// Service names accepted by isConnexionOk. Several lead to clients with other names:
        /// MARGAUB to the bovin getter, MARGAUP to the porcin getter, and POISSON to
        /// SipServiceImplClient.
        /// </summary>
        public const String GEEDOC = "GEEDOC";
        public const String GEEL = "GEEL";
        public const String MARGAUB = "MARGAUB";
        public const String MARGAUP = "MARGAUP";
        public const String POISSON = "POISSON";
        public const String SIVOL = "SIVOL";
        public const String TEST = "TEST";
        public const String ZENVERIA = "ZENVERIA";

        public static bool testConnect = true;
        public static bool geelConnect = true;
        public static bool sivolConnect = true;
        public static bool geedocConnect = true;
        public static bool bovinConnect = true;
        public static bool porcinConnect = true;
        public static bool poissonConnect = true;
        public static bool gardouchConnect = true;

        /// <summary>
        /// Cached clients, one per service, shared by every caller of this class. A null field
        /// means no client has been built yet or the last probe failed; both the getters and
        /// isConnexionOk write these fields.
        /// </summary>
        private static AldarenServiceImplClient csic = null;
        private static GeelServiceImplClient gsic = null;
        private static SivolServiceImplClient ssic = null;
        private static GeedocServiceImplClient geedocsic = null;
        private static MargauBServiceImplClient bovinsic = null;
        private static MargauPServiceImplClient porcinsic = null;
        private static SipServiceImplClient sipsic = null;
        private static GardouchServiceImplClient gasic = null;




        /// <summary>
        /// retourne je nom de tous les web services dont on l'url et le port sont determinés
        /// </summary>
        /// <returns></returns>
        public static List<String> getListeNomWS()
        {
            // TEST stands for the Aldaren service in isConnexionOk. Every name here must have a
            // case there, or its check always fails.
            return new List<string>(){GEEL,TEST,SIVOL,GEEDOC, MARGAUB, MARGAUP,POISSON,ZENVERIA};
        }

        /// <summary>
        /// tests de connexion au webservices
        /// </summary>
        /// <param name="webServ"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        public static bool isConnexionOk(String webServ, out String message)
        {
            // This text is kept only for a name that matches no case; each known case overwrites
            // it through the getter's out parameter, with "" on success.
            message = "Le Web Service n'existe pas";
            bool status = false;
            // A switch on a string compares ordinally and case-sensitively, so "geel" falls to
            // default and returns false.
            switch (webServ)
            {
                case GEEL:
                    // The getter has already stored its result in gsic; this assignment stores the
                    // same reference again, null included.
                    gsic = getGeelService(out message);
                    if (gsic != null) status = true;
                    break;

                case TEST:
                    csic = getAldarenService(out message);
                    if (csic != null) status = true;
                    break;

                case SIVOL:
                    ssic = getSivolService(out message);
                    if (ssic != null) status = true;
                    break;


                case GEEDOC:
                    geedocsic = getGeedocService(out message);
                    if (geedocsic != null) status = true;
                    break;

                case MARGAUB:
                    bovinsic = getBovinService(out message);
                    if (bovinsic != null) status = true;
                    break;

                case MARGAUP:
                    porcinsic = getPorcinService(out message);
                    if (porcinsic != null) status = true;
                    break;

                case POISSON:
                    sipsic = getPoissonService(out message);
                    if (sipsic != null) status = true;
                    break;

                case ZENVERIA:
                    gasic = getZENVERIAService(out message);
                    if (gasic != null) status = true;
                    break;

                // Names outside the constants, null included, end here: status stays false and the
                // default message is returned.
                default: break;
            }
            return status;
        }

        #region service getters

        /// <summary>
        /// Returns the cached Aldaren client after a successful getVersion probe, or null when the
        /// probe throws. The other getters below follow the same steps with their own field.
        /// </summary>
        public static AldarenServiceImplClient getAldarenService(out String message)
        {
            message = "";
            // The client is built only when none is cached, so after a failure the next call
            // builds a new one.
            if (csic == null)
             csic = new AldarenServiceImplClient();
            try
            {
                // The returned version is not used; the call only checks that the service answers.
                string testWSDL = csic.getVersion();
            }
            catch (Exception e)
            {
                // Clearing the cache makes this call return null and keeps a failed client from
                // being reused later.
                csic = null;
                message =e.Message;
            }
            return csic;
        }

        /// <summary>
        /// retourne un objet du web service Geel, sil le web service n'est pas disponible retourn null
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        public static GeelServiceImplClient getGeelService(out String message)
        {
            message = "";
            if (gsic == null)
                gsic = new GeelServiceImplClient();
            try
            {
                string version = gsic.getVersion();
            }
            catch (Exception e)
            {
                // Example: if getVersion throws, gsic becomes null, message holds e.Message and
                // the method returns null; isConnexionOk then reports false with that text.
                gsic = null;
                message = e.Message;
            }
            return gsic;
        }

        public static SivolServiceImplClient getSivolService(out String message)
        {
            message = "";
            if (ssic == null)
                ssic = new SivolServiceImplClient();
            try
            {
                string version = ssic.getVersion();
            }
            catch (Exception e)
            {
                ssic = null;
                message = e.Message;
            }
            return ssic;
        }

        public static GeedocServiceImplClient getGeedocService(out String message)
        {
            message = "";
            if (geedocsic == null)
                geedocsic = new GeedocServiceImplClient();
            try
            {
                string version = geedocsic.getVersion();
            }
            catch (Exception e)
            {
                geedocsic = null;
                message = e.Message;
            }
            return geedocsic;
        }

        public static MargauBServiceImplClient getBovinService(out String message)
        {
            message = "";
            if (bovinsic == null)
                bovinsic = new MargauBServiceImplClient();
            try
            {
                string version = bovinsic.getVersion();
            }
            catch (Exception e)
            {
                bovinsic = null;
                message = e.Message;
            }
            return bovinsic;
        }

        public static MargauPServiceImplClient getPorcinService(out String message)
        {
            message = "";
            if (porcinsic == null)
                porcinsic = new MargauPServiceImplClient();
            try
            {
                string version = porcinsic.getVersion();
            }
            catch (Exception e)
            {
                porcinsic = null;
                message = e.Message;
            }
            return porcinsic;
        }

        public static SipServiceImplClient getPoissonService(out String message)
        {
            message = "";
            if (sipsic == null)
                sipsic = new SipServiceImplClient();
            try
            {
                string version = sipsic.getVersion();
            }
            catch (Exception e)
            {
                sipsic = null;
                message = e.Message;
            }
            return sipsic;
        }

        /// <summary>
        /// ZENVERIA maps to the Gardouch client.
        /// </summary>
        public static GardouchServiceImplClient getZENVERIAService(out String message)
        {
            // Uses the same probe-and-cache steps as the other getters. A failed probe leaves
            // gasic null until the next call builds a new client.
            message = "";
            if (gasic == null)
                gasic = new GardouchServiceImplClient();
            try
            {
                string version = gasic.getVersion();
            }
            catch (Exception e)
            {
                gasic = null;
                message = e.Message;
            }
            return gasic;
        }
        #endregion
    }
}
