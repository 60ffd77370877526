/*
 * Holds the settings of one video encoding profile for binding and keeps dependent choices
 * consistent as they are edited. Setting VideoContainer refills the codec lists and repairs
 * VideoCodec and AudioCodec. Those setters then toggle the visibility of the GPU bitrate, audio
 * bitrate and WMA format settings. WMVAudioSettings is rebuilt as a new AttributeSettings when the
 * WMA codec or channel count changes, so bindings must follow the property notification rather
 * than keep the old object. The six AttributeSettings objects are created in the constructor from
 * VideoListLibrary lists, before any setter that reads them can run.
 */
using ManagedInterfaces;
using BelsaTra.Utils;
using System;
using System.Collections.Generic;
using System.Linq;

namespace EncodingProfiles
{
    public class VideoEncodingProfileInfoManaged : BindableObject
    {
        public ObservableList<string> VideoCodecList { get; } = new ObservableList<string>();

        public ObservableList<string> AudioCodecList { get; } = new ObservableList<string>();

        public VideoEncodingProfileInfoManaged()
        {
            // Only the video and GPU bitrate settings get the 1 to 100 list as their VBR
            // alternative; the others have a single value list.
            FrameSizeSettings = new AttributeSettings(AttributeSettings.AttributeType.FrameSize,
                                                      VideoListLibrary.FrameSizeModesList,
                                                      VideoListLibrary.FrameSizesList, null);

            FrameRateSettings = new AttributeSettings(AttributeSettings.AttributeType.FrameRate,
                                                      VideoListLibrary.FramerateModesList,
                                                      VideoListLibrary.FrameratesList, null);

            VideoBitRateSettings = new AttributeSettings(AttributeSettings.AttributeType.VideoBitrate,
                                                         VideoListLibrary.BitrateModesList,
                                                         VideoListLibrary.VideoBitratesList,
                                                         VideoListLibrary.First100NrsList);

            GPUBitRateSettings = new AttributeSettings(AttributeSettings.AttributeType.GPUBitrate,
                                                       VideoListLibrary.BitrateModesList,
                                                       VideoListLibrary.GPUBitratesList,
                                                       VideoListLibrary.First100NrsList);

            AudioBitRateSettings = new AttributeSettings(AttributeSettings.AttributeType.AudioBitrate,
                                                         VideoListLibrary.BitrateModesList,
                                                         VideoListLibrary.AudioBitratesList, null);

            // Starts with empty lists so the object exists before any audio codec is set;
            // SetWMAFormatsList replaces it with a filled one.
            WMVAudioSettings = new AttributeSettings(AttributeSettings.AttributeType.WMAFormat,
                                                     null, new List<string>(), new List<string>());
        }

        string profileName;
        public string ProfileName
        {
            get => profileName;
            set => SetAndNotify(ref profileName, value);
        }

        VideoContainer videoContainer;
        public VideoContainer VideoContainer
        {
            get => videoContainer;
            set
            {
                // Defaults to showing the command line; only the WMV case turns it off.
                ShowUserFFMpegCmdLine = true;

                // A container outside these nine cases leaves both codec lists as they were.
                switch (value)
                {
                    case VideoContainer.VIDEO_CONTAINER_WMV:
                        VideoCodecList.SetAll(VideoListLibrary.WMVVideoCodecList);
                        AudioCodecList.SetAll(VideoListLibrary.WMVAudioCodecList);
                        ShowUserFFMpegCmdLine = false;
                        break;

                    case VideoContainer.VIDEO_CONTAINER_MP4:
                        VideoCodecList.SetAll(VideoListLibrary.MP4VideoCodecList);
                        AudioCodecList.SetAll(VideoListLibrary.MP4AudioCodecList);
                        break;

                    case VideoContainer.VIDEO_CONTAINER_3GP:
                        VideoCodecList.SetAll(VideoListLibrary.GP3VideoCodecList);
                        AudioCodecList.SetAll(VideoListLibrary.GP3AudioCodecList);
                        break;

                    case VideoContainer.VIDEO_CONTAINER_AVI:
                        VideoCodecList.SetAll(VideoListLibrary.AVIVideoCodecList);
                        AudioCodecList.SetAll(VideoListLibrary.AVIAudioCodecList);
                        break;

                    case VideoContainer.VIDEO_CONTAINER_WEBM:
                        VideoCodecList.SetAll(VideoListLibrary.WEBMVideoCodecList);
                        AudioCodecList.SetAll(VideoListLibrary.WEBMAudioCodecList);
                        break;

                    case VideoContainer.VIDEO_CONTAINER_3G2:
                        VideoCodecList.SetAll(VideoListLibrary.GP2VideoCodecList);
                        AudioCodecList.SetAll(VideoListLibrary.GP2AudioCodecList);
                        break;

                    case VideoContainer.VIDEO_CONTAINER_MOV:
                        VideoCodecList.SetAll(VideoListLibrary.MOVVideoCodecList);
                        AudioCodecList.SetAll(VideoListLibrary.MOVAudioCodecList);
                        break;

                    case VideoContainer.VIDEO_CONTAINER_MKV:
                        VideoCodecList.SetAll(VideoListLibrary.MKVVideoCodecList);
                        AudioCodecList.SetAll(VideoListLibrary.MKVAudioCodecList);
                        break;

                    case VideoContainer.VIDEO_CONTAINER_FLV:
                        VideoCodecList.SetAll(VideoListLibrary.FLVVideoCodecList);
                        AudioCodecList.SetAll(VideoListLibrary.FLVAudioCodecList);
                        break;
                }

                // Keeps the current codec if the new container offers it and otherwise takes the
                // first entry: going from MP4 with HEVC to AVI gives XviD, while H.264 survives.
                // These setters run before videoContainer is stored, so their handlers still see
                // the old container.
                if (!VideoCodecList.Contains(VideoCodec))
                {
                    VideoCodec = VideoCodecList.FirstOrDefault();
                }

                if (!AudioCodecList.Contains(AudioCodec))
                {
                    // Picking a WMA codec here also builds the WMA format list; for WMV the first
                    // entry is the lossless codec.
                    AudioCodec = AudioCodecList.FirstOrDefault();
                }

                SetAndNotify(ref videoContainer, value);
            }
        }

        string videoCodec;
        public string VideoCodec
        {
            get => videoCodec;
            set
            {
                // The GPU bitrate setting is shown only for these two exact, case-sensitive codec
                // names, which must match the strings in VideoListLibrary.
                GPUBitRateSettings.IsVisible = value == "HEVC" || value == "H.264";
                SetAndNotify(ref videoCodec, value);
            }
        }

        string audioCodec;
        public string AudioCodec
        {
            get => audioCodec;
            set
            {
                SetAndNotify(ref audioCodec, value);
                // Visibility is reset to the non-WMA defaults on every change, then flipped below
                // for WMA codecs.
                AudioBitRateSettings.IsVisible = true;

                // Guarded because the public setter allows WMVAudioSettings to be null.
                if (WMVAudioSettings != null)
                {
                    WMVAudioSettings.IsVisible = false;
                }

                // Channels stay selectable except for MP3 and plain WMA 9.2; the lossless and 10
                // Professional codecs keep them enabled.
                AreAudioChannelsEnabled = value != "MP3" && value != VideoListLibrary.wmaCodec92;

                if (IsWMAAudioCodec)
                {
                    AudioBitRateSettings.IsVisible = false;
                    SetWMAFormatsList();
                }
            }
        }

        /// <summary>
        /// True only for the three WMA codec names; a null or non-WMA codec gives false.
        /// </summary>
        public bool IsWMAAudioCodec => VideoListLibrary.WMVAudioCodecList.Contains(AudioCodec);

        ushort audioChannels;
        public ushort AudioChannels
        {
            get => audioChannels;
            set
            {
                SetAndNotify(ref audioChannels, value);

                // The 10 Professional format lists depend on the channel count, so a channel
                // change rebuilds the WMA formats.
                if (IsWMAAudioCodec)
                {
                    SetWMAFormatsList();
                }
            }
        }

        bool areAudioChannelsEnabled;
        public bool AreAudioChannelsEnabled
        {
            get => areAudioChannelsEnabled;
            set => SetAndNotify(ref areAudioChannelsEnabled, value);
        }

        public AttributeSettings FrameSizeSettings { get; set; }
        public AttributeSettings FrameRateSettings { get; set; }
        public AttributeSettings VideoBitRateSettings { get; set; }
        public AttributeSettings GPUBitRateSettings { get; set; }
        public AttributeSettings AudioBitRateSettings { get; set; }
        public AttributeSettings WMVAudioSettings { get; set; }

        string userFFMpegCmdLine;
        public string UserFFMpegCmdLine
        {
            get => userFFMpegCmdLine;
            set => SetAndNotify(ref userFFMpegCmdLine, value);
        }

        bool showUserFFMpegCmdLine;
        public bool ShowUserFFMpegCmdLine
        {
            get => showUserFFMpegCmdLine;
            set => SetAndNotify(ref showUserFFMpegCmdLine, value);
        }

        /// <summary>
        /// Rebuilds WMVAudioSettings for the current WMA codec and carries its VBR flag over, since
        /// a new object starts with IsVBR null. The flag is read before the object is replaced, and
        /// the lossless codec forces it to true. For 10 Professional only 2 or 6 channels match, so
        /// any other count keeps the existing object. Afterwards the object is shown and the flag
        /// is applied, which for 9.2 and 10 Professional can swap Values to the VBR list.
        /// </summary>
        void SetWMAFormatsList()
        {
            var isVbr = WMVAudioSettings?.IsVBR;

            switch (AudioCodec)
            {
                case VideoListLibrary.wmaCodec92L:
                    WMVAudioSettings = new AttributeSettings(AttributeSettings.AttributeType.WMAFormat, null,
                                                             VideoListLibrary.WMVAudioFormatsList_92_Lossless, null);
                    // The lossless list is passed with no VBR counterpart, so the true flag is
                    // only recorded and Values stays the lossless list.
                    isVbr = true;
                    break;

                case VideoListLibrary.wmaCodec92:
                    WMVAudioSettings = new AttributeSettings(AttributeSettings.AttributeType.WMAFormat, null,
                                                             VideoListLibrary.WMVAudioFormatsList_92_NoVBR,
                                                             VideoListLibrary.WMVAudioFormatsList_92_VBR);
                    break;

                case VideoListLibrary.wmaCodec10Pro:
                    // For example, AudioChannels 6 selects the 5.1 lists, while 0 or 1 replaces
                    // nothing.
                    if (AudioChannels == 2)
                    {
                        WMVAudioSettings = new AttributeSettings(AttributeSettings.AttributeType.WMAFormat,
                                                                 null, VideoListLibrary.WMA_FormatList_10_NoVBR_2chan,
                                                                 VideoListLibrary.WMA_FormatList_10_VBR_2chan);
                    }
                    else
                    if (AudioChannels == 6)
                    {
                        WMVAudioSettings = new AttributeSettings(AttributeSettings.AttributeType.WMAFormat,
                                                                 null, VideoListLibrary.WMA_FormatList_10_NoVBR_6chan,
                                                                 VideoListLibrary.WMA_FormatList_10_VBR_6chan);
                    }
                    break;
            }

            if (WMVAudioSettings != null)
            {
                WMVAudioSettings.IsVisible = true;
                // A null flag, as on the first build, becomes false; because a fresh object holds
                // null, true or false always counts as a change here.
                WMVAudioSettings.IsVBR = isVbr ?? false;
            }

            // Raised because the object itself was replaced, so bindings re-read the property.
            Notify(nameof(WMVAudioSettings));
        }

        /// <summary>
        /// These auto-properties raise no change notification when set.
        /// </summary>
        public string CategoryShortName { get; set; }
        public string CategoryIcon { get; set; }
        public string GroupShortName { get; set; }
        public string ProfileDescription { get; set; }
        public string ProfileExtendedDescription { get; set; }
        public string VideoAspect { get; set; }
        public SampleRateType AudioSampleRateType { get; set; }
        public string AudioSampleRate { get; set; }
        public string GeneratedFFMpegCmdLine { get; set; }
        public string GeneratedFFMpegNVENCCmdLine { get; set; }
        public string GeneratedFFMpegIntelCmdLine { get; set; }
        public string GeneratedFFMpegAMDCmdLine { get; set; }
    }
}
