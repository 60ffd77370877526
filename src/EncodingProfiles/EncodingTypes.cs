/*
 * Declares the enums that encoding profiles choose from: containers, codecs, how bitrate, video
 * size and frame rate are set, and CBR or VBR. SampleRateType and IEncodingProfileSettings declare
 * no members.
 */
namespace EncodingProfiles
{
    public enum VideoContainer
    {
        /// <summary>
        /// Values run from zero in declaration order, so inserting or moving a member renumbers
        /// every member after it.
        /// </summary>
        VIDEO_CONTAINER_WMV,
        VIDEO_CONTAINER_MP4,
        VIDEO_CONTAINER_3GP,
        VIDEO_CONTAINER_AVI,
        VIDEO_CONTAINER_WEBM,
        VIDEO_CONTAINER_3G2,
        VIDEO_CONTAINER_MOV,
        VIDEO_CONTAINER_MKV,
        VIDEO_CONTAINER_FLV
    }

    public enum AudioContainer
    {
        /// <summary>
        /// Program.cs checks and parses these names from the command line, so renaming a member
        /// changes which arguments it accepts.
        /// </summary>
        AUDIO_CONTAINER_OGG,
        AUDIO_CONTAINER_MP3,
        AUDIO_CONTAINER_M4A,
        AUDIO_CONTAINER_WMA,
        AUDIO_CONTAINER_WAV,
        AUDIO_CONTAINER_FLAC,
        AUDIO_CONTAINER_AAC,
        AUDIO_CONTAINER_AIFF,
        AUDIO_CONTAINER_AU,
        AUDIO_CONTAINER_CAF
    }

    public enum AudioCodec
    {
        AUDIO_CODEC_AAC,
        AUDIO_CODEC_WAV,
        AUDIO_CODEC_MP3,
        AUDIO_CODEC_OGG,
        AUDIO_CODEC_FLAC,
        AUDIO_CODEC_WMA
    }

    /// <summary>
    /// AttributeSettings reads the end of each name (Original, Exact, Maximal), so the names must
    /// stay as they are.
    /// </summary>
    public enum BitRateType
    {
        BIT_RATE_ORIGINAL,
        BIT_RATE_EXACT,
        BIT_RATE_MAXIMAL,
        BIT_RATE_KEEP_QUALITY
    }

    public enum VideoSizeType
    {
        VIDEO_SIZE_TYPE_FIRST,
        VIDEO_SIZE_HALF,
        VIDEO_SIZE_EXACT,
        VIDEO_SIZE_MAXIMAL
    }

    public enum FrameRateType
    {
        FRAME_RATE_ORIGINAL,
        FRAME_RATE_EXACT,
        FRAME_RATE_MAXIMAL
    }

    public enum EncodingType
    {
        ENCODING_TYPE_CBR,
        ENCODING_TYPE_VBR
    }

    public enum SampleRateType
    {
    }

    public interface IEncodingProfileSettings
    {
    }
}
