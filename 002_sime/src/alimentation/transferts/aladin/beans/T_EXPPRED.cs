/*
 * Maps a T_EXPPRED row into an object that holds every known column both as raw text and as a
 * typed value. The constructor reads each column through ToString and dispatches on its exact name
 * to a VALEUR_ setter. That setter stores the text and, only for non-blank text, sets the
 * isValeur_ flag and parses into the underscore field. Null columns therefore keep their defaults
 * ('\0' for the char), and callers need the flags to tell those apart from real values.
 */
namespace sime.alimentation.transferts.aladin.beans
{
	public class T_EXPPRED
	{
		public const string TABLE = "T_EXPPRED";
		public const string CHAMP_EXPE = "EXPE";
		public const string CHAMP_LOT = "LOT";
		public const string CHAMP_PERIODE = "PERIODE";
		public const string CHAMP_CODALI = "CODALI";
		public const string CHAMP_OFFPRED = "OFFPRED";
		public const string CHAMP_REFUS = "REFUS";
		public const string CHAMP_ORDREALI = "ORDREALI";

		private string valeur_EXPE;
		private string valeur_LOT;
		private string valeur_PERIODE;
		private string valeur_CODALI;
		private string valeur_OFFPRED;
		private string valeur_REFUS;
		private string valeur_ORDREALI;

		public bool isValeur_EXPE = false, isValeur_LOT = false, isValeur_PERIODE = false, isValeur_CODALI = false, isValeur_OFFPRED = false, isValeur_REFUS = false, isValeur_ORDREALI = false;
		
		public long _EXPE;
		public int _LOT;
		public int _PERIODE;
		public long _CODALI;
		public float _OFFPRED;
		/// <summary>
		/// REFUS is held as a single char, and ORDREALI is a long here rather than an int as in
		/// T_ANIALI and T_LOTALI.
		/// </summary>
		public char _REFUS;
		public long _ORDREALI;

		public string VALEUR_EXPE
		{
			get
			{
				return valeur_EXPE;
			}
			
			set
			{
				this.valeur_EXPE = value;
				if (!string.IsNullOrWhiteSpace(value))
				{
					this.isValeur_EXPE = true;
					this._EXPE = long.Parse(value);
				}
			}
		}

		public string VALEUR_LOT
		{
			get
			{
				return valeur_LOT;
			}
			
			set
			{
				this.valeur_LOT = value;
				if (!string.IsNullOrWhiteSpace(value))
				{
					this.isValeur_LOT = true;
					this._LOT = int.Parse(value);
				}
			}
		}

		public string VALEUR_PERIODE
		{
			get
			{
				return valeur_PERIODE;
			}
			
			set
			{
				this.valeur_PERIODE = value;
				if (!string.IsNullOrWhiteSpace(value))
				{
					this.isValeur_PERIODE = true;
					this._PERIODE = int.Parse(value);
				}
			}
		}

		public string VALEUR_CODALI
		{
			get
			{
				return valeur_CODALI;
			}
			
			set
			{
				this.valeur_CODALI = value;
				if (!string.IsNullOrWhiteSpace(value))
				{
					this.isValeur_CODALI = true;
					this._CODALI = long.Parse(value);
				}
			}
		}

		public string VALEUR_OFFPRED
		{
			get
			{
				return valeur_OFFPRED;
			}
			
			set
			{
				this.valeur_OFFPRED = value;
				if (!string.IsNullOrWhiteSpace(value))
				{
					this.isValeur_OFFPRED = true;
					// float.Parse uses the current culture, matching the ToString used on the
					// reader value, so 2.75 stored in the column reads back as 2.75f.
					this._OFFPRED = float.Parse(value);
				}
			}
		}

		public string VALEUR_REFUS
		{
			get
			{
				return valeur_REFUS;
			}
			
			set
			{
				this.valeur_REFUS = value;
				if (!string.IsNullOrWhiteSpace(value))
				{
					this.isValeur_REFUS = true;
					// char.Parse needs exactly one character: "O" gives 'O', while "ON" or " O"
					// with a leading space throws FormatException. All-blank text never reaches
					// this line.
					this._REFUS = char.Parse(value);
				}
			}
		}

		public string VALEUR_ORDREALI
		{
			get
			{
				return valeur_ORDREALI;
			}
			
			set
			{
				this.valeur_ORDREALI = value;
				if (!string.IsNullOrWhiteSpace(value))
				{
					this.isValeur_ORDREALI = true;
					this._ORDREALI = long.Parse(value);
				}
			}
		}

		public T_EXPPRED(System.Data.IDataReader dataReader)
		{
			// A parse failure on any column throws out of the constructor, so no partly filled
			// object is returned to the caller.
			for (int i = 0; i < dataReader.FieldCount; ++i)
			{
				string valeur = dataReader.GetValue(i).ToString();
				switch (dataReader.GetName(i))
				{
					
					case CHAMP_EXPE:
						VALEUR_EXPE = valeur;
						break;
					case CHAMP_LOT:
						VALEUR_LOT = valeur;
						break;
					case CHAMP_PERIODE:
						VALEUR_PERIODE = valeur;
						break;
					case CHAMP_CODALI:
						VALEUR_CODALI = valeur;
						break;
					case CHAMP_OFFPRED:
						VALEUR_OFFPRED = valeur;
						break;
					case CHAMP_REFUS:
						VALEUR_REFUS = valeur;
						break;
					case CHAMP_ORDREALI:
						VALEUR_ORDREALI = valeur;
						break;
				}
			}
		}
	}
}
