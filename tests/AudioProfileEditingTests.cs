using EncodingProfiles;
using Xunit;

namespace ManagedInterfaces.Tests
{
    public class AudioProfileEditingTests
    {
        [Fact]
        public void ContainerCascadesToCodecChannelsAndBitrate()
        {
            var profile = new AudioEncodingProfileInfoManaged();

            profile.AudioContainer = AudioContainer.AUDIO_CONTAINER_MP3;

            Assert.Equal(new AudioCodecInfo(AudioCodec.AUDIO_CODEC_MP3, "MP3"), profile.AudioCodec);
            Assert.Equal(AudioListLibrary.AudioChannelsList_12, profile.AudioChannelList);
            Assert.Equal(2, profile.AudioChannels);
            Assert.Equal(AudioListLibrary.BitratesList, profile.BitRateValues);
            Assert.Equal("160", profile.AudioBitRate);
            Assert.Equal("160", profile.SelectedBitrateValue);
        }
    }
}
