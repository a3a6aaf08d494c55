/*
 * Maps a T_REGALI row into its two long keys, keeping the raw text and a flag set only when the
 * column was non-blank.
 */
namespace sime.alimentation.transferts.aladin.beans
{
	public class T_REGALI
	{
		public const string TABLE = "T_REGALI";
		public const string CHAMP_REGIME = "REGIME";
		public const string CHAMP_CODALI = "CODALI";

		private string valeur_REGIME;
		private string valeur_CODALI;

		public bool isValeur_REGIME = false, isValeur_CODALI = false;
		
		public long _REGIME;
		public long _CODALI;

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

		/// <summary>
		/// Columns are dispatched by exact name; a null or missing column leaves its key at 0 with
		/// its flag false, and non-numeric text throws FormatException.
		/// </summary>
		public T_REGALI(System.Data.IDataReader dataReader)
		{
			for (int i = 0; i < dataReader.FieldCount; ++i)
			{
				string valeur = dataReader.GetValue(i).ToString();
				switch (dataReader.GetName(i))
				{
					
					case CHAMP_REGIME:
						VALEUR_REGIME = valeur;
						break;
					case CHAMP_CODALI:
						VALEUR_CODALI = valeur;
						break;
				}
			}
		}
	}
}
