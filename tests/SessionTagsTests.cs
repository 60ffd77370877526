/*
 * Checks that SessionTags.Reset returns every tag to its default: empty strings, year 0, track
 * number 1 and auto-increment off.
 */
using Capture;
using Xunit;

namespace ManagedInterfaces.Tests
{
    public class SessionTagsTests
    {
        [Fact]
        public void ResetRestoresTheDefaults()
        {
            var tags = new SessionTags { Artist = "A", Album = "B", Year = 1999, TrackNumber = 7, Genre = "Pop", AutoIncrementTrackNumber = true };

            tags.Reset();

            Assert.Equal("", tags.Artist);
            Assert.Equal("", tags.Album);
            Assert.Equal(0, tags.Year);
            // Track numbering restarts at 1, not 0.
            Assert.Equal(1, tags.TrackNumber);
            Assert.Equal("", tags.Genre);
            Assert.False(tags.AutoIncrementTrackNumber);
        }
    }
}
