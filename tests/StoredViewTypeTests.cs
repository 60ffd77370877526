/*
 * Checks that TormeraProducts.getViewType maps stored numbers, both old and current, to a
 * TormeraViewType, and falls back to TormeraOne for unknown or negative values.
 */
using Xunit;

namespace ManagedInterfaces.Tests
{
    public class StoredViewTypeTests
    {
        [Theory]
        [InlineData(1, TormeraViewType.TormeraOne)]
        [InlineData(13, TormeraViewType.TormeraMusicEdition)]
        [InlineData(1002, TormeraViewType.Movie)]
        public void OldAndCurrentNumbersAreRead(int stored, TormeraViewType expected)
        {
            Assert.Equal(expected, TormeraProducts.getViewType(stored));
        }

        /// <summary>
        /// Values below, between and above the known numbers all fall back.
        /// </summary>
        [Theory]
        [InlineData(-5)]
        [InlineData(500)]
        [InlineData(1010)]
        public void UnknownAndNegativeValuesFallBackToTormeraOne(int stored)
        {
            Assert.Equal(TormeraViewType.TormeraOne, TormeraProducts.getViewType(stored));
        }
    }
}
