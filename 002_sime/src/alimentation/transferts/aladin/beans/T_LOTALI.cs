/*
 * Maps one T_LOTALI row into an object that keeps each column as raw text and, when that text is
 * non-blank, as a parsed value with a flag raised. The constructor loops over the reader's
 * columns, converts each value to a string and routes it by exact name to the matching VALEUR_
 * setter. Columns with other names are ignored, and null columns become empty text, so their typed
 * fields keep their defaults and their flags stay false. The typed values mix long, int, DateTime
 * and float, each parsed with the current culture.
 */
using System;

namespace sime.alimentation.transferts.aladin.beans
{
	
	public class T_LOTALI
	{
		public const string TABLE = "T_LOTALI";
		public const string CHAMP_EXPE = "EXPE";
		public const string CHAMP_LOT = "LOT";
		public const string CHAMP_CODALI = "CODALI";
		public const string CHAMP_DATALI = "DATALI";
		public const string CHAMP_OFFBRUT = "OFFBRUT";
		public const string CHAMP_REFBRUT = "REFBRUT";
		public const string CHAMP_ORDREALI = "ORDREALI";

		private string valeur_EXPE;
		private string valeur_LOT;
		private string valeur_CODALI;
		private string valeur_DATALI;
		private string valeur_OFFBRUT;
		private string valeur_REFBRUT;
		private string valeur_ORDREALI;

		/// <summary>
		/// Each flag turns true on the first non-blank assignment; a later blank assignment clears
		/// neither the flag nor the parsed value.
		/// </summary>
		public bool isValeur_EXPE = false, isValeur_LOT = false, isValeur_CODALI = false, isValeur_DATALI = false, isValeur_OFFBRUT = false, isValeur_REFBRUT = false, isValeur_ORDREALI = false;
		
		public long _EXPE;
		public int _LOT;
		public long _CODALI;
		public DateTime _DATALI;
		public float _OFFBRUT;
		public float _REFBRUT;
		public int _ORDREALI;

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

		public string VALEUR_DATALI
		{
			get
			{
				return valeur_DATALI;
			}
			
			set
			{
				this.valeur_DATALI = value;
				if (!string.IsNullOrWhiteSpace(value))
				{
					this.isValeur_DATALI = true;
					// A date column's ToString and DateTime.Parse share the current culture, so
					// the value round-trips to the second; milliseconds are lost in the default
					// text form.
					this._DATALI = DateTime.Parse(value);
				}
			}
		}

		public string VALEUR_OFFBRUT
		{
			get
			{
				return valeur_OFFBRUT;
			}
			
			set
			{
				this.valeur_OFFBRUT = value;
				if (!string.IsNullOrWhiteSpace(value))
				{
					this.isValeur_OFFBRUT = true;
					// OFFBRUT and REFBRUT are narrowed to float, so a column value such as 0.1 is
					// held only to about seven significant digits.
					this._OFFBRUT = float.Parse(value);
				}
			}
		}

		public string VALEUR_REFBRUT
		{
			get
			{
				return valeur_REFBRUT;
			}
			
			set
			{
				this.valeur_REFBRUT = value;
				if (!string.IsNullOrWhiteSpace(value))
				{
					this.isValeur_REFBRUT = true;
					this._REFBRUT = float.Parse(value);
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
					this._ORDREALI = int.Parse(value);
				}
			}
		}

		public T_LOTALI(System.Data.IDataReader dataReader)
		{
			// GetValue(i).ToString() runs for every column, including ignored ones, before the
			// name is checked.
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
					case CHAMP_CODALI:
						VALEUR_CODALI = valeur;
						break;
					case CHAMP_DATALI:
						VALEUR_DATALI = valeur;
						break;
					case CHAMP_OFFBRUT:
						VALEUR_OFFBRUT = valeur;
						break;
					case CHAMP_REFBRUT:
						VALEUR_REFBRUT = valeur;
						break;
					case CHAMP_ORDREALI:
						VALEUR_ORDREALI = valeur;
						break;
				}
			}
		}
	}
}
