/*
 * A base type reference whose Kind is ad.a unless a subclass overrides it. Its predicates test
 * Kind against particular ad values, and its assembly-qualified name is built from vl, a decoded
 * separator and Scope's ve.
 */
using System.Text;

namespace App
{
    internal class TypeReference : i
    {
        virtual public ad Kind
        {
            get
            {
                return ad.a;
            }
        }

        public bool IsSimple
        {
            get
            {
                return this.Kind == ad.a;
            }
        }

        public bool IsNestedKind
        {
            get
            {
                return this.Kind == ad.d;
            }
        }

        public bool IsByRef
        {
            get
            {
                return this.Kind == ad.b;
            }
        }

        virtual public b Scope
        {
            get
            {
                return this.scope;
            }
            set
            {
                this.scope = value;
            }
        }

        virtual public string AssemblyQualifiedName
        {
            get
            {
                if ( this.assemblyQualifiedName == null )
                    this.assemblyQualifiedName = base.vl + StringTable.GetString("ÑŒÑŽÓƒ", 61119) + this.Scope.ve;
                return this.assemblyQualifiedName;
            }
        }

        private b scope;
        private string assemblyQualifiedName;
        public int Tag;

        public TypeReference(string typeName) : base( typeName ) { }
    }
}
