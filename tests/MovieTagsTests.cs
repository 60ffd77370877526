/*
 * Checks how MovieTagsViewModel derives IsMovie and IsTvEpisode from TvShow, and its two flags
 * from FullTagsState. It also checks the order of the change notifications each setter raises.
 */
using Xunit;

namespace ManagedInterfaces.Tests
{
    public class MovieTagsTests
    {
        [Fact]
        public void TvShowDecidesBetweenMovieAndTvEpisode()
        {
            var tags = new MovieTagsViewModel();
            Assert.True(tags.IsMovie);
            var names = Changes.Record(tags);

            tags.TvShow = "Columbo";
            Assert.True(tags.IsTvEpisode);
            Assert.False(tags.IsMovie);
            // The setter notifies TvShow first, then both derived flags.
            Assert.Equal(new[] { "TvShow", "IsMovie", "IsTvEpisode" }, names);

            // Null is stored as an empty string, which counts as a movie again.
            tags.TvShow = null;
            Assert.Equal("", tags.TvShow);
            Assert.True(tags.IsMovie);
        }

        [Fact]
        public void FullTagsStateSetsItsFlags()
        {
            var tags = new MovieTagsViewModel();
            var names = Changes.Record(tags);

            tags.FullTagsState = MovieTagsViewModel.EFullTagsState.IsRequestingFullTags;
            Assert.True(tags.IsRequestingFullTags);
            Assert.False(tags.HasFullTags);

            tags.FullTagsState = MovieTagsViewModel.EFullTagsState.HasFullTags;
            Assert.False(tags.IsRequestingFullTags);
            Assert.True(tags.HasFullTags);
            // GetRange(3, 3) skips the three names raised by the first state change and checks
            // only those of the second.
            Assert.Equal(new[] { "FullTagsState", "IsRequestingFullTags", "HasFullTags" }, names.GetRange(3, 3));
        }
    }
}
