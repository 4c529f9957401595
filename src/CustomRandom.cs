/*
 * Wraps one shared Random instance to draw integers and doubles from ranges.
 */
using System;

namespace Obravel.Common
{
    public static class CustomRandom
    {
        private static readonly Random random = new Random();

        public static int RandomRange(byte min, byte max)
        {
            // The upper bound is exclusive, e.g. 1 and 6 yield 1 to 5; a min above max throws.
            return random.Next(min, max);
        }

        public static int RandomRange(Int16 min, Int16 max)
        {
            return random.Next(min, max);
        }

        public static int RandomRange(int min, int max)
        {
            return random.Next(min, max);
        }

        public static int Next(int max)
        {
            return random.Next(max);
        }

        public static double RandomRangeDouble(float min, float max)
        {
            // NextDouble lies in [0, 1), so the result spans min up to but not including max.
            return random.NextDouble() * (max - min) + min;
        }

        public static double RandomRange(double min, double max)
        {
            return RandomRange() * (max - min) + min;
        }

        public static double RandomRange()
        {
            return random.NextDouble();
        }
    }
}
