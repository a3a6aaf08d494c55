/*
 * Maps a T_EXPPER row into an object. The constructor reads every column as text and sends those
 * with a known name to the VALEUR_ setters. Each setter keeps the text and, when it is not blank,
 * raises the isValeur_ flag and parses the text into the typed underscore field. A blank or null
 * column leaves the typed field at 0, so only the flag separates a real 0 from a missing value.
 */
namespace sime.alimentation.transferts.aladin.beans
{
	public class T_EXPPER
	{
		public const string TABLE = "T_EXPPER";
		public const string CHAMP_EXPE = "EXPE";
		public const string CHAMP_LOT = "LOT";
		public const string CHAMP_PERIODE = "PERIODE";
		public const string CHAMP_JOURDEB = "JOURDEB";
		public const string CHAMP_JOURFIN = "JOURFIN";
		public const string CHAMP_REGIME = "REGIME";

		private string valeur_EXPE;
		private string valeur_LOT;
		private string valeur_PERIODE;
		private string valeur_JOURDEB;
		private string valeur_JOURFIN;
		private string valeur_REGIME;

		public bool isValeur_EXPE = false, isValeur_LOT = false, isValeur_PERIODE = false, isValeur_JOURDEB = false, isValeur_JOURFIN = false, isValeur_REGIME = false;
		
		public long _EXPE;
		/// <summary>
		/// LOT, PERIODE and the two day bounds are int, while EXPE and REGIME are long; a value
		/// above 2147483647 in an int column makes int.Parse throw OverflowException.
		/// </summary>
		public int _LOT;
		public int _PERIODE;
		public int _JOURDEB;
		public int _JOURFIN;
		public long _REGIME;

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

		public string VALEUR_JOURDEB
		{
			get
			{
				return valeur_JOURDEB;
			}
			
			set
			{
				this.valeur_JOURDEB = value;
				if (!string.IsNullOrWhiteSpace(value))
				{
					this.isValeur_JOURDEB = true;
					// int.Parse accepts only whole numbers, so text such as "3.0" throws
					// FormatException here even though it denotes an integer.
					this._JOURDEB = int.Parse(value);
				}
			}
		}

		public string VALEUR_JOURFIN
		{
			get
			{
				return valeur_JOURFIN;
			}
			
			set
			{
				this.valeur_JOURFIN = value;
				if (!string.IsNullOrWhiteSpace(value))
				{
					this.isValeur_JOURFIN = true;
					this._JOURFIN = int.Parse(value);
				}
			}
		}

		public string VALEUR_REGIME
		{
			get
			{
				return valeur_REGIME;
			}
			
			set
			{
				this.valeur_REGIME = value;
				if (!string.IsNullOrWhiteSpace(value))
				{
					this.isValeur_REGIME = true;
					this._REGIME = long.Parse(value);
				}
			}
		}

		public T_EXPPER(System.Data.IDataReader dataReader)
		{
			// Columns are matched in any order; one left out of the query simply keeps its flag
			// false and its field at 0.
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
					case CHAMP_JOURDEB:
						VALEUR_JOURDEB = valeur;
						break;
					case CHAMP_JOURFIN:
						VALEUR_JOURFIN = valeur;
						break;
					case CHAMP_REGIME:
						VALEUR_REGIME = valeur;
						break;
				}
			}
		}
	}
}
