/*
 * Holds the audio encoding profile being edited and keeps its option lists and selections
 * consistent with one another. Choosing a container fills the codec list. Choosing a codec fills
 * the channel list and the shared bitrate-or-format list, and sets the visibility and enabled
 * flags. When any of the three lists raises CollectionChanged, a handler puts back a selection
 * that belongs to the list, which runs the dependent setters again. AudioBitRate and
 * SelectedBitrateValue stay equal to each other and, for WMA containers, mirror into WMAInfo.
 * AudioListLibrary supplies every fixed option list and the WMA codec names the switches test.
 */
using ManagedInterfaces;
using BelsaTra.Utils;
using System;
using System.Collections.Generic;
using System.Linq;

namespace EncodingProfiles
{
    /// <summary>
    /// Setters here have side effects beyond storing the value, and several assign a property to
    /// itself only to run those side effects again. Avoid reordering steps in a setter without
    /// following the chain of setters that step starts.
    /// </summary>
    public class AudioEncodingProfileInfoManaged : BindableObject
    {
        /// <summary>
        /// The handlers are attached before any property is set, so every later change to the three
        /// lists, including the first fill, revalidates its selection.
        /// </summary>
        public AudioEncodingProfileInfoManaged()
        {
            BitRateValues.CollectionChanged += OnBitRateValuesChanged;
            AudioCodecList.CollectionChanged += OnAudioCodecListChanged;
            AudioChannelList.CollectionChanged += OnAudioChannelListChanged;
        }

        /// <summary>
        /// When the current channel count is missing from the new list, the last entry is taken, so
        /// the highest count becomes the default. For example {1, 2, 6} gives 6 and {1, 2} gives 2.
        /// An empty list yields 0.
        /// </summary>
        private void OnAudioChannelListChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (!AudioChannelList.Contains(AudioChannels))
            {
                AudioChannels = AudioChannelList.LastOrDefault();
            }
            else
            {
                // Assigning the same value still runs the setter, whose SetFormatsList call brings
                // the format list into line with the new channel list.
                this.AudioChannels = AudioChannels;
            }
        }

        /// <summary>
        /// AudioCodecInfo is a struct, so Contains compares both fields by value. An empty list
        /// yields a default struct whose name is null, which SetFormatsList sends to its default
        /// branch.
        /// </summary>
        private void OnAudioCodecListChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (!AudioCodecList.Contains(AudioCodec))
            {
                AudioCodec = AudioCodecList.FirstOrDefault();
            }
            else
            {
                // Self-assignment reruns the codec setter, which rebuilds the channel and bitrate
                // lists and resets the flags for the codec that is kept.
                AudioCodec = AudioCodec;
            }
        }

        /// <summary>
        /// Runs whenever BitRateValues changes and picks the value the new list should show,
        /// rerunning the AudioBitRate setter in every case.
        /// </summary>
        private void OnBitRateValuesChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // For a WMA container, a format already stored in WMAInfo is tried first, so a saved
            // format survives a list rebuild whenever the new list still contains it.
            if (AudioContainer == AudioContainer.AUDIO_CONTAINER_WMA)
            {
                if (!string.IsNullOrEmpty(WMAInfo?.Format))
                {
                    AudioBitRate = WMAInfo.Format;
                }
            }

            if (!BitRateValues.Contains(AudioBitRate))
            {
                // The fallback picks the entry two thirds of the way down. BitratesList has 14
                // entries: 14 × 2 / 3 = 9.33, rounded to 9, gives "160". VariableBitratesList has
                // 7: 4.67 rounds to 5, giving "192-256". The 8-entry uncompressed list gives index
                // 5, "24 bit, 48000Hz (Studio Quality)". Two thirds of a whole number never ends
                // in .5, so the rounding mode makes no difference here.
                AudioBitRate = BitRateValues.ElementAt((int)(Math.Round((BitRateValues.Count * 2.0 / 3.0)))) ?? BitRateValues.LastOrDefault();
            }
            else
            {
                // Reassigning the kept value still syncs WMAInfo, SampleFormat and
                // SelectedBitrateValue with the new list.
                AudioBitRate = AudioBitRate;
            }
        }

        #region Bindable Properties
        private string profileName;
        public string ProfileName
        {
            get
            {
                return profileName;
            }
            set
            {
                SetAndNotify(ref profileName, value);
            }
        }

        /// <summary>
        /// The container is the root of the chain. Its setter replaces the codec list, which then
        /// drives the channel and bitrate lists through the codec setter.
        /// </summary>
        private AudioContainer audioContainer;
        public AudioContainer AudioContainer
        {
            get
            {
                return audioContainer;
            }
            set
            {
                SetAndNotify(ref audioContainer, value);

                // Both flags are reset to true first, so each case only has to turn off what its
                // container hides.
                IsVBRVisible = true;
                ShowUserFFMpegCmdLine = true;

                // OGG, MP3 and WMA hide the user command line. M4A, WAV, FLAC, AAC, AIFF, AU and
                // CAF hide the VBR choice. A value not listed keeps the previous codec list.
                switch (value)
                {
                    case AudioContainer.AUDIO_CONTAINER_OGG:
                        AudioCodecList.SetAll(AudioListLibrary.OGG_CodecList);
                        ShowUserFFMpegCmdLine = false;
                        break;
                    case AudioContainer.AUDIO_CONTAINER_MP3:
                        AudioCodecList.SetAll(AudioListLibrary.MP3_CodecList);
                        ShowUserFFMpegCmdLine = false;
                        break;
                    case AudioContainer.AUDIO_CONTAINER_M4A:
                        IsVBRVisible = false;
                        AudioCodecList.SetAll(AudioListLibrary.M4A_CodecList);
                        break;
                    case AudioContainer.AUDIO_CONTAINER_WMA:
                        AudioCodecList.SetAll(AudioListLibrary.WMA_CodecList);
                        ShowUserFFMpegCmdLine = false;
                        break;
                    case AudioContainer.AUDIO_CONTAINER_WAV:
                        IsVBRVisible = false;
                        AudioCodecList.SetAll(AudioListLibrary.WAV_CodecList);
                        break;
                    case AudioContainer.AUDIO_CONTAINER_FLAC:
                        IsVBRVisible = false;
                        AudioCodecList.SetAll(AudioListLibrary.FLAC_CodecList);
                        break;
                    case AudioContainer.AUDIO_CONTAINER_AAC:
                        IsVBRVisible = false;
                        AudioCodecList.SetAll(AudioListLibrary.AAC_CodecList);
                        break;
                    case AudioContainer.AUDIO_CONTAINER_AIFF:
                        IsVBRVisible = false;
                        AudioCodecList.SetAll(AudioListLibrary.AIFF_CodecList);
                        break;
                    case AudioContainer.AUDIO_CONTAINER_AU:
                        IsVBRVisible = false;
                        AudioCodecList.SetAll(AudioListLibrary.AU_CodecList);
                        break;
                    case AudioContainer.AUDIO_CONTAINER_CAF:
                        IsVBRVisible = false;
                        AudioCodecList.SetAll(AudioListLibrary.CAF_CodecList);
                        break;
                    default:
                        break;
                }

                // The check is repeated after the switch, so the codec belongs to the list even in
                // the default branch, where the list was left as it was.
                if (!AudioCodecList.Contains(AudioCodec))
                {
                    AudioCodec = AudioCodecList.FirstOrDefault();
                }
            }
        }

        private AudioCodecInfo audioCodec;
        /// <summary>
        /// A codec change sets the channel list, the contents of BitRateValues, and whether
        /// bitrate, channel and VBR controls are shown or enabled.
        /// </summary>
        public AudioCodecInfo AudioCodec
        {
            get
            {
                return audioCodec;
            }
            set
            {
                SetAndNotify(ref audioCodec, value);
                // Only the name is copied into WMAInfo, and only while the container is WMA.
                if (AudioContainer == AudioContainer.AUDIO_CONTAINER_WMA && WMAInfo != null)
                {
                    WMAInfo.Codec = value.AudioCodecName;
                }

                // The three flags are reset to true first, so each case only switches off what its
                // codec restricts.
                IsBitrateVisible = true;
                AreAudioChannelsEnabled = true;
                IsVBREnabled = true;
                switch (value.AudioCodec)
                {
                    case EncodingProfiles.AudioCodec.AUDIO_CODEC_AAC:
                        {
                            // AAC and MP3 or OGG differ only in the channel choices: 1, 2 and 6
                            // for AAC, 1 and 2 for MP3 and OGG. All three use the kbps lists from
                            // SetBitratesList.
                            AudioChannelList.SetAll(AudioListLibrary.AudioChannelsList_126);
                            SetBitratesList();

                            break;
                        }
                    case EncodingProfiles.AudioCodec.AUDIO_CODEC_WAV:
                        {
                            // WAV and FLAC offer sample formats rather than bitrates, so the
                            // bitrate control is hidden and BitRateValues gets the uncompressed
                            // formats.
                            IsBitrateVisible = false;
                            AudioChannelList.SetAll(AudioListLibrary.AudioChannelsList_126);
                            SetFormatsList();

                            break;
                        }
                    case EncodingProfiles.AudioCodec.AUDIO_CODEC_MP3:
                        {
                            AudioChannelList.SetAll(AudioListLibrary.AudioChannelsList_12);
                            SetBitratesList();

                            break;
                        }
                    case EncodingProfiles.AudioCodec.AUDIO_CODEC_OGG:
                        {
                            AudioChannelList.SetAll(AudioListLibrary.AudioChannelsList_12);
                            SetBitratesList();

                            break;
                        }
                    case EncodingProfiles.AudioCodec.AUDIO_CODEC_FLAC:
                        {
                            IsBitrateVisible = false;
                            AudioChannelList.SetAll(AudioListLibrary.AudioChannelsList_126);
                            SetFormatsList();
                            break;
                        }
                    case EncodingProfiles.AudioCodec.AUDIO_CODEC_WMA:
                        {
                            // Every WMA codec offers 2 or 6 channels. Which format list appears
                            // depends on the codec name, the VBR flag and the channel count, all
                            // handled in SetFormatsList.
                            AudioChannelList.SetAll(AudioListLibrary.AudioChannelsList_26);

                            switch (value.AudioCodecName)
                            {
                                case AudioListLibrary.wmaCodec92L:
                                    {
                                        // The 9.2 Lossless codec locks the channel choice and
                                        // forces VBR on with its toggle disabled. Its only format
                                        // list is the VBR lossless one.
                                        AreAudioChannelsEnabled = false;

                                        // Under a WMA container this assignment already runs
                                        // SetFormatsList through the IsVBR setter. The call after
                                        // this switch then covers the codecs that leave IsVBR
                                        // unchanged.
                                        IsVBR = true;
                                        IsVBREnabled = false;

                                        break;
                                    }
                                case AudioListLibrary.wmaCodec92:
                                    {
                                        AreAudioChannelsEnabled = false;

                                        break;
                                    }
                                case AudioListLibrary.wmaCodec10Pro:
                                default:
                                    {
                                        break;
                                    }
                            }

                            SetFormatsList();
                            // Set after the format list is filled, so it ends hidden for WMA
                            // whatever the list handlers changed along the way.
                            IsBitrateVisible = false;

                            break;
                        }
                    default:
                        {
                            break;
                        }
                }

                // Reapplies the bitrate-type rules against the flags just reset. For example, AAC
                // with BIT_RATE_MAXIMAL turns IsVBREnabled back off after it was set true above.
                // With the bitrate hidden (WAV, FLAC, WMA) those rules are skipped, so the forced
                // VBR of WMA Lossless stays.
                AudioBitRateType = AudioBitRateType;
            }
        }
        /// <summary>
        /// Filled only by the container setter. Its change handler keeps AudioCodec pointing at one
        /// of its entries.
        /// </summary>
        public ObservableList<AudioCodecInfo> AudioCodecList { get; } = new ObservableList<AudioCodecInfo>();

        private ushort audioChannels;
        /// <summary>
        /// SetFormatsList runs on every assignment, even of an unchanged value. Only WMA 10
        /// Professional reads the count: 2 and 6 pick a list, and any other count leaves
        /// BitRateValues as it is.
        /// </summary>
        public ushort AudioChannels
        {
            get
            {
                return audioChannels;
            }
            set
            {
                SetAndNotify(ref audioChannels, value);
                SetFormatsList();
            }
        }
        /// <summary>
        /// Filled by the codec setter. Its handler keeps AudioChannels one of its entries.
        /// </summary>
        public ObservableList<ushort> AudioChannelList { get; } = new ObservableList<ushort>();

        private bool areAudioChannelsEnabled;
        public bool AreAudioChannelsEnabled
        {
            get
            {
                return areAudioChannelsEnabled;
            }
            set
            {
                SetAndNotify(ref areAudioChannelsEnabled, value);
            }
        }

        private bool isVBR;
        public bool IsVBR
        {
            get
            {
                return isVBR;
            }
            set
            {
                // The early return keeps a repeated assignment from rebuilding BitRateValues and
                // resetting the chosen bitrate.
                if (value == isVBR)
                {
                    return;
                }

                SetAndNotify(ref isVBR, value);

                // WMAInfo follows the flag whatever the container is.
                if (WMAInfo != null)
                {
                    WMAInfo.IsVBR = value;
                }

                // The switch is on the container, not the codec. OGG and MP3 swap between fixed
                // and range bitrates, WMA reselects its format list, and other containers keep
                // BitRateValues unchanged.
                switch (AudioContainer)
                {
                    case AudioContainer.AUDIO_CONTAINER_OGG:
                    case AudioContainer.AUDIO_CONTAINER_MP3:
                        {
                            BitRateValues.SetAll(value ? AudioListLibrary.VariableBitratesList : AudioListLibrary.BitratesList);
                            break;
                        }
                    case AudioContainer.AUDIO_CONTAINER_WMA:
                        {
                            SetFormatsList();
                            break;
                        }
                    default:
                        {
                            break;
                        }
                }
            }
        }

        private bool _isVBRVisible;
        public bool IsVBRVisible
        {
            get
            {
                return _isVBRVisible;
            }
            set
            {
                SetAndNotify(ref _isVBRVisible, value);
            }
        }

        private bool _isVBREnabled;
        public bool IsVBREnabled
        {
            get
            {
                return _isVBREnabled;
            }
            set
            {
                SetAndNotify(ref _isVBREnabled, value);
            }
        }

        private BitRateType audioBitRateType;
        /// <summary>
        /// The bitrate mode decides whether the bitrate list and VBR toggle are usable. It takes
        /// effect only while the bitrate control is visible.
        /// </summary>
        public BitRateType AudioBitRateType
        {
            get
            {
                return audioBitRateType;
            }
            set
            {
                SetAndNotify(ref audioBitRateType, value);

                if (IsBitrateVisible)
                {
                    AreBitrateValuesEnabled = true;
                    IsVBREnabled = true;

                    switch (value)
                    {
                        // Original and Keep Quality let the user choose no bitrate, so the list is
                        // disabled and VBR is forced off. Maximal keeps the list but still forces
                        // constant bitrate. Exact, and any other value, leaves both enabled.
                        case BitRateType.BIT_RATE_ORIGINAL:
                        case BitRateType.BIT_RATE_KEEP_QUALITY:
                            {
                                AreBitrateValuesEnabled = false;
                                IsVBREnabled = false;

                                // Forcing IsVBR off under an OGG or MP3 container also swaps
                                // BitRateValues back to the fixed kbps list.
                                IsVBR = false;
                                break;
                            }
                        case BitRateType.BIT_RATE_MAXIMAL:
                            {
                                IsVBREnabled = false;

                                IsVBR = false;
                                break;
                            }
                    }
                }
            }
        }

        private bool isBitrateVisible;
        public bool IsBitrateVisible
        {
            get
            {
                return isBitrateVisible;
            }
            set
            {
                SetAndNotify(ref isBitrateVisible, value);
            }
        }

        private bool areBitrateValuesEnabled;
        public bool AreBitrateValuesEnabled
        {
            get
            {
                return areBitrateValuesEnabled;
            }
            set
            {
                SetAndNotify(ref areBitrateValuesEnabled, value);
            }
        }

        private string audioBitRate;
        /// <summary>
        /// Holds either a kbps value, a VBR range, a WMA format string or an uncompressed sample
        /// format, depending on which list is in BitRateValues.
        /// </summary>
        public string AudioBitRate
        {
            get
            {
                return audioBitRate;
            }
            set
            {
                SetAndNotify(ref audioBitRate, value);

                if (AudioContainer == AudioContainer.AUDIO_CONTAINER_WMA && WMAInfo != null)
                {
                    WMAInfo.Format = value;
                }

                // Only strings from the uncompressed list are parsed, so "bit" and "Hz" are always
                // found. For "24 bit, 96000Hz (Studio Quality)", the first two characters give 24.
                // bitIndex is 3, so the rate starts at 8 and runs to hzIndex 13, giving "96000"
                // and SampleFormat (24, 96000).
                if (AudioListLibrary.Uncompressed_FormatList_16_24bit.Contains(value))
                {
                    int bitIndex = value.IndexOf("bit");
                    int hzIndex = value.IndexOf("Hz");
                    bool isSampleSizeRead = UInt16.TryParse(value.Substring(0, 2), out ushort sampleSize);
                    bool isSampleRateRead = UInt64.TryParse(value.Substring(bitIndex + 5, hzIndex - (bitIndex + 5)), out ulong sampleRate);
                    if ((hzIndex >= 0) && (bitIndex >= 0) && isSampleSizeRead && isSampleRateRead)
                    {
                        SampleFormat = new AudioSampleFormat(sampleSize, sampleRate, value);
                    }
                }

                // Keeps SelectedBitrateValue and this property in step, matching list entries
                // while ignoring spaces. "128kbps, 44kHz, stereo CBR" selects "128 kbps, 44 kHz,
                // stereo CBR". That selection assigns the list spelling back here, and the
                // recursion stops because the value now equals SelectedBitrateValue.
                if (value != SelectedBitrateValue)
                {
                    string matchingBitrateValue = BitRateValues.FirstOrDefault(v => string.Equals(v.Replace(" ", ""), value.Replace(" ", "")));
                    if (!string.IsNullOrEmpty(matchingBitrateValue))
                    {
                        SelectedBitrateValue = matchingBitrateValue;
                    }
                    else
                    {
                        // A value with no match in the list is replaced, through
                        // SelectedBitrateValue, by the first entry, so AudioBitRate ends up equal
                        // to that entry too.
                        SelectedBitrateValue = BitRateValues.FirstOrDefault();
                    }
                }
            }
        }
        /// <summary>
        /// One list shared by bitrates and formats. Any change to it triggers
        /// OnBitRateValuesChanged, which chooses AudioBitRate again.
        /// </summary>
        public ObservableList<string> BitRateValues { get; } = new ObservableList<string>();


        private string selectedValue;
        /// <summary>
        /// Each assignment is passed on to AudioBitRate, which may write back a normalized list
        /// entry.
        /// </summary>
        public string SelectedBitrateValue
        {
            get
            {
                return selectedValue;
            }
            set
            {
                SetAndNotify(ref selectedValue, value);
                AudioBitRate = value;
            }
        }

        #region Not Binded Properties
        /// <summary>
        /// This plain setter raises no change notification, unlike the bindable properties above.
        /// </summary>
        private SampleRateType audioSampleRateType;
        public SampleRateType AudioSampleRateType
        {
            get
            {
                return audioSampleRateType;
            }
            set
            {
                audioSampleRateType = value;
            }
        }

        private AudioSampleFormat sampleFormat;
        /// <summary>
        /// Written only when AudioBitRate is set to an uncompressed format. Other bitrate values
        /// leave the last parsed format in place.
        /// </summary>
        public AudioSampleFormat SampleFormat
        {
            get
            {
                return sampleFormat;
            }
            set
            {
                sampleFormat = value;
            }
        }

        private WMAInfo wmaInfo;
        /// <summary>
        /// Assigning a new WMAInfo copies nothing into it. It receives codec, format and VBR values
        /// only as those setters run later, and is read back when the bitrate list changes under a
        /// WMA container.
        /// </summary>
        public WMAInfo WMAInfo
        {
            get
            {
                return wmaInfo;
            }
            set
            {
                wmaInfo = value;
            }
        }

        private string userFFMpegCmdLine;
        public string UserFFMpegCmdLine
        {
            get
            {
                return userFFMpegCmdLine;
            }
            set
            {
                SetAndNotify(ref userFFMpegCmdLine, value);
            }
        }

        private bool showUserFFMpegCmdLine;
        /// <summary>
        /// Turned off by the container setter for OGG, MP3 and WMA, and on for every other
        /// container.
        /// </summary>
        public bool ShowUserFFMpegCmdLine
        {
            get
            {
                return showUserFFMpegCmdLine;
            }
            set
            {
                SetAndNotify(ref showUserFFMpegCmdLine, value);
            }
        }
        #endregion
        #endregion

        #region Not Bindable Properites
        /// <summary>
        /// These plain properties raise no change notification and are not read anywhere in this
        /// class.
        /// </summary>
        public string CategoryShortName { get; set; }
        public string CategoryIcon { get; set; }
        public string GroupShortName { get; set; }
        public string ProfileDescription { get; set; }
        public string ProfileExtendedDescription { get; set; }
        public string GeneratedFFMpegCmdLine { get; set; }
        #endregion

        #region Private Methods
        /// <summary>
        /// Matches on the codec name, not its enum, so the WMA variants can be told apart. Names
        /// with no case here (AAC, MP3, OGG, or a null name) leave BitRateValues unchanged.
        /// </summary>
        private void SetFormatsList()
        {
            switch (AudioCodec.AudioCodecName)
            {
                case AudioListLibrary.wmaCodec92L:
                    {
                        BitRateValues.SetAll(AudioListLibrary.WMA_FormatList_92_Lossless);
                        break;
                    }
                case AudioListLibrary.wmaCodec92:
                    {
                        if (IsVBR)
                        {
                            BitRateValues.SetAll(AudioListLibrary.WMA_FormatList_92_VBR);
                        }
                        else
                        {
                            BitRateValues.SetAll(AudioListLibrary.WMA_FormatList_92_NoVBR);
                        }
                        break;
                    }
                // Only 10 Professional depends on the channel count: 2 and 6 each have a VBR list
                // and a constant-bitrate list.
                case AudioListLibrary.wmaCodec10Pro:
                    {
                        switch (AudioChannels)
                        {
                            case 2:
                                {
                                    if (IsVBR)
                                    {
                                        BitRateValues.SetAll(AudioListLibrary.WMA_FormatList_10_VBR_2chan);
                                    }
                                    else
                                    {
                                        BitRateValues.SetAll(AudioListLibrary.WMA_FormatList_10_NoVBR_2chan);
                                    }
                                    break;
                                }
                            case 6:
                                {
                                    if (IsVBR)
                                    {
                                        BitRateValues.SetAll(AudioListLibrary.WMA_FormatList_10_VBR_6chan);
                                    }
                                    else
                                    {
                                        BitRateValues.SetAll(AudioListLibrary.WMA_FormatList_10_NoVBR_6chan);
                                    }
                                    break;
                                }
                            default:
                                {
                                    break;
                                }
                        }
                        break;
                    }
                case "FLAC":
                    {
                        BitRateValues.SetAll(AudioListLibrary.Uncompressed_FormatList_16_24bit);
                        break;
                    }
                case "WAV":
                    {
                        // A WAV codec under an AIFF, AU or CAF container is limited to 16-bit
                        // formats. Under a WAV container it also gets the 24-bit ones.
                        if (AudioContainer == AudioContainer.AUDIO_CONTAINER_AIFF || AudioContainer == AudioContainer.AUDIO_CONTAINER_AU || AudioContainer == AudioContainer.AUDIO_CONTAINER_CAF)
                        {
                            BitRateValues.SetAll(AudioListLibrary.Uncompressed_FormatList_16bit);
                        }
                        else
                        {
                            BitRateValues.SetAll(AudioListLibrary.Uncompressed_FormatList_16_24bit);
                        }
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
        }

        /// <summary>
        /// The list is chosen from the current IsVBR flag. The IsVBR setter makes the same swap
        /// itself for OGG and MP3 containers.
        /// </summary>
        private void SetBitratesList()
        {
            if (!IsVBR)
            {
                BitRateValues.SetAll(AudioListLibrary.BitratesList);
            }
            else
            {
                BitRateValues.SetAll(AudioListLibrary.VariableBitratesList);
            }
        }
        #endregion
    }

    /// <summary>
    /// Holds the WMA-specific settings. The profile writes Codec, Format and IsVBR into it while
    /// the container is WMA.
    /// </summary>
    public class WMAInfo : BindableObject
    {
        public WMAInfo(EncodingType audioEncodingType, bool useSameSettings, string codec, string format)
        {
            // Only the VBR encoding type turns the flag on. Every other encoding type means
            // constant bitrate.
            IsVBR = (audioEncodingType == EncodingType.ENCODING_TYPE_VBR);
            UseSameSettings = useSameSettings;
            Codec = codec;
            Format = format;
        }

        private bool _isVBR = false;
        public bool IsVBR
        {
            get
            {
                return _isVBR;
            }
            set
            {
                SetAndNotify(ref _isVBR, value);
            }
        }

        private bool useSameSettings = false;
        public bool UseSameSettings
        {
            get
            {
                return useSameSettings;
            }
            set
            {
                SetAndNotify(ref useSameSettings, value);
            }
        }
        /// <summary>
        /// Codec and Format are plain auto-properties, so changing them raises no change
        /// notification, unlike IsVBR and UseSameSettings.
        /// </summary>
        public string Codec { get; set; }
        public string Format { get; set; }
    }

    /// <summary>
    /// Parsed from uncompressed format strings by the AudioBitRate setter. The original string is
    /// kept in Format.
    /// </summary>
    public struct AudioSampleFormat
    {
        public ushort BitsPerSample { get; set; }
        public ulong SamplesPerSec { get; set; }
        public string Format { get; set; }

        public AudioSampleFormat(ushort bitsPerSample, ulong samplesPerSec, string format)
        {
            this.BitsPerSample = bitsPerSample;
            this.SamplesPerSec = samplesPerSec;
            this.Format = format;
        }
    }

    /// <summary>
    /// Struct equality compares both the enum and the name, so the three WMA codecs sharing one
    /// enum value are still distinct entries for Contains.
    /// </summary>
    public struct AudioCodecInfo
    {
        public AudioCodec AudioCodec { get; set; }
        public string AudioCodecName { get; set; }

        public AudioCodecInfo(AudioCodec audioCodec, string audioCodecName)
        {
            this.AudioCodec = audioCodec;
            this.AudioCodecName = audioCodecName;
        }
    }

    public static class AudioListLibrary
    {
        public static List<AudioContainer> ContainerList { get; } = new List<AudioContainer>()
        { AudioContainer.AUDIO_CONTAINER_OGG,
            AudioContainer.AUDIO_CONTAINER_MP3,
            AudioContainer.AUDIO_CONTAINER_M4A,
            AudioContainer.AUDIO_CONTAINER_WMA,
            AudioContainer.AUDIO_CONTAINER_WAV,
            AudioContainer.AUDIO_CONTAINER_FLAC,
            AudioContainer.AUDIO_CONTAINER_AAC,
            AudioContainer.AUDIO_CONTAINER_AIFF,
            AudioContainer.AUDIO_CONTAINER_AU,
            AudioContainer.AUDIO_CONTAINER_CAF
        };

        public static List<BitRateType> BitrateModesList { get; } = new List<BitRateType>()
        { BitRateType.BIT_RATE_ORIGINAL,
            BitRateType.BIT_RATE_EXACT,
            BitRateType.BIT_RATE_MAXIMAL,
            BitRateType.BIT_RATE_KEEP_QUALITY
        };

        /// <summary>
        /// Kept as strings so they can share BitRateValues with the format lists. The change
        /// handler's two-thirds rule picks "160" by default.
        /// </summary>
        public static List<string> BitratesList { get; } = new List<string>()
        { "24", "32", "48", "56", "64",  "80", "96", "112", "128", "160", "192", "224", "256", "320"
        };

        /// <summary>
        /// Ranges given in kbps. The default pick at index 5 is "192-256".
        /// </summary>
        public static List<string> VariableBitratesList { get; } = new List<string>()
        { "32-96", "64-128", "96-160", "128-192", "160-224", "192-256", "224-320"
        };

        public static List<AudioCodecInfo> OGG_CodecList { get; } = new List<AudioCodecInfo>()
        {
            new AudioCodecInfo(AudioCodec.AUDIO_CODEC_OGG, "OGG")
        };

        public static List<AudioCodecInfo> MP3_CodecList { get; } = new List<AudioCodecInfo>()
        {
            new AudioCodecInfo(AudioCodec.AUDIO_CODEC_MP3, "MP3")
        };

        public static List<AudioCodecInfo> M4A_CodecList { get; } = new List<AudioCodecInfo>()
        {
            new AudioCodecInfo(AudioCodec.AUDIO_CODEC_AAC, "AAC")
        };

        /// <summary>
        /// Lossless is listed first, so it becomes the codec chosen when the container switches to
        /// WMA and the current codec is not in this list.
        /// </summary>
        public static List<AudioCodecInfo> WMA_CodecList { get; } = new List<AudioCodecInfo>()
        {
            new AudioCodecInfo(AudioCodec.AUDIO_CODEC_WMA, wmaCodec92L),
            new AudioCodecInfo(AudioCodec.AUDIO_CODEC_WMA, wmaCodec92),
            new AudioCodecInfo(AudioCodec.AUDIO_CODEC_WMA, wmaCodec10Pro)
        };
        /// <summary>
        /// WMA_CodecList is built from these names, and the codec setter and SetFormatsList switch
        /// on them.
        /// </summary>
        public const string wmaCodec92L = "Windows Media Audio 9.2 Lossless";
        /// <summary>
        /// Equal to WMA_CodecList names and to the case labels in the codec setter and
        /// SetFormatsList. Changing the text still works, as every use refers to the constant.
        /// </summary>
        public const string wmaCodec92 = "Windows Media Audio 9.2";
        public const string wmaCodec10Pro = "Windows Media Audio 10 Professional";

        public static List<AudioCodecInfo> WAV_CodecList { get; } = new List<AudioCodecInfo>()
        {
            new AudioCodecInfo(AudioCodec.AUDIO_CODEC_WAV, "WAV")
        };

        public static List<AudioCodecInfo> FLAC_CodecList { get; } = new List<AudioCodecInfo>()
        {
            new AudioCodecInfo(AudioCodec.AUDIO_CODEC_FLAC, "FLAC")
        };

        public static List<AudioCodecInfo> AAC_CodecList { get; } = new List<AudioCodecInfo>()
        {
            new AudioCodecInfo(AudioCodec.AUDIO_CODEC_AAC, "AAC")
        };

        public static List<AudioCodecInfo> AIFF_CodecList { get; } = new List<AudioCodecInfo>()
        {
            new AudioCodecInfo(AudioCodec.AUDIO_CODEC_WAV, "WAV")
        };

        public static List<AudioCodecInfo> AU_CodecList { get; } = new List<AudioCodecInfo>()
        {
            new AudioCodecInfo(AudioCodec.AUDIO_CODEC_WAV, "WAV")
        };

        /// <summary>
        /// CAF is the only container offering two codecs. WAV comes first and is chosen by default.
        /// </summary>
        public static List<AudioCodecInfo> CAF_CodecList { get; } = new List<AudioCodecInfo>()
        {
            new AudioCodecInfo(AudioCodec.AUDIO_CODEC_WAV, "WAV"),
            new AudioCodecInfo(AudioCodec.AUDIO_CODEC_MP3, "MP3")
        };

        /// <summary>
        /// The exact text is also what gets written to WMAInfo.Format and matched against a stored
        /// format after a list rebuild.
        /// </summary>
        public static List<string> WMA_FormatList_92_NoVBR { get; } = new List<string>()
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

        public static List<string> WMA_FormatList_92_VBR { get; } = new List<string>()
        {
            "VBR Quality 98, 44 kHz, stereo VBR",
            "VBR Quality 90, 44 kHz, stereo VBR",
            "VBR Quality 75, 44 kHz, stereo VBR",
            "VBR Quality 50, 44 kHz, stereo VBR",
            "VBR Quality 25, 44 kHz, stereo VBR",
            "VBR Quality 10, 44 kHz, stereo VBR"
        };

        /// <summary>
        /// Both entries are VBR at quality 100, consistent with the codec setter forcing VBR on for
        /// the lossless codec.
        /// </summary>
        public static List<string> WMA_FormatList_92_Lossless { get; } = new List<string>()
        {
            "VBR Quality 100, 44 kHz, 2 channel 16 bit VBR",
            "VBR Quality 100, 44 kHz, 2 channel 24 bit VBR"
        };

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
            "48 kbps, 44 kHz, 2 channel 16 bit CBR",
        };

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

        public static List<string> WMA_FormatList_10_VBR_2chan { get; } = new List<string>()
        {
            "VBR Quality 98, 44 kHz, 2 channel 24 bit VBR",
            "VBR Quality 90, 44 kHz, 2 channel 24 bit VBR",
            "VBR Quality 75, 44 kHz, 2 channel 24 bit VBR",
            "VBR Quality 50, 44 kHz, 2 channel 24 bit VBR",
            "VBR Quality 25, 44 kHz, 2 channel 24 bit VBR",
            "VBR Quality 10, 44 kHz, 2 channel 24 bit VBR"
        };

        public static List<string> WMA_FormatList_10_VBR_6chan { get; } = new List<string>()
        {
            "VBR Quality 98, 44 kHz, 5.1 channel 24 bit VBR",
            "VBR Quality 90, 44 kHz, 5.1 channel 24 bit VBR",
            "VBR Quality 75, 44 kHz, 5.1 channel 24 bit VBR",
            "VBR Quality 50, 44 kHz, 5.1 channel 24 bit VBR",
            "VBR Quality 25, 44 kHz, 5.1 channel 24 bit VBR",
            "VBR Quality 10, 44 kHz, 5.1 channel 24 bit VBR"
        };

        /// <summary>
        /// The AudioBitRate parser depends on this layout: two-digit bit depth first, then "bit, ",
        /// then the rate immediately followed by "Hz".
        /// </summary>
        public static List<string> Uncompressed_FormatList_16_24bit { get; } = new List<string>()
        {
            "16 bit, 44100Hz (CD Quality)",
            "16 bit, 48000Hz (DVD Quality)",
            "16 bit, 96000Hz (Studio Quality)",
            "16 bit, 192000Hz (Studio Quality)",
            "24 bit, 44100Hz (Studio Quality)",
            "24 bit, 48000Hz (Studio Quality)",
            "24 bit, 96000Hz (Studio Quality)",
            "24 bit, 192000Hz (Studio Quality)"
        };

        /// <summary>
        /// Its entries also appear in the 16/24-bit list, so picking one of them still updates
        /// SampleFormat.
        /// </summary>
        public static List<string> Uncompressed_FormatList_16bit { get; } = new List<string>()
        {
            "16 bit, 44100Hz (CD Quality)",
            "16 bit, 48000Hz (DVD Quality)",
            "16 bit, 96000Hz (Studio Quality)",
            "16 bit, 192000Hz (Studio Quality)"
        };

        /// <summary>
        /// The channel handler picks the last entry when the current count is missing, so 6 becomes
        /// the default here.
        /// </summary>
        public static List<ushort> AudioChannelsList_126 { get; } = new List<ushort>()
        { 1, 2, 6 };

        /// <summary>
        /// Here 2 becomes the default channel count.
        /// </summary>
        public static List<ushort> AudioChannelsList_12 { get; } = new List<ushort>()
        { 1, 2 };

        /// <summary>
        /// Mono is not offered for WMA. The default picked is 6.
        /// </summary>
        public static List<ushort> AudioChannelsList_26 { get; } = new List<ushort>()
        { 2, 6 };


    }
}
