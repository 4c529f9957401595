/*
 * Samples each CustomRandom range overload 100 times to check that the minimum is included and the
 * maximum excluded. Also checks that a reversed range throws.
 */
using System;
using Obravel.Common;
using Xunit;

namespace Obravel.Common.Tests
{
    public class CustomRandomTests
    {
        [Fact]
        public void ValuesFallInMinToMaxExclusive()
        {
            for (int i = 0; i < 100; i++)
            {
                // With an exclusive maximum, (3, 5) can only give 3 or 4, and (-5, -3) only -5 or
                // -4.
                Assert.InRange(CustomRandom.RandomRange((byte)3, (byte)5), 3, 4);
                Assert.InRange(CustomRandom.RandomRange((Int16)(-5), (Int16)(-3)), -5, -4);
                Assert.InRange(CustomRandom.RandomRange(1000, 1002), 1000, 1001);
                Assert.InRange(CustomRandom.Next(2), 0, 1);

                double fromFloats = CustomRandom.RandomRangeDouble(1f, 2f);
                // The value is passed as the message so a failure shows the number that fell
                // outside.
                Assert.True(fromFloats >= 1 && fromFloats < 2, fromFloats.ToString());
                double fromDoubles = CustomRandom.RandomRange(-2.0, -1.0);
                Assert.True(fromDoubles >= -2 && fromDoubles < -1, fromDoubles.ToString());
                double unit = CustomRandom.RandomRange();
                Assert.True(unit >= 0 && unit < 1, unit.ToString());
            }
        }

        [Fact]
        public void MinAboveMaxThrows()
        {
            // A minimum of 5 above a maximum of 4 must throw ArgumentOutOfRangeException rather
            // than return a value.
            Assert.Throws<ArgumentOutOfRangeException>(() => CustomRandom.RandomRange(5, 4));
        }
    }
}
