/*
 * Lets a view check, describe and delete a single object of type T.
 */
namespace sime.commun_alimentation.vues.util.interfaces
{
	public interface ISuppressionVue<T>
	{
		bool IsSuppressionPossible(T objet, out string message);
		string GetDescription(T objet);
		void Supprimer(T objet);
	}
}
