/*
 * Holds one application version record (number, type, label, date, status, text), together with
 * status and type constants and the static CHAMP_ strings naming its properties. The static
 * constructor fills those names from property lambdas through Utilitaire.GetPropertyName rather
 * than from literals. Equality and the hash code depend only on Numero, so two records with the
 * same number count as the same version whatever their other fields hold.
 */
using sime.commun.helper;
using System;
using System.Linq.Expressions;

namespace sime.commun.business
{
	public class VersionApplication
	{
		public const string STATUT_COURANTE = "COURANTE";

		public const string STATUT_COMPATIBLE = "COMPATIBLE";

		public const string STATUT_STOP = "STOP";

		public const string STATUT_INTERDITE = "INTERDITE";

		public const string TYPE_IHM = "IHM";

		public static string CHAMP_NUMERO;

		public static string CHAMP_TYPE;

		public static string CHAMP_LIBELLE;

		public static string CHAMP_DATE;

		public static string CHAMP_STATUT;

		public static string CHAMP_TEXTE;

		private int id;

		private int numero;

		private string type;

		private string libelle;

		private string date;

		private string statut;

		private string texte;

		public virtual int Id
		{
			get
			{
				return this.id;
			}
			set
			{
				this.id = value;
			}
		}

		public virtual int Numero
		{
			get
			{
				return this.numero;
			}
			set
			{
				this.numero = value;
			}
		}

		public virtual string Type
		{
			get
			{
				return this.type;
			}
			set
			{
				this.type = value;
			}
		}

		public virtual string Libelle
		{
			get
			{
				return this.libelle;
			}
			set
			{
				this.libelle = value;
			}
		}

		public virtual string Date
		{
			get
			{
				return this.date;
			}
			set
			{
				this.date = value;
			}
		}

		public virtual string Statut
		{
			get
			{
				return this.statut;
			}
			set
			{
				this.statut = value;
			}
		}

		public virtual string Texte
		{
			get
			{
				return this.texte;
			}
			set
			{
				this.texte = value;
			}
		}

		/// <summary>
		/// A static constructor runs once before the type is first used, so the CHAMP_ names are
		/// set before any other code can read them.
		/// </summary>
		static VersionApplication()
		{
			VersionApplication.CHAMP_NUMERO = Utilitaire.GetPropertyName<VersionApplication, int>(v => v.Numero);
			VersionApplication.CHAMP_TYPE = Utilitaire.GetPropertyName<VersionApplication, string>(v => v.Type);
			VersionApplication.CHAMP_LIBELLE = Utilitaire.GetPropertyName<VersionApplication, string>(v => v.Libelle);
			VersionApplication.CHAMP_DATE = Utilitaire.GetPropertyName<VersionApplication, string>(v => v.Date);
			VersionApplication.CHAMP_STATUT = Utilitaire.GetPropertyName<VersionApplication, string>(v => v.Statut);
			VersionApplication.CHAMP_TEXTE = Utilitaire.GetPropertyName<VersionApplication, string>(v => v.Texte);
		}

		public override bool Equals(object obj)
		{
			VersionApplication versionApplication = obj as VersionApplication;
			// A null argument or one of another type gives false; otherwise only Numero is
			// compared, so two records both numbered 3 are equal even if their Statut differs.
			return !object.ReferenceEquals(null, versionApplication) && object.Equals(this.Numero, versionApplication.Numero);
		}

		public override int GetHashCode()
		{
			int hashCode = Utilitaire.HASHING_BASE;
			// Multiplication binds tighter than XOR, so this is (HASHING_BASE * 16777619) ^
			// Numero's hash; using only Numero keeps equal versions on equal hashes.
			hashCode = hashCode * 16777619 ^ (object.ReferenceEquals(null, this.Numero) ? 0 : this.Numero.GetHashCode());
			return hashCode;
		}
	}
}
