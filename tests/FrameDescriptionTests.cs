/*
 * Checks that FrameDesc pads each row to a multiple of four bytes, so that Size is the padded
 * stride times the row count.
 */
using Converter;
using Xunit;

namespace ManagedInterfaces.Tests
{
    public class FrameDescriptionTests
    {
        [Fact]
        public void RowsArePaddedToFourBytes()
        {
            var frame = new FrameDesc(0, 101, 10, 24, false);

            Assert.Equal(304, frame.Stride);
            Assert.Equal(3040, frame.Size);
        }
    }
}
