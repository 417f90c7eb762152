/*
 * The base for references that decorate another TypeReference. vl, AssemblyQualifiedName and Scope
 * all forward to the wrapped instance, so setting Scope on a wrapper changes the inner reference.
 */
using System;
using System.Text;

namespace App
{
    internal abstract class TypeReferenceWrapper : TypeReference
    {
        private TypeReference inner;

        public TypeReference Inner
        {
            get
            {
                return inner;
            }
        }
            
        public override string vl
        {
            get
            {
                return inner.vl;
            }
            set
            {
                // The wrapper's vl always comes from the inner reference, so assigning it is
                // rejected.
                throw new NotSupportedException( StringTable.GetString("Ñ‘ÑÓ", 59603));
            }
        }

        public override string AssemblyQualifiedName
        {
            get
            {
                return inner.AssemblyQualifiedName;
            }
        }

        public override b Scope
        {
            get
            {
                return inner.Scope;
            }
            set
            {
                inner.Scope = value;
            }
        }

        /// <summary>
        /// An empty name goes to the base because every name read is forwarded to the inner
        /// reference.
        /// </summary>
        internal TypeReferenceWrapper( TypeReference element ) : base( string.Empty )
        {
            this.inner = element;
        }
    }
}
