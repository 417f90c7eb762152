/*
 * Five values; the tests expect Kind a for plain references, c for arrays and e for pointers.
 */
namespace App
{
    internal enum ad
    {
        a,
        b,
        c,
        d,
        e
    }
}
