/*
 * Turns encoded string literals back into text at runtime through one shared decoder that XORs
 * every character with the given key.
 */
namespace App
{
    internal sealed class StringTable
    {
        public static string GetString( string chars, int encKey )
        {
            return StringDecoder.Instance.Decode( chars, encKey );
        }

        private sealed class StringDecoder
        {
            public static readonly StringDecoder Instance = new StringDecoder( );

            private StringDecoder( )
            {
            }

            public string Decode( string chars, int encKey )
            {
                // Walks from the last character to the first, XORing each with encKey truncated to
                // 16 bits; an empty input comes back unchanged.
                for ( int len = chars.Length, i = len - 1; i >= 0; i-- )
                {
                    char[] arr = chars.ToCharArray( );
                    arr[ i ] = (char) ( arr[ i ] ^ encKey );
                    chars = new string( arr );
                }

                return chars;
            }
        }
    }
}
