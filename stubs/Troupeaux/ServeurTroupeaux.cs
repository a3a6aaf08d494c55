// Stand-in for the servers of the eight herd web services that Sime reads its animals and lots from
// (Aldaren for the sites "TEST", GEEL, GEEDOC, SIVOL, MARGAUB, MARGAUP, Sip for "POISSON", Gardouch for
// "ZENVERIA"). Those servers belong to the herd bases and cannot be had here. This small program answers
// the SOAP 1.1 requests that the program's WCF clients (002_sime/src/ServiceReference*, basicHttpBinding,
// XmlSerializer message contracts) send to the addresses of 002_sime/App.config, from a data file of
// herds, lots and animals.
//
// Usage: mono Troupeaux.exe [data file] [prefix]
//   defaults: troupeaux.xml beside the program, http://127.0.0.1:18730/
//
// Data file:
//   <troupeaux>
//     <service chemin="geel" espace="http://ws.geelws.ga.talbezo.fr/" version="2.3">
//       <elevage cle="GE01"> records... </elevage>
//     </service>
//   </troupeaux>
//   chemin   the path of the service's address (http://127.0.0.1:18730/geel)
//   espace   the namespace of the service's contract (its messages' wrappers)
//   cle      the herd key: the values of the request's herd parameters joined by ';', in the order the
//            request sends them (GEEDOC "titulaire;detenteur;espece", SIVOL "producteur;espece", Gardouch
//            none: cle="")
//   record   an element named after its kind (animal, lotExpe, ...) whose child elements are the fields
//            sent on the wire, as the client's data classes name them. Optional attributes:
//            entree / sortie (yyyy-MM-dd): the record is there from entree on and gone from sortie on;
//            protocole / animal: read by the operations that select on a protocol or an animal.
//
// Each operation (table OPERATIONS) selects the records of one kind of the requested herd:
//   - at the request's date parameter, or today for the operations that give the current herd, or at
//     any date for the operations that take none (zones, tanks, protocols of MARGAUP);
//   - whose filter attribute holds one of the values of the request's filter parameter;
//   - for the weighings, the last one of each requested animal at the date.
// An unknown herd gives an empty answer, as the services do; an unknown operation a SOAP fault.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace Troupeaux
{
    public static class ServeurTroupeaux
    {
        private static readonly XNamespace SOAP = "http://schemas.xmlsoap.org/soap/envelope/";

        /// <summary>Date mode: the current herd (today).</summary>
        private const string AUJOURDHUI = "*";

        private class Operation
        {
            public string Chemin, Nom, Membre, Genre, Date, Filtre, Attribut;
            public bool Dernier;

            public Operation(string chemin, string nom, string membre, string genre = null, string date = null, string filtre = null, bool dernier = false)
            {
                Chemin = chemin; Nom = nom; Membre = membre; Genre = genre; Date = date; Dernier = dernier;
                if (filtre != null)
                {
                    string[] parties = filtre.Split('=');
                    Filtre = parties[0];
                    Attribut = parties[1];
                }
            }
        }

        // service path, operation, member of the answer, kind of record, date parameter, filter "parameter=attribute"
        private static readonly Operation[] OPERATIONS =
        {
            new Operation("aldaren", "getVersion", "version"),
            new Operation("aldaren", "getAnimauxV2ByElevageId", "animauxV2", "animalV2", AUJOURDHUI),

            new Operation("gardouch", "getVersion", "Version"),
            new Operation("gardouch", "getAnimauxGardouchEncours", "animaux", "animal", AUJOURDHUI),
            new Operation("gardouch", "getAnimauxGardouchByDate", "animaux", "animal", "date"),

            new Operation("geedoc", "getVersion", "Version"),
            new Operation("geedoc", "getAnimauxByElevage", "animaux", "animal", AUJOURDHUI),
            new Operation("geedoc", "getAnimauxAtDateByElevage", "animaux", "animal", "datePresence"),
            new Operation("geedoc", "getProtocolesAtDateByElevage", "listeDefExp", "definitionExpe", "datePresence"),
            new Operation("geedoc", "getLotsExperimentauxAtDateByElevage", "lotexpe", "lotExpe", "datePresence", "codeProtocole=protocole"),
            new Operation("geedoc", "getCampagneNaisAtDateByElevage", "campagnes", "campagneNais", "datePresence"),
            new Operation("geedoc", "getCampagneReproAtDateByElevage", "campagnes", "campagneRepro", "datePresence"),
            new Operation("geedoc", "getLotsPhysiquesAtDateByElevage", "lotsphysiques", "lotPhysique", "datePresence"),

            new Operation("geel", "getVersion", "Version"),
            new Operation("geel", "getAnimauxByElevage", "animaux", "animal", AUJOURDHUI),
            new Operation("geel", "getAnimauxByElevageAtDate", "animaux", "animal", "date"),

            new Operation("margaub", "getVersion", "Version"),
            new Operation("margaub", "getAnimauxByElevage", "animaux", "animal", AUJOURDHUI),
            new Operation("margaub", "getAnimauxAtDateByElevage", "animaux", "animal", "date"),
            new Operation("margaub", "getLocalisationsAtDateByElevage", "localisations", "localisation", "date"),
            new Operation("margaub", "getLotsExperimentauxAtDateByElevage", "lotsExperimentaux", "lotExperimental", "date"),
            new Operation("margaub", "getLotsVirtuelsAtDateByElevage", "lotsVirtuels", "lotVirtuel", "date"),

            new Operation("margaup", "getVersion", "Version"),
            new Operation("margaup", "getAnimauxByElevage", "animaux", "animal", AUJOURDHUI),
            new Operation("margaup", "getAnimauxAtDateByElevage", "animaux", "animal", "date"),
            new Operation("margaup", "getProtocolesByElevage", "protocoles", "protocole"),
            new Operation("margaup", "getLotsExperimentauxByElevageProtocole", "lotsExperimentaux", "lotExperimental", null, "codeProtocole=protocole"),
            new Operation("margaup", "getLastPeseesByAnimalAtDate", "lastPesee", "pesee", "date", "numerosNation=animal", true),

            new Operation("sip", "getVersion", "Version"),
            new Operation("sip", "getAnimauxByUnite", "animaux", "animal", AUJOURDHUI),
            new Operation("sip", "getAnimauxByUniteByDate", "animaux", "animal", "date"),
            new Operation("sip", "getZonesAtElevage", "zones", "zone"),
            new Operation("sip", "getBassinsAtElevage", "zones", "bassin"),
            new Operation("sip", "getExpesByDateAtElevage", "expes", "experimentation", "date"),
            new Operation("sip", "getTestsByDateAtElevage", "tests", "test", "date"),
            new Operation("sip", "getLotsByDateAtElevage", "lots", "lot", "date"),

            new Operation("sivol", "getVersion", "Version"),
            new Operation("sivol", "getAnimauxByElevage", "animaux", "animal", AUJOURDHUI),
            new Operation("sivol", "getAnimauxAtDateByElevage", "animaux", "animal", "date"),
        };

        public static int Main(string[] args)
        {
            string fichier = args.Length > 0 ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "troupeaux.xml");
            string prefixe = args.Length > 1 ? args[1] : "http://127.0.0.1:18730/";
            XElement donnees = XDocument.Load(fichier).Root;

            HttpListener ecoute = new HttpListener();
            ecoute.Prefixes.Add(prefixe);
            ecoute.Start();
            Console.WriteLine("Services des troupeaux sur " + prefixe + " (" + fichier + ")");
            while (true)
            {
                HttpListenerContext contexte = ecoute.GetContext();
                try
                {
                    Repondre(donnees, contexte);
                }
                catch (Exception e)
                {
                    Console.WriteLine("Erreur : " + e.Message);
                }
            }
        }

        private static void Repondre(XElement donnees, HttpListenerContext contexte)
        {
            string chemin = contexte.Request.Url.AbsolutePath.Trim('/').ToLowerInvariant();
            XElement service = donnees.Elements("service").FirstOrDefault(s => (string)s.Attribute("chemin") == chemin);
            if (service == null)
            {
                Envoyer(contexte, 404, "text/plain", "Service inconnu : " + chemin);
                return;
            }

            XElement requete;
            using (StreamReader lecteur = new StreamReader(contexte.Request.InputStream, Encoding.UTF8))
            {
                requete = XDocument.Parse(lecteur.ReadToEnd()).Root.Element(SOAP + "Body").Elements().First();
            }
            string nom = requete.Name.LocalName;
            Operation operation = OPERATIONS.FirstOrDefault(o => o.Chemin == chemin && (o.Nom == nom || o.Nom + "Request" == nom));
            if (operation == null)
            {
                Console.WriteLine(chemin + " : opération inconnue " + nom);
                Envoyer(contexte, 500, "text/xml; charset=utf-8", Enveloppe(new XElement(SOAP + "Fault",
                    new XElement("faultcode", "s:Client"), new XElement("faultstring", "Opération inconnue : " + nom))));
                return;
            }

            XNamespace espace = (string)service.Attribute("espace");
            XElement reponse = new XElement(espace + (operation.Nom + "Response"));
            if (operation.Genre == null)
            {
                reponse.Add(new XElement(operation.Membre, (string)service.Attribute("version")));
            }
            else
            {
                foreach (XElement enregistrement in Selectionner(service, operation, requete))
                {
                    reponse.Add(new XElement(operation.Membre, enregistrement.Elements()));
                }
            }
            Console.WriteLine(chemin + " : " + nom + " -> " + (reponse.Elements().Count()) + " élément(s)");
            Envoyer(contexte, 200, "text/xml; charset=utf-8", Enveloppe(reponse));
        }

        /// <summary>
        /// The records of the operation's kind in the requested herd, at the requested date, matching the filter.
        /// </summary>
        private static IEnumerable<XElement> Selectionner(XElement service, Operation operation, XElement requete)
        {
            List<XElement> parametres = requete.Elements().ToList();
            DateTime? date = null;
            if (operation.Date == AUJOURDHUI)
                date = DateTime.Today;
            else if (operation.Date != null)
                date = XmlConvert.ToDateTime(parametres.First(p => p.Name.LocalName == operation.Date).Value, XmlDateTimeSerializationMode.Local).Date;
            HashSet<string> valeursFiltre = new HashSet<string>(parametres.Where(p => p.Name.LocalName == operation.Filtre).Select(p => p.Value));

            string cle = string.Join(";", parametres
                .Where(p => p.Name.LocalName != operation.Date && p.Name.LocalName != operation.Filtre)
                .Select(p => p.Value));
            XElement elevage = service.Elements("elevage").FirstOrDefault(e => (string)e.Attribute("cle") == cle);
            if (elevage == null)
                return Enumerable.Empty<XElement>();

            IEnumerable<XElement> enregistrements = elevage.Elements(operation.Genre)
                .Where(e => date == null || Present(e, date.Value))
                .Where(e => operation.Filtre == null || valeursFiltre.Contains((string)e.Attribute(operation.Attribut)));
            if (operation.Dernier)
            {
                enregistrements = enregistrements
                    .GroupBy(e => (string)e.Attribute(operation.Attribut))
                    .Select(groupe => groupe.OrderBy(e => LireDate(e, "entree")).Last());
            }
            return enregistrements;
        }

        /// <summary>
        /// There from its entry date (included) to its exit date (excluded); a missing date does not bound.
        /// </summary>
        private static bool Present(XElement enregistrement, DateTime date)
        {
            DateTime? entree = LireDate(enregistrement, "entree");
            DateTime? sortie = LireDate(enregistrement, "sortie");
            return (entree == null || entree.Value <= date) && (sortie == null || sortie.Value > date);
        }

        private static DateTime? LireDate(XElement enregistrement, string attribut)
        {
            string valeur = (string)enregistrement.Attribute(attribut);
            if (string.IsNullOrEmpty(valeur))
                return null;
            return DateTime.ParseExact(valeur, "yyyy-MM-dd", CultureInfo.InvariantCulture);
        }

        private static string Enveloppe(XElement corps)
        {
            XElement enveloppe = new XElement(SOAP + "Envelope", new XAttribute(XNamespace.Xmlns + "s", SOAP.NamespaceName),
                new XElement(SOAP + "Body", corps));
            return enveloppe.ToString(SaveOptions.DisableFormatting);
        }

        private static void Envoyer(HttpListenerContext contexte, int statut, string type, string texte)
        {
            byte[] octets = new UTF8Encoding(false).GetBytes(texte);
            contexte.Response.StatusCode = statut;
            contexte.Response.ContentType = type;
            contexte.Response.ContentLength64 = octets.Length;
            contexte.Response.OutputStream.Write(octets, 0, octets.Length);
            contexte.Response.OutputStream.Close();
        }
    }
}
