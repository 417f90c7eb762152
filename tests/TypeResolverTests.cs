/*
 * Covers TypeResolver: a reference resolves within its scope's assembly, falls back to the bare
 * type name, throws when both fail, and batch resolution returns types in input order.
 */
using System;
using Xunit;

namespace App
{
    public class TypeResolverTests
    {
        private static TypeReference Reference( string name, string assembly )
        {
            return new TypeReference( name ) { Scope = new b { ve = assembly } };
        }

        [Fact]
        public void ResolvesAReferenceToItsRuntimeType( )
        {
            Assert.Equal( typeof( int ), TypeResolver.ResolveType( Reference( "System.Int32", "System.Private.CoreLib" ) ) );
        }

        [Fact]
        public void FallsBackToThePlainNameWhenTheScopeDoesNotFindIt( )
        {
            // The scope names no loadable assembly, yet System.String is still found through the
            // plain-name lookup.
            Assert.Equal( typeof( string ), TypeResolver.ResolveType( Reference( "System.String", "No.Such.Assembly" ) ) );
        }

        [Fact]
        public void ThrowsForANameThatResolvesNeitherWay( )
        {
            // Neither lookup finds Nope.Type, so InvalidOperationException is expected rather than
            // a null result.
            Assert.Throws<InvalidOperationException>( ( ) => TypeResolver.ResolveType( Reference( "Nope.Type", "System.Private.CoreLib" ) ) );
        }

        [Fact]
        public void ResolveTypesKeepsTheOrder( )
        {
            var ts = TypeResolver.ResolveTypes( new[] { Reference( "System.String", "System.Private.CoreLib" ), Reference( "System.Int32", "System.Private.CoreLib" ) } );

            Assert.Equal( new[] { typeof( string ), typeof( int ) }, ts );
        }
    }
}
