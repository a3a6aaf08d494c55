/*
 * Fetches an object by name from the current Spring.NET context in the ContextRegistry and returns
 * it without casting.
 */
namespace sime.commun.helper
{
    public static class SpringHelper
    {
        public static object GetObject(string nom)
        {
            return Spring.Context.Support.ContextRegistry.GetContext().GetObject(nom);
        }
    }
}
