// Stand-in replacement for Spring.NET, written for this project (not Spring.NET's code): the part of
// Spring.Context the program calls.
namespace Spring.Context
{
    /// <summary>
    /// A container of named objects built from object definitions.
    /// </summary>
    public interface IApplicationContext
    {
        /// <summary>
        /// Returns the object defined under this id or name (alias). A singleton definition gives
        /// the same instance on every call; a definition whose object is an
        /// <see cref="Spring.Objects.Factory.IFactoryObject"/> gives that object's product.
        /// Throws when no definition has this name.
        /// </summary>
        object GetObject(string name);
    }
}
