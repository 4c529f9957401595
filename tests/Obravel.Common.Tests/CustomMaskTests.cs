/*
 * Checks CustomMask bit operations on int and long. It also checks the big-endian packing of bytes
 * into shorts and ints and of shorts into a long, with each unpack giving back the parts.
 */
using System;
using Obravel.Common;
using Xunit;

namespace Obravel.Common.Tests
{
    public class CustomMaskTests
    {
        [Fact]
        public void BitsAreSetTestedAndUnsetOnIntAndLong()
        {
            Int32 value = CustomMask.SetBit(0, 3);
            // Bit 3 is 2^3 = 8, and unsetting it returns to 0.
            Assert.Equal(8, value);
            Assert.True(CustomMask.BitIsSet(value, 3));
            Assert.Equal(0, CustomMask.UnsetBit(value, 3));

            long longValue = CustomMask.SetBit(0L, 40);
            // Position 40 fits only in a long, so comparing with 1L << 40 checks that the shift is
            // done in 64 bits.
            Assert.Equal(1L << 40, longValue);
            Assert.True(CustomMask.BitIsSet(longValue, 40));
            Assert.Equal(0L, CustomMask.UnsetBit(longValue, 40));
        }

        [Fact]
        public void BytesAndShortsPackAndUnpack()
        {
            Assert.Equal((Int16)0x1234, CustomMask.ByteByteToShort(0x12, 0x34));
            CustomMask.ShortToByteByte(0x1234, out byte high, out byte low);
            Assert.Equal(new byte[] { 0x12, 0x34 }, new[] { high, low });

            Assert.Equal(0x12345678, CustomMask.ByteByteByteByteToInt(0x12, 0x34, 0x56, 0x78));
            CustomMask.IntToByteByteByteByte(-2, out byte b, out byte b1, out byte b2, out byte b3);
            // -2 in two's complement is 0xFFFFFFFE, so the first out byte is the most significant.
            // Feeding the bytes back must restore the negative sign.
            Assert.Equal(new byte[] { 0xFF, 0xFF, 0xFF, 0xFE }, new[] { b, b1, b2, b3 });
            Assert.Equal(-2, CustomMask.ByteByteByteByteToInt(b, b1, b2, b3));

            long packed = CustomMask.ShortShortShortShortToLong(1, 2, 3, 32767);
            // Each short takes 16 bits, with the first one highest; 32767 as 0x7FFF tests the
            // lowest slot at its positive limit.
            Assert.Equal(0x0001000200037FFFL, packed);
            CustomMask.LongToShortShortShortShort(packed, out Int16 s, out Int16 s1, out Int16 s2, out Int16 s3);
            Assert.Equal(new Int16[] { 1, 2, 3, 32767 }, new[] { s, s1, s2, s3 });
        }
    }
}
