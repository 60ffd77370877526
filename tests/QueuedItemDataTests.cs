/*
 * Checks TormeraItemData, the data of one queued item. Built from RippedFileData, it derives the
 * source type, license limit, length in milliseconds and PPQ description. Its tags can be changed
 * while queued until a request with true closes them, and fragments to skip are paired from start
 * and stop events. FragmentToSkip serializes as XML attributes, and toLog lists the buffer file
 * paths.
 */
using System.IO;
using System.Xml.Linq;
using System.Xml.Serialization;
using SolneTor;
using Xunit;

namespace ManagedInterfaces.Tests
{
    public class QueuedItemDataTests
    {
        /// <summary>
        /// Fixed title, length and bitrate; only the artist and the wish flag vary between tests.
        /// </summary>
        static RippedFileData Ripped(string artist, bool isWish)
        {
            return new RippedFileData
            {
                rippedFileArtist = artist,
                rippedFileTitle = "Song",
                isRippedWish = isWish,
                songLengthInSeconds = 215,
                bitrateInKbps = 192
            };
        }

        [Fact]
        public void ARippedFileBecomesAQueuedItem()
        {
            var data = new TormeraItemData(Ripped("Band", false));

            Assert.Equal(SourceType.RippedTrack, data.sourceType);
            Assert.Equal(EnumTormeraFeatures.RadioRipping, data.licenseLimitType);
            // 215 seconds become 215000 milliseconds.
            Assert.Equal(215000, data.songLengthInMilliseconds);
            Assert.Equal(192, data.songBitrateInKbps);
            // The description joins artist and title with a dash.
            Assert.Equal("Band - Song", data.DescriptionInPPQ);
            Assert.True(data.isRippedItem());
        }

        [Fact]
        public void ARippedWishHasNoLicenseLimitAndATitleWithoutArtist()
        {
            var data = new TormeraItemData(Ripped("", true));

            Assert.Equal(SourceType.RippedWish, data.sourceType);
            Assert.Equal(EnumTormeraFeatures.undefined, data.licenseLimitType);
            // With an empty artist, the description is the title alone.
            Assert.Equal("Song", data.DescriptionInPPQ);
            Assert.True(data.isWishItem());
        }

        [Fact]
        public void TagsChangeWhileQueuedUntilClosed()
        {
            var data = new TormeraItemData(SourceType.Search);
            // Before any change, the request returns tags with no info.
            Assert.True(data.requestModifiedTagsWhileInPPQ(false).hasNoInfo());

            Assert.True(data.modifyTagsWhileInPPQ(new TagsInformation { Artist = "A", Title = "T", Album = "Disc", TrackNumber = 3 }));
            Assert.True(data.modifyTagsWhileInPPQ(new TagsInformation { Title = "T2" }));
            // A later change with only a title makes the description that title alone.
            Assert.Equal("T2", data.DescriptionInPPQ);
            data.modifyTagsWhileInPPQ(new TagsInformation { Artist = "A2" });
            Assert.Equal("A2", data.DescriptionInPPQ);

            // Passing true closes edits, so later changes return false and the tags already handed
            // out keep A2.
            var tags = data.requestModifiedTagsWhileInPPQ(true);
            Assert.Equal("Disc", tags.Album);
            // After the three changes, title and track number are cleared, but the album from the
            // first change survives.
            Assert.Equal("", tags.Title);
            Assert.Equal(0, tags.TrackNumber);
            Assert.False(data.modifyTagsWhileInPPQ(new TagsInformation { Artist = "B", Title = "C" }));
            Assert.Equal("A2", tags.Artist);
        }

        [Fact]
        public void FragmentsToSkipAreStartedAndStopped()
        {
            var data = new TormeraItemData(SourceType.StreamRecorder);

            // A stop with no open start makes a fragment from 0.0 to 12.5.
            data.FragmentToSkipStopped("intro", 12.5);
            data.FragmentToSkipStarted("ad", 60);
            // This stop closes the open ad fragment at 90; its own name, other, is not used.
            data.FragmentToSkipStopped("other", 90);
            // A start that is never stopped leaves an invalid third fragment.
            data.FragmentToSkipStarted("outro", 200);

            var fragments = data.fileTagsData.fragmentsToSkip;
            Assert.Equal(3, fragments.Count);
            Assert.Equal(0.0, fragments[0].startTime);
            Assert.Equal(12.5, fragments[0].endTime);
            Assert.True(fragments[0].IsValid);
            Assert.Equal("ad", fragments[1].title);
            Assert.Equal(90, fragments[1].endTime);
            Assert.False(fragments[2].IsValid);
        }

        [Fact]
        public void AFragmentNeedsBothEndsAndAPositiveLength()
        {
            // Equal ends give zero length, and an unknown start fails even with a positive length.
            Assert.False(new FragmentToSkip { isStartMomentKnown = true, isEndMomentKnown = true, startTime = 5, endTime = 5 }.IsValid);
            Assert.False(new FragmentToSkip { isStartMomentKnown = false, isEndMomentKnown = true, startTime = 1, endTime = 5 }.IsValid);
        }

        [Fact]
        public void AFragmentIsWrittenAsXmlAttributes()
        {
            var writer = new StringWriter();
            new XmlSerializer(typeof(FragmentToSkip)).Serialize(writer, new FragmentToSkip { title = "ad", startTime = 1.5 });

            var element = XElement.Parse(writer.ToString());
            Assert.Equal("ad", (string)element.Attribute("title"));
            // The double is written as the text 1.5.
            Assert.Equal("1.5", (string)element.Attribute("startTime"));
            // No child elements appear, so the fields shown are written as attributes.
            Assert.Empty(element.Elements());
        }

        [Fact]
        public void LogShowsTheBuffersOnlyWithAPreBuffer()
        {
            var data = new TormeraItemData(SourceType.RippedTrack);
            // Without buffer paths, the log text is empty.
            Assert.Equal("", data.toLog(true));

            data.rippedFileData.preBufferPath = Path.Combine("dir", "pre.mp3");
            data.rippedFileData.postBufferPath = Path.Combine("dir", "post.mp3");

            // With false only file names appear, and with true the full path is included.
            Assert.Equal(", preBuffer='pre.mp3', postBuffer='post.mp3'", data.toLog(false));
            Assert.Contains(Path.Combine("dir", "pre.mp3"), data.toLog(true));
        }

        [Fact]
        public void TagsWithOnlyACoverStillHaveInfo()
        {
            // A cover path alone, or a track number alone, counts as info.
            Assert.False(new TagsInformation { PictureCoverPath = "cover.jpg" }.hasNoInfo());
            Assert.False(new TagsInformation { TrackNumber = 1 }.hasNoInfo());
        }
    }
}
