/*
 * Presents a wrapped type reference in array form: Kind reports ad.c, and both name properties
 * append decoded text to the wrapped reference's vl.
 */
using System.Text;

namespace App
{
    internal sealed class ArrayTypeReference : TypeReferenceWrapper
    {
        public ArrayTypeReference (TypeReference type) : base( type ) { }

        public override ad Kind
        {
            get
            {
                return ad.c;
            }
        }

        public override string vl
        {
            get
            {
                return base.vl + StringTable.GetString("Ñ’Ð§Ó•", 62519); 
            }
        }

        public override string AssemblyQualifiedName
        {
            get
            {
                // Rebuilt on every read from the wrapped vl and the wrapped Scope's ve, so the
                // decoded text sits between them and the wrapped cached name is not used.
                return (base.vl + StringTable.GetString("ÑŒÐ©Ó", 60769)) + Scope.ve;
            }
        }
    }
}
