/*
 * Exercises TypeBinder as the Binder passed to reflection lookups and InvokeMember calls; these
 * cases show its first constructor argument acting as the required return type, null leaving it
 * open, and an optional type array closing generic methods.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Xunit;

namespace App
{
    public class TypeBinderTests
    {
        private const BindingFlags Statics = BindingFlags.Public | BindingFlags.Static;

        /// <summary>
        /// Derived hides this int field with a string field of the same name, giving SetField two
        /// candidates of different types.
        /// </summary>
        private class Base
        {
            public int f;
        }

        private class Derived : Base
        {
            public new string f;
        }

        [Fact]
        public void BindsLookUpsByExactSignature( )
        {
            var max = typeof( Math ).GetMethod( "Max", Statics, new TypeBinder( typeof( long ) ), new[] { typeof( long ), typeof( long ) }, null );

            Assert.Equal( typeof( long ), max.ReturnType );
            // Math.Max(int, int) exists, but the requested parameter types are long, so a binder
            // requiring an int return finds nothing.
            Assert.Null( typeof( Math ).GetMethod( "Max", Statics, new TypeBinder( typeof( int ) ), new[] { typeof( long ), typeof( long ) }, null ) );
        }

        [Fact]
        public void SelectMethodMakesTheMethodWithTheGenericArguments( )
        {
            var binder = new TypeBinder( typeof( IEnumerable<int> ), new[] { typeof( int ) } );
            // Repeat is generic in its element type; the binder's int type argument closes it,
            // which is why a constructed method comes back.
            var repeat = typeof( Enumerable ).GetMethod( "Repeat", Statics, binder, new[] { typeof( int ), typeof( int ) }, null );

            Assert.Equal( new[] { typeof( int ) }, repeat.GetGenericArguments( ) );
            Assert.False( repeat.IsGenericMethodDefinition );
        }

        [Fact]
        public void BindToMethodPicksByTheArgumentsRuntimeTypes( )
        {
            object max = typeof( Math ).InvokeMember( "Max", BindingFlags.InvokeMethod | Statics, new TypeBinder( null ), null, new object[] { 2L, 7L } );

            Assert.Equal( 7L, max );
            // A null argument carries no runtime type to match, yet Concat still binds and returns
            // "a".
            Assert.Equal( "a", typeof( string ).InvokeMember( "Concat", BindingFlags.InvokeMethod | Statics, new TypeBinder( null ), null, new object[] { null, "a" } ) );
            Assert.Equal( new[] { 3, 3 }, typeof( Enumerable ).InvokeMember( "Repeat", BindingFlags.InvokeMethod | Statics, new TypeBinder( null, new[] { typeof( int ) } ), null, new object[] { 3, 2 } ) );
        }

        [Fact]
        public void SelectPropertyPicksByReturnAndIndexTypes( )
        {
            const BindingFlags flags = BindingFlags.Public | BindingFlags.Instance;

            Assert.NotNull( typeof( List<int> ).GetProperty( "Item", flags, new TypeBinder( typeof( int ) ), typeof( int ), new[] { typeof( int ) }, null ) );
            // The indexer returns int, so asking for a string property type yields null even with
            // the right index type.
            Assert.Null( typeof( List<int> ).GetProperty( "Item", flags, new TypeBinder( typeof( int ) ), typeof( string ), new[] { typeof( int ) }, null ) );
        }

        [Fact]
        public void BindToFieldSetsTheFieldOfTheValuesType( )
        {
            var target = new Derived( );

            // The value 5 is an int, so it lands in Base.f rather than the hiding string field.
            typeof( Derived ).InvokeMember( "f", BindingFlags.SetField | BindingFlags.Public | BindingFlags.Instance, new TypeBinder( null ), target, new object[] { 5 } );

            Assert.Equal( 5, ( (Base) target ).f );
            Assert.Null( target.f );
            target.f = "x";
            // A null value is stored in the string field, clearing the "x" set just before.
            typeof( Derived ).InvokeMember( "f", BindingFlags.SetField | BindingFlags.Public | BindingFlags.Instance, new TypeBinder( null ), target, new object[] { null } );
            Assert.Null( target.f );
        }

        [Fact]
        public void ChangeTypeReturnsNullWhereConvertThrows( )
        {
            var binder = new TypeBinder( null );

            Assert.Equal( 5L, binder.ChangeType( 5, typeof( long ), null ) );
            // Convert.ChangeType would throw InvalidCastException here because object does not
            // implement IConvertible; the binder returns null instead.
            Assert.Null( binder.ChangeType( new object( ), typeof( int ), null ) );
        }
    }
}
