/*
 * Declares an internal class with no members.
 */
namespace App
{
    internal class e
    {
    }
}
