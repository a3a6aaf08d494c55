/*
 * Joins the list and deletion view contracts over one element type.
 */
namespace sime.commun_alimentation.vues.util.interfaces
{
	public interface IListeAvecSuppressionVue<T>
		: IListeVue<T>, ISuppressionVue<T>
	{
	}
}
