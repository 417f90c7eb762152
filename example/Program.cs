/*
 * Resolves each command-line argument as a type name in the assembly that defines object, then
 * prints its public static Parse(string) method or a note that none exists; a failed resolution
 * prints only the exception type.
 */
using System;
using System.Reflection;

namespace App
{
    internal static class Program
    {
        private static void Main( string[] args )
        {
            foreach ( string name in args )
            {
                var reference = new TypeReference( name );
                reference.Scope = new b { ve = typeof( object ).Assembly.GetName( ).Name };

                Type type;
                try
                {
                    type = TypeResolver.ResolveType( reference );
                }
                catch ( Exception ex )
                {
                    Console.WriteLine( name + ": " + ex.GetType( ) );
                    // Continuing here keeps one bad name from stopping the rest of the arguments.
                    continue;
                }

                MethodInfo parse = type.GetMethod( "Parse", BindingFlags.Public | BindingFlags.Static, new TypeBinder( type ), new[] { typeof( string ) }, null );
                Console.WriteLine( type + ": " + ( parse != null ? parse.ToString( ) : "no Parse(string) method" ) );
            }
        }
    }
}
