/*
 * Abstract base record type; its Icon picks a bound tree node's image index.
 */
namespace draverex
{
    abstract public class DRAVEREXBusiness
    {
        abstract public int Icon { get; }
    }
}
