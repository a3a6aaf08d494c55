namespace sime.commun_alimentation.draverex
{
    /// <summary>
    /// Interface de marquage des éléments liés à une sélection faite dans une arborescence
    /// d'éléments de type <typeparamref name="T"/> (ex : sélection de caractéristiques ou de familles
    /// de caractéristiques pour un élément). Les formulaires de sélection n'appellent aucun membre
    /// de l'élément lié : ils le transmettent seulement à leur vue.
    /// </summary>
    /// <typeparam name="T">Le type des éléments de l'arborescence.</typeparam>
    public interface ElementArborescence<T>
    {
    }
}
