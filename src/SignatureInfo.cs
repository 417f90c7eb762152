/*
 * A plain mutable record of public fields with no logic, filled and read by other code.
 */
using System;

namespace App
{
    internal class SignatureInfo
    {
        public ab Owner;
        public int Rank;
        public int Length;
        public int Offset;
        public int Flags;
        public TypeReference Reference;
        public int Index;
    }
}
