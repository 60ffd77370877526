/*
 * Supplies the fixed option lists that the profile model and its AttributeSettings draw from:
 * containers, codec names per container, WMA format strings, channel counts, frame sizes and
 * rates, bitrates, and the mode choices for each. The lists are static and shared. Their strings
 * are matched exactly by other code, such as the VideoCodec and AudioCodec setters and the WMA
 * switch. Entry order matters, because the first entry is the fallback codec and OnValuesChanged
 * takes its default value two-thirds of the way down a list.
 */
using System.Collections.Generic;
using System.Linq;

namespace EncodingProfiles
{
    public static class VideoListLibrary
    {
        /// <summary>
        /// Holds the same nine containers that the VideoContainer setter handles; a container added
        /// here needs a case there too.
        /// </summary>
        public static List<VideoContainer> ContainerList { get; } = new List<VideoContainer>()
        {
            VideoContainer.VIDEO_CONTAINER_WMV,
            VideoContainer.VIDEO_CONTAINER_MP4,
            VideoContainer.VIDEO_CONTAINER_3GP,
            VideoContainer.VIDEO_CONTAINER_AVI,
            VideoContainer.VIDEO_CONTAINER_WEBM,
            VideoContainer.VIDEO_CONTAINER_3G2,
            VideoContainer.VIDEO_CONTAINER_MOV,
            VideoContainer.VIDEO_CONTAINER_MKV,
            VideoContainer.VIDEO_CONTAINER_FLV
        };

        /// <summary>
        /// Strings 1 to 100, used as the VBR alternative for video and GPU bitrates; a default
        /// taken from it is index 67, the entry 68, from 200/3.0 = 66.67 rounded.
        /// </summary>
        public static List<string> First100NrsList { get; } = Enumerable.Range(1, 100).Select(n => n.ToString()).ToList();

        /// <summary>
        /// The first entry becomes VideoCodec when the WMV container is chosen and the current
        /// codec is not listed.
        /// </summary>
        public static List<string> WMVVideoCodecList { get; } = new List<string>()
        {
            "Windows Media Video V7",
            "Windows Media Video V8",
            "Windows Media Video 9",
            "Windows Media Video 9 Advanced Profile"
        };

        /// <summary>
        /// Declared as constants so SetWMAFormatsList can use them as switch case labels.
        /// </summary>
        public const string wmaCodec92L = "Windows Media Audio 9.2 Lossless";
        public const string wmaCodec92 = "Windows Media Audio 9.2";
        public const string wmaCodec10Pro = "Windows Media Audio 10 Professional";

        /// <summary>
        /// This order makes the lossless codec the fallback AudioCodec for WMV, which forces VBR on
        /// in SetWMAFormatsList; membership here also defines IsWMAAudioCodec.
        /// </summary>
        public static List<string> WMVAudioCodecList { get; } = new List<string>()
        {
            wmaCodec92L,
            wmaCodec92,
            wmaCodec10Pro
        };

        /// <summary>
        /// H.264 and HEVC must stay spelled exactly as the VideoCodec setter tests them, or the GPU
        /// bitrate setting stays hidden.
        /// </summary>
        public static List<string> MP4VideoCodecList { get; } = new List<string>()
        {
            "MPEG4",
            "H.264",
            "HEVC"
        };

        public static List<string> MP4AudioCodecList { get; } = new List<string>() { "AAC" };

        public static List<string> GP3VideoCodecList { get; } = new List<string>() { "MPEG4-3GP", "H.264" };
        public static List<string> GP3AudioCodecList { get; } = new List<string>() { "AAC" };

        public static List<string> AVIVideoCodecList { get; } = new List<string>()
        {
            "XviD",
            "DivX",
            "H.264"
        };

        /// <summary>
        /// MP3 is the only AVI audio codec, so choosing AVI leaves audio channels disabled.
        /// </summary>
        public static List<string> AVIAudioCodecList { get; } = new List<string>() { "MP3" };

        public static List<string> WEBMVideoCodecList { get; } = new List<string>() { "VP8" };
        public static List<string> WEBMAudioCodecList { get; } = new List<string>() { "OGG" };

        public static List<string> GP2VideoCodecList { get; } = new List<string>() { "MPEG4-3GP", "H.264" };
        public static List<string> GP2AudioCodecList { get; } = new List<string>() { "AAC" };

        public static List<string> MOVVideoCodecList { get; } = new List<string>()
        {
            "MPEG4",
            "H.264",
            "HEVC"
        };

        public static List<string> MOVAudioCodecList { get; } = new List<string>() { "AAC" };

        public static List<string> MKVVideoCodecList { get; } = new List<string>()
        {
            "MPEG4",
            "H.264",
            "HEVC"
        };
        /// <summary>
        /// MKV and FLV list AAC first, so AAC is the fallback when the previous audio codec is not
        /// offered.
        /// </summary>
        public static List<string> MKVAudioCodecList { get; } = new List<string>() { "AAC", "MP3" };

        public static List<string> FLVVideoCodecList { get; } = new List<string>() { "H.264" };
        public static List<string> FLVAudioCodecList { get; } = new List<string>() { "AAC", "MP3" };

        /// <summary>
        /// Non-VBR formats for WMA 9.2; with 10 entries, the default two-thirds of the way down is
        /// index 7, the 64 kbps entry.
        /// </summary>
        public static List<string> WMVAudioFormatsList_92_NoVBR { get; } = new List<string>()
        {
            "320 kbps, 44 kHz, stereo CBR",
            "256 kbps, 44 kHz, stereo CBR",
            "192 kbps, 44 kHz, stereo CBR",
            "160 kbps, 44 kHz, stereo CBR",
            "128 kbps, 44 kHz, stereo CBR",
            "96 kbps, 44 kHz, stereo CBR",
            "80 kbps, 44 kHz, stereo CBR",
            "64 kbps, 44 kHz, stereo CBR",
            "48 kbps, 44 kHz, stereo CBR",
            "32 kbps, 44 kHz, stereo CBR"
        };

        /// <summary>
        /// Swapped in for the 9.2 formats when IsVBR is true; 6 entries give default index 4,
        /// Quality 25.
        /// </summary>
        public static List<string> WMVAudioFormatsList_92_VBR { get; } = new List<string>()
        {
            "VBR Quality 98, 44 kHz, stereo VBR",
            "VBR Quality 90, 44 kHz, stereo VBR",
            "VBR Quality 75, 44 kHz, stereo VBR",
            "VBR Quality 50, 44 kHz, stereo VBR",
            "VBR Quality 25, 44 kHz, stereo VBR",
            "VBR Quality 10, 44 kHz, stereo VBR"
        };

        /// <summary>
        /// Passed with no VBR list, so IsVBREnabled is false for it and a true IsVBR only records
        /// the flag; 2 entries give default index 1, the 24 bit entry.
        /// </summary>
        public static List<string> WMVAudioFormatsList_92_Lossless { get; } = new List<string>()
        {
            "VBR Quality 100, 44 kHz, 2 channel 16 bit VBR",
            "VBR Quality 100, 44 kHz, 2 channel 24 bit VBR"
        };

        /// <summary>
        /// Used for 10 Professional at 2 channels; 13 entries give 26/3.0 = 8.67, default index 9,
        /// the 96 kbps entry.
        /// </summary>
        public static List<string> WMA_FormatList_10_NoVBR_2chan { get; } = new List<string>()
        {
            "440 kbps, 44 kHz, 2 channel 24 bit CBR",
            "384 kbps, 44 kHz, 2 channel 24 bit CBR",
            "256 kbps, 44 kHz, 2 channel 24 bit CBR",
            "256 kbps, 44 kHz, 2 channel 16 bit CBR",
            "192 kbps, 44 kHz, 2 channel 24 bit CBR",
            "192 kbps, 44 kHz, 2 channel 16 bit CBR",
            "160 kbps, 44 kHz, 2 channel 16 bit CBR",
            "128 kbps, 44 kHz, 2 channel 24 bit CBR",
            "128 kbps, 44 kHz, 2 channel 16 bit CBR",
            "96 kbps, 44 kHz, 2 channel 16 bit CBR",
            "80 kbps, 44 kHz, 2 channel 16 bit CBR",
            "64 kbps, 44 kHz, 2 channel 16 bit CBR",
            "48 kbps, 44 kHz, 2 channel 16 bit CBR"
        };

        /// <summary>
        /// Used for 10 Professional at 6 channels; 12 entries give default index 8, the 192 kbps 24
        /// bit entry.
        /// </summary>
        public static List<string> WMA_FormatList_10_NoVBR_6chan { get; } = new List<string>()
        {
            "768 kbps, 44 kHz, 5.1 channel 24 bit CBR",
            "640 kbps, 44 kHz, 5.1 channel 24 bit CBR",
            "440 kbps, 44 kHz, 5.1 channel 16 bit CBR",
            "440 kbps, 44 kHz, 5.1 channel 24 bit CBR",
            "384 kbps, 44 kHz, 5.1 channel 16 bit CBR",
            "384 kbps, 44 kHz, 5.1 channel 24 bit CBR",
            "256 kbps, 44 kHz, 5.1 channel 16 bit CBR",
            "256 kbps, 44 kHz, 5.1 channel 24 bit CBR",
            "192 kbps, 44 kHz, 5.1 channel 24 bit CBR",
            "192 kbps, 44 kHz, 5.1 channel 16 bit CBR",
            "128 kbps, 44 kHz, 5.1 channel 16 bit CBR",
            "128 kbps, 44 kHz, 5.1 channel 24 bit CBR"
        };

        /// <summary>
        /// VBR alternative for 2 channels, like its 6-channel counterpart below; both give default
        /// index 4.
        /// </summary>
        public static List<string> WMA_FormatList_10_VBR_2chan { get; } = new List<string>()
        {
            "VBR Quality 98, 44 kHz, 2 channel, 24 bit VBR",
            "VBR Quality 90, 44 kHz, 2 channel, 24 bit VBR",
            "VBR Quality 75, 44 kHz, 2 channel, 24 bit VBR",
            "VBR Quality 50, 44 kHz, 2 channel, 24 bit VBR",
            "VBR Quality 25, 44 kHz, 2 channel, 24 bit VBR",
            "VBR Quality 10, 44 kHz, 2 channel, 24 bit VBR"
        };

        public static List<string> WMA_FormatList_10_VBR_6chan { get; } = new List<string>()
        {
            "VBR Quality 98, 44 kHz, 5.1 channel, 24 bit VBR",
            "VBR Quality 90, 44 kHz, 5.1 channel, 24 bit VBR",
            "VBR Quality 75, 44 kHz, 5.1 channel, 24 bit VBR",
            "VBR Quality 50, 44 kHz, 5.1 channel, 24 bit VBR",
            "VBR Quality 25, 44 kHz, 5.1 channel, 24 bit VBR",
            "VBR Quality 10, 44 kHz, 5.1 channel, 24 bit VBR"
        };

        /// <summary>
        /// Offers the two channel counts for which SetWMAFormatsList has 10 Professional lists.
        /// </summary>
        public static List<ushort> AudioChannelsList { get; } = new List<ushort>() { 2, 6 };

        /// <summary>
        /// 19 entries give 38/3.0 = 12.67, rounded to default index 13, 704 x 576; the spaces
        /// inside entries are ignored when Value is matched.
        /// </summary>
        public static List<string> FrameSizesList { get; } = new List<string>()
        {
            "128 x 96",
            "176 x 144",
            "240 x 192",
            "320 x 240",
            "352 x 240",
            "352 x 288",
            "368 x 192",
            "384 x 288",
            "480 x 480",
            "480 x 576",
            "640 x 368",
            "640 x 480",
            "704 x 480",
            "704 x 576",
            "720 x 480",
            "720 x 576",
            "1280 x 720",
            "1920 x 1080",
            "3840 x 2160",
        };

        /// <summary>
        /// In AttributeSettings the suffix of each entry's string form decides enabling: FIRST and
        /// HALF disable the values, MAXIMAL keeps the values but disables VBR, and EXACT enables
        /// both.
        /// </summary>
        public static List<VideoSizeType> FrameSizeModesList { get; } = new List<VideoSizeType>()
        {
            VideoSizeType.VIDEO_SIZE_TYPE_FIRST,
            VideoSizeType.VIDEO_SIZE_HALF,
            VideoSizeType.VIDEO_SIZE_EXACT,
            VideoSizeType.VIDEO_SIZE_MAXIMAL
        };

        /// <summary>
        /// Kept as two-decimal strings; 14 entries give default index 9, 25.00.
        /// </summary>
        public static List<string> FrameratesList { get; } = new List<string>()
        {
            "5.99",
            "6.25",
            "7.50",
            "10.00",
            "11.99",
            "12.50",
            "14.98",
            "15.00",
            "23.98",
            "25.00",
            "29.97",
            "30.00",
            "50.00",
            "60.00"
        };

        /// <summary>
        /// Through the suffix checks in AttributeSettings, ORIGINAL disables the frame rate values
        /// and MAXIMAL disables VBR.
        /// </summary>
        public static List<FrameRateType> FramerateModesList { get; } = new List<FrameRateType>()
        {
            FrameRateType.FRAME_RATE_ORIGINAL,
            FrameRateType.FRAME_RATE_EXACT,
            FrameRateType.FRAME_RATE_MAXIMAL
        };

        /// <summary>
        /// Entries are strings and the default is chosen by position, not by size: 72 entries give
        /// 144/3.0 = 48, index 48, the entry 2064.
        /// </summary>
        public static List<string> VideoBitratesList { get; } = new List<string>()
        {
            "64",
            "75",
            "85",
            "96",
            "128",
            "144",
            "160",
            "192",
            "240",
            "288",
            "336",
            "384",
            "432",
            "480",
            "528",
            "576",
            "624",
            "672",
            "720",
            "768",
            "816",
            "864",
            "912",
            "960",
            "1008",
            "1008",
            "1056",
            "1024",
            "1104",
            "1152",
            "1200",
            "1248",
            "1296",
            "1344",
            "1392",
            "1440",
            "1488",
            "1536",
            "1584",
            "1632",
            "1680",
            "1728",
            "1776",
            "1824",
            "1872",
            "1920",
            "1968",
            "2016",
            "2064",
            "2400",
            "2688",
            "2880",
            "3072",
            "3360",
            "3600",
            "3840",
            "4032",
            "4320",
            "4800",
            "5008",
            "5520",
            "6144",
            "6624",
            "7008",
            "7584",
            "8016",
            "8544",
            "9024",
            "9456",
            "9600",
            "9792",
            "2904"
        };

        /// <summary>
        /// Shared by the video, GPU and audio bitrate settings; ORIGINAL disables the values and
        /// MAXIMAL disables VBR.
        /// </summary>
        public static List<BitRateType> BitrateModesList { get; } = new List<BitRateType>()
        {
            BitRateType.BIT_RATE_ORIGINAL,
            BitRateType.BIT_RATE_EXACT,
            BitRateType.BIT_RATE_MAXIMAL
        };

        /// <summary>
        /// Same entries as the video bitrate list, held as a separate list instance for the GPU
        /// bitrate setting, which the VideoCodec setter shows only for H.264 and HEVC.
        /// </summary>
        public static List<string> GPUBitratesList { get; } = new List<string>()
        {
            "64",
            "75",
            "85",
            "96",
            "128",
            "144",
            "160",
            "192",
            "240",
            "288",
            "336",
            "384",
            "432",
            "480",
            "528",
            "576",
            "624",
            "672",
            "720",
            "768",
            "816",
            "864",
            "912",
            "960",
            "1008",
            "1008",
            "1056",
            "1024",
            "1104",
            "1152",
            "1200",
            "1248",
            "1296",
            "1344",
            "1392",
            "1440",
            "1488",
            "1536",
            "1584",
            "1632",
            "1680",
            "1728",
            "1776",
            "1824",
            "1872",
            "1920",
            "1968",
            "2016",
            "2064",
            "2400",
            "2688",
            "2880",
            "3072",
            "3360",
            "3600",
            "3840",
            "4032",
            "4320",
            "4800",
            "5008",
            "5520",
            "6144",
            "6624",
            "7008",
            "7584",
            "8016",
            "8544",
            "9024",
            "9456",
            "9600",
            "9792",
            "2904"
        };

        /// <summary>
        /// Audio bitrates in ascending order; 14 entries give default index 9, 160, and this
        /// setting is hidden while a WMA codec is chosen.
        /// </summary>
        public static List<string> AudioBitratesList { get; } = new List<string>()
        {
            "24",
            "32",
            "48",
            "56",
            "64",
            "80",
            "96",
            "112",
            "128",
            "160",
            "192",
            "224",
            "256",
            "320"
        };
    }
}
