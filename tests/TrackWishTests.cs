/*
 * Checks when two TrackWish objects count as the same: their valid uids match, or their artist and
 * title match ignoring case. It also checks the emptiness test and the log and wishlist-name
 * texts.
 */
using Wishlist;
using Xunit;

namespace ManagedInterfaces.Tests
{
    public class TrackWishTests
    {
        [Fact]
        public void WishesAreTheSameByUidOrByArtistAndTitle()
        {
            var wish = new TrackWish("u1", "Band", "Song");

            Assert.True(wish.isSameWish(new TrackWish("u1", "Other", "Track")));
            // Different uids but the same artist and title in another case still give the same
            // wish.
            Assert.True(wish.isSameWish(new TrackWish("u2", "BAND", "song")));
            Assert.False(wish.isSameWish(new TrackWish("u2", "Band", "Other")));
            Assert.False(wish.isSameWish(null));
        }

        [Fact]
        public void InvalidUidsFallBackToArtistAndTitle()
        {
            var undefined = new TrackWish(BaseWish.Undefined_WishUID, "A", "T");

            // Both uids are the undefined marker, yet the wishes differ, so matching undefined
            // uids do not count as a match.
            Assert.False(undefined.isSameWish(new TrackWish(BaseWish.Undefined_WishUID, "B", "T")));
            Assert.False(BaseWish.isValidWishUid(null));
            Assert.False(BaseWish.isValidWishUid(""));
            Assert.True(BaseWish.isValidWishUid("undefined_wish_uid"));
        }

        [Fact]
        public void MissingArtistAndTitleAreEmpty()
        {
            // Null artist and title count as empty and match a wish with empty strings.
            var wish = new TrackWish(null, null, null);

            Assert.True(wish.IsEmpty());
            Assert.True(wish.isSameWish(new TrackWish("u1", "", "")));
        }

        [Fact]
        public void LogAndWishlistNameShowArtistAndTitle()
        {
            var wish = new TrackWish("u1", "Band", "Song");

            // toLog brackets artist, track and server uid in this fixed layout.
            Assert.Equal("track wish [artist = 'Band'][track = 'Song'][serverWishUid = 'u1']", wish.toLog());
            Assert.Equal("Band - Song", wish.getNameForNewWishlistCreatedFromThisWish());
        }
    }
}
