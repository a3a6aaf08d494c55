/*
 * Maps a T_ANIMAL row into an object holding each column as raw text plus a parsed value, with a
 * flag telling whether the column was non-blank; the constructor routes reader columns to the
 * setters by exact name.
 */
namespace sime.alimentation.transferts.aladin.beans
{
	public class T_ANIMAL
	{
		public const string TABLE = "T_ANIMAL";
		public const string CHAMP_INRA = "INRA";
		public const string CHAMP_OFFICIEL = "OFFICIEL";

		private string valeur_INRA;
		private string valeur_OFFICIEL;

		public bool isValeur_INRA = false, isValeur_OFFICIEL = false;
		
		public long _INRA;
		public string _OFFICIEL;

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

		public string VALEUR_OFFICIEL
		{
			get
			{
				return valeur_OFFICIEL;
			}
			
			set
			{
				this.valeur_OFFICIEL = value;
				if (!string.IsNullOrWhiteSpace(value))
				{
					this.isValeur_OFFICIEL = true;
					// The official value is kept as text; a blank value leaves _OFFICIEL null.
					this._OFFICIEL = value;
				}
			}
		}

		public T_ANIMAL(System.Data.IDataReader dataReader)
		{
			// A null INRA column yields empty text, which leaves _INRA at 0 and its flag false.
			for (int i = 0; i < dataReader.FieldCount; ++i)
			{
				string valeur = dataReader.GetValue(i).ToString();
				switch (dataReader.GetName(i))
				{
					
					case CHAMP_INRA:
						VALEUR_INRA = valeur;
						break;
					case CHAMP_OFFICIEL:
						VALEUR_OFFICIEL = valeur;
						break;
				}
			}
		}
	}
}
