/*
 * Holds one string, ve, set to an assembly name wherever the object serves as a TypeReference
 * scope.
 */
namespace App
{
    internal class b
    {
        public string ve;
    }
}
