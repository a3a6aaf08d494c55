/*
 * Creates and keeps one static web-service client for each of eight public keys. IsConnexionOk
 * maps a key to its private Get*Service method. That method reuses the stored client or builds a
 * new one. When the environment object obtained from SpringHelper reports PROD, it also points the
 * client's endpoint at an address built from the shared template and that service's bus name. The
 * static constructor runs IsConnexionOk over GetListeNomWS, so every client has been attempted
 * before any member of the class is first used. Callers read the results through the Ws*
 * properties and can call IsConnexionOk again to retry one key and get an error message.
 */
using System;
using System.Collections.Generic;

using System.ServiceModel;
using draverex;
using sime.ServiceReferenceGeedoc;
using sime.ServiceReferenceGeel;
using sime.ServiceReferenceMargauB;
using sime.ServiceReferenceMargauP;
using sime.ServiceReferencePoisson;
using sime.ServiceReferenceSivol;
using sime.ServiceReferenceAldaren;
using sime.ServiceReferenceGardouch;
namespace sime.commun_alimentation.helper
{
    /// <summary>
    /// Classe qui crée les connexions aux web services
    /// </summary>
    public class ConnexionWsHelper_Alimentation
    {
        /// <summary>
        /// Public keys accepted by IsConnexionOk and returned by GetListeNomWS; the switch compares
        /// them exactly, so a caller must pass these values with the same case.
        /// </summary>
        public const string GEEDOC = "GEEDOC";
        public const string GEEL = "GEEL";
        public const string MARGAUB = "MARGAUB";
        public const string MARGAUP = "MARGAUP";
        public const string POISSON = "POISSON";
        public const string SIVOL = "SIVOL";
        public const string TEST = "TEST";
        public const string ZENVERIA = "ZENVERIA";

        /// <summary>
        /// These names are the path segments on the service bus and must match the names exposed
        /// there; several differ from the public key, for example POISSON uses SipServiceImpl, TEST
        /// uses AldarenServiceImpl and ZENVERIA uses GardouchServiceImpl.
        /// </summary>
        private const string GEEDOC_SERVICE_IMPL = "GeedocServiceImpl";
        private const string GEEL_SERVICE_IMPL = "GeelServiceImpl";
        private const string MARGAUB_SERVICE_IMPL = "MargauBServiceImpl";
        private const string MARGAUP_SERVICE_IMPL = "MargauPServiceImpl";
        private const string POISSON_SERVICE_IMPL = "SipServiceImpl";
        private const string SIVOL_SERVICE_IMPL = "SivolServiceImpl";
        private const string TEST_SERVICE_IMPL = "AldarenServiceImpl";
        private const string ZENVERIA_SERVICE_IMPL = "GardouchServiceImpl";

        /// <summary>
        /// Template with a single {0} placeholder that the EndpointAddressProd* properties fill
        /// with one of the service-bus names above; it is read only on the PROD branch of the
        /// Get*Service methods.
        /// </summary>
        private const String URL_PETALS_PROD = "http://203.0.113.10:8084/petals/services/{0}?wsdl";

        /// <summary>
        /// Each read formats a new string; for GEEDOC the placeholder becomes GeedocServiceImpl,
        /// while the POISSON property below substitutes SipServiceImpl rather than the key.
        /// </summary>
        private static String EndpointAddressProdGeedoc
        {
            get { return String.Format(ConnexionWsHelper_Alimentation.URL_PETALS_PROD, GEEDOC_SERVICE_IMPL); }
        }
        private static String EndpointAddressProdGeel
        {
            get { return String.Format(ConnexionWsHelper_Alimentation.URL_PETALS_PROD, GEEL_SERVICE_IMPL); }
        }
        private static String EndpointAddressProdMargauB
        {
            get { return String.Format(ConnexionWsHelper_Alimentation.URL_PETALS_PROD, MARGAUB_SERVICE_IMPL); }
        }
        private static String EndpointAddressProdMargauP
        {
            get { return String.Format(ConnexionWsHelper_Alimentation.URL_PETALS_PROD, MARGAUP_SERVICE_IMPL); }
        }
        private static String EndpointAddressProdPoisson
        {
            get { return String.Format(ConnexionWsHelper_Alimentation.URL_PETALS_PROD, POISSON_SERVICE_IMPL); }
        }
        private static String EndpointAddressProdSivol
        {
            get { return String.Format(ConnexionWsHelper_Alimentation.URL_PETALS_PROD, SIVOL_SERVICE_IMPL); }
        }
        private static String EndpointAddressProdTest
        {
            get { return String.Format(ConnexionWsHelper_Alimentation.URL_PETALS_PROD, TEST_SERVICE_IMPL); }
        }
        private static String EndpointAddressProdZenveria
        {
            get { return String.Format(ConnexionWsHelper_Alimentation.URL_PETALS_PROD, ZENVERIA_SERVICE_IMPL); }
        }

        /// <summary>
        /// Backing fields shared by the whole process; the Get*Service methods read them to decide
        /// whether to build a client and write them on success or failure, so each holds the
        /// outcome of the last setup for its service.
        /// </summary>
        private static GeedocServiceImplClient wsGeedoc;
        private static GeelServiceImplClient wsGeel;
        private static MargauBServiceImplClient wsMargauB;
        private static MargauPServiceImplClient wsMargauP;
        private static SipServiceImplClient wsPoisson;
        private static SivolServiceImplClient wsSivol;
        private static AldarenServiceImplClient wsTest;
        private static GardouchServiceImplClient wsZenveria;

        /// <summary>
        /// Resolved once from SpringHelper under the name env and cast to DRAVEREXEnvironnement; as
        /// a static field initializer it runs before the static constructor body, so env is already
        /// set when the loop below reaches the PROD checks.
        /// </summary>
        private static DRAVEREXEnvironnement env = (DRAVEREXEnvironnement)commun.helper.SpringHelper.GetObject("env");
        /// <summary>
        /// The clients of every service are made when the class is first used (IsConnexionOk).
        /// </summary>
        static ConnexionWsHelper_Alimentation()
        {
            // Exists only to satisfy the out parameter; the messages from this startup pass are
            // dropped.
            string message;
            // Tries all eight names in list order and ignores the returned flags, so a failure at
            // startup shows only as a null property until a later IsConnexionOk call for that
            // name.
            foreach (string nomWS in GetListeNomWS())
                IsConnexionOk(nomWS, out message);
        }

        /// <summary>
        /// Assigned only inside this class, through IsConnexionOk or the Get*Service methods; it
        /// goes back to null after a failed connection.
        /// </summary>
        public static GeedocServiceImplClient WsGeedoc { get => wsGeedoc; private set => wsGeedoc = value; }
        public static GeelServiceImplClient WsGeel { get => wsGeel; private set => wsGeel = value; }
        public static MargauBServiceImplClient WsMargauB { get => wsMargauB; private set => wsMargauB = value; }
        public static MargauPServiceImplClient WsMargauP { get => wsMargauP; private set => wsMargauP = value; }
        public static SipServiceImplClient WsPoisson { get => wsPoisson; private set => wsPoisson = value; }
        public static SivolServiceImplClient WsSivol { get => wsSivol; private set => wsSivol = value; }
        public static AldarenServiceImplClient WsTest { get => wsTest; private set => wsTest = value; }
        public static GardouchServiceImplClient WsZenveria { get => wsZenveria; private set => wsZenveria = value; }

        /// <summary>
        /// Builds a new list on every call with the eight keys in a fixed order, so a caller may
        /// change the returned list without affecting this class or the startup loop.
        /// </summary>
        public static List<string> GetListeNomWS()
        {
            List<string> li = new List<string>();
            li.Add(GEEDOC);
            li.Add(GEEL);
            li.Add(MARGAUB);
            li.Add(MARGAUP);
            li.Add(POISSON);
            li.Add(SIVOL);
            li.Add(TEST);
            li.Add(ZENVERIA);

            return li;
        }

        /// <summary>
        /// Dispatches by key to the matching Get*Service method, stores its result in the property
        /// and returns true when a client is held; no request is sent to the remote service here,
        /// so true only means the client object exists and its address step did not throw.
        /// </summary>
        public static bool IsConnexionOk(string webServ, out string message)
        {
            // This default survives only when no case matches; every Get*Service call overwrites
            // it, with an empty string on success or the exception text on failure.
            message = "Le Web Service n'existe pas";
            bool connexionValide = false;

            // The string switch uses exact, case-sensitive comparison: IsConnexionOk("geel", out
            // m) matches nothing, returns false and leaves m as the default text, whereas "GEEL"
            // reaches GetGeelService.
            switch (webServ)
            {
                case GEEDOC:
                    WsGeedoc = GetGeedocService(out message);
                    connexionValide = (WsGeedoc != null);
                    break;
                case GEEL:
                    WsGeel = GetGeelService(out message);
                    connexionValide = (WsGeel != null);
                    break;
                case MARGAUB:
                    WsMargauB = GetMargauBService(out message);
                    connexionValide = (WsMargauB != null);
                    break;
                case MARGAUP:
                    WsMargauP = GetMargauPService(out message);
                    connexionValide = (WsMargauP != null);
                    break;
                case POISSON:
                    WsPoisson = GetPoissonService(out message);
                    connexionValide = (WsPoisson != null);
                    break;
                case SIVOL:
                    WsSivol = GetSivolService(out message);
                    connexionValide = (WsSivol != null);
                    break;
                case TEST:
                    WsTest = GetTestService(out message);
                    connexionValide = (WsTest != null);
                    break;
                case ZENVERIA:
                    WsZenveria = GetZenveriaService(out message);
                    connexionValide = (WsZenveria != null);
                    break;
            }


            return connexionValide;

        }

        /// <summary>
        /// Récupère le service qui mène à geedoc.
        /// </summary>
        /// <param name="message">message d'erreur si soucis avec le web service</param>
        /// <returns>GeedocServiceImplClient</returns>
        private static GeedocServiceImplClient GetGeedocService(out String message)
        {
            // Cleared first so a successful call hands IsConnexionOk an empty message instead of
            // the earlier default.
            message = "";

            // An existing client is reused and only reconfigured; a new one is built on the first
            // call or after a failure has cleared the field.
            if (WsGeedoc == null)
                WsGeedoc = new GeedocServiceImplClient();

            // The try covers reading the environment and setting the PROD address; an exception
            // there becomes a null result plus its message instead of propagating to
            // IsConnexionOk.
            try
            {
                // Outside PROD the client keeps the endpoint address it was constructed with; in
                // PROD the address is replaced on every call, even for a reused client.
                if (env.SoftwareEnvironment == SoftwareEnvironment.PROD)
                {
                    WsGeedoc.Endpoint.Address = new EndpointAddress(ConnexionWsHelper_Alimentation.EndpointAddressProdGeedoc);
                }
            }
            catch (Exception e)
            {
                // Clearing the field makes IsConnexionOk report false and forces the next call to
                // construct a new client.
                WsGeedoc = null;
                message = e.Message;
            }

            return WsGeedoc;
        }

        /// <summary>
        /// Récupère le service qui mène à geel.
        /// </summary>
        /// <param name="message">message d'erreur si soucis avec le web service</param>
        /// <returns>GeelServiceImplClient</returns>
        private static GeelServiceImplClient GetGeelService(out String message)
        {
            message = "";

            // Same reuse rule as for Geedoc: the stored client is kept across calls and only
            // replaced after it was set to null.
            if (WsGeel == null)
                WsGeel = new GeelServiceImplClient();

            try
            {
                if (env.SoftwareEnvironment == SoftwareEnvironment.PROD)
                {
                    // EndpointAddressProdGeel fills the template with GeelServiceImpl.
                    WsGeel.Endpoint.Address = new EndpointAddress(ConnexionWsHelper_Alimentation.EndpointAddressProdGeel);
                }
            }
            catch (Exception e)
            {
                WsGeel = null;
                message = e.Message;
            }

            return WsGeel;
        }

        /// <summary>
        /// Récupère le service qui mène à l'entité MARGAUB.
        /// </summary>
        /// <param name="message">message d'erreur si soucis avec le web service</param>
        /// <returns>MargauBServiceImplClient</returns>
        private static MargauBServiceImplClient GetMargauBService(out String message)
        {
            message = "";

            if (WsMargauB == null)
                WsMargauB = new MargauBServiceImplClient();

            try
            {
                if (env.SoftwareEnvironment == SoftwareEnvironment.PROD)
                {
                    // MARGAUB is sent to the mixed-case bus name MargauBServiceImpl, so the key
                    // and the path segment differ in case.
                    WsMargauB.Endpoint.Address = new EndpointAddress(ConnexionWsHelper_Alimentation.EndpointAddressProdMargauB);
                }
            }
            catch (Exception e)
            {
                WsMargauB = null;
                message = e.Message;
            }

            return WsMargauB;
        }

        /// <summary>
        /// Récupère le service qui mène à l'entité MARGAUP.
        /// </summary>
        /// <param name="message">message d'erreur si soucis avec le web service</param>
        /// <returns>MargauPServiceImplClient</returns>
        private static MargauPServiceImplClient GetMargauPService(out String message)
        {
            message = "";

            if (WsMargauP == null)
                WsMargauP = new MargauPServiceImplClient();

            try
            {
                if (env.SoftwareEnvironment == SoftwareEnvironment.PROD)
                {
                    // Likewise MargauPServiceImpl is substituted for the MARGAUP key.
                    WsMargauP.Endpoint.Address = new EndpointAddress(ConnexionWsHelper_Alimentation.EndpointAddressProdMargauP);
                }
            }
            catch (Exception e)
            {
                WsMargauP = null;
                message = e.Message;
            }

            return WsMargauP;
        }

        /// <summary>
        /// Récupère le service qui mène à l'entité POISSON.
        /// </summary>
        /// <param name="message">message d'erreur si soucis avec le web service</param>
        /// <returns>SipServiceImplClient</returns>
        private static SipServiceImplClient GetPoissonService(out String message)
        {
            message = "";

            if (WsPoisson == null)
                WsPoisson = new SipServiceImplClient();

            try
            {
                if (env.SoftwareEnvironment == SoftwareEnvironment.PROD)
                {
                    WsPoisson.Endpoint.Address = new EndpointAddress(ConnexionWsHelper_Alimentation.EndpointAddressProdPoisson);
                }
            }
            catch (Exception e)
            {
                // A failure here clears WsPoisson as well, because the property setter writes
                // straight to the shared static field.
                WsPoisson = null;
                message = e.Message;
            }

            return WsPoisson;
        }

        /// <summary>
        /// Récupère le service qui mène à l'entité SIVOL.
        /// </summary>
        /// <param name="message">message d'erreur si soucis avec le web service</param>
        /// <returns>SivolServiceImplClient</returns>
        private static SivolServiceImplClient GetSivolService(out String message)
        {
            message = "";

            if (WsSivol == null)
                WsSivol = new SivolServiceImplClient();

            try
            {
                // SoftwareEnvironment is read on each call rather than cached here, so the PROD
                // check follows whatever value env holds at that moment.
                if (env.SoftwareEnvironment == SoftwareEnvironment.PROD)
                {
                    WsSivol.Endpoint.Address = new EndpointAddress(ConnexionWsHelper_Alimentation.EndpointAddressProdSivol);
                }
            }
            catch (Exception e)
            {
                WsSivol = null;
                message = e.Message;
            }

            return WsSivol;
        }

        /// <summary>
        /// Récupère le service qui mène à l'entité TEST.
        /// </summary>
        /// <param name="message">message d'erreur si soucis avec le web service</param>
        /// <returns>AldarenServiceImplClient</returns>
        private static AldarenServiceImplClient GetTestService(out String message)
        {
            message = "";

            // For TEST the client type is AldarenServiceImplClient; reuse and reset follow the
            // same rules as the other services.
            if (WsTest == null)
                WsTest = new AldarenServiceImplClient();

            try
            {
                if (env.SoftwareEnvironment == SoftwareEnvironment.PROD)
                {
                    WsTest.Endpoint.Address = new EndpointAddress(ConnexionWsHelper_Alimentation.EndpointAddressProdTest);
                }
            }
            catch (Exception e)
            {
                // The exception text is what IsConnexionOk passes back to its caller unchanged.
                WsTest = null;
                message = e.Message;
            }

            return WsTest;
        }

        /// <summary>
        /// Récupère le service qui mène au zenveria.
        /// </summary>
        /// <param name="message">message d'erreur si soucis avec le web service</param>
        /// <returns>GardouchServiceImplClient</returns>
        private static GardouchServiceImplClient GetZenveriaService(out String message)
        {
            message = "";

            // Last key in GetListeNomWS, so at startup this client is set up after the other
            // seven.
            if (WsZenveria == null)
                WsZenveria = new GardouchServiceImplClient();

            try
            {
                if (env.SoftwareEnvironment == SoftwareEnvironment.PROD)
                {
                    WsZenveria.Endpoint.Address = new EndpointAddress(ConnexionWsHelper_Alimentation.EndpointAddressProdZenveria);
                }
            }
            catch (Exception e)
            {
                WsZenveria = null;
                message = e.Message;
            }

            // Returns the stored field, so the caller receives either the configured client or
            // null when the try failed.
            return WsZenveria;
        }
    }
}
