/*
 * Checks how AudioEncodingProfileInfoManaged fills in its other settings after a property changes.
 * Setting the container picks the codec, channel list, channel count and a bitrate list with a
 * default entry. The bitrate type and the VBR switch choose between fixed and variable lists. WMA
 * codec, channels and VBR choose among the WMA format lists and keep WMAInfo in step. Each test
 * builds a fresh profile and sets properties in an order where each derived value can appear.
 */
using EncodingProfiles;
using Xunit;

namespace ManagedInterfaces.Tests
{
    public class AudioProfileEditingTests
    {
        static AudioEncodingProfileInfoManaged Profile(AudioContainer container)
        {
            return new AudioEncodingProfileInfoManaged { AudioContainer = container };
        }

        [Fact]
        public void ContainerCascadesToCodecChannelsAndBitrate()
        {
            var profile = new AudioEncodingProfileInfoManaged();

            // This single assignment must produce everything asserted below: the MP3 codec,
            // channel list 12 with 2 channels, the fixed bitrate list and 160 as the default.
            profile.AudioContainer = AudioContainer.AUDIO_CONTAINER_MP3;

            Assert.Equal(new AudioCodecInfo(AudioCodec.AUDIO_CODEC_MP3, "MP3"), profile.AudioCodec);
            Assert.Equal(AudioListLibrary.AudioChannelsList_12, profile.AudioChannelList);
            Assert.Equal(2, profile.AudioChannels);
            Assert.Equal(AudioListLibrary.BitratesList, profile.BitRateValues);
            Assert.Equal("160", profile.AudioBitRate);
            Assert.Equal("160", profile.SelectedBitrateValue);
        }

        [Fact]
        public void VbrSwapsBetweenTheFixedAndVariableBitrates()
        {
            var profile = Profile(AudioContainer.AUDIO_CONTAINER_OGG);
            // The test sets the type to Exact before touching IsVBR, because VBR can be switched
            // on only with Exact.
            profile.AudioBitRateType = BitRateType.BIT_RATE_EXACT;
            Assert.True(profile.IsVBREnabled);
            Assert.True(profile.AreBitrateValuesEnabled);

            // Switching VBR swaps the list and resets the selection to that list's default:
            // 192-256 for variable, back to 160 for fixed.
            profile.IsVBR = true;
            Assert.Equal(AudioListLibrary.VariableBitratesList, profile.BitRateValues);
            Assert.Equal("192-256", profile.AudioBitRate);

            profile.IsVBR = false;
            Assert.Equal(AudioListLibrary.BitratesList, profile.BitRateValues);
            Assert.Equal("160", profile.AudioBitRate);
        }

        [Fact]
        public void BitrateTypesOtherThanExactTurnVbrOff()
        {
            var profile = Profile(AudioContainer.AUDIO_CONTAINER_MP3);
            profile.AudioBitRateType = BitRateType.BIT_RATE_EXACT;
            profile.IsVBR = true;

            // Any type other than Exact switches VBR off and locks the toggle. Maximal still
            // allows a bitrate choice, and KeepQuality does not.
            profile.AudioBitRateType = BitRateType.BIT_RATE_MAXIMAL;
            Assert.False(profile.IsVBR);
            Assert.False(profile.IsVBREnabled);
            Assert.True(profile.AreBitrateValuesEnabled);

            profile.AudioBitRateType = BitRateType.BIT_RATE_KEEP_QUALITY;
            Assert.False(profile.AreBitrateValuesEnabled);
        }

        [Fact]
        public void ABitrateMatchesAnEntryIgnoringSpacesOrFallsBackToTheFirst()
        {
            var profile = Profile(AudioContainer.AUDIO_CONTAINER_MP3);

            // Spaces are ignored when matching, so "2 56" selects the entry "256".
            profile.AudioBitRate = "2 56";
            Assert.Equal("256", profile.AudioBitRate);

            // A value with no match falls back to the list's first entry, "24".
            profile.AudioBitRate = "999";
            Assert.Equal("24", profile.AudioBitRate);
        }

        [Fact]
        public void ContainersSetTheVbrToggleAndCommandLineFlags()
        {
            // M4A hides the VBR toggle, shows the user FFmpeg command line and defaults to 6
            // channels. OGG reverses both flags and uses 2.
            var profile = Profile(AudioContainer.AUDIO_CONTAINER_M4A);
            Assert.False(profile.IsVBRVisible);
            Assert.True(profile.ShowUserFFMpegCmdLine);
            Assert.Equal(6, profile.AudioChannels);

            profile.AudioContainer = AudioContainer.AUDIO_CONTAINER_OGG;
            Assert.True(profile.IsVBRVisible);
            Assert.False(profile.ShowUserFFMpegCmdLine);
            Assert.Equal(2, profile.AudioChannels);
        }

        [Fact]
        public void UncompressedFormatsGiveTheSampleFormat()
        {
            // WAV offers the 16- and 24-bit format list and selects 24 bit at 48000 Hz, which
            // SampleFormat mirrors field by field.
            var profile = Profile(AudioContainer.AUDIO_CONTAINER_WAV);
            Assert.False(profile.IsBitrateVisible);
            Assert.Equal(AudioListLibrary.Uncompressed_FormatList_16_24bit, profile.BitRateValues);
            Assert.Equal("24 bit, 48000Hz (Studio Quality)", profile.AudioBitRate);
            Assert.Equal(new AudioSampleFormat(24, 48000, "24 bit, 48000Hz (Studio Quality)"), profile.SampleFormat);

            // AIFF offers only 16-bit formats, and its default entry is 16 bit at 192000 samples
            // per second.
            profile.AudioContainer = AudioContainer.AUDIO_CONTAINER_AIFF;
            Assert.Equal(AudioListLibrary.Uncompressed_FormatList_16bit, profile.BitRateValues);
            Assert.Equal(16, profile.SampleFormat.BitsPerSample);
            Assert.Equal(192000UL, profile.SampleFormat.SamplesPerSec);
        }

        [Fact]
        public void LosslessWmaForcesVbrAndKeepsWmaInfoInStep()
        {
            // WMAInfo starts as CBR with no codec or format, so the VBR flag, codec and format
            // asserted below must come from the cascade.
            var profile = new AudioEncodingProfileInfoManaged { WMAInfo = new WMAInfo(EncodingType.ENCODING_TYPE_CBR, false, null, null) };

            // The default WMA codec is 9.2 Lossless. It forces VBR on, locks the toggle and the
            // channels, hides the bitrate and writes the codec, format and VBR flag into WMAInfo.
            profile.AudioContainer = AudioContainer.AUDIO_CONTAINER_WMA;

            Assert.Equal(AudioListLibrary.wmaCodec92L, profile.AudioCodec.AudioCodecName);
            Assert.Equal(AudioListLibrary.WMA_FormatList_92_Lossless, profile.BitRateValues);
            Assert.True(profile.IsVBR);
            Assert.False(profile.IsVBREnabled);
            Assert.False(profile.AreAudioChannelsEnabled);
            Assert.False(profile.IsBitrateVisible);
            Assert.Equal(AudioListLibrary.wmaCodec92L, profile.WMAInfo.Codec);
            Assert.Equal(profile.AudioBitRate, profile.WMAInfo.Format);
            Assert.True(profile.WMAInfo.IsVBR);
        }

        [Fact]
        public void Wma10ProfessionalFormatsFollowChannelsAndVbr()
        {
            var profile = new AudioEncodingProfileInfoManaged { WMAInfo = new WMAInfo(EncodingType.ENCODING_TYPE_VBR, false, null, null) };
            profile.AudioContainer = AudioContainer.AUDIO_CONTAINER_WMA;

            // Index 2 is 10 Professional. Its format list depends on channels and VBR: 6 channels
            // with VBR, then 2 channels with VBR, then 2 channels without.
            profile.AudioCodec = AudioListLibrary.WMA_CodecList[2];
            Assert.True(profile.AreAudioChannelsEnabled);
            Assert.Equal(AudioListLibrary.WMA_FormatList_10_VBR_6chan, profile.BitRateValues);

            profile.AudioChannels = 2;
            Assert.Equal(AudioListLibrary.WMA_FormatList_10_VBR_2chan, profile.BitRateValues);

            profile.IsVBR = false;
            Assert.Equal(AudioListLibrary.WMA_FormatList_10_NoVBR_2chan, profile.BitRateValues);
            Assert.False(profile.WMAInfo.IsVBR);
            Assert.Equal(AudioListLibrary.wmaCodec10Pro, profile.WMAInfo.Codec);
        }

        [Fact]
        public void ASavedWmaFormatIsRestoredWhenTheListHoldsIt()
        {
            var profile = Profile(AudioContainer.AUDIO_CONTAINER_WMA);
            // Index 1 gives the 9.2 VBR format list.
            profile.AudioCodec = AudioListLibrary.WMA_CodecList[1];
            Assert.Equal(AudioListLibrary.WMA_FormatList_92_VBR, profile.BitRateValues);

            // The saved format is applied at the next recomputation, which the channel change
            // triggers, because the current list holds that text.
            profile.WMAInfo = new WMAInfo(EncodingType.ENCODING_TYPE_VBR, false, AudioListLibrary.wmaCodec92, "VBR Quality 90, 44 kHz, stereo VBR");
            profile.AudioChannels = 6;

            Assert.Equal("VBR Quality 90, 44 kHz, stereo VBR", profile.AudioBitRate);
        }
    }
}
