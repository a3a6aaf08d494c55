/*
 * Supplies a grid column whose header and cells come from three attribute sort criteria plus a
 * session criterion for offers or refusals. The constructor concatenates the four identifiers into
 * a column key. The AspectGetter hands that key to the row's GetValeur, which looks it up in the
 * row's offer or refusal dictionary. Whether the column is an offer column is decided once, by
 * whether the session criterion is a TriSessionOfferts. That flag picks both the value lookup and
 * the olive or red header palette. Subclasses swap between the normal and selected header styles.
 */
using System;
using sime.commun.helper;
using BrightIdeasSoftware;
using sime.commun_alimentation.business.animal;
using System.Linq.Expressions;
using sime.alimentation.form.distribution.distributionsForm.lignes;
using sime.alimentation.enums.distribution;
using sime.alimentation.business.distribution.session;
using sime.alimentation.vues.distribution.tri;

namespace sime.alimentation.form.distribution.distributionsForm.colonnes
{
	public abstract class AbstractColonneAffichageDistribution : OLVColumn
	{

		private AbstractTriAttributDistribution tri1;
		public AbstractTriAttributDistribution Tri1
		{
			get
			{
				return tri1;
			}
		}

		private AbstractTriAttributDistribution tri2;
		public AbstractTriAttributDistribution Tri2
		{
			get
			{
				return tri2;
			}
		}

		private AbstractTriAttributDistribution tri3;
		public AbstractTriAttributDistribution Tri3
		{
			get
			{
				return tri3;
			}
		}

		protected AbstractTriSessionDistribution triTypeDistribution;
		public AbstractTriSessionDistribution TriTypeDistribution
		{
			get
			{
				return triTypeDistribution;
			}
		}

		/// <summary>
		/// True only when the session criterion is a TriSessionOfferts; the cell getter captures it
		/// and the header style is chosen from it.
		/// </summary>
		protected Boolean isOffert;

		public AbstractColonneAffichageDistribution(AbstractTriAttributDistribution tri1, AbstractTriAttributDistribution tri2, AbstractTriAttributDistribution tri3, AbstractTriSessionDistribution triTypeDistribution)
		{
			this.tri1 = tri1;
			this.tri2 = tri2;
			this.tri3 = tri3;
			this.triTypeDistribution = triTypeDistribution;
			this.isOffert = triTypeDistribution is TriSessionOfferts;
			// The key is rebuilt for each cell. The cast means rows must be
			// LigneAffichageDistribution; any other row object throws InvalidCastException.
			AspectGetter = delegate(Object x)
			{
				return ((LigneAffichageDistribution)x).GetValeur(this.GetCle(), isOffert);
			};
			HeaderFormatStyle = isOffert ? GetHeaderFormatStyleOffert() : GetHeaderFormatStyleRefus();
			TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// The header shows four lines, one label per criterion, in the same order as the key.
			Text = tri1.GetLabel() + System.Environment.NewLine + tri2.GetLabel() + System.Environment.NewLine + tri3.GetLabel() + System.Environment.NewLine + triTypeDistribution.GetLabel();
		}

		public abstract void SetHeaderFormatStyleSelection(Boolean selectionne);

		/// <summary>
		/// Identifiers "A", "B", "C" and "S" give "A-B-C-S". Row dictionaries are keyed by the
		/// subclasses' static GetCle, which ends here, so order and separator stay in step. If they
		/// drift apart, every cell shows "-".
		/// </summary>
		protected static String GetCle(AbstractTriAttributDistribution tri1, AbstractTriAttributDistribution tri2, AbstractTriAttributDistribution tri3, AbstractTriSessionDistribution triTypeDistribution)
		{
			return tri1.GetIdentifiant() + "-" + tri2.GetIdentifiant() + "-" + tri3.GetIdentifiant() + "-" + triTypeDistribution.GetIdentifiant();
		}

		protected HeaderFormatStyle GetHeaderFormatStyleOffert()
		{
			return new HeaderFormatStyle()
			{
				Normal = { BackColor = Couleurs.COLOR_OFFICE_VERT_OLIVE_2 },
				Hot = { BackColor = Couleurs.COLOR_OFFICE_VERT_OLIVE_4 },
				Pressed = { BackColor = Couleurs.COLOR_OFFICE_VERT_OLIVE_5 }
			};
		}

		/// <summary>
		/// Differs from the unselected style only in the Normal colour, which uses the pressed
		/// shade.
		/// </summary>
		protected HeaderFormatStyle GetHeaderFormatStyleOffertSelectionne()
		{
			return new HeaderFormatStyle()
			{
				Normal = { BackColor = Couleurs.COLOR_OFFICE_VERT_OLIVE_5 },
				Hot = { BackColor = Couleurs.COLOR_OFFICE_VERT_OLIVE_4 },
				Pressed = { BackColor = Couleurs.COLOR_OFFICE_VERT_OLIVE_5 }
			};
		}

		protected HeaderFormatStyle GetHeaderFormatStyleRefus()
		{
			return new HeaderFormatStyle()
			{
				Normal = { BackColor = Couleurs.COLOR_OFFICE_ROUGE_2 },
				Hot = { BackColor = Couleurs.COLOR_OFFICE_ROUGE_4 },
				Pressed = { BackColor = Couleurs.COLOR_OFFICE_ROUGE_5 }
			};
		}

		protected HeaderFormatStyle GetHeaderFormatStyleRefusSelectionne()
		{
			return new HeaderFormatStyle()
			{
				Normal = { BackColor = Couleurs.COLOR_OFFICE_ROUGE_5 },
				Hot = { BackColor = Couleurs.COLOR_OFFICE_ROUGE_4 },
				Pressed = { BackColor = Couleurs.COLOR_OFFICE_ROUGE_5 }
			};
		}

		/// <summary>
		/// Instance shortcut used by the cell getter, passing this column's own four criteria.
		/// </summary>
		private String GetCle()
		{
			return GetCle(tri1, tri2, tri3, triTypeDistribution);
		}
	}
}
