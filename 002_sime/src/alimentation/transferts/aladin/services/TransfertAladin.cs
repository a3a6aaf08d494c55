/*
 * Imports a livestock feeding dataset from an Aladin database into the application's feeding
 * model. A settings workbook (Excel) defines the units, characteristic categories,
 * characteristics, discrete values and food categories, and the constructor runs the whole import
 * in a fixed order. It reads the workbook into in-memory dictionaries, then, depending on flags on
 * the form, saves those settings, builds foods from T_ALIMENT and T_ALIRC, builds offer and
 * refusal sessions from T_ANIALI, and builds regimes with experimental lots and periods from
 * T_REGIME, T_REGALI, T_EXPPER and T_EXPPRED. The steps share state held in fields: mapAliments is
 * filled only by CreerAliments and then read by the distribution and regime steps, so those two
 * steps need CreerAliments to run in the same instance. Each step wraps failures in an Exception
 * whose message names the table or record involved, which ends the import.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using ClosedXML.Excel;
using sime.alimentation.services.aliment;
using sime.alimentation.services.caracteristique;
using sime.alimentation.services.distribution;
using sime.alimentation.services.numerotation;
using sime.alimentation.services;
using sime.alimentation.business.aliment;
using sime.alimentation.business.caracteristique;
using sime.alimentation.business.distribution;
using sime.alimentation.business.distribution.ration;
using sime.alimentation.business.distribution.regime;
using sime.alimentation.business.distribution.session;
using sime.alimentation.business.numerotation;
using sime.alimentation.transferts.aladin.beans;
using sime.alimentation.transferts.aladin.dao;
using sime.alimentation.transferts.aladin.forms;
using sime.commun_alimentation.business.animal;
using sime.commun_alimentation.business.lot;
using sime.commun_alimentation.business;
using sime.commun_alimentation.services;

namespace sime.alimentation.transferts.aladin.services
{
    /// <summary>
    /// Does all its work in the constructor; an instance is used once per import and keeps every
    /// intermediate dictionary in fields.
    /// </summary>
    public class TransfertAladin
    {
        /// <summary>
        /// The services come from static factories and are assigned by the field initializers,
        /// which run before the constructor body uses them.
        /// </summary>
        private IRationService rationService = ServicesAlimentation.GetRationService();
        private ITypeDistributionService typeDistributionService = ServicesAlimentation.GetTypeDistributionService();
        private IOffertRefusService offertRefusService = ServicesAlimentation.GetOffertRefusService();
        private IUniteMesureService uniteMesureService = ServicesAlimentation.GetUniteMesureService();
        private ICategorieCaracteristiqueService categorieCaracteristiqueService = ServicesAlimentation.GetCategorieCaracteristiqueService();
        private IValeurDiscreteService valeurDiscreteService = ServicesAlimentation.GetValeurDiscreteService();
        private IEspeceService especeService = ServicesCommun.GetEspeceService();
        private ICategorieAlimentService categorieAlimentService = ServicesAlimentation.GetCategorieAlimentService();
        private ITypeNumeroService typeNumeroService = ServicesAlimentation.GetTypeNumeroService();
        private IAlimentService alimentService = ServicesAlimentation.GetAlimentService();
        private IRegimeService regimeService = ServicesAlimentation.GetRegimeService();

        /// <summary>
        /// INRA animal identifier to application Animal, rebuilt by GetMapAnimaux and read when
        /// offers and refusals are set per animal.
        /// </summary>
        private IDictionary<long, Animal> mapAnimaux;
        /// <summary>
        /// Offer rows with a value, grouped by value date, then by food code CODALI, then by record
        /// type TYPENR; each leaf list becomes one offer session.
        /// </summary>
        private IDictionary<DateTime, IDictionary<long, IDictionary<string, IList<T_ANIALI>>>> mapT_ANIALI;
        /// <summary>
        /// Codes of non-mixed foods that have at least one offered value, so that
        /// CreerDistributions builds exactly one simple ration for each of them.
        /// </summary>
        private ISet<long> codesAlimentsRationsSimples;
        /// <summary>
        /// Distinct TYPENR values that have a value, used to create the distribution types not yet
        /// stored.
        /// </summary>
        private ISet<string> typesEnregistrement;
        /// <summary>
        /// Unit from the "Unités" sheet marked X in column 6; if several rows are marked, the last
        /// one wins, and if none is, CreerAliments throws at its first food.
        /// </summary>
        private UniteMesure uniteMesureAlimentDefaut;
        /// <summary>
        /// The three species are fetched in LireParametrage and grouped in especes, which feeds the
        /// food category links and the Aladin numbering type.
        /// </summary>
        private Espece_Alimentation especeBovin;
        private Espece_Alimentation especeOvin;
        private Espece_Alimentation especeCaprin;
        private ISet<Espece_Alimentation> especes;
        /// <summary>
        /// Numbering type named "N° Aladin", built in memory by LireParametrage, saved by
        /// CreerParametrage, and attached to every food number made by CreerAliments.
        /// </summary>
        private TypeNumero typeNumeroAladin;

        /// <summary>
        /// Settings read from the workbook, each keyed by the code found in column 1 of its sheet;
        /// Dictionary.Add throws on a duplicate code, so codes must be unique per map.
        /// </summary>
        private IDictionary<string, UniteMesure> mapUnitesMesure = new Dictionary<string, UniteMesure>();
        private IDictionary<string, CategorieCaracteristique> mapCategoriesCaracteristique = new Dictionary<string, CategorieCaracteristique>();
        private IDictionary<string, Caracteristique> mapCaracteristiques = new Dictionary<string, Caracteristique>();
        /// <summary>
        /// Characteristic category code to the codes of the characteristics declared on that
        /// category's own sheet.
        /// </summary>
        private IDictionary<string, ISet<string>> mapCategorieCaracteristiqueCaracteristiques = new Dictionary<string, ISet<string>>();
        /// <summary>
        /// Reverse of the previous map: characteristic code to its category code, used by
        /// AjouterValeurCaracteristique.
        /// </summary>
        private IDictionary<string, string> mapCaracteristiqueCategorieCaracteristique = new Dictionary<string, string>();
        private IDictionary<string, ValeurDiscrete> mapValeursDiscretes = new Dictionary<string, ValeurDiscrete>();
        /// <summary>
        /// For list-type characteristics ('L'), characteristic code to Aladin code text to the
        /// discrete value that the Aladin code stands for.
        /// </summary>
        private IDictionary<string, IDictionary<string, ValeurDiscrete>> mapCodeCaracteristiqueCodeAladinCodeValeurDiscrete = new Dictionary<string, IDictionary<string, ValeurDiscrete>>();
        /// <summary>
        /// Keys are the codes of discrete values marked X in column 3 of their sheet; each set
        /// holds the characteristic codes read from the sheet named after that value.
        /// </summary>
        private IDictionary<string, ISet<string>> mapValeursDiscretesCaracteristiquesAssociees = new Dictionary<string, ISet<string>>();
        private IDictionary<string, CategorieAliment> mapCategoriesAliment = new Dictionary<string, CategorieAliment>();
        /// <summary>
        /// Food category code to characteristic category code to the characteristic codes allowed
        /// for that food category; AjouterValeurCaracteristique uses it as a filter.
        /// </summary>
        private IDictionary<string, IDictionary<string, ISet<string>>> mapCategorieAlimentCategoriesCaracteristiquesCaracteristiques = new Dictionary<string, IDictionary<string, ISet<string>>>();
        /// <summary>
        /// Integer NATURE code from Aladin to food category code, read from column 5 onward of the
        /// "Cat alim" sheet.
        /// </summary>
        private IDictionary<int, string> mapCodeNatureAladinCodeCategorieAliment = new Dictionary<int, string>();
        /// <summary>
        /// Aladin T_ALIMENT field name (column 8 of a characteristic sheet) to characteristic code.
        /// </summary>
        private IDictionary<string, string> mapChampAladinCodeCaracteristique = new Dictionary<string, string>();
        /// <summary>
        /// Food code CODALI to the Aliment built by CreerAliments; every later step resolves foods
        /// through it.
        /// </summary>
        private IDictionary<long, Aliment> mapAliments = new Dictionary<long, Aliment>();
        /// <summary>
        /// Raw Aladin rows loaded by the GetMapT_... readers, each keyed the way the creating step
        /// looks them up.
        /// </summary>
        private IDictionary<long, T_ALIMENT> mapT_ALIMENT;
        private IDictionary<long, IList<T_ALIRC>> mapT_ALIRC;
        private IDictionary<long, IList<T_ARRALI>> mapT_ARRALI;
        private IDictionary<long, T_REGIME> mapT_REGIME;
        private IDictionary<long, IList<T_REGALI>> mapT_REGALI;
        /// <summary>
        /// Regime to experiment to lot to the list of period rows for that lot.
        /// </summary>
        private IDictionary<long, IDictionary<long, IDictionary<int, IList<T_EXPPER>>>> mapT_EXPPER;
        /// <summary>
        /// Experiment to lot to period number to the single planned-food row for that period.
        /// </summary>
        private IDictionary<long, IDictionary<int, IDictionary<int, T_EXPPRED>>> mapT_EXPPRED;
        /// <summary>
        /// Regime code to food code to the AlimentRegime created for it, so experiment periods can
        /// point to the regime's own ingredient objects.
        /// </summary>
        private IDictionary<long, IDictionary<long, AlimentRegime>> mapAlimentsRegimes;

        /// <summary>
        /// Site taken from the form; it is set on animals, rations, sessions, food links, lots and
        /// regimes.
        /// </summary>
        private Site_Alimentation site;

        /// <summary>
        /// Runs the import immediately: the settings are always read, and each creation step runs
        /// only if its flag is set on the form, in the order settings, foods, distributions,
        /// regimes.
        /// </summary>
        public TransfertAladin(TransfertAladinForm form)
        {
            // Must be assigned before the first AfficherMessage call below.
            this.transfertAladinForm = form;
            this.dao = new AladinDAO(form.CheminFichierDonnees, null);
            this.site = form.SiteElevage;
            this.transfertAladinForm.AfficherMessage("Lecture du paramétrage...");
            // Always runs, because every creation step depends on the maps, the default unit and
            // the numbering type that it builds.
            this.LireParametrage(form.CheminFichierParametrage);
            if (form.CreerParametrage)
            {
                this.transfertAladinForm.AfficherMessage("Création du paramétrage...");
                this.CreerParametrage();
            }
            if (form.CreerAliments)
            {
                this.transfertAladinForm.AfficherMessage("Création des aliments...");
                this.CreerAliments();
            }
            // Needs mapAliments from CreerAliments in this same run; without it, the first food
            // lookup throws KeyNotFoundException, which is reported as a T_ANIALI read error.
            if (form.CreerDistributions)
            {
                this.transfertAladinForm.AfficherMessage("Création des distributions...");
                this.CreerDistributions();
            }
            // Also resolves foods through mapAliments, so it depends on CreerAliments in the same
            // way.
            if (form.CreerRegimes)
            {
                this.transfertAladinForm.AfficherMessage("Création des régimes...");
                this.CreerRegimes();
            }
            // Reached only when every selected step finishes, since each step rethrows its errors.
            dao.FermerConnexionDonnees();
        }

        #region Distributions
        /// <summary>
        /// The form is used for progress messages, and the DAO provides the open connection to the
        /// Aladin data file.
        /// </summary>
        private TransfertAladinForm transfertAladinForm;
        private AladinDAO dao;
        
        /// <summary>
        /// Crée les distributions à partir des données contenues dans la table T_ANIALI.
        /// </summary>
        private void CreerDistributions()
        {
            // Récupérer la map pour correspondance animaux INRA / XXXX-Officiel
            this.GetMapAnimaux();
            // Récupérer les données distributions
            this.GetMapT_ANIALI();
            // Création des rations simples
            IDictionary<long, RationSimple> mapRationsSimples = new Dictionary<long, RationSimple>();
            // One simple ration per non-mixed food, saved right away and then shared by every
            // session of that food on every date.
            foreach (long CODALI in codesAlimentsRationsSimples)
            {
                // The CODALI is present in mapAliments, because GetMapT_ANIALI read mapAliments
                // for the same code when it added it to the set.
                RationSimple ration = new RationSimple(site, mapAliments[CODALI]);
                this.CreationRation(CODALI, ration);
                mapRationsSimples.Add(CODALI, ration);
            }
            // Récupération types de distributions existants
            IList<TypeDistribution> typesDistributionsExistants = typeDistributionService.GetTypesDistribution();
            // Keys are upper-cased names, so names are matched case-insensitively; two stored
            // types whose names differ only by case would make ToDictionary throw
            // ArgumentException.
            IDictionary<string, TypeDistribution> mapTypesDistributionsExistants = typesDistributionsExistants.ToDictionary(t => t.Nom.ToUpper());
            // Création des types de distribution manquants
            foreach (string typeEnregistrement in typesEnregistrement)
            {
                // A record type such as "Matin" is skipped when "MATIN" already exists in any
                // case.
                if (!mapTypesDistributionsExistants.ContainsKey(typeEnregistrement.ToUpper()))
                {
                    TypeDistribution type = new TypeDistribution();
                    type.Nom = typeEnregistrement;
                    // The new type is saved and then added to the map, so the session loop below
                    // can resolve it; the list typesDistributionsExistants is left unchanged.
                    typeDistributionService.SaveIsNew(type);
                    mapTypesDistributionsExistants.Add(typeEnregistrement.ToUpper(), type);
                }
            }
            // On récupère le premier type de distribution à afficher par défaut
            TypeDistribution typeDistributionAffiche = typesDistributionsExistants.FirstOrDefault(t => t.IsAffichageEnPremier);
            // Création des distributions
            ISet<SessionOfferts> setSessionsOfferts = new HashSet<SessionOfferts>();
            // The default type was chosen from the list fetched before any creation, so it is the
            // first stored type with IsAffichageEnPremier, or null if none is flagged.
            foreach (KeyValuePair<DateTime, IDictionary<long, IDictionary<string, IList<T_ANIALI>>>> byValeurAliDate in mapT_ANIALI)
            {
                DateTime dateValeurAli = byValeurAliDate.Key;
                IDictionary<long, IDictionary<string, IList<T_ANIALI>>> byCodali = byValeurAliDate.Value;
                // Refusals are dated one day after the offers: offers valued on 10 March give a
                // refusal session on 11 March.
                DateTime dateSessionOffert = dateValeurAli.AddDays(1);
                
                foreach (KeyValuePair<long, IDictionary<string, IList<T_ANIALI>>> byCodaliContenu in byCodali)
                {
                    // Aliment
                    long CODALI = byCodaliContenu.Key;
                    IDictionary<string, IList<T_ANIALI>> byTypenrContenu = byCodaliContenu.Value;
                    foreach (KeyValuePair<string, IList<T_ANIALI>> byTypenrValeurs in byTypenrContenu)
                    {
                        // Type distribution
                        string TYPENR = byTypenrValeurs.Key;
                        IList<T_ANIALI> valeursAnimaux = byTypenrValeurs.Value;

                        // One session per date, food and record type, holding the offers of every
                        // animal in that group.
                        SessionOfferts sessionOffert = new SessionOfferts();
                        sessionOffert.Date = dateValeurAli;
                        sessionOffert.Site = site;
                        // A blank TYPENR falls back to the default type; any other value is looked
                        // up upper-cased among the types completed above.
                        sessionOffert.TypeDistribution = (String.IsNullOrWhiteSpace(TYPENR) ? typeDistributionAffiche : mapTypesDistributionsExistants[TYPENR.ToUpper()]);
                        
                        // A mixed food gets its own dated ration for each session, saved at once,
                        // while a simple food reuses the ration built in the first loop.
                        if (mapAliments[CODALI].IsMelange)
                        {
                            RationMelangee ration = new RationMelangee(site, mapAliments[CODALI], dateValeurAli);
                            this.CreationRation(CODALI, ration);
                            sessionOffert.Ration = ration;
                        }
                        else
                        {
                            // The key exists because GetMapT_ANIALI added every non-mixed food
                            // that has an offered value.
                            sessionOffert.Ration = mapRationsSimples[CODALI];
                        }

                        // Sessions are only collected here and saved after all of them are built.
                        setSessionsOfferts.Add(sessionOffert);
                        
                        // Becomes true as soon as one animal in the group has a refused value,
                        // which decides whether a refusal session is created.
                        bool refus = false;
                        foreach (T_ANIALI ani in valeursAnimaux)
                        {
                            // The INRA number must exist in T_ANIMAL, or the lookup throws
                            // KeyNotFoundException; Decimal.Parse reads the text with the current
                            // culture and throws FormatException on bad text.
                            sessionOffert.SetOffert(mapAnimaux[ani._INRA], Decimal.Parse(ani.VALEUR_OFFBRUT));
                            refus |= ani.isValeur_REFBRUT;
                        }
                        
                        // Refus pour un ou plusieurs animaux
                        if (refus)
                        {
                            // Created once per session, only when some refusal exists, and dated
                            // the day after the offer.
                            SessionRefus sessionRefus = sessionOffert.AjouterSessionRefus(dateSessionOffert);
                            foreach (T_ANIALI ani in valeursAnimaux)
                            {
                                if (ani.isValeur_REFBRUT)
                                {
                                    // Only animals with a refused value get a quantity; the others
                                    // keep whatever GetRefus gives them.
                                    sessionRefus.GetRefus(mapAnimaux[ani._INRA]).Quantite = Decimal.Parse(ani.VALEUR_REFBRUT);
                                }
                            }
                        }
                    }
                }
            }

            // Counter for the progress message, for example "Session 3/40 enregistrée."
            int total = setSessionsOfferts.Count;
            int s = 0;
            foreach(SessionOfferts sessionOffert in setSessionsOfferts)
            {
                try
                {
                    // Saving stops at the first failure; sessions saved before it stay saved.
                    offertRefusService.SaveIsNew(sessionOffert);
                    this.transfertAladinForm.AfficherMessage(string.Format("Session {0}/{1} enregistrée.", ++s, total));
                }
                catch (Exception e)
                {
                    // The message names the session date and the food's first number, which for
                    // foods from CreerAliments is the CODALI text.
                    throw new Exception(string.Format("Erreur création session offerts (date={0}, aliment={1}) : {2}", sessionOffert.Date.ToShortDateString(), sessionOffert.Ration.Aliment.Numeros.First().Valeur, e.Message));
                }
            }
        }
        
        /// <summary>
        /// Enregistre une ration.
        /// </summary>
        private void CreationRation(long CODALI, AbstractRation ration)
        {
            // Saves a simple or mixed ration and turns any failure into an Exception naming the
            // food code.
            try
            {
                rationService.SaveIsNew(ration);
            }
            catch (Exception e)
            {
                throw new Exception(string.Format("Erreur création ration pour aliment {0} : {1}", CODALI, e.Message));
            }
        }

        /// <summary>
        /// Crée une map présentant, pour un identifiant animal INRA donné, l'objet Animal associé.
        /// </summary>
        private void GetMapAnimaux()
        {
            // Replaced on each call, so only animals from the current data file are known.
            mapAnimaux = new Dictionary<long, Animal>();

            try
            {
                using (IDbCommand command = dao.ConnexionDonnees.CreateCommand())
                {
                    // Only the INRA and official numbers are read; T_ANIMAL builds its fields from
                    // these two columns.
                    command.CommandText = @"SELECT INRA, OFFICIEL FROM T_ANIMAL";
                    IDataReader reader = command.ExecuteReader();
                    if (reader != null)
                    {
                        while (reader.Read())
                        {
                            T_ANIMAL animal = new T_ANIMAL(reader);
                            // The identifier joins the site's IdentifiantBD and the official
                            // number with ";", for example "S;X"; a repeated INRA number makes Add
                            // throw.
                            mapAnimaux.Add(animal._INRA, new Animal(site, this.site.IdentifiantBD + ";" + animal._OFFICIEL));
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Any failure, including a duplicate INRA number, is reported with the table name
                // and the original message.
                throw new Exception("Erreur récupération T_ANIMAL : " + e.Message);
            }
        }

        /// <summary>
        /// Crée une map par date de distribution du couple aliment / type de distribution, 
        /// pour correspondance avec la sous-table T_ANIALI.
        /// </summary>
        private void GetMapT_ANIALI()
        {
            // All three collections are reset, so a second call does not mix in rows from an
            // earlier read.
            mapT_ANIALI = new Dictionary<DateTime, IDictionary<long, IDictionary<string, IList<T_ANIALI>>>>();
            codesAlimentsRationsSimples = new HashSet<long>();
            typesEnregistrement = new HashSet<string>();

            try
            {
                using (IDbCommand command = dao.ConnexionDonnees.CreateCommand())
                {
                    command.CommandText = @"SELECT * FROM T_ANIALI";
                    IDataReader reader = command.ExecuteReader();
                    if (reader != null)
                    {
                        while (reader.Read())
                        {
                            // Only rows with an offered value are kept; a row without one is
                            // dropped completely, even if it has a refusal.
                            T_ANIALI valeursAnimal = new T_ANIALI(reader);

                            // Valeur distribuée
                            if (valeursAnimal.isValeur_OFFBRUT)
                            {
                                // Distribution par date de valeur de l'aliment
                                if (!mapT_ANIALI.ContainsKey(valeursAnimal._DATALI))
                                {
                                    // Each level of the nested map is created the first time its
                                    // key is seen, then the row is appended to the innermost list.
                                    mapT_ANIALI.Add(valeursAnimal._DATALI, new Dictionary<long, IDictionary<string, IList<T_ANIALI>>>());
                                }
                                if (!mapT_ANIALI[valeursAnimal._DATALI].ContainsKey(valeursAnimal._CODALI))
                                {
                                    mapT_ANIALI[valeursAnimal._DATALI].Add(valeursAnimal._CODALI, new Dictionary<string, IList<T_ANIALI>>());
                                }
                                if (!mapT_ANIALI[valeursAnimal._DATALI][valeursAnimal._CODALI].ContainsKey(valeursAnimal._TYPENR))
                                {
                                    mapT_ANIALI[valeursAnimal._DATALI][valeursAnimal._CODALI].Add(valeursAnimal._TYPENR, new List<T_ANIALI>());
                                }
                                mapT_ANIALI[valeursAnimal._DATALI][valeursAnimal._CODALI][valeursAnimal._TYPENR].Add(valeursAnimal);

                                // Ration simple, on ajoute l'info au cas où le code aliment correspondant ne soit pas par la suite dans le tableau T_ARRALI
                                if (!mapAliments[valeursAnimal._CODALI].IsMelange)
                                {
                                    // mapAliments must already hold this food code; otherwise
                                    // KeyNotFoundException is raised and rethrown below as a
                                    // T_ANIALI read error.
                                    codesAlimentsRationsSimples.Add(valeursAnimal._CODALI);
                                }

                                // Types d'enregistrement pour récupérer les types de distribution a créer
                                if (valeursAnimal.isValeur_TYPENR)
                                {
                                    // The set is case-sensitive, so "Matin" and "MATIN" are both
                                    // kept, but CreerDistributions creates only one type for them.
                                    typesEnregistrement.Add(valeursAnimal._TYPENR);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Wraps every failure in the block, including missing foods and duplicate keys,
                // with the table name.
                throw new Exception("Erreur récupération T_ANIALI : " + e.Message);
            }
        }
        #endregion

        #region Paramétrage
        /// <summary>
        /// Récupère les données paramétrage (caractéristiques et catégories d'aliments) depuis un classeur Excel.
        /// </summary>
        private void LireParametrage(string cheminFichier)
        {
            // The sheets "Unités", "Cat carac" and "Cat alim" are required, and the other sheets
            // are found through codes read from these three.
            XLWorkbook workbook = new XLWorkbook(cheminFichier);
            IXLWorksheet wsUnitesMesure, wsCategoriesCaracteristiques, wsCategoriesAliments;
            // If any of the three sheets is missing, nothing is read and the exception at the end
            // is thrown.
            if (workbook.TryGetWorksheet("Unités", out wsUnitesMesure) && workbook.TryGetWorksheet("Cat carac", out wsCategoriesCaracteristiques) && workbook.TryGetWorksheet("Cat alim", out wsCategoriesAliments))
            {
                string clef;
                // Row 1 is a header; each list stops at its first row whose column 1 is blank, so
                // a blank row hides every row after it.
                int i = 2;
                while (!String.IsNullOrWhiteSpace(clef = wsUnitesMesure.Cell(i, 1).GetString()))
                {
                    UniteMesure unite = new UniteMesure();
                    unite.NomCourt = wsUnitesMesure.Cell(i, 2).GetString();
                    unite.NomLong = wsUnitesMesure.Cell(i, 3).GetString();
                    // Flags are set only by the exact text "X" in upper case; any other content
                    // counts as not set.
                    unite.IsUniteAliment = wsUnitesMesure.Cell(i, 4).GetString().Equals("X");
                    unite.IsUniteCaracteristique = wsUnitesMesure.Cell(i, 5).GetString().Equals("X");
                    if (wsUnitesMesure.Cell(i, 6).GetString().Equals("X")) { uniteMesureAlimentDefaut = unite; }
                    mapUnitesMesure.Add(clef, unite);
                    i++;
                }

                i = 2;
                // Characteristic categories come first, because each category code is also the
                // name of the sheet that lists its characteristics.
                while (!String.IsNullOrWhiteSpace(clef = wsCategoriesCaracteristiques.Cell(i, 1).GetString()))
                {
                    CategorieCaracteristique categorie = new CategorieCaracteristique();
                    categorie.Nom = wsCategoriesCaracteristiques.Cell(i, 2).GetString();
                    mapCategoriesCaracteristique.Add(clef, categorie);
                    i++;
                }
                // For each category, the sheet named after its code declares the characteristics;
                // all three maps and both sides of the category link are filled from it.
                foreach (KeyValuePair<string, CategorieCaracteristique> byCode in mapCategoriesCaracteristique)
                {
                    string codeCategorieCaracteristique = byCode.Key;
                    CategorieCaracteristique categorieCaracteristique = byCode.Value;
                    mapCategorieCaracteristiqueCaracteristiques.Add(codeCategorieCaracteristique, new HashSet<string>());
                    IXLWorksheet wsDeclarationCaracteristiques = workbook.Worksheet(codeCategorieCaracteristique);
                    i = 2;
                    while (!String.IsNullOrWhiteSpace(clef = wsDeclarationCaracteristiques.Cell(i, 1).GetString()))
                    {
                        Caracteristique caracteristique = new Caracteristique();
                        caracteristique.Nom = wsDeclarationCaracteristiques.Cell(i, 2).GetString();
                        caracteristique.NomAdmin = wsDeclarationCaracteristiques.Cell(i, 3).GetString();
                        // Only A, N, D and L are taken from column 4; any other text leaves Type
                        // at its default value.
                        switch (wsDeclarationCaracteristiques.Cell(i, 4).GetString())
                        {
                            case "A": caracteristique.Type = 'A'; break;
                            case "N": caracteristique.Type = 'N'; break;
                            case "D": caracteristique.Type = 'D'; break;
                            case "L": caracteristique.Type = 'L'; break;
                        }
                        string codeUniteMesure = wsDeclarationCaracteristiques.Cell(i, 5).GetString();
                        if (!String.IsNullOrWhiteSpace(codeUniteMesure))
                        {
                            // A unit code that is not among the rows of "Unités" makes the indexer
                            // throw KeyNotFoundException.
                            caracteristique.UniteMesure = mapUnitesMesure[codeUniteMesure];
                        }
                        caracteristique.IsPrincipale = wsDeclarationCaracteristiques.Cell(i, 6).GetString().Equals("X");
                        caracteristique.IsHistorique = wsDeclarationCaracteristiques.Cell(i, 7).GetString().Equals("X");
                        // Column 8 names the T_ALIMENT field that feeds this characteristic, for
                        // example "UFL"; AjouterValeurCaracteristique depends on this mapping.
                        string codeAladin = wsDeclarationCaracteristiques.Cell(i, 8).GetString();
                        if (!String.IsNullOrWhiteSpace(codeAladin))
                        {
                            mapChampAladinCodeCaracteristique.Add(codeAladin, clef);
                        }
                        // The characteristic is linked to its category on both sides and recorded
                        // in the three lookup maps used later.
                        caracteristique.Categorie = categorieCaracteristique;
                        categorieCaracteristique.Caracteristiques.Add(caracteristique);
                        mapCaracteristiques.Add(clef, caracteristique);
                        mapCategorieCaracteristiqueCaracteristiques[codeCategorieCaracteristique].Add(clef);
                        mapCaracteristiqueCategorieCaracteristique.Add(clef, codeCategorieCaracteristique);
                        i++;
                    }
                }
                // Only list-type characteristics ('L') have a sheet, named after the
                // characteristic code, that lists their discrete values.
                foreach (KeyValuePair<string, Caracteristique> byCodeCaracteristique in mapCaracteristiques)
                {
                    string codeCaracteristique = byCodeCaracteristique.Key;
                    Caracteristique caracteristique = byCodeCaracteristique.Value;
                    if (caracteristique.Type == 'L')
                    {
                        mapCodeCaracteristiqueCodeAladinCodeValeurDiscrete.Add(codeCaracteristique, new Dictionary<string, ValeurDiscrete>());
                        IXLWorksheet wsDeclarationValeursDiscretes = workbook.Worksheet(codeCaracteristique);
                        i = 2;
                        while (!String.IsNullOrWhiteSpace(clef = wsDeclarationValeursDiscretes.Cell(i, 1).GetString()))
                        {
                            ValeurDiscrete valeurDiscrete = new ValeurDiscrete();
                            valeurDiscrete.Valeur = wsDeclarationValeursDiscretes.Cell(i, 2).GetString();
                            // An X in column 3 marks a value that has associated characteristics;
                            // their codes are read later from a sheet named after the value's
                            // code.
                            if (wsDeclarationValeursDiscretes.Cell(i, 3).GetString().Equals("X")) { mapValeursDiscretesCaracteristiquesAssociees.Add(clef, new HashSet<string>()); }
                            valeurDiscrete.Caracteristique = caracteristique;
                            caracteristique.ValeursDiscretes.Add(valeurDiscrete);
                            mapValeursDiscretes.Add(clef, valeurDiscrete);
                            // Columns 4 onward hold the Aladin codes that stand for this value, so
                            // several Aladin codes can point to one value, but one Aladin code
                            // used twice makes Add throw.
                            int j = 4;
                            string codeAladin;
                            while (!String.IsNullOrWhiteSpace(codeAladin = wsDeclarationValeursDiscretes.Cell(i, j).GetString()))
                            {
                                mapCodeCaracteristiqueCodeAladinCodeValeurDiscrete[codeCaracteristique].Add(codeAladin, valeurDiscrete);
                                j++;
                            }
                            i++;
                        }
                    }
                }
                // Fills the sets created above from each flagged value's own sheet, one
                // characteristic code per row.
                foreach (KeyValuePair<string, ISet<string>> byClef in mapValeursDiscretesCaracteristiquesAssociees)
                {
                    string clefValeurDiscrete = byClef.Key;
                    ISet<string> codesCaracteristiques = byClef.Value;
                    IXLWorksheet wsCaracteristiquesAssociees = workbook.Worksheet(clefValeurDiscrete);
                    i = 2;
                    while (!String.IsNullOrWhiteSpace(clef = wsCaracteristiquesAssociees.Cell(i, 1).GetString()))
                    {
                        codesCaracteristiques.Add(clef);
                        i++;
                    }
                }

                // The species are fetched from the service before the food categories, because
                // each category gets one link per species.
                especeBovin = especeService.GetEspece(Espece_Alimentation.BOVIN);
                especeOvin = especeService.GetEspece(Espece_Alimentation.OVIN);
                especeCaprin = especeService.GetEspece(Espece_Alimentation.CAPRIN);
                especes = new HashSet<Espece_Alimentation>() { especeBovin, especeOvin, especeCaprin };

                i = 2;
                while (!String.IsNullOrWhiteSpace(clef = wsCategoriesAliments.Cell(i, 1).GetString()))
                {
                    CategorieAliment categorieAliment = new CategorieAliment();
                    categorieAliment.Nom = wsCategoriesAliments.Cell(i, 2).GetString();
                    categorieAliment.Code = wsCategoriesAliments.Cell(i, 3).GetString();
                    categorieAliment.LibelleDate = wsCategoriesAliments.Cell(i, 4).GetString();
                    mapCategoriesAliment.Add(clef, categorieAliment);
                    // Columns 5 onward list the integer NATURE codes of this category; text that
                    // is not an integer stops the whole read, and a code already given to another
                    // category makes Add throw.
                    int j = 5;
                    string codeNatureAladin;
                    int codeNature;
                    while (!String.IsNullOrWhiteSpace(codeNatureAladin = wsCategoriesAliments.Cell(i, j).GetString()))
                    {
                        if (Int32.TryParse(codeNatureAladin, out codeNature))
                        {
                            mapCodeNatureAladinCodeCategorieAliment.Add(codeNature, clef);
                        }
                        else
                        {
                            throw new Exception("Code nature Aladin incorrect dans le paramétrage.");
                        }
                        j++;
                    }
                    // Every food category is linked to all three species.
                    foreach (Espece_Alimentation espece in especes)
                    {
                        LienEspeceCategorieAliment lien = new LienEspeceCategorieAliment();
                        lien.CategorieAliment = categorieAliment;
                        lien.Espece = espece;
                        categorieAliment.LiensEspeceCategorieAliment.Add(lien);
                    }
                    i++;
                }
                // Each food category has a sheet named after its code; column 1 gives a
                // characteristic category code, and column 2 holds either "*" or the first of the
                // chosen characteristic codes.
                foreach (KeyValuePair<string, CategorieAliment> byCode in mapCategoriesAliment)
                {
                    string codeCategorieAliment = byCode.Key;
                    CategorieAliment categorieAliment = byCode.Value;
                    mapCategorieAlimentCategoriesCaracteristiquesCaracteristiques.Add(codeCategorieAliment, new Dictionary<string, ISet<string>>());
                    IXLWorksheet wsCategoriesCaracteristiquesCaracteristiques = workbook.Worksheet(codeCategorieAliment);
                    i = 2;
                    while (!String.IsNullOrWhiteSpace(clef = wsCategoriesCaracteristiquesCaracteristiques.Cell(i, 1).GetString()))
                    {
                        mapCategorieAlimentCategoriesCaracteristiquesCaracteristiques[codeCategorieAliment].Add(clef, new HashSet<string>());
                        // With "*", the entry shares the category's own set object instead of
                        // getting a copy, so it holds every characteristic of that category.
                        if (wsCategoriesCaracteristiquesCaracteristiques.Cell(i, 2).GetString().Equals("*"))
                        {
                            // Toutes les caractéristiques
                            mapCategorieAlimentCategoriesCaracteristiquesCaracteristiques[codeCategorieAliment][clef] = mapCategorieCaracteristiqueCaracteristiques[clef];
                        }
                        else
                        {
                            // Seulement certaines caractéristiques
                            int j = 2;
                            string codeCaracteristique;
                            // The codes are read from column 2 onward until the first blank cell.
                            while (!String.IsNullOrWhiteSpace(codeCaracteristique = wsCategoriesCaracteristiquesCaracteristiques.Cell(i, j).GetString()))
                            {
                                mapCategorieAlimentCategoriesCaracteristiquesCaracteristiques[codeCategorieAliment][clef].Add(codeCaracteristique);
                                j++;
                            }
                        }
                        // Ajout liens caractéristiques espèces catégories aliments
                        foreach (string codeCaracteristique in mapCategorieAlimentCategoriesCaracteristiquesCaracteristiques[codeCategorieAliment][clef])
                        {
                            // Each selected characteristic gets one link per species link, and
                            // IsCaracteristiqueEchantillon is copied from the characteristic's
                            // IsHistorique flag.
                            Caracteristique caracteristique = mapCaracteristiques[codeCaracteristique];
                            foreach (LienEspeceCategorieAliment lien in categorieAliment.LiensEspeceCategorieAliment)
                            {
                                LienEspeceCategorieAlimentCaracteristique liencarac = new LienEspeceCategorieAlimentCaracteristique();
                                liencarac.Caracteristique = caracteristique;
                                liencarac.IsCaracteristiqueEchantillon = caracteristique.IsHistorique;
                                liencarac.LienEspeceCategorieAliment = lien;
                                lien.LiensEspeceCategorieAlimentCaracteristique.Add(liencarac);
                            }
                        }
                        i++;
                    }
                }

                // Built for the three species only; it is saved only when CreerParametrage runs.
                typeNumeroAladin = new TypeNumero();
                typeNumeroAladin.Especes = especes;
                typeNumeroAladin.Nom = "N° Aladin";
            }
            else
            {
                // Also reached when only some of the three sheets exist.
                throw new Exception("Ce fichier ne contient pas la définition des caractéristiques");
            }
        }

        /// <summary>
        /// Saves the settings read by LireParametrage: units, characteristic categories, the
        /// discrete values that have associated characteristics, food categories with their links,
        /// and the Aladin numbering type.
        /// </summary>
        private void CreerParametrage()
        {
            foreach (UniteMesure unite in mapUnitesMesure.Values)
            {
                uniteMesureService.SaveIsNew(unite);
            }
            foreach (CategorieCaracteristique categorieCaracteristique in mapCategoriesCaracteristique.Values)
            {
                categorieCaracteristiqueService.SaveIsNew(categorieCaracteristique);
            }
            // Only flagged discrete values are saved here, each after its
            // CaracteristiquesAssociees is filled from the codes read from its sheet.
            foreach (KeyValuePair<string, ISet<string>> byClef in mapValeursDiscretesCaracteristiquesAssociees)
            {
                string clefValeurDiscrete = byClef.Key;
                ISet<string> codesCaracteristiques = byClef.Value;
                ValeurDiscrete valeurDiscrete = mapValeursDiscretes[clefValeurDiscrete];
                foreach (string clefCaracteristique in codesCaracteristiques)
                {
                    valeurDiscrete.CaracteristiquesAssociees.Add(mapCaracteristiques[clefCaracteristique]);
                }
                valeurDiscreteService.SaveIsNew(valeurDiscrete);
            }
            foreach (KeyValuePair<string, IDictionary<string, ISet<string>>> byClef in mapCategorieAlimentCategoriesCaracteristiquesCaracteristiques)
            {
                string codeCategorieAliment = byClef.Key;
                IDictionary<string, ISet<string>> byCategorieCaracteristique = byClef.Value;
                CategorieAliment categorieAliment = mapCategoriesAliment[codeCategorieAliment];
                foreach (string codeCaracteristique in byCategorieCaracteristique.Keys)
                {
                    // The inner keys are characteristic category codes, so they are looked up
                    // among the categories; a code not declared in "Cat carac" makes the indexer
                    // throw.
                    CategorieCaracteristique categorieCaracteristique = mapCategoriesCaracteristique[codeCaracteristique];
                    // Both sides of the food category to characteristic category link are set
                    // before the food categories are saved below.
                    categorieCaracteristique.CategoriesAliments.Add(categorieAliment);
                    categorieAliment.CategoriesCaracteristiques.Add(categorieCaracteristique);
                }
            }
            foreach (CategorieAliment categorieAliment in mapCategoriesAliment.Values)
            {
                categorieAlimentService.SaveIsNew(categorieAliment);
            }
            // Saved last, after every other settings object.
            typeNumeroService.SaveIsNew(typeNumeroAladin);
        }
        #endregion

        #region Aliments
        /// <summary>
        /// Crée les données concernant les aliments depuis les tables Aladin T_ALIMENT et T_ALIRC.
        /// </summary>
        private void CreerAliments()
        {
            // Foods are split in two lists so that simple foods are saved before the mixed foods
            // that refer to them.
            IList<Aliment> alimentsSimples = new List<Aliment>();
            IList<Aliment> alimentsComposes = new List<Aliment>();

            // Récupérer les données aliments ICM
            this.GetMapT_ALIMENT();
            // Récupérer les données aliments composés
            this.GetMapT_ALIRC();

            // A food is mixed (Type "M") when its CODALI appears as a composed-food key in
            // T_ALIRC; otherwise it is simple.
            foreach (T_ALIMENT val in mapT_ALIMENT.Values)
            {
                Aliment aliment = new Aliment();
                if (mapT_ALIRC.ContainsKey(val._CODALI)) 
                {
                    aliment.Type = "M";
                    alimentsComposes.Add(aliment);
                }
                else 
                {
                    alimentsSimples.Add(aliment);
                }
                // Registered before saving, so ingredients, sessions and regimes can find it by
                // CODALI; a repeated CODALI makes Add throw.
                mapAliments.Add(val._CODALI, aliment);
                // Date de valeur de l'aliment
                DateTime dateValeursCaracteristiques = val._DATDEB;
                // Unité d'aliment par défaut
                if (uniteMesureAlimentDefaut == null)
                {
                    // Checked per food, so it fails on the first food when no unit was marked; an
                    // empty T_ALIMENT raises no error.
                    throw new Exception("Il n'y a pas d'unité de mesure aliment par défaut.");
                }
                aliment.UniteMesure = uniteMesureAlimentDefaut;
                // Numéros
                NumeroAliment numero = new NumeroAliment();
                // The number's text is the CODALI, which later code parses back to find the
                // ingredients and uses in error messages.
                numero.Aliment = aliment; numero.TypeNumero = typeNumeroAladin; numero.Valeur = val._CODALI.ToString();
                aliment.Numeros.Add(numero);
                // Catégorie d'aliment (NATURE)
                string codeCategorieAliment;
                if (val.isValeur_NATURE) 
                {
                    // The NATURE value must appear in "Cat alim"; an unknown code makes the
                    // indexer throw KeyNotFoundException, and this error is not wrapped.
                    codeCategorieAliment = mapCodeNatureAladinCodeCategorieAliment[val._NATURE];
                    aliment.Categorie = mapCategoriesAliment[codeCategorieAliment];
                    AjouterValeurCaracteristique(aliment, codeCategorieAliment, "NATURE", val._NATURE, dateValeursCaracteristiques);
                }
                else
                {
                    throw new Exception(string.Format("L'aliment {0} n'a pas de nature.", val._CODALI));
                }
                // Type d'aliment (TYPPRE)
                if (val.isValeur_TYPPRE) 
                {
                    // Each field below is stored only if it has a value and if
                    // AjouterValeurCaracteristique finds it allowed for this food's category.
                    AjouterValeurCaracteristique(aliment, codeCategorieAliment, "TYPPRE", val._TYPPRE, dateValeursCaracteristiques);
                }
                // Nom
                if (val.isValeur_NOM || val.isValeur_ABREV)
                {
                    // The name falls back to the abbreviation, so a food with only ABREV gets it
                    // as both its name and its short name.
                    aliment.Nom = (val.isValeur_NOM ? val._NOM : val._ABREV);
                    aliment.NomAbrege = val._ABREV;
                }
                else
                {
                    throw new Exception(string.Format("L'aliment {0} n'a pas de nom.", val._CODALI));
                }
                // Commentaire
                aliment.Commentaire = val._COMPO;
                // Période d'utilisation
                LienSiteAliment lien = new LienSiteAliment();
                // The link to the site carries the food's use period, from DATDEB to DATFIN.
                lien.Aliment = aliment;
                lien.Site = site;
                lien.DateDebutUtilisation = val._DATDEB;
                lien.DateFinUtilisation = val._DATFIN;
                aliment.LiensSiteAliment.Add(lien);
                // UFL (UFL)
                if (val.isValeur_UFL)
                {
                    AjouterValeurCaracteristique(aliment, codeCategorieAliment, "UFL", val._UFL, dateValeursCaracteristiques);
                }
                // UFV (UFV)
                if (val.isValeur_UFV) 
                {
                    AjouterValeurCaracteristique(aliment, codeCategorieAliment, "UFV", val._UFV, dateValeursCaracteristiques);
                }
                // PDIN
                if (val.isValeur_PDIN) 
                {
                    AjouterValeurCaracteristique(aliment, codeCategorieAliment, "PDIN", val._PDIN, dateValeursCaracteristiques);
                }
                // PDIE
                if (val.isValeur_PDIE) 
                {
                    AjouterValeurCaracteristique(aliment, codeCategorieAliment, "PDIE", val._PDIE, dateValeursCaracteristiques);
                }
                // TXMS (Matière sèche)
                if (val.isValeur_TXMS) 
                {
                    AjouterValeurCaracteristique(aliment, codeCategorieAliment, "TXMS", val._TXMS, dateValeursCaracteristiques);
                }
                // CYCLE (CYCLE)
                if (val.isValeur_CYCLE && val._CYCLE > 0) 
                {
                    // CYCLE is stored only when it is positive, so 0 or a negative value is
                    // skipped.
                    AjouterValeurCaracteristique(aliment, codeCategorieAliment, "CYCLE", val._CYCLE, dateValeursCaracteristiques);
                }
                // Date état aliment (DATREC ou DATDEB)
                if (val.isValeur_DATREC)
                {
                    // DATREC takes precedence; DATDEB is used only when DATREC has no value, and
                    // the Date is left unset when neither has one.
                    aliment.Date = val._DATREC;
                }
                else if (val.isValeur_DATDEB)
                {
                    aliment.Date = val._DATDEB;
                }
                // Origine plante
                if (val.isValeur_ORIGINE) 
                {
                    AjouterValeurCaracteristique(aliment, codeCategorieAliment, "ORIGINE", val._ORIGINE, dateValeursCaracteristiques);
                }
                // Récolte plante
                if (val.isValeur_RECOLTE) 
                {
                    AjouterValeurCaracteristique(aliment, codeCategorieAliment, "RECOLTE", val._RECOLTE, dateValeursCaracteristiques);
                }
                // UEL
                if (val.isValeur_UEL) 
                {
                    AjouterValeurCaracteristique(aliment, codeCategorieAliment, "UEL", val._UEL, dateValeursCaracteristiques);
                }
                // UEB
                if (val.isValeur_UEB) 
                {
                    AjouterValeurCaracteristique(aliment, codeCategorieAliment, "UEB", val._UEB, dateValeursCaracteristiques);
                }
                // UEM
                if (val.isValeur_UEM) 
                {
                    AjouterValeurCaracteristique(aliment, codeCategorieAliment, "UEM", val._UEM, dateValeursCaracteristiques);
                }
                // MO
                if (val.isValeur_MO) 
                {
                    AjouterValeurCaracteristique(aliment, codeCategorieAliment, "MO", val._MO, dateValeursCaracteristiques);
                }
                // MATSEC (MATSEC)
                if (val.isValeur_MATSEC) 
                {
                    AjouterValeurCaracteristique(aliment, codeCategorieAliment, "MATSEC", val._MATSEC, dateValeursCaracteristiques);
                }
                // CB
                if (val.isValeur_CB) 
                {
                    AjouterValeurCaracteristique(aliment, codeCategorieAliment, "CB", val._CB, dateValeursCaracteristiques);
                }
                // dCs (CS)
                if (val.isValeur_dCs) 
                {
                    AjouterValeurCaracteristique(aliment, codeCategorieAliment, "dCs", val._dCs, dateValeursCaracteristiques);
                }
                // P
                if (val.isValeur_P) 
                {
                    AjouterValeurCaracteristique(aliment, codeCategorieAliment, "P", val._P, dateValeursCaracteristiques);
                }
                // Ca
                if (val.isValeur_Ca) 
                {
                    AjouterValeurCaracteristique(aliment, codeCategorieAliment, "Ca", val._Ca, dateValeursCaracteristiques);
                }
                // Mg
                if (val.isValeur_Mg) 
                {
                    AjouterValeurCaracteristique(aliment, codeCategorieAliment, "Mg", val._Mg, dateValeursCaracteristiques);
                }
            }
            // Enregistrer les aliments simples
            foreach (Aliment aliment in alimentsSimples)
            {
                // Simple foods are saved first, so they exist before any mixed food that names
                // them as ingredients.
                this.CreationAliment(aliment);
            }
            // Enregistrer les aliments composés, on ne peut le faire avant car les relations avec les ingrédients
            // sont enregistrées en cascade. Il est donc nécessaire que les aliments ingrédients existent en BDD
            foreach (Aliment ailmentComposé in alimentsComposes)
            {
                // Finds the ingredient rows by parsing the food's Aladin number back to a CODALI.
                IList<T_ALIRC> ingredients = mapT_ALIRC[Int64.Parse(ailmentComposé.Numeros.First().Valeur)];
                foreach (T_ALIRC ingr in ingredients) 
                {
                    IngredientAliment ingredient = new IngredientAliment();
                    ingredient.AlimentAvecIngredients = ailmentComposé;
                    // Every ingredient code must be a row of T_ALIMENT, or the lookup throws
                    // KeyNotFoundException.
                    ingredient.AlimentIngredient = mapAliments[ingr._CODALI];
                    // The percentage text is parsed with the current culture, like the offer
                    // quantities.
                    ingredient.Pourcentage = Decimal.Parse(ingr.VALEUR_PCTALI);
                    ailmentComposé.Ingredients.Add(ingredient);
                }
                // Saved only after its ingredient list is filled.
                this.CreationAliment(ailmentComposé);
            }
        }

        /// <summary>
        /// Saves one food and turns any failure into an Exception naming its first number, the
        /// CODALI.
        /// </summary>
        private void CreationAliment(Aliment aliment)
        {
            try
            {
                alimentService.SaveIsNew(aliment);
            }
            catch (Exception e)
            {
                throw new Exception(string.Format("Erreur aliment {0} : {1}", aliment.Numeros.First().Valeur, e.Message));
            }
        }

        /// <summary>
        /// Maps an Aladin field name to its characteristic and the characteristic's category, then
        /// adds a dated value only if the food category allows that characteristic; otherwise the
        /// value is dropped without error.
        /// </summary>
        private void AjouterValeurCaracteristique(Aliment aliment, string codeCategorieAliment, string champT_ALIMENT, object valeur, DateTime dateValeur)
        {
            // A field name missing from column 8 of every characteristic sheet makes this lookup
            // throw KeyNotFoundException.
            string codeCaracteristique = mapChampAladinCodeCaracteristique[champT_ALIMENT];
            string codeCategorieCaracteristique = mapCaracteristiqueCategorieCaracteristique[codeCaracteristique];
            if (mapCategorieAlimentCategoriesCaracteristiquesCaracteristiques.ContainsKey(codeCategorieAliment)
                && mapCategorieAlimentCategoriesCaracteristiquesCaracteristiques[codeCategorieAliment].ContainsKey(codeCategorieCaracteristique)
                && mapCategorieAlimentCategoriesCaracteristiquesCaracteristiques[codeCategorieAliment][codeCategorieCaracteristique].Contains(codeCaracteristique))
            {
                Caracteristique carac = mapCaracteristiques[codeCaracteristique];
                ValeurCaracteristiqueAliment valeurCarac = new ValeurCaracteristiqueAliment(aliment, carac);
                switch (carac.Type)
                {
                    case 'A': 
                    case 'N': 
                        // Text and numeric characteristics store the value's ToString text.
                        valeurCarac.Valeur = valeur.ToString();
                        break;
                    case 'D':
                        // The value must be a DateTime; it is stored as its short date text.
                        valeurCarac.Valeur = ((DateTime)valeur).ToShortDateString();
                        break;
                    case 'L':
                        // The value's text is used as an Aladin code: a NATURE of 3 is looked up
                        // as "3" among the codes in columns 4 and beyond of the characteristic's
                        // sheet.
                        valeurCarac.Valeur = mapCodeCaracteristiqueCodeAladinCodeValeurDiscrete[codeCaracteristique][valeur.ToString()].Valeur;
                        break;
                    case 'M': 
                        break;
                }
                // All values of a food share the same date, the DATDEB passed in by CreerAliments.
                valeurCarac.DateValeur = dateValeur;
                aliment.ValeursCaracteristiques.Add(valeurCarac);
            }
        }
        
        /// <summary>
        /// Crée une map présentant les données de la table T_ALIMENT.
        /// </summary>
        private void GetMapT_ALIMENT()
        {
            // One entry per CODALI; a repeated code makes Add throw, and the error is rethrown
            // with the table name.
            mapT_ALIMENT = new Dictionary<long, T_ALIMENT>();

            try
            {
                using (IDbCommand command = dao.ConnexionDonnees.CreateCommand())
                {
                    command.CommandText = @"SELECT * FROM T_ALIMENT";
                    IDataReader reader = command.ExecuteReader();
                    if (reader != null)
                    {
                        while (reader.Read())
                        {
                            T_ALIMENT val = new T_ALIMENT(reader);
                            mapT_ALIMENT.Add(val._CODALI, val);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw new Exception("Erreur récupération T_ALIMENT : " + e.Message);
            }
        }

        /// <summary>
        /// Crée une map présentant les données de la table T_ALIRC (Référencement complémentaire). On a les lignes en relation avec
        /// les aliments composés.
        /// </summary>
        private void GetMapT_ALIRC()
        {
            // Rows are grouped by RC, the composed food; each row's CODALI is one of its
            // ingredients, with the percentage in PCTALI.
            mapT_ALIRC = new Dictionary<long, IList<T_ALIRC>>();

            try
            {
                using (IDbCommand command = dao.ConnexionDonnees.CreateCommand())
                {
                    command.CommandText = @"SELECT * FROM T_ALIRC";
                    IDataReader reader = command.ExecuteReader();
                    if (reader != null)
                    {
                        while (reader.Read())
                        {
                            T_ALIRC val = new T_ALIRC(reader);
                            if (!mapT_ALIRC.ContainsKey(val._RC)) 
                            {
                                mapT_ALIRC.Add(val._RC, new List<T_ALIRC>()); 
                            }
                            mapT_ALIRC[val._RC].Add(val);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw new Exception("Erreur récupération T_ALIRC : " + e.Message);
            }
        }
        #endregion

        #region Régimes
        /// <summary>
        /// Crée une map présentant les données de la table T_ARRALI. 
        /// On regroupe les lignes de la table Aladin concernant un même aliment en une liste.
        /// </summary>
        private void GetMapT_ARRALI()
        {
            // Groups T_ARRALI rows by food code CODALI, one list per food.
            mapT_ARRALI = new Dictionary<long, IList<T_ARRALI>>();

            try
            {
                using (IDbCommand command = dao.ConnexionDonnees.CreateCommand())
                {
                    command.CommandText = @"SELECT * FROM T_ARRALI";
                    IDataReader reader = command.ExecuteReader();
                    if (reader != null)
                    {
                        while (reader.Read())
                        {
                            T_ARRALI val = new T_ARRALI(reader);
                            if (!mapT_ARRALI.ContainsKey(val._CODALI))
                            {
                                mapT_ARRALI.Add(val._CODALI, new List<T_ARRALI>());
                            }
                            mapT_ARRALI[val._CODALI].Add(val);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw new Exception("Erreur récupération T_ARRALI : " + e.Message);
            }
        }
    
        /// <summary>
        /// Crée les données concernant les régimes et les expérimentations depuis les tables Aladin T_REGIME, T_REGALI, T_EXPPER et T_EXPPRED.
        /// </summary>
        private void CreerRegimes()
        {
            // Reset here and filled while the regime ingredients are read, before the periods need
            // it.
            mapAlimentsRegimes = new Dictionary<long, IDictionary<long, AlimentRegime>>();
            
            // Récupérer les données régimes
            this.GetMapT_REGIME();
            // Récupérer les données liens régime / aliment
            this.GetMapT_REGALI();
            // Récupérer les données lots, périodes et liens éventuels pour alimentation des expérimentations
            this.GetMapT_EXPPER();
            // All four tables are loaded before any regime is built, because each regime reads the
            // lots and periods that belong to it.
            this.GetMapT_EXPPRED();
            
            // Regimes are built and saved one at a time; a failure stops the loop, and earlier
            // regimes stay saved.
            foreach (T_REGIME val in mapT_REGIME.Values)
            {
                Regime regime = new Regime(val._DATDEB);
                regime.Site = site;
                // The name joins the Aladin number and name, for example 12 and "Test" give
                // "12-Test".
                regime.Nom = val._REGIME.ToString() + "-" + val._NOM;
                regime.DateDebut = val._DATDEB;
                regime.DateFin = val._DATFIN;
                regime.Commentaire = "N° Aladin : " + val._REGIME;
                // Ingrédients du régime
                foreach (T_REGALI ing in mapT_REGALI[val._REGIME])
                {
                    // Each regime needs at least one T_REGALI row, or the foreach above throws
                    // KeyNotFoundException; each ingredient code must also be a known food.
                    AlimentRegime alimentRegime = new AlimentRegime(regime, mapAliments[ing._CODALI]);
                    regime.Aliments.Add(alimentRegime);
                    // Map pour les éventuelles expérimentations du type régime pour associer à chaque période (T_EXPPRED) les aliments
                    // nécessaires à ces périodes
                    if (!mapAlimentsRegimes.ContainsKey(val._REGIME))
                    {
                        mapAlimentsRegimes.Add(val._REGIME, new Dictionary<long, AlimentRegime>());
                    }
                    // A food listed twice in the same regime makes Add throw.
                    mapAlimentsRegimes[val._REGIME].Add(ing._CODALI, alimentRegime);
                }
                // Filtering on key equality selects at most one entry, the lots and periods of
                // this regime.
                foreach (KeyValuePair<long, IDictionary<long, IDictionary<int, IList<T_EXPPER>>>> byREGIME in mapT_EXPPER.Where(r => r.Key == val._REGIME))
                {
                    long REGIME = byREGIME.Key;
                    IDictionary<long, IDictionary<int, IList<T_EXPPER>>> byEXPE = byREGIME.Value;
                    foreach (KeyValuePair<long, IDictionary<int, IList<T_EXPPER>>> byEXPE2 in byEXPE)
                    {
                        long EXPE = byEXPE2.Key;
                        IDictionary<int, IList<T_EXPPER>> byLOT = byEXPE2.Value;
                        foreach (KeyValuePair<int, IList<T_EXPPER>> byLOT2 in byLOT)
                        {
                            int LOT = byLOT2.Key;
                            IList<T_EXPPER> byPeriodes = byLOT2.Value;
                            // A new experimental lot is built for each experiment and lot pair
                            // under this regime, with the experiment and lot numbers as text.
                            LotExperimental lot = new LotExperimental(site, EXPE.ToString(), "", LOT.ToString(), "");
                            LienRegimeLot lienRegimeLot = new LienRegimeLot(regime, lot);
                            regime.LiensRegimeLot.Add(lienRegimeLot);
                            foreach (T_EXPPER exp in byPeriodes)
                            {
                                PeriodeRegime periode = new PeriodeRegime();
                                periode.LienRegimeLot = lienRegimeLot;
                                // Period dates are day offsets from the regime start: a start of 1
                                // January with JOURDEB 0 and JOURFIN 13 gives 1 to 14 January.
                                periode.DateDebut = regime.DateDebut.AddDays(exp._JOURDEB);
                                periode.DateFin = regime.DateDebut.AddDays(exp._JOURFIN);

                                // S'il existe des aliments par période
                                if (mapT_EXPPRED.ContainsKey(EXPE) && mapT_EXPPRED[EXPE].ContainsKey(LOT) && mapT_EXPPRED[EXPE][LOT].ContainsKey(exp._PERIODE))
                                {
                                    // Association aliment / période
                                    T_EXPPRED pred = mapT_EXPPRED[EXPE][LOT][exp._PERIODE];
                                    // The planned food of the period is attached only if it is an
                                    // ingredient of this regime; otherwise the period is kept
                                    // without any food.
                                    if (mapAlimentsRegimes.ContainsKey(REGIME) && mapAlimentsRegimes[REGIME].ContainsKey(pred._CODALI))
                                    {
                                        // The order is cast to int, and refusal is enabled when
                                        // _REFUS equals the character 'O'.
                                        AlimentPeriodeRegime alimentPeriodeRegime = new AlimentPeriodeRegime(periode, mapAlimentsRegimes[REGIME][pred._CODALI], (int)pred._ORDREALI, pred._REFUS.Equals('O'));
                                        if (pred.isValeur_OFFPRED)
                                        {
                                            // The planned offer is set only when present, parsed
                                            // with the current culture.
                                            alimentPeriodeRegime.QuantiteOffertPrevisionnel = Decimal.Parse(pred.VALEUR_OFFPRED);
                                        }
                                        periode.AlimentsPeriodeRegime.Add(alimentPeriodeRegime);
                                    }
                                }
                                // Every period is added to the lot link, with or without a food
                                // attached.
                                lienRegimeLot.PeriodesRegime.Add(periode);
                            }
                        }
                    }
                }

                try
                {
                    // Lots, periods and ingredients are all attached to the regime before it is
                    // saved.
                    regimeService.SaveIsNew(regime);
                }
                catch (Exception exc)
                {
                    // The message names the regime by its built name, number and Aladin name.
                    throw new Exception(string.Format("Erreur regime {0} : {1}", regime.Nom, exc.Message));
                }
            }
        }
                
        /// <summary>
        /// Crée une map présentant les données de la table T_REGIME.
        /// </summary>
        private void GetMapT_REGIME()
        {
            // One entry per regime number; a repeated number makes Add throw.
            mapT_REGIME = new Dictionary<long, T_REGIME>();

            try
            {
                using (IDbCommand command = dao.ConnexionDonnees.CreateCommand())
                {
                    command.CommandText = @"SELECT * FROM T_REGIME";
                    IDataReader reader = command.ExecuteReader();
                    if (reader != null)
                    {
                        while (reader.Read())
                        {
                            T_REGIME val = new T_REGIME(reader);
                            mapT_REGIME.Add(val._REGIME, val);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw new Exception("Erreur récupération T_REGIME : " + e.Message);
            }
        }

        /// <summary>
        /// Crée une map présentant les données de la table T_REGALI.
        /// </summary>
        private void GetMapT_REGALI()
        {
            // Groups the regime to food rows by regime number; CreerRegimes reads one list per
            // regime.
            mapT_REGALI = new Dictionary<long, IList<T_REGALI>>();

            try
            {
                using (IDbCommand command = dao.ConnexionDonnees.CreateCommand())
                {
                    command.CommandText = @"SELECT * FROM T_REGALI";
                    IDataReader reader = command.ExecuteReader();
                    if (reader != null)
                    {
                        while (reader.Read())
                        {
                            T_REGALI val = new T_REGALI(reader);
                            if (!mapT_REGALI.ContainsKey(val._REGIME))
                            {
                                mapT_REGALI.Add(val._REGIME, new List<T_REGALI>());
                            }
                            mapT_REGALI[val._REGIME].Add(val);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw new Exception("Erreur récupération T_REGALI : " + e.Message);
            }
        }

        /// <summary>
        /// Crée une map présentant les données de la table T_EXPPER.
        /// </summary>
        private void GetMapT_EXPPER()
        {
            // Builds each nested level on first sight of its key, then appends the period row for
            // its regime, experiment and lot.
            mapT_EXPPER = new Dictionary<long, IDictionary<long, IDictionary<int, IList<T_EXPPER>>>>();

            try
            {
                using (IDbCommand command = dao.ConnexionDonnees.CreateCommand())
                {
                    command.CommandText = @"SELECT * FROM T_EXPPER";
                    IDataReader reader = command.ExecuteReader();
                    if (reader != null)
                    {
                        while (reader.Read())
                        {
                            T_EXPPER val = new T_EXPPER(reader);
                            if (!mapT_EXPPER.ContainsKey(val._REGIME))
                            {
                                mapT_EXPPER.Add(val._REGIME, new Dictionary<long, IDictionary<int, IList<T_EXPPER>>>());
                            }
                            if (!mapT_EXPPER[val._REGIME].ContainsKey(val._EXPE))
                            {
                                mapT_EXPPER[val._REGIME].Add(val._EXPE, new Dictionary<int, IList<T_EXPPER>>());
                            }
                            if (!mapT_EXPPER[val._REGIME][val._EXPE].ContainsKey(val._LOT))
                            {
                                mapT_EXPPER[val._REGIME][val._EXPE].Add(val._LOT, new List<T_EXPPER>());
                            }
                            mapT_EXPPER[val._REGIME][val._EXPE][val._LOT].Add(val);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw new Exception("Erreur récupération T_EXPPER : " + e.Message);
            }
        }

        /// <summary>
        /// Crée une map présentant les données de la table T_EXPPRED.
        /// </summary>
        private void GetMapT_EXPPRED()
        {
            // Holds at most one row per experiment, lot and period; a second row for the same
            // triple makes Add throw, and the error is rethrown with the table name.
            mapT_EXPPRED = new Dictionary<long, IDictionary<int, IDictionary<int, T_EXPPRED>>>();

            try
            {
                using (IDbCommand command = dao.ConnexionDonnees.CreateCommand())
                {
                    command.CommandText = @"SELECT * FROM T_EXPPRED";
                    IDataReader reader = command.ExecuteReader();
                    if (reader != null)
                    {
                        while (reader.Read())
                        {
                            T_EXPPRED val = new T_EXPPRED(reader);
                            if (!mapT_EXPPRED.ContainsKey(val._EXPE))
                            {
                                mapT_EXPPRED.Add(val._EXPE, new Dictionary<int, IDictionary<int, T_EXPPRED>>());
                            }
                            if (!mapT_EXPPRED[val._EXPE].ContainsKey(val._LOT))
                            {
                                mapT_EXPPRED[val._EXPE].Add(val._LOT, new Dictionary<int, T_EXPPRED>());
                            }
                            mapT_EXPPRED[val._EXPE][val._LOT].Add(val._PERIODE, val);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw new Exception("Erreur récupération T_EXPPRED : " + e.Message);
            }
        }
        #endregion
    }
}
