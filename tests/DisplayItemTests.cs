/*
 * Checks how ItemDisplayData builds its player display name and copies its playing state to an
 * attached tab item. Also checks how PlayableItem derives CanStartPlay and IsTvItemPlaying from
 * its playing state.
 */
using GlobalPlayer;
using SolneTor;
using Xunit;

namespace ManagedInterfaces.Tests
{
    public class DisplayItemTests
    {
        [Fact]
        public void DisplayNameComesFromArtistAndTitleUnlessSet()
        {
            var item = new ItemDisplayData { Artist = "Band", Title = "Song" };
            Assert.Equal("Band - Song", item.PlayerDisplayName);
            var names = Changes.Record(item);

            // Without an artist the name is the title alone, and changing Artist also raises
            // PlayerDisplayName.
            item.Artist = null;
            Assert.Equal("Song", item.PlayerDisplayName);
            Assert.Equal(new[] { "Artist", "PlayerDisplayName" }, names);

            // A name set directly replaces the derived one.
            item.PlayerDisplayName = "Live";
            Assert.Equal("Live", item.PlayerDisplayName);
        }

        [Fact]
        public void PlayingStateDecidesCanStartPlayAndStopClearsTheError()
        {
            var item = new PlayableItem { IsTV = true };
            var names = Changes.Record(item);

            item.IsPlaying = true;
            Assert.False(item.CanStartPlay);
            Assert.True(item.IsTvItemPlaying);
            Assert.Equal(new[] { "IsPlaying", "CanStartPlay", "IsTvItemPlaying" }, names);

            // Stopping playback clears the error flag, and IsPlayable set to false also blocks
            // starting.
            item.PlaybackErrorOccured = true;
            item.IsPlaying = false;
            Assert.False(item.PlaybackErrorOccured);
            Assert.True(item.CanStartPlay);

            item.IsPlayable = false;
            Assert.False(item.CanStartPlay);
        }

        [Fact]
        public void TheAttachedTabItemFollowsThePlayingState()
        {
            var item = new ItemDisplayData { IsPlaying = true };
            var tabItem = new PlayableItem();

            // Attaching copies the current playing state, and later changes carry over to the tab
            // item.
            item.setAttachedTabPlayingItem(tabItem);
            Assert.True(tabItem.IsPlaying);

            item.IsPlaying = false;
            Assert.False(tabItem.IsPlaying);
        }

        [Fact]
        public void OnlyADisplayItemProvidesItself()
        {
            var item = new ItemDisplayData();

            // getDisplayItem returns the item itself for ItemDisplayData and null for
            // PlayableItem.
            Assert.Same(item, item.getDisplayItem());
            Assert.Null(new PlayableItem().getDisplayItem());
        }
    }
}
