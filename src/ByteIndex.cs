/*
 * Treats a byte as eight flags that callers test or add by position rather than by value.
 */
using System;

namespace Obravel.Common
{
    [Flags]
    public enum ByteIndex : byte
    {
        First = 1,
        Second = 2,
        Third = 4,
        Fourth = 8,
        Fifth = 16,
        Sixth = 32,
        Seventh = 64,
        Eighth = 128,
        None = 0
    }

    public static class ByteIndexExt
    {
        public static bool ContainsIndex(this ByteIndex from, byte index)
        {
            // GetValues sorts by value, which puts None at position 0, so position n from 1 to 8
            // picks 1 << (n-1), e.g. 3 gives Third (4).
            ByteIndex byteIndex = (ByteIndex)Enum.GetValues(typeof(ByteIndex)).GetValue(index);
            return (from & byteIndex) == byteIndex;
        }

        public static ByteIndex AddIndex(this ByteIndex from, byte index)
        {
            ByteIndex byteIndex = (ByteIndex) Enum.GetValues(typeof(ByteIndex)).GetValue(index);
            return from | byteIndex;
        }
    }
}
