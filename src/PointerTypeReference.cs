/*
 * Presents a wrapped type reference in pointer form: Kind reports ad.e, and both name properties
 * append decoded text to the wrapped reference's vl.
 */
using System.Text;

namespace App
{
    internal sealed class PointerTypeReference : TypeReferenceWrapper
    {
        public PointerTypeReference ( TypeReference type ) : base( type ) { }

        public override ad Kind
        {
            get
            {
                return ad.e;
            }
        }

        public override string vl
        {
            get
            {
                return base.vl + StringTable.GetString("Ñ’Ð§Ó‹", 61787);
            }
        }

        public override string AssemblyQualifiedName
        {
            get
            {
                // Recomputed on every read from the wrapped vl and the wrapped Scope's ve, rather
                // than taken from the wrapped reference's cached AssemblyQualifiedName.
                return (base.vl + StringTable.GetString("ÑŒÐ¨Ó„", 62729)) + Scope.ve;
            }
        }
    }
}
