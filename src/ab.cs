/*
 * Declares an internal class with no fields, methods or constructors of its own.
 */
namespace App
{
    internal class ab
    {
    }
}
