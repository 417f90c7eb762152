/*
 * Maps TypeReference instances to runtime Types by assembly-qualified name, falling back to vl.
 * The static constructor runs before first use and hooks assembly resolution, so a request for the
 * exact full name of the assembly that defines e returns that loaded assembly.
 */
using System;
using System.Text;
using System.Reflection;

namespace App
{
    internal sealed class TypeResolver
    {
        static TypeResolver( )
        {
            AppDomain.CurrentDomain.AssemblyResolve += delegate( object sender, ResolveEventArgs args )
            {
                Assembly asm = typeof( e ).Assembly;

                if ( args.Name == asm.FullName )
                    return asm;

                return null;
            };
        }

        internal static Type ResolveType( TypeReference t )
        {
            Type res = Type.GetType( t.AssemblyQualifiedName );

            if ( res == null )
            {
                res = Type.GetType( t.vl );

                // When both lookups miss, the call throws with the qualified name, except for one
                // specific vl value, which returns null instead.
                if ( res == null && t.vl != StringTable.GetString("Ñ’ÑžÓ", 61897) )
                    throw new InvalidOperationException( string.Format( StringTable.GetString("Ñ‘Ð Ó", 58783), t.AssemblyQualifiedName ) );
            }

            return res;
        }

        internal static Type[] ResolveTypes( TypeReference[ ] ts )
        {
            Type[ ] rts = new Type[ ts.Length ];

            // The result keeps the input's order and length, and the first element that cannot be
            // resolved throws and aborts the whole call.
            for ( int i = 0; i < ts.Length; i++ )
                rts[ i ] = TypeResolver.ResolveType( ts[ i ] );

            return rts;
        }
    }
}
