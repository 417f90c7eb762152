/*
 * A reflection binder that picks members by exact type equality instead of by conversion. It is
 * built with an expected return type and optional generic arguments. When generic arguments are
 * given, only generic method definitions with the same arity are considered, and each is closed
 * over those arguments before matching; otherwise generic definitions are skipped. Each binding
 * method walks its candidates in order and returns the first match, or null if none matches.
 */
using System;
using System.Reflection;
using System.Globalization;

namespace App
{
    internal sealed class TypeBinder : Binder
    {
        /// <summary>
        /// Read only by SelectMethod; SelectProperty compares against its own returnType parameter
        /// instead.
        /// </summary>
        private Type returnType;
        private Type[] genericArguments;
        private bool hasGenericArguments;

        public TypeBinder( Type t )
        {
            this.returnType = t;
            this.hasGenericArguments = false;
        }

        public TypeBinder( Type t, Type[] genericArgs )
        {
            this.returnType = t;
            this.genericArguments = genericArgs;
            // A null array and an empty array both mean there are no generic arguments, so generic
            // definitions are then rejected.
            this.hasGenericArguments = genericArgs != null && genericArgs.Length != 0;
        }

        #region implemented abstract members of Binder
        public override FieldInfo BindToField(BindingFlags bindingAttr, FieldInfo[] match, object value, CultureInfo culture)
        {
            for ( int i = 0; i < match.Length; i++ )
            {
                FieldInfo fi = match[ i ];
                // A null value matches the first field whose type accepts null, such as string or
                // int?. Otherwise the field type must equal the value's runtime type exactly, so
                // an int value skips a long field.
                if ( value == null ? TypeBinder.CannotBeNull( fi.FieldType ) == false : fi.FieldType.Equals( value.GetType( ) ) )
                    return fi;
            }

            return null;
        }

        public override MethodBase BindToMethod (BindingFlags bindingAttr, MethodBase[] match, ref object[] args, ParameterModifier[] modifiers, CultureInfo culture, string[] names, out object state)
        {
            // No argument reordering is done, so no state is needed for ReorderArgumentArray;
            // names and modifiers are ignored.
            state = null;
            for ( int i = 0; i < match.Length; i++ )
            {
                MethodBase f = match[ i ];
                if ( 
                    ( hasGenericArguments == true && ( f.IsGenericMethodDefinition == false || f.GetGenericArguments( ).Length != this.genericArguments.Length ) )
                    || ( this.hasGenericArguments == false && f.IsGenericMethodDefinition == true )
                    ) 
                    continue;
                if ( hasGenericArguments )
                    f = ( (MethodInfo) f ).MakeGenericMethod( genericArguments );

                if ( MethodHasSameParamTypes( f.GetParameters( ), args ) )
                    return f;
            }

            return null;
        }

        public override object ChangeType(object value, Type type, CultureInfo culture)
        {
            try
            {
                // The culture is ignored, and only InvalidCastException is turned into null, so
                // format or overflow failures from Convert still throw.
                return Convert.ChangeType( value, type );
            }
            catch ( InvalidCastException )
            {
                return null;
            }
        }

        public override void ReorderArgumentArray(ref object[] args, object state)
        {
        }

        public override MethodBase SelectMethod(BindingFlags bindingAttr, MethodBase[] match, Type[] types, ParameterModifier[] modifiers)
        {
            MethodBase f = null;
            for( int i = 0; i < match.Length; i++ )
            {
                f = match[i];
                if( 
                    ( hasGenericArguments && ( f.IsGenericMethodDefinition == false || f.GetGenericArguments().Length != this.genericArguments.Length ) )
                    || ( hasGenericArguments == false && f.IsGenericMethodDefinition == true )
                  )
                    continue;
                if ( f is MethodInfo )
                {
                    var mi = (MethodInfo) f;
                    if ( hasGenericArguments )
                        f = mi = mi.MakeGenericMethod( genericArguments );

                    // Constructors skip this check because only MethodInfo has a return type; a
                    // method must return exactly the type given to the constructor.
                    if ( mi.ReturnType.Equals( this.returnType ) == false )
                        continue;
                }

                // Types are compared exactly, so a method taking object does not match a requested
                // string parameter.
                if ( MethodHasSameParamTypes( f.GetParameters( ), types ) )
                    return f;
            }

            return null;
        }

        public override PropertyInfo SelectProperty(BindingFlags bindingAttr, PropertyInfo[] match, Type returnType, Type[] indexes, ParameterModifier[] modifiers)
        {
            for ( int i = 0; i < match.Length; i++ )
            {
                PropertyInfo f = match[ i ];
                if ( f.PropertyType.Equals( returnType ) == false )
                    continue;

                // A property without an indexer has an empty index array, so it matches only when
                // indexes is also empty.
                var idx = f.GetIndexParameters( );
                if( MethodHasSameParamTypes( idx, indexes ) )
                    return f;
            }

            return null;
        }
        #endregion

        private bool MethodHasSameParamTypes( ParameterInfo[] parameters, object[] args )
        {
            if( parameters.Length != args.Length )
                return false;

            for( int i = 0; i < parameters.Length; i++ )
                if( args[ i ] == null ? TypeBinder.CannotBeNull( parameters[ i ].ParameterType ) : parameters[i].ParameterType.Equals( args[i].GetType() ) == false)
                    return false;

            return true;
        }

        private static bool MethodHasSameParamTypes( ParameterInfo[] parameters, Type[] types )
        {
            if( parameters.Length != types.Length )
                return false;

            for( int i = 0; i < parameters.Length; i++ )
                if( parameters[ i ].ParameterType.Equals( types[ i ] ) == false )
                    return false;

            return true;
        }

        private static bool CannotBeNull( Type t )
        {
            // True only for non-nullable value types: int gives true, while int? and string give
            // false.
            return t.IsValueType && Nullable.GetUnderlyingType( t ) == null;
        }
    }
}
