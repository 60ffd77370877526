/*
 * Checks equality, hashing and deletion markers of several keyed value types. Playlist
 * descriptions and entries compare by UUID, sort orders and skin or zoom strings act as dictionary
 * or set keys by selected fields, and DVD titles compare by title text.
 */
using System;
using System.Collections.Generic;
using DVDRip;
using Xunit;

namespace ManagedInterfaces.Tests
{
    public class KeyedValueTests
    {
        [Fact]
        public void PlaylistDescriptionIsDeletedOnlyByOneAndEqualByUuid()
        {
            var playlist = new PlaylistDescription { Name = "A" };
            playlist.SetUUID("u1");
            var sameUuid = new PlaylistDescription { Name = "B" };
            sameUuid.SetUUID("u1");

            Assert.True(playlist.Equals((object)sameUuid));
            Assert.Equal(playlist.GetHashCode(), sameUuid.GetHashCode());

            // A Deleted value of 2 does not count as deleted; after SetDeleted, IsDeleted is true.
            playlist.Deleted = 2;
            Assert.False(playlist.IsDeleted());
            playlist.SetDeleted();
            Assert.True(playlist.IsDeleted());
        }

        [Fact]
        public void WithoutUuidOnlyTheSameReferenceIsEqual()
        {
            var playlist = new PlaylistDescription();
            var entry = new PlaylistEntry();

            // Without a UUID, two fresh instances differ and an instance equals only itself.
            Assert.False(playlist.Equals(new PlaylistDescription()));
            Assert.True(playlist.Equals((object)playlist));
            Assert.False(entry.Equals(new PlaylistEntry()));
            Assert.True(entry.Equals((object)entry));
            // A playlist without a UUID hashes to zero.
            Assert.Equal(0, playlist.GetHashCode());
        }

        [Fact]
        public void PlaylistEntryDeletionNeedsAllFourIds()
        {
            var entry = new PlaylistEntry();
            entry.SetUUID("e1");
            var other = new PlaylistEntry();
            other.SetUUID("e1");
            Assert.True(entry.Equals(other));

            entry.SetDeleted();
            Assert.True(entry.IsDeleted());
            // Changing LocalId after SetDeleted makes IsDeleted false again, so the check depends
            // on LocalId still holding what SetDeleted set.
            entry.LocalId = 7;
            Assert.False(entry.IsDeleted());
        }

        [Fact]
        public void SortOrdersMatchAsDictionaryKeysByPropertyAndDirection()
        {
            var names = new Dictionary<CaptureVideoSortOrder, string>
            {
                { new CaptureVideoSortOrder(CaptureVideoSortOrder.EProperty.Duration, CaptureVideoSortOrder.EDirection.Descending), "longest" }
            };

            // A fresh key with the same property and direction finds the entry, while a different
            // direction misses it.
            Assert.Equal("longest", names[new CaptureVideoSortOrder(CaptureVideoSortOrder.EProperty.Duration, CaptureVideoSortOrder.EDirection.Descending)]);
            Assert.False(names.ContainsKey(new CaptureVideoSortOrder(CaptureVideoSortOrder.EProperty.Duration, CaptureVideoSortOrder.EDirection.Ascending)));
        }

        [Fact]
        public void SkinAndZoomStringsAreKeyedByNameAndZoomOnly()
        {
            // The second constructor argument is left out of equality, so both entries collapse
            // into one.
            var skins = new HashSet<SkinFrameStrings> { new SkinFrameStrings("dark", "Dark"), new SkinFrameStrings("dark", "Night") };
            Assert.Single(skins);
            Assert.NotEqual(new SkinFrameStrings("dark", "Dark"), new SkinFrameStrings("light", "Dark"));
            // A null name on both sides still compares equal.
            Assert.Equal(new SkinFrameStrings(null, "Dark"), new SkinFrameStrings(null, "Night"));

            // Only zoomToApply keys the set; differing DisplayedText and isCurrent still leave one
            // entry.
            var zooms = new HashSet<ZoomFactorStrings>
            {
                new ZoomFactorStrings { zoomToApply = 150, DisplayedText = "150 %" },
                new ZoomFactorStrings { zoomToApply = 150, isCurrent = true }
            };
            Assert.Single(zooms);
            Assert.False(new ZoomFactorStrings { zoomToApply = 100 }.Equals(new ZoomFactorStrings { zoomToApply = 150 }));
        }

        [Fact]
        public void DvdTitlesAreEqualByTitleAndRefuseNull()
        {
            var title = new DVDTitle("Main", 1);

            // The second constructor argument plays no part in equality.
            Assert.True(title.Equals(new DVDTitle("Main", 2)));
            Assert.False(title.Equals(new DVDTitle("Extras", 1)));
            // The test requires comparing with null to throw NullReferenceException.
            Assert.Throws<NullReferenceException>(() => title.Equals(null));
        }
    }
}
