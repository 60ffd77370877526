/*
 * Checks VideoEncodingProfileInfoManaged. Choosing a container fills the codec lists and selects
 * default codecs, and the audio codec and channel count choose the WMV audio format list. Each
 * settings panel derives its enabled flags, value list and value from its mode, its VBR switch and
 * the value set.
 */
using EncodingProfiles;
using Xunit;

namespace ManagedInterfaces.Tests
{
    public class VideoProfileEditingTests
    {
        [Fact]
        public void ContainerFillsTheCodecListsAndPicksTheirFirstEntries()
        {
            var profile = new VideoEncodingProfileInfoManaged();

            profile.VideoContainer = VideoContainer.VIDEO_CONTAINER_MKV;

            // MKV selects its codec list with MPEG4 and AAC, shows the user command line, and
            // hides GPU bitrate settings until HEVC is chosen.
            Assert.Equal(VideoListLibrary.MKVVideoCodecList, profile.VideoCodecList);
            Assert.Equal("MPEG4", profile.VideoCodec);
            Assert.Equal("AAC", profile.AudioCodec);
            Assert.True(profile.ShowUserFFMpegCmdLine);
            Assert.False(profile.GPUBitRateSettings.IsVisible);

            profile.VideoCodec = "HEVC";
            Assert.True(profile.GPUBitRateSettings.IsVisible);

            profile.VideoContainer = VideoContainer.VIDEO_CONTAINER_FLV;
            // A new container reselects both codecs from its own lists.
            Assert.Equal("H.264", profile.VideoCodec);
            Assert.Equal("AAC", profile.AudioCodec);
        }

        [Fact]
        public void WmaFormatPanelFollowsCodecAndChannels()
        {
            var profile = new VideoEncodingProfileInfoManaged { VideoContainer = VideoContainer.VIDEO_CONTAINER_WMV };
            // WMV hides the command line and picks wmaCodec92L with its lossless format list,
            // which is VBR without VBR being switchable; the audio bitrate panel is hidden.
            Assert.False(profile.ShowUserFFMpegCmdLine);
            Assert.Equal(VideoListLibrary.wmaCodec92L, profile.AudioCodec);
            Assert.Equal(VideoListLibrary.WMVAudioFormatsList_92_Lossless, profile.WMVAudioSettings.Values);
            Assert.True(profile.WMVAudioSettings.IsVBR);
            Assert.False(profile.WMVAudioSettings.IsVBREnabled);
            Assert.False(profile.AudioBitRateSettings.IsVisible);

            profile.AudioCodec = VideoListLibrary.wmaCodec92;
            // wmaCodec92 disables channel choice, while wmaCodec10Pro with six channels enables it
            // and picks the six-channel list.
            Assert.False(profile.AreAudioChannelsEnabled);
            Assert.Equal(VideoListLibrary.WMVAudioFormatsList_92_VBR, profile.WMVAudioSettings.Values);

            profile.AudioCodec = VideoListLibrary.wmaCodec10Pro;
            profile.AudioChannels = 6;
            Assert.True(profile.AreAudioChannelsEnabled);
            Assert.Equal(VideoListLibrary.WMA_FormatList_10_VBR_6chan, profile.WMVAudioSettings.Values);

            var sixChannelPanel = profile.WMVAudioSettings;
            profile.AudioChannels = 1;
            // Dropping to one channel keeps the same panel object, so references held to it stay
            // current.
            Assert.Same(sixChannelPanel, profile.WMVAudioSettings);
        }

        [Fact]
        public void APanelPicksTwoThirdsDownAndMatchesIgnoringSpaces()
        {
            var profile = new VideoEncodingProfileInfoManaged();
            var frameSize = profile.FrameSizeSettings;
            Assert.Equal("704 x 576", frameSize.Value);
            Assert.Equal("25.00", profile.FrameRateSettings.Value);

            // 1280x720 without spaces matches the entry 1280 x 720, which becomes both the
            // selected and the current value.
            frameSize.Value = "1280x720";
            Assert.Equal("1280 x 720", frameSize.SelectedValue);
            Assert.Equal("1280 x 720", frameSize.Value);

            // A value not in the list falls back to 128 x 96.
            frameSize.Value = "1x1";
            Assert.Equal("128 x 96", frameSize.Value);

            // The WMV audio panel of a fresh profile has no value.
            Assert.Null(profile.WMVAudioSettings.Value);
        }

        [Fact]
        public void ModesDecideWhetherValuesAndVbrAreEnabled()
        {
            var bitrate = new VideoEncodingProfileInfoManaged().VideoBitRateSettings;

            // Exact mode enables both values and VBR, and turning VBR on swaps the list to
            // First100NrsList.
            bitrate.ModeSelection = BitRateType.BIT_RATE_EXACT;
            Assert.True(bitrate.AreValuesEnabled);
            Assert.True(bitrate.IsVBREnabled);
            bitrate.IsVBR = true;
            Assert.Equal(VideoListLibrary.First100NrsList, bitrate.Values);

            // Maximal mode disables and clears VBR, which restores VideoBitratesList; Original
            // mode disables the values.
            bitrate.ModeSelection = BitRateType.BIT_RATE_MAXIMAL;
            Assert.True(bitrate.AreValuesEnabled);
            Assert.False(bitrate.IsVBREnabled);
            Assert.False(bitrate.IsVBR);
            Assert.Equal(VideoListLibrary.VideoBitratesList, bitrate.Values);

            bitrate.ModeSelection = BitRateType.BIT_RATE_ORIGINAL;
            Assert.False(bitrate.AreValuesEnabled);

            var frameSize = new VideoEncodingProfileInfoManaged().FrameSizeSettings;
            // Half size disables the values, and a null mode enables them again.
            frameSize.ModeSelection = VideoSizeType.VIDEO_SIZE_HALF;
            Assert.False(frameSize.AreValuesEnabled);
            frameSize.ModeSelection = null;
            Assert.True(frameSize.AreValuesEnabled);
        }

        [Fact]
        public void APanelWithoutAVbrListKeepsItsValues()
        {
            var audioBitrate = new VideoEncodingProfileInfoManaged().AudioBitRateSettings;

            // The switch is accepted, but the list stays AudioBitratesList.
            audioBitrate.IsVBR = true;

            Assert.True(audioBitrate.IsVBR);
            Assert.Equal(VideoListLibrary.AudioBitratesList, audioBitrate.Values);
        }

        [Fact]
        public void SwitchingVbrOnAndBackRestoresTheChosenValue()
        {
            var bitrate = new VideoEncodingProfileInfoManaged().VideoBitRateSettings;
            bitrate.Value = "2400";

            // Each VBR setting remembers its own value: 2400 returns when VBR goes off, and 40
            // returns when it goes back on.
            bitrate.SetVBRWithValueCache(true);
            bitrate.Value = "40";
            bitrate.SetVBRWithValueCache(false);
            Assert.Equal("2400", bitrate.Value);

            bitrate.SetVBRWithValueCache(true);
            Assert.Equal("40", bitrate.Value);
        }
    }
}
