// Stand-in replacement for Spring.NET, written for this project (not Spring.NET's code).
namespace Spring.Objects.Factory
{
    /// <summary>
    /// An object defined in the context that stands for another one: looking its definition up
    /// (by <c>GetObject</c> or by a <c>ref</c>) gives <see cref="GetObject"/>'s result instead of the
    /// factory object itself. For a singleton definition the product is asked for once and kept.
    /// </summary>
    public interface IFactoryObject
    {
        object GetObject();
    }
}
