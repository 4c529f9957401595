/*
 * Sets, clears and tests single bits in int and long values, and packs or splits integers into
 * bytes or 16-bit fields, with the most significant part first.
 */
using System;

namespace Obravel.Common
{
    public static class CustomMask
    {
        public static long SetBit(long value, int bitIndex)
        {
            // The long cast lets bitIndex reach 32 to 63; the Int32 overloads shift by bitIndex
            // modulo 32.
            return value | ((long)1 << bitIndex);
        }

        public static long UnsetBit(long value, int bitIndex)
        {
            return value & ~((long)1 << bitIndex);
        }

        public static Int32 SetBit(Int32 value, int bitIndex)
        {
            return value | (1 << bitIndex);
        }

        public static Int32 UnsetBit(Int32 value, int bitIndex)
        {
            return value & ~(1 << bitIndex);
        }

        public static bool BitIsSet(long value, int bitIndex)
        {
            return ((value & ((long)1 << bitIndex)) != 0);
        }

        public static bool BitIsSet(Int32 value, int bitIndex)
        {
            return ((value & (1 << bitIndex)) != 0);
        }

        public static Int16 ByteByteToShort(byte b, byte b1)
        {
            // b supplies the high byte: 0x12 and 0x34 give 0x1234, and a b of 0x80 or more gives a
            // negative short.
            return (Int16)((b << 8) | b1);
        }

        public static Int32 ByteByteByteByteToInt(byte b, byte b1, byte b2, byte b3)
        {
            return (b << 24) | (b1 << 16) | (b2 << 8) | b3;
        }

        public static void ShortToByteByte(Int16 value, out byte b1, out byte b2)
        {
            b2 = (byte)value;
            b1 = (byte)(value >> 8);
        }

        public static void IntToByteByteByteByte(Int32 value, out byte b, out byte b1, out byte b2, out byte b3)
        {
            b3 = (byte)((value) & 0xFF);
            b2 = (byte)((value >> 8) & 0xFF);
            b1 = (byte)((value >> 16) & 0xFF);
            b = (byte)((value >> 24) & 0xFF);
        }
        public static void LongToShortShortShortShort(long value, out Int16 b, out Int16 b1, out Int16 b2, out Int16 b3)
        {
            // Each field keeps only its low 15 bits, so bit 15 of every 16-bit chunk is dropped.
            b3 = (Int16)((value) & 0x7fff);
            b2 = (Int16)((value >> 16) & 0x7fff);
            b1 = (Int16)((value >> 32) & 0x7fff);
            b = (Int16)((value >> 48) & 0x7fff);
        }

        public static long ShortShortShortShortToLong(Int16 s, Int16 s1, Int16 s2, Int16 s3)
        {
            // A negative short sign-extends over the fields above it, so only non-negative inputs
            // combine without overlap.
            return ((long)s << 48) | ((long)s1 << 32) | ((long)s2 << 16) | (long)s3;
        }
    }
}
