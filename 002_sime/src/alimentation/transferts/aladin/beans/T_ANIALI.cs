/*
 * Maps one row read from the T_ANIALI table into an object that keeps each column twice: as the
 * raw text the reader produced and as a parsed typed value. The constructor walks the reader's
 * columns, turns each value into a string and sends it, by exact column name, to the matching
 * VALEUR_ property. Each setter stores the text; when the text is not blank it also sets the
 * isValeur_ flag and parses the text into the underscore field. Callers should check the flag
 * before trusting a typed field, because an absent or null column leaves that field at its
 * default.
 */
using System;

namespace sime.alimentation.transferts.aladin.beans
{
	
	public class T_ANIALI
	{
		/// <summary>
		/// Table name and column names. The constructor's switch compares reader column names to
		/// these with an exact, case-sensitive match, so a column returned in different casing is
		/// ignored.
		/// </summary>
		public const string TABLE = "T_ANIALI";
		public const string CHAMP_INRA = "INRA";
		public const string CHAMP_CODALI = "CODALI";
		public const string CHAMP_DATALI = "DATALI";
		public const string CHAMP_OFFBRUT = "OFFBRUT";
		public const string CHAMP_REFBRUT = "REFBRUT";
		public const string CHAMP_ORDREALI = "ORDREALI";
		public const string CHAMP_TYPENR = "TYPENR";

		private string valeur_INRA;
		private string valeur_CODALI;
		private string valeur_DATALI;
		private string valeur_OFFBRUT;
		private string valeur_REFBRUT;
		private string valeur_ORDREALI;
		private string valeur_TYPENR;

		/// <summary>
		/// Presence flags. Each one becomes true only when its setter receives non-blank text, and
		/// no setter ever sets it back to false.
		/// </summary>
		public bool isValeur_INRA = false, isValeur_CODALI = false, isValeur_DATALI = false, isValeur_OFFBRUT = false, isValeur_REFBRUT = false, isValeur_ORDREALI = false, isValeur_TYPENR = false;

		/// <summary>
		/// Parsed values. Each keeps its type default (0, DateTime.MinValue or null) until the
		/// matching setter parses non-blank text.
		/// </summary>
		public long _INRA;
		public long _CODALI;
		public DateTime _DATALI;
		public float _OFFBRUT;
		public float _REFBRUT;
		public int _ORDREALI;
		public string _TYPENR;

		public string VALEUR_INRA
		{
			get
			{
				return valeur_INRA;
			}
			
			set
			{
				this.valeur_INRA = value;
				if (!string.IsNullOrWhiteSpace(value))
				{
					this.isValeur_INRA = true;
					this._INRA = long.Parse(value);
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
					// DateTime.Parse uses the current culture, the same one the reader value's
					// ToString used, so a date column round-trips, although the default string
					// format drops fractions of a second.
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
					// float.Parse also uses the current culture, so a decimal column value such as
					// 12.5 comes back as 12.5f, within float precision.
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

		public string VALEUR_TYPENR
		{
			get
			{
				return valeur_TYPENR;
			}
			
			set
			{
				this.valeur_TYPENR = value;
				// Unlike the other setters, a blank value here sets _TYPENR to an empty string
				// instead of leaving it null; the flag still stays false.
				if (string.IsNullOrWhiteSpace(value))
				{
					this._TYPENR = string.Empty;
				}
				else
				{
					this.isValeur_TYPENR = true;
					this._TYPENR = value;
				}
			}
		}

		public T_ANIALI(System.Data.IDataReader dataReader)
		{
			// A DBNull value gives an empty string from ToString, so null columns leave their
			// flags false. Text that is not numeric or is out of range makes Parse throw
			// FormatException or OverflowException out of the constructor. Column names not listed
			// below fall through the switch untouched.
			for (int i = 0; i < dataReader.FieldCount; ++i)
			{
				string valeur = dataReader.GetValue(i).ToString();
				switch (dataReader.GetName(i))
				{
					
					case CHAMP_INRA:
						VALEUR_INRA = valeur;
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
					case CHAMP_TYPENR:
						VALEUR_TYPENR = valeur;
						break;
				}
			}
		}
	}
}
