/*
 * Checks that flags built with AddIndex hold exactly the added 1-based positions. Also checks that
 * positions past the eighth throw.
 */
using System;
using Obravel.Common;
using Xunit;

namespace Obravel.Common.Tests
{
    public class ByteIndexTests
    {
        [Fact]
        public void AddedIndexesAreContainedAndOthersAreNot()
        {
            ByteIndex flags = ByteIndex.None.AddIndex(1).AddIndex(8);

            Assert.Equal(ByteIndex.First | ByteIndex.Eighth, flags);
            Assert.True(flags.ContainsIndex(1));
            Assert.True(flags.ContainsIndex(8));
            Assert.False(flags.ContainsIndex(2));
        }

        [Fact]
        public void IndexPastEighthThrows()
        {
            // Index 9 is one past Eighth, the highest flag, so both the query and the add reject
            // it.
            Assert.Throws<IndexOutOfRangeException>(() => ByteIndex.First.ContainsIndex(9));
            Assert.Throws<IndexOutOfRangeException>(() => ByteIndex.First.AddIndex(9));
        }
    }
}
