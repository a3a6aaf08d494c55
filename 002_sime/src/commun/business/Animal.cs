/*
 * Models animals from several source systems behind one abstract base. The base holds the fields
 * every source shares: id, number, birth date, sex, death flag, species, site and display columns.
 * Its equality rests on the site's database name plus the Id, and each subclass adds its own
 * fields. Display goes through three hooks: getNumeroIcone gives a base icon number per type,
 * which Icon shifts by sex and death flag; LocalisationAnimal gives a location text; and getValue
 * returns a property's value from its name, so callers can read fields by code.
 */
using System;
using System.Collections.Generic;

namespace sime.commun.business
{
    using draverex;
	/// <summary>
	/// Classe permettant de gérer les animaux quelque soit le type d'animal
	/// </summary>
	abstract public class Animal : DRAVEREXBusiness
    {
		#region propriétés de base
		/// <summary>
		/// Identity key, compared in Equals and joined with the site's database name in
		/// GetHashCode, so it must be set before an instance goes into a hash set or dictionary.
		/// </summary>
		private string id;

		private string numero;

		/// <summary>
		/// Left unset, it stays at DateTime.MinValue, and DateNaisString then formats that value.
		/// </summary>
		private DateTime dateNaissance;

		/// <summary>
		/// Icon compares it exactly against "M" and "F", case included; any other value, null too,
		/// takes the default offsets.
		/// </summary>
		private string sexe;

		/// <summary>
		/// Starts false; together with sexe it picks the icon offset.
		/// </summary>
		private bool mort = false;

		/// <summary>
		/// AnimalAladin and AnimalAster call Equals on it to choose their icon base, so for those
		/// types it must be non-null before Icon is read.
		/// </summary>
		private string espece;

		/// <summary>
		/// Its NomBD is the second half of the identity used by Equals and GetHashCode.
		/// </summary>
		private Site site;

		/// <summary>
		/// Starts as an empty list, so Colonnes on a new instance is never null unless a caller
		/// assigns null.
		/// </summary>
		private List<Colonne> colonnes = new List<Colonne>();

		#endregion

		#region propriétés à définir
		/// <summary>
		/// Each subclass picks which of its own fields, if any, serves as the location text.
		/// </summary>
		abstract public string LocalisationAnimal { get; }
		#endregion


		#region Assesseurs
		public string Id
		{
			get { return id; }
			set { id = value; }
		}

		public string Numero
		{
			get { return numero; }
			set { numero = value; }
		}

		public DateTime DateNaissance
		{
			get { return dateNaissance; }
			set { dateNaissance = value; }
		}

		public string DateNaisString
		{
			// Formatted with the current culture's short date pattern, so the text follows the
			// machine's regional settings.
			get { return DateNaissance.ToShortDateString(); }
		}

		public string Sexe
		{
			get { return sexe; }
			set { sexe = value; }
		}

		public bool Mort
		{
			get { return mort; }
			set { mort = value; }
		}

		/// <summary>
		/// retourne le numero de l'icone
		/// </summary>
		/// <returns></returns>
		public virtual int getNumeroIcone()
		{
			// Base icon number for the type, to which Icon adds the sex and death offset; every
			// subclass in this file overrides it.
			return 0;
		}

		/// <summary>
		/// Offsets on top of getNumeroIcone(): "F" adds 0 alive or 1 dead, "M" adds 2 alive or 3
		/// dead, and any other sex, null included, adds 4 alive or 5 dead. With base 52, a dead
		/// male gives 55 and a live animal of unknown sex gives 56. Each type therefore spans six
		/// consecutive numbers from its base.
		/// </summary>
		public override int Icon
		{
			get
			{
				int nb = getNumeroIcone();
				switch (sexe)
				{
					case "M":
						if (mort)
							nb = nb + 3;
						else
							nb = nb + 2;
						break;
					case "F":
						if (mort)
							nb = nb + 1;
						break;
					default:
						if (mort)
							nb = nb + 5;
						else
							nb = nb + 4;
						break;
				}

				return nb;
			}
		}

		/// <summary>
		/// Instances of different subclasses can be equal, because only the Id and the site name
		/// are compared.
		/// </summary>
		public override bool Equals(object obj)
		{
			Animal animal = obj as Animal;
			// Any object that is not an Animal, null included, is unequal.
			if (animal == null) return false;
			// Equality uses the site database name and the Id, as the hash does, and throws if
			// this Id is null.
			return this.Id.Equals(animal.Id) && this.Site?.NomBD == animal.Site?.NomBD;
		}

		public override int GetHashCode()
		{
			// Reads Site.NomBD directly, so Site must be set before hashing. For NomBD "A" and Id
			// "12" the key is "A:12", which gives equal animals the same hash.
			string s = this.Site.NomBD + ":" + this.Id;
			return s.GetHashCode();
		}

		public Site Site
		{
			get { return site; }
			set { site = value; }
		}

		public string Espece
		{
			get { return espece; }
			set { espece = value; }
		}

		public List<Colonne> Colonnes
		{
			get { return colonnes; }
			set { colonnes = value; }
		}
		#endregion

		#region méthodes à définir
		public virtual Object getValue(string code)
		{
			// Fallback for types without their own lookup: the result is the same empty string
			// whatever the code.
			return "";
		}
		#endregion

		public override string ToString()
		{
			// Anything that shows the object as text shows Numero, which is null when never set.
			return Numero;
		}

    }

	/// <summary>
	/// Animal record that adds identifiers, name, breed, type and a location stamped with a date
	/// and an hour.
	/// </summary>
	public class AnimalAladin : Animal
	{
		#region variables d'instances
		string ipg;

		string numTravail;

		string nom;

		string race;

		string typeAnimal;

		DateTime dateLoc;

		/// <summary>
		/// Kept as text, separate from the DateTime in dateLoc.
		/// </summary>
		string heureLoc;

		string localisation;
		#endregion

		#region Assesseurs
		
        public string Ipg
		{
			get { return ipg; }
			set { ipg = value; }
		}

		public string NumTravail
		{
			get { return numTravail; }
			set { numTravail = value; }
		}

		public string Nom
		{
			get { return nom; }
			set { nom = value; }
		}

		public string Race
		{
			get { return race; }
			set { race = value; }
		}

		public string TypeAnimal
		{
			get { return typeAnimal; }
			set { typeAnimal = value; }
		}

		public DateTime DATE_Loc
		{
			get { return dateLoc; }
			set { dateLoc = value; }
		}

		public string HeureLoc
		{
			get { return heureLoc; }
			set { heureLoc = value; }
		}

		public string Localisation
		{
			get { return localisation; }
			set { localisation = value; }
		}
		#endregion

		#region méthodes redéfinies

		/// <summary>
		/// fonction permettant de récupérer la valeur envoyée dans l'enumeration
		/// </summary>
		/// <param name="code"></param>
		/// <returns></returns>
		public override Object getValue(string code)
		{
			// Codes are the property names, matched with case. DATE_Loc comes back as a boxed
			// DateTime and the other known codes as strings, which may be null; unknown codes give
			// an empty string.
			switch (code)
			{
				case "Ipg": return Ipg;
				case "NumTravail": return NumTravail;
				case "Nom": return Nom;
				case "Race": return Race;
				case "TypeAnimal": return TypeAnimal;
				case "DATE_Loc": return DATE_Loc;
				case "HeureLoc": return HeureLoc;
				case "Localisation": return Localisation;
				default: return "";
			}
		}

		/// <summary>
		/// retourne le numero de l'icone
		/// </summary>
		/// <returns></returns>
		public override int getNumeroIcone()
		{
			// si c'est un animal de salle de traite
			if (this.Espece.Equals("3"))
			{
				// Espece "3" gives base 52, so Icon yields 52 for a live female, 54 for a live
				// male and 57 for a dead animal of unknown sex.
				return 52;
			}
			else
			{
				// Any other Espece gives base 34: a dead female shows 35 and a dead male 37.
				return 34;
			}
		}

		/// <summary>
		/// retourne la localisation de l'animal
		/// </summary>
		/// <returns></returns>
		public override string LocalisationAnimal
		{
			get
			{
				// Returned as stored, so it may be null.
				return Localisation;
			}
		}
		#endregion
	}

	/// <summary>
	/// Animal record that adds identity, parentage and herd data, with separate day and night
	/// locations and lots.
	/// </summary>
	public class AnimalAster : Animal
	{
		#region variables d'instances
		private string nom;

		private string numTravail;

		private string ipg;

		private string race;

		private DateTime dateEntree;

		private string systeme;

		private string typeAnimal;

		private string groupe;

		private string mere;

		private string pere;

		/// <summary>
		/// Nullable, so a missing date stays null rather than taking a default.
		/// </summary>
		private DateTime? dateReforme;

		private string annee;

		private string localisationJour;

		private string localisationNuit;

		private string numLotJour;

		private string numLotNuit;

		private string nomLotJour;

		private string nomLotNuit;

		private DateTime datePresence;
		#endregion

		#region Assesseurs
		public string Nom
		{
			get { return nom; }
			set { nom = value; }
		}

		public string NumTravail
		{
			get { return numTravail; }
			set { numTravail = value; }
		}

		public string Ipg
		{
			get { return ipg; }
			set { ipg = value; }
		}

		public string Race
		{
			get { return race; }
			set { race = value; }
		}

		public DateTime DATE_Entree
		{
			get { return dateEntree; }
			set { dateEntree = value; }
		}

		public string Systeme
		{
			get { return systeme; }
			set { systeme = value; }
		}

		public string TypeAnimal
		{
			get { return typeAnimal; }
			set { typeAnimal = value; }
		}

		public string Groupe
		{
			get { return groupe; }
			set { groupe = value; }
		}

		public string Mere
		{
			get { return mere; }
			set { mere = value; }
		}

		public string Pere
		{
			get { return pere; }
			set { pere = value; }
		}

		public DateTime? DATE_Reforme
		{
			get { return dateReforme; }
			set { dateReforme = value; }
		}

		public string Annee
		{
			get { return annee; }
			set { annee = value; }
		}

		public string LocalisationJour
		{
			get { return localisationJour; }
			set { localisationJour = value; }
		}

		public string LocalisationNuit
		{
			get { return localisationNuit; }
			set { localisationNuit = value; }
		}

		public string NumLotJour
		{
			get { return numLotJour; }
			set { numLotJour = value; }
		}

		public string NumLotNuit
		{
			get { return numLotNuit; }
			set { numLotNuit = value; }
		}

		public string NomLotJour
		{
			get { return nomLotJour; }
			set { nomLotJour = value; }
		}

		public string NomLotNuit
		{
			get { return nomLotNuit; }
			set { nomLotNuit = value; }
		}

		public DateTime DATE_Presence
		{
			get { return datePresence; }
			set { datePresence = value; }
		}
		#endregion

		#region méthodes redéfinies

		/// <summary>
		/// fonction permettant de récupérer la valeur envoyée dans l'enumeration
		/// </summary>
		/// <param name="code"></param>
		/// <returns></returns>
		public override Object getValue(string code)
		{
			// DATE_Entree comes back as a boxed DateTime, and DATE_Reforme as a nullable that
			// boxes to null when empty; the other listed codes return strings.
			switch (code)
			{
				case "Nom": return Nom;
				case "NumTravail": return NumTravail;
				case "Ipg": return Ipg;
				case "Race": return Race;
				case "DATE_Entree": return DATE_Entree;
				case "Systeme": return Systeme;
				case "TypeAnimal": return TypeAnimal;
				case "Groupe": return Groupe;
				case "Mere": return Mere;
				case "Pere": return Pere;
				case "DATE_Reforme": return DATE_Reforme;
				case "Annee": return Annee;
				case "LocalisationJour": return LocalisationJour;
				case "LocalisationNuit": return LocalisationNuit;
				case "NumLotJour": return NumLotJour;
				case "NumLotNuit": return NumLotNuit;
				case "NomLotJour": return NomLotJour;
				case "NomLotNuit": return NomLotNuit;
				default: return "";
			}
		}

		/// <summary>
		/// retourne le numero de l'icone
		/// </summary>
		/// <returns></returns>
		public override int getNumeroIcone()
		{
			// si c'est un animal de salle de traite
			if (this.Espece.Equals("3"))
			{
				// Same rule as AnimalAladin: Espece "3" selects base 52, giving icons from 52 to
				// 57.
				return 52;
			}
			else
			{
				// Otherwise base 34, giving icons from 34 to 39.
				return 34;
			}
		}

		/// <summary>
		/// retourne la localisation de l'animal
		/// </summary>
		/// <returns></returns>
		public override string LocalisationAnimal
		{
			get
			{
				// Only the day location makes up this text; LocalisationNuit plays no part in it.
				return LocalisationJour;
			}
		}
		#endregion

	}

	/// <summary>
	/// Animal record that adds campaigns, lineage, location, lots, protocol, several identifiers
	/// and an optional exit date.
	/// </summary>
	public class AnimalBovin : Animal
	{
		#region variables d'instances

		private string campagneNais;

		private string campagneRepro;

		private string lignee;

		private string localisation;

		private string lotExpe;

		private string lotsVirtuel;

		private string protocole;

		private string numTalbezo;

		private string ipg;

		private string numTrav;

		private string numRfid;

		private DateTime? dateSortie;
		#endregion

		#region Assesseurs
		
        public string CampagneNais
		{
			get { return campagneNais; }
			set { campagneNais = value; }
		}

		public string CampagneRepro
		{
			get { return campagneRepro; }
			set { campagneRepro = value; }
		}

		public string Lignee
		{
			get { return lignee; }
			set { lignee = value; }
		}

		public string Localisation
		{
			get { return localisation; }
			set { localisation = value; }
		}

		public string LotExpe
		{
			get { return lotExpe; }
			set { lotExpe = value; }
		}

		public string LotsVirtuel
		{
			get { return lotsVirtuel; }
			set { lotsVirtuel = value; }
		}

		public string Protocole
		{
			get { return protocole; }
			set { protocole = value; }
		}

		public string NumTalbezo
		{
			get { return numTalbezo; }
			set { numTalbezo = value; }
		}

		public string Ipg
		{
			get { return ipg; }
			set { ipg = value; }
		}

		public string NumTrav
		{
			get { return numTrav; }
			set { numTrav = value; }
		}

		public string NumRfid
		{
			get { return numRfid; }
			set { numRfid = value; }
		}

		public DateTime? DATE_Sortie
		{
			get { return dateSortie; }
			set { dateSortie = value; }
		}
		#endregion

		#region méthodes redéfinies
		
        /// <summary>
		/// fonction permettant de récupérer la valeur envoyée dans l'enumeration
		/// </summary>
		/// <param name="code"></param>
		/// <returns></returns>
		public override Object getValue(string code)
		{
			// DATE_Sortie is the only code here that is not a string; it boxes to null when unset.
			switch (code)
			{
				case "CampagneNais": return CampagneNais;
				case "CampagneRepro": return CampagneRepro;
				case "Lignee": return Lignee;
				case "Localisation": return Localisation;
				case "LotExpe": return LotExpe;
				case "LotsVirtuel": return LotsVirtuel;
				case "Protocole": return Protocole;
				case "NumTalbezo": return NumTalbezo;
				case "Ipg": return Ipg;
				case "NumTrav": return NumTrav;
				case "NumRfid": return NumRfid;
				case "DATE_Sortie": return DATE_Sortie;
				default: return "";
			}
		}

		/// <summary>
		/// retourne le numero de l'icone
		/// </summary>
		/// <returns></returns>
		public override int getNumeroIcone()
		{
			// Fixed base, whatever Espece holds: Icon yields 52 to 57 depending on sex and death
			// flag.
			return 52;
		}

		/// <summary>
		/// retourne la localisation de l'animal
		/// </summary>
		/// <returns></returns>
		public override string LocalisationAnimal
		{
			get
			{
				// Returns the Localisation field as stored, which may be null.
				return Localisation;
			}
		}

		#endregion
	}

	/// <summary>
	/// Animal record imported from the ZENVERIA source; its own death date is separate from the base
	/// Mort flag.
	/// </summary>
	public class AnimalZENVERIA : Animal
	{
		#region variables d'instances
		string nom;

		/// <summary>
		/// Held as int, so it reads 0 when never set.
		/// </summary>
		int anneeNais;

		int age;

		string local;

		/// <summary>
		/// Parents are held as ints in this type, where the other types in this file use strings.
		/// </summary>
		int pere;

		int mere;

		DateTime? arrivee;

		DateTime? exit;

		/// <summary>
		/// Nullable, so getValue("DATE_Mort") yields null when no date is stored.
		/// </summary>
		DateTime? mort;
		#endregion

		#region Assesseurs
		public string Nom
		{
			get { return nom; }
			set { nom = value; }
		}

		public int AnneeNais
		{
			get { return anneeNais; }
			set { anneeNais = value; }
		}

		public int Age
		{
			get { return age; }
			set { age = value; }
		}

		public string Local
		{
			get { return local; }
			set { local = value; }
		}

		public int Pere
		{
			get { return pere; }
			set { pere = value; }
		}

		public int Mere
		{
			get { return mere; }
			set { mere = value; }
		}

		public DateTime? DATE_Arrivee
		{
			get { return arrivee; }
			set { arrivee = value; }
		}

		public DateTime? DATE_Exit
		{
			get { return exit; }
			set { exit = value; }
		}

		public DateTime? DATE_Mort
		{
			get { return mort; }
			set { mort = value; }
		}
		#endregion

		#region méthodes redéfinies
		/// <summary>
		/// fonction permettant de récupérer la valeur envoyée dans l'enumeration
		/// </summary>
		/// <param name="code"></param>
		/// <returns></returns>
		public override Object getValue(string code)
		{
			// AnneeNais, Age, Pere and Mere come back as boxed ints, 0 when never set. The three
			// dates come back as nullables that box to null when empty.
			switch (code)
			{
				case "Nom": return Nom;
				case "AnneeNais": return AnneeNais;
				case "Age": return Age;
				case "Local": return Local;
				case "Pere": return Pere;
				case "Mere": return Mere;
				case "DATE_Arrivee": return DATE_Arrivee;
				case "DATE_Exit": return DATE_Exit;
				case "DATE_Mort": return DATE_Mort;
				default: return "";
			}
		}

		/// <summary>
		/// retourne le numero de l'icone
		/// </summary>
		/// <returns></returns>
		public override int getNumeroIcone()
		{
			// Base 77, so this type's icons run from 77 to 82.
			return 77;
		}

		/// <summary>
		/// retourne la localisation de l'animal
		/// </summary>
		/// <returns></returns>
		public override string LocalisationAnimal
		{
			get
			{
				// The result is an empty string; Local is reached only through its property or
				// getValue("Local").
				return "";
			}
		}
		#endregion
	}

	/// <summary>
	/// Animal record that adds its own species text, transponder, category, breed, entry and exit
	/// dates, and a place with its date.
	/// </summary>
	public class AnimalEquin : Animal
	{
		#region variables d'instances
		/// <summary>
		/// Held apart from the base Espece, which getNumeroIcone does not read for this type.
		/// </summary>
		string especeCsv;

		string transpondeur;

		string categorie;

		string race;

		DateTime dateEntree;

		DateTime? dateSortie;

		string lieu;

		DateTime? dateLieu;
		#endregion

		#region Assesseurs
		public string EspeceCsv
		{
			get { return especeCsv; }
			set { especeCsv = value; }
		}

		public string Transpondeur
		{
			get { return transpondeur; }
			set { transpondeur = value; }
		}

		public string Categorie
		{
			get { return categorie; }
			set { categorie = value; }
		}

		public string Race
		{
			get { return race; }
			set { race = value; }
		}

		public DateTime DATE_Entree
		{
			get { return dateEntree; }
			set { dateEntree = value; }
		}

		public DateTime? DATE_Sortie
		{
			get { return dateSortie; }
			set { dateSortie = value; }
		}

		public string Lieu
		{
			get { return lieu; }
			set { lieu = value; }
		}

		public DateTime? DATE_Lieu
		{
			get { return dateLieu; }
			set { dateLieu = value; }
		}
		#endregion

		#region méthodes rédefinies
		/// <summary>
		/// fonction permettant de récupérer la valeur envoyée dans l'enumeration
		/// </summary>
		/// <param name="code"></param>
		/// <returns></returns>
		public override Object getValue(string code)
		{
			// DATE_Entree comes back as a boxed DateTime, while DATE_Sortie and DATE_Lieu are
			// nullables that box to null when empty.
			switch (code)
			{
				case "EspeceCsv": return EspeceCsv;
				case "Transpondeur": return Transpondeur;
				case "Categorie": return Categorie;
				case "Race": return Race;
				case "DATE_Entree": return DATE_Entree;
				case "DATE_Sortie": return DATE_Sortie;
				case "Lieu": return Lieu;
				case "DATE_Lieu": return DATE_Lieu;
				default: return "";
			}
		}

		/// <summary>
		/// retourne le numero de l'icone
		/// </summary>
		/// <returns></returns>
		public override int getNumeroIcone()
		{
			// Base 58, so this type's icons run from 58 to 63.
			return 58;
		}

		/// <summary>
		/// retourne la localisation de l'animal
		/// </summary>
		/// <returns></returns>
		public override string LocalisationAnimal
		{
			get
			{
				// Lieu is returned as stored and may be null.
				return Lieu;
			}
		}
		#endregion
	}

	/// <summary>
	/// Animal record with the widest field set: campaigns and seasons, physiological state,
	/// weighing, departure codes and labels, and experiment lot membership with its dates.
	/// </summary>
	public class AnimalGeedoc : Animal
	{
		#region variables d'instances
		string campagneRepro;

		string campagneNais;

		DateTime? dateDernierePesee;

		DateTime? dateEtatPhysio;

		DateTime? dateRepro;

		string elvNe;

		string etatPhysio;

		string famille;

		string groupeMiseBas;

		string idAnimal;

		string ipg;

		string lignee;

		string lotLutte;

		string millesime;

		string saisonRepro;

		string saisonNais;

		string typGen;

		string modeAllaitement;

		string lotPhysique;

		string reproducteur;

		DateTime? dateSortie;

		string codePesee;

		string lotPesse;

		DateTime? dateDepart;

		string codeDepart;

		string causeDepart;

		string libCodeDepart;

		string libCauseDepart;

		string groupeDepart;

		string libGroupeDepart;

		string reproActif;

		string nomExpe;

		string lotExpe;

		DateTime? dateArriveeLotExpe;

		DateTime? dateSortieLotExpe;
		#endregion

		#region Assesseurs
		public string CampagneRepro
		{
			get { return campagneRepro; }
			set { campagneRepro = value; }
		}

		public string CampagneNais
		{
			get { return campagneNais; }
			set { campagneNais = value; }
		}

		public DateTime? DATE_pesee
		{
			get { return dateDernierePesee; }
			set { dateDernierePesee = value; }
		}

		public DateTime? DATE_EtatPhysio
		{
			get { return dateEtatPhysio; }
			set { dateEtatPhysio = value; }
		}

		public DateTime? DATE_repro
		{
			get { return dateRepro; }
			set { dateRepro = value; }
		}

		public string ElvNe
		{
			get { return elvNe; }
			set { elvNe = value; }
		}

		public string EtatPhysio
		{
			get { return etatPhysio; }
			set { etatPhysio = value; }
		}

		public string Famille
		{
			get { return famille; }
			set { famille = value; }
		}

		public string GroupeMiseBas
		{
			get { return groupeMiseBas; }
			set { groupeMiseBas = value; }
		}

		public string IdAnimal
		{
			get { return idAnimal; }
			set { idAnimal = value; }
		}

		public string Ipg
		{
			get { return ipg; }
			set { ipg = value; }
		}

		public string Lignee
		{
			get { return lignee; }
			set { lignee = value; }
		}

		public string LotLutte
		{
			get { return lotLutte; }
			set { lotLutte = value; }
		}

		public string Millesime
		{
			get { return millesime; }
			set { millesime = value; }
		}

		public string SaisonRepro
		{
			get { return saisonRepro; }
			set { saisonRepro = value; }
		}

		public string SaisonNais
		{
			get { return saisonNais; }
			set { saisonNais = value; }
		}

		public string TypGen
		{
			get { return typGen; }
			set { typGen = value; }
		}

		public string ModeAllaitement
		{
			get { return modeAllaitement; }
			set { modeAllaitement = value; }
		}

		public string LotPhysique
		{
			get { return lotPhysique; }
			set { lotPhysique = value; }
		}

		public string Reproducteur
		{
			get { return reproducteur; }
			set { reproducteur = value; }
		}

		public DateTime? DATE_Sortie
		{
			get { return dateSortie; }
			set { dateSortie = value; }
		}

		public string CodePesee
		{
			get { return codePesee; }
			set { codePesee = value; }
		}

		public string LotPesse
		{
			get { return lotPesse; }
			set { lotPesse = value; }
		}

		public DateTime? DATE_Depart
		{
			get { return dateDepart; }
			set { dateDepart = value; }
		}

		public string CodeDepart
		{
			get { return codeDepart; }
			set { codeDepart = value; }
		}

		public string CauseDepart
		{
			get { return causeDepart; }
			set { causeDepart = value; }
		}

		public string LibCodeDepart
		{
			get { return libCodeDepart; }
			set { libCodeDepart = value; }
		}

		public string LibCauseDepart
		{
			get { return libCauseDepart; }
			set { libCauseDepart = value; }
		}

		public string GroupeDepart
		{
			get { return groupeDepart; }
			set { groupeDepart = value; }
		}

		public string LibGroupeDepart
		{
			get { return libGroupeDepart; }
			set { libGroupeDepart = value; }
		}

		public string ReproActif
		{
			get { return reproActif; }
			set { reproActif = value; }
		}

		public string NomExpe
		{
			get { return nomExpe; }
			set { nomExpe = value; }
		}

		public string LotExpe
		{
			get { return lotExpe; }
			set { lotExpe = value; }
		}

		public DateTime? DATE_ArriveeLotExpe
		{
			get { return dateArriveeLotExpe; }
			set { dateArriveeLotExpe = value; }
		}

		public DateTime? DATE_SortieLotExpe
		{
			get { return dateSortieLotExpe; }
			set { dateSortieLotExpe = value; }
		}
		#endregion

		#region méthodes redéfinies

		/// <summary>
		/// fonction permettant de récupérer la valeur envoyée dans l'enumeration
		/// </summary>
		/// <param name="code"></param>
		/// <returns></returns>
		public override Object getValue(string code)
		{
			// Dates come back as nullables that box to null when unset, and every other listed
			// code comes back as a string.
			switch (code)
			{
				case "CampagneRepro": return CampagneRepro;
				case "CampagneNais": return CampagneNais;
				case "Famille": return Famille;
				case "Ipg": return Ipg;
				case "Lignee": return Lignee;
				case "Millesime": return Millesime;
				case "DATE_pesee": return DATE_pesee;
				case "DATE_repro": return DATE_repro;
				case "EtatPhysio": return EtatPhysio;
				case "GroupeMiseBas": return GroupeMiseBas;
				case "LotLutte": return LotLutte;
				case "SaisonRepro": return SaisonRepro;
				case "SaisonNais": return SaisonNais;
				case "TypGen": return TypGen;
				case "DATE_EtatPhysio": return DATE_EtatPhysio;
				case "ModeAllaitement": return ModeAllaitement;
				case "LotPhysique": return LotPhysique;
				case "Reproducteur": return Reproducteur;
				case "DATE_Sortie": return DATE_Sortie;
				case "CodePesee": return CodePesee;
				case "LotPesse": return lotPesse;
				case "DATE_Depart": return DATE_Depart;
				case "CodeDepart": return CodeDepart;
				case "CauseDepart": return CauseDepart;
				case "LibCodeDepart": return LibCodeDepart;
				case "LibCauseDepart": return LibCauseDepart;
				case "GroupeDepart": return GroupeDepart;
				case "LibGroupeDepart": return LibGroupeDepart;
                case "ReproActif": return ReproActif;
                case "NomExpe": return NomExpe;
                case "LotExpe": return LotExpe;
                case "DATE_ArriveeLotExpe": return DATE_ArriveeLotExpe;
                case "DATE_SortieLotExpe": return DATE_SortieLotExpe; 
				default: return "";
			}
		}

		/// <summary>
		/// retourne le numero de l'icone
		/// </summary>
		/// <returns></returns>
		public override int getNumeroIcone()
		{
			// Base 34, so this type's icons run from 34 to 39.
			return 34;
		}

		/// <summary>
		/// retourne la localisation de l'animal
		/// </summary>
		/// <returns></returns>
		public override string LocalisationAnimal
		{
			get
			{
				// A null or empty LotPhysique gives an empty string; otherwise the lot gets a
				// prefix, so lot "B2" gives "Lot Physique : B2".
				if (LotPhysique != null && !LotPhysique.Equals(""))
				{
					return "Lot Physique : " + LotPhysique;
				}
				else
				{
					return "";
				}
			}
		}

		#endregion
	}

	/// <summary>
	/// Animal record that adds housing (cell, lot, cage), genotype, weaning, exit, birthing and two
	/// sanitary codes.
	/// </summary>
	public class AnimalGeel : Animal
	{
		#region variables d'instances
		string cellule;

		string lot;

		string cage;

		string genotype;

		DateTime? dateSevrage;

		/// <summary>
		/// Held as int, so it reads 0 when never set.
		/// </summary>
		int bdeng;

		string codeSortie;

		DateTime? dateSortie;

		string codeMiseBas;

		DateTime? dateDerniereMiseBas;

		string codeSanitaire1;

		string codeSanitaire2;
		#endregion

		#region Assesseurs
		public string Cellule
		{
			get { return cellule; }
			set { cellule = value; }
		}

		public string Lot
		{
			get { return lot; }
			set { lot = value; }
		}

		public string Cage
		{
			get { return cage; }
			set { cage = value; }
		}

		public string Genotype
		{
			get { return genotype; }
			set { genotype = value; }
		}

		public DateTime? DATE_Sevrage
		{
			get { return dateSevrage; }
			set { dateSevrage = value; }
		}

		public int Bdeng
		{
			get { return bdeng; }
			set { bdeng = value; }
		}

		public string CodeSortie
		{
			get { return codeSortie; }
			set { codeSortie = value; }
		}

		public DateTime? DATE_Sortie
		{
			get { return dateSortie; }
			set { dateSortie = value; }
		}

		public string CodeMiseBas
		{
			get { return codeMiseBas; }
			set { codeMiseBas = value; }
		}

		public DateTime? DATE_DerniereMiseBas
		{
			get { return dateDerniereMiseBas; }
			set { dateDerniereMiseBas = value; }
		}

		public string CodeSanitaire1
		{
			get { return codeSanitaire1; }
			set { codeSanitaire1 = value; }
		}

		public string CodeSanitaire2
		{
			get { return codeSanitaire2; }
			set { codeSanitaire2 = value; }
		}
		#endregion

		#region méthodes redéfinies

		/// <summary>
		/// fonction permettant de récupérer la valeur envoyée dans l'enumeration
		/// </summary>
		/// <param name="code"></param>
		/// <returns></returns>
		public override Object getValue(string code)
		{
			// Bdeng comes back as a boxed int and the dates as nullables that box to null when
			// empty; the rest are strings.
			switch (code)
			{
				case "Cellule": return Cellule;
				case "Lot": return Lot;
				case "Cage": return Cage;
				case "Genotype": return Genotype;
				case "DATE_Sevrage": return DATE_Sevrage;
				case "Bdeng": return Bdeng;
				case "CodeSortie": return CodeSortie;
				case "DATE_Sortie": return DATE_Sortie;
				case "CodeMiseBas": return CodeMiseBas;
				case "DATE_DerniereMiseBas": return DATE_DerniereMiseBas;
				case "CodeSanitaire1": return CodeSanitaire1;
				case "CodeSanitaire2": return CodeSanitaire2;
				default: return "";
			}
		}

		/// <summary>
		/// retourne le numero de l'icone
		/// </summary>
		/// <returns></returns>
		public override int getNumeroIcone()
		{
			// Base 28, so this type's icons run from 28 to 33.
			return 28;
		}

		/// <summary>
		/// retourne la localisation de l'animal
		/// </summary>
		/// <returns></returns>
		public override string LocalisationAnimal
		{
			get
			{
				// A null or empty Cellule gives an empty string; otherwise cell "C4" gives
				// "Cellule : C4".
				if (Cellule != null && !Cellule.Equals(""))
				{
					return "Cellule : " + Cellule;
				}
				else
				{
					return "";
				}
			}
		}
		#endregion
	}
}
