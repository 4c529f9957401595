/*
 * Prints one console line per group of Obravel.Common helpers: byte-index flags, the shifted and
 * real clocks, day bounds and period keys, date and seconds conversion, bit masks and byte
 * packing, and random ranges.
 */
using System;
using Obravel.Common;

namespace Example
{
    public static class Program
    {
        public static void Main()
        {
            ByteIndex flags = ByteIndex.None.AddIndex(1).AddIndex(3);
            Console.WriteLine($"ByteIndex: {flags}; contains 3: {flags.ContainsIndex(3)}; contains 2: {flags.ContainsIndex(2)}");

            Console.WriteLine($"Now: {CustomDate.Now}; RealNow: {CustomDate.RealNow}");
            // timeShift is static and, as the tests measure it, in milliseconds, so 3600000 moves
            // Now one hour ahead. It is set back to 0 straight after so that nothing printed later
            // sees the shift.
            CustomDate.timeShift = 3600000;
            Console.WriteLine($"Now with a one-hour timeShift: {CustomDate.Now}");
            CustomDate.timeShift = 0;

            Console.WriteLine($"Day bounds: {CustomDate.BeginOfDay} to {CustomDate.EndOfDay}; next day begins at {CustomDate.BeginOfNextDay}");
            Console.WriteLine($"Period keys: Days {CustomDate.Days}; Weeks {CustomDate.Weeks}; Month {CustomDate.Month}");

            DateTime date = new DateTime(2026, 12, 13, 10, 0, 0, DateTimeKind.Utc);
            int seconds = CustomDate.SecondsSinceReferenceDate(date);
            // This date has no fractional seconds, so converting the seconds back gives the same
            // time.
            Console.WriteLine($"Conversions: {date:u} is {seconds} s; {seconds} s is {CustomDate.DateTimeFromSeconds(seconds):u}");

            long bits = CustomMask.SetBit(0L, 40);
            Console.WriteLine($"Bits: bit 40 set gives {bits}; is set: {CustomMask.BitIsSet(bits, 40)}; unset gives {CustomMask.UnsetBit(bits, 40)}");

            // -2 splits into FF FF FF FE, with the most significant byte first, and rebuilding
            // those bytes gives -2 again. Shorts 1, 2, 3, 4 pack to 0x0001000200030004.
            CustomMask.IntToByteByteByteByte(-2, out byte b, out byte b1, out byte b2, out byte b3);
            Console.WriteLine($"Packing: 0x12, 0x34 gives 0x{CustomMask.ByteByteToShort(0x12, 0x34):X4}; -2 gives {b:X2} {b1:X2} {b2:X2} {b3:X2} and back {CustomMask.ByteByteByteByteToInt(b, b1, b2, b3)}; shorts 1, 2, 3, 4 give 0x{CustomMask.ShortShortShortShortToLong(1, 2, 3, 4):X16}");

            // Both ranges include the minimum and exclude the maximum, so the first call gives 1
            // to 6 and the second a value in [0, 1).
            Console.WriteLine($"Random: RandomRange(1, 7) = {CustomRandom.RandomRange(1, 7)}; RandomRangeDouble(0, 1) = {CustomRandom.RandomRangeDouble(0f, 1f)}");
        }
    }
}
