/*
 * Maps a T_REGIME row into an object with each column kept as raw text and, when non-blank, as a
 * parsed long, string or DateTime with its isValeur_ flag raised. The constructor feeds reader
 * columns to the setters by exact name. The start and end dates are parsed independently, with no
 * check of their order.
 */
using System;

namespace sime.alimentation.transferts.aladin.beans
{
	
	public class T_REGIME
	{
		public const string TABLE = "T_REGIME";
		public const string CHAMP_REGIME = "REGIME";
		public const string CHAMP_NOM = "NOM";
		public const string CHAMP_DATDEB = "DATDEB";
		public const string CHAMP_DATFIN = "DATFIN";

		private string valeur_REGIME;
		private string valeur_NOM;
		private string valeur_DATDEB;
		private string valeur_DATFIN;

		public bool isValeur_REGIME = false, isValeur_NOM = false, isValeur_DATDEB = false, isValeur_DATFIN = false;
		public long _REGIME;
		public string _NOM;
		public DateTime _DATDEB;
		public DateTime _DATFIN;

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

		public string VALEUR_NOM
		{
			get
			{
				return valeur_NOM;
			}
			
			set
			{
				this.valeur_NOM = value;
				if (!string.IsNullOrWhiteSpace(value))
				{
					this.isValeur_NOM = true;
					// A blank name leaves _NOM null and its flag false.
					this._NOM = value;
				}
			}
		}

		public string VALEUR_DATDEB
		{
			get
			{
				return valeur_DATDEB;
			}
			
			set
			{
				this.valeur_DATDEB = value;
				if (!string.IsNullOrWhiteSpace(value))
				{
					this.isValeur_DATDEB = true;
					this._DATDEB = DateTime.Parse(value);
				}
			}
		}

		public string VALEUR_DATFIN
		{
			get
			{
				return valeur_DATFIN;
			}
			
			set
			{
				this.valeur_DATFIN = value;
				if (!string.IsNullOrWhiteSpace(value))
				{
					this.isValeur_DATFIN = true;
					// When the column is null, _DATFIN stays at DateTime.MinValue, so
					// isValeur_DATFIN is the only sign that no end date was given.
					this._DATFIN = DateTime.Parse(value);
				}
			}
		}

		public T_REGIME(System.Data.IDataReader dataReader)
		{
			// Values are converted with ToString, so DBNull becomes empty text; a date text the
			// current culture cannot read makes DateTime.Parse throw out of the constructor.
			for (int i = 0; i < dataReader.FieldCount; ++i)
			{
				string valeur = dataReader.GetValue(i).ToString();
				switch (dataReader.GetName(i))
				{
					
					case CHAMP_REGIME:
						VALEUR_REGIME = valeur;
						break;
					case CHAMP_NOM:
						VALEUR_NOM = valeur;
						break;
					case CHAMP_DATDEB:
						VALEUR_DATDEB = valeur;
						break;
					case CHAMP_DATFIN:
						VALEUR_DATFIN = valeur;
						break;
					
				}
			}
		}
	}
}
