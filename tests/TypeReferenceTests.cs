/*
 * Checks how TypeReference and its array and pointer wrappers report kind, simplicity and
 * assembly-qualified names, how that name is cached, and how a wrapper passes scope to the
 * reference it wraps.
 */
using System;
using Xunit;

namespace App
{
    public class TypeReferenceTests
    {
        [Fact]
        public void DescribesATypeByNameAndScope( )
        {
            var r = new TypeReference( "System.Int32" ) { Scope = new b { ve = "System.Private.CoreLib" } };

            Assert.Equal( ad.a, r.Kind );
            Assert.True( r.IsSimple );
            Assert.False( r.IsByRef );
            Assert.False( r.IsNestedKind );
            // The qualified name begins with the type name and ends with the scope's ve, here
            // System.Private.CoreLib.
            Assert.StartsWith( "System.Int32", r.AssemblyQualifiedName );
            Assert.EndsWith( "System.Private.CoreLib", r.AssemblyQualifiedName );
        }

        [Fact]
        public void AssemblyQualifiedNameIsKeptOnceComputed( )
        {
            var r = new TypeReference( "System.Int32" ) { Scope = new b { ve = "First" } };
            string first = r.AssemblyQualifiedName;

            // Replacing the scope after the first read does not change the result: the same string
            // instance comes back.
            r.Scope = new b { ve = "Second" };

            Assert.Same( first, r.AssemblyQualifiedName );
        }

        [Fact]
        public void WrapsAReferenceAsAnArrayOrAPointer( )
        {
            var inner = new TypeReference( "System.Int32" ) { Scope = new b { ve = "System.Private.CoreLib" } };
            TypeReference array = new ArrayTypeReference( inner ), pointer = new PointerTypeReference( inner );

            // The wrappers take kinds c and e and report the inner reference's name and assembly
            // in both vl and the qualified name.
            Assert.Equal( ad.c, array.Kind );
            Assert.Equal( ad.e, pointer.Kind );
            foreach ( var w in new[] { array, pointer } )
            {
                Assert.False( w.IsSimple );
                Assert.StartsWith( "System.Int32", w.vl );
                Assert.StartsWith( "System.Int32", w.AssemblyQualifiedName );
                Assert.EndsWith( "System.Private.CoreLib", w.AssemblyQualifiedName );
            }
        }

        [Fact]
        public void WrapperSetsScopeOnTheInnerReferenceAndRefusesAName( )
        {
            var inner = new TypeReference( "System.Int32" );
            var array = new ArrayTypeReference( inner );
            var scope = new b { ve = "System.Private.CoreLib" };

            // Assigning the wrapper's scope sets the wrapped reference's scope, while renaming the
            // wrapper through vl is refused.
            array.Scope = scope;

            Assert.Same( scope, inner.Scope );
            Assert.Throws<NotSupportedException>( ( ) => array.vl = "System.String" );
        }
    }
}
