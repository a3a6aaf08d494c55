namespace sime.commun_alimentation.treeNode
{
	/// <summary>
	/// Interface appellée lors de l'expansion des nœuds d'arborescences possédant un fils de construction dynamique.
	/// </summary>
	public interface ITreeNodeAvecFils
	{
		/// <summary>
		/// Called on expansion so child nodes are built only when needed.
		/// </summary>
		void ConstruireNoeudsFils();
	}
}
