/*
 * Joins the tree and deletion view contracts; the root must be a tree element.
 */
namespace sime.commun_alimentation.vues.util.interfaces
{
	public interface IArborescenceAvecSuppressionVue<TypeRacine, TypeArborescence, TypeSuppression>
		: IArborescenceVue<TypeRacine, TypeArborescence>, ISuppressionVue<TypeSuppression>
		where TypeRacine : TypeArborescence
	{
	}
}
