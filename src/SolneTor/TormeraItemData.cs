/*
 * Bindable record of one item's source and metadata, joining a source type with sub-records for
 * ripping, tags, capture, search, conversion and the original file. One constructor derives the
 * source type and description from ripped-track data. Tag edits go through modifyTagsWhileInPPQ
 * until requestModifiedTagsWhileInPPQ(true) freezes them, and both methods lock the same tag
 * object. Skip fragments are opened by a start call and closed by a stop call on the latest one.
 */
using ManagedInterfaces;
using System.IO;
using System.Collections.Generic;

namespace SolneTor
{
    public enum SourceType
    {
        NotInitialized = 0,
        Search,
        AutoLoad,
        ConvertFile,
        RippedTrack,
        Podcast,
        RippedWish,
        ConvertProtectedFile,
        StreamRecorder,
        ScreenCapture,
        SearchResult,
        DvdRip,
        VideoHooking,
        SurfNCatchAudio,
        SurfNCatchVideo,
        TVProgram
    };

    public enum ContentType { None, Video, Audio };

    public class TormeraItemData : BindableObject
    {
        public bool TaggingRequired { get; set; }

        public TormeraItemData(SourceType itemSource)
        {
            sourceType = itemSource;
        }

        public TormeraItemData(RippedFileData rippedFileData)
        {
            // A ripped wish keeps licenseLimitType undefined, while any other ripped track becomes
            // RippedTrack limited by RadioRipping. The description is artist - title, or the title
            // alone when the artist is null or empty. The length goes from seconds to
            // milliseconds, so 215 becomes 215000.
            if (rippedFileData.isRippedWish)
                sourceType = SourceType.RippedWish;
            else
            {
                sourceType = SourceType.RippedTrack;
                licenseLimitType = EnumTormeraFeatures.RadioRipping;
            }

            songBitrateInKbps = rippedFileData.bitrateInKbps;
            this.songLengthInMilliseconds = rippedFileData.songLengthInSeconds * 1000;
            DescriptionInPPQ = string.IsNullOrEmpty(rippedFileData.rippedFileArtist) ? rippedFileData.rippedFileTitle :
                string.Format("{0} - {1}", rippedFileData.rippedFileArtist, rippedFileData.rippedFileTitle);
            this.isRippedFileFromHistory = rippedFileData.isDownloadingFromHistoryList;
            // The given object replaces the default instance, so later changes made through either
            // reference are visible here.
            this.rippedFileData = rippedFileData;
        }

        protected TormeraItemData()
        {
            sourceType = SourceType.NotInitialized;
        }

        public bool isRippedItem()
        {
            return (SourceType.RippedTrack == sourceType) || (SourceType.RippedWish == sourceType);
        }

        /// <summary>
        /// RippedWish counts as both a ripped item and a wish item.
        /// </summary>
        public bool isWishItem()
        {
            return (SourceType.AutoLoad == sourceType) || (SourceType.RippedWish == sourceType);
        }


        public SourceType sourceType;
        public string tormeraID;
        public int sessionID;
        public string currentFilePath;
        public string sourceName;
        public string sourceUrl;
        public string browserTitle;
        public string movieNameQuality;
        public EnumTormeraFeatures licenseLimitType = EnumTormeraFeatures.undefined;
        public bool isRippedFileFromHistory = false;

        /// <summary>
        /// Each sub-record starts as a fresh instance, so its fields can be read without null
        /// checks; duplicateFilesToBeDeleted starts null.
        /// </summary>
        public RippedFileData rippedFileData = new RippedFileData();
        public FileTagsData fileTagsData = new FileTagsData();
        public CaptureData captureData = new CaptureData();
        public PodcastData podcastData = new PodcastData();
        public SearchData searchData = new SearchData();
        public ConverterData converterData = new ConverterData();
        public OriginalFileData originalFileData = new OriginalFileData();
        public List<int> duplicateFilesToBeDeleted;
        public int songLengthInMilliseconds;
        public int songBitrateInKbps = -1;
        public bool hasVideo;
        public bool isReviewed = false;
        public bool isMusic = true;
        public bool isJingle = false;
        public bool isFakeAutoripItem = false;
        private string descriptionInPPQ;
        public string DescriptionInPPQ
        {
            get { return this.descriptionInPPQ; }
            set { this.SetAndNotify(ref this.descriptionInPPQ, value, "DescriptionInPPQ"); }
        }
        public double autoloadResultRating = -1;
        public string redefinedAudioEncodingProfileName;

        /// <summary>
        /// Also the lock object shared by both tag methods, so swapping this instance would break
        /// their mutual exclusion.
        /// </summary>
        TagsInformation tagsInformation = new TagsInformation();
        bool acceptTagsModificationWhileInPPQ = true;
        public bool modifyTagsWhileInPPQ(TagsInformation tags)
        {
            // Artist, title and track number are always overwritten, even with empty values, while
            // album and cover path change only when the new value is non-empty. The description
            // becomes artist - title, or whichever of the two is set. Returns false once edits are
            // frozen.
            lock (this.tagsInformation)
            {
                if (this.acceptTagsModificationWhileInPPQ)
                {
                    this.tagsInformation.Artist = tags.Artist;
                    this.tagsInformation.Title = tags.Title;
                    this.tagsInformation.TrackNumber = tags.TrackNumber;

                    if (!string.IsNullOrEmpty(tags.Album))
                    {
                        this.tagsInformation.Album = tags.Album;
                    }
                    if (!string.IsNullOrEmpty(tags.PictureCoverPath))
                    {
                        this.tagsInformation.PictureCoverPath = tags.PictureCoverPath;
                    }

                    if (string.IsNullOrEmpty(tags.Artist))
                    {
                        this.DescriptionInPPQ = tags.Title;
                    }
                    else if (string.IsNullOrEmpty(tags.Title))
                    {
                        this.DescriptionInPPQ = tags.Artist;
                    }
                    else
                    {
                        this.DescriptionInPPQ = tags.Artist + " - " + tags.Title;
                    }
                    return true;
                }
            }
            return false;
        }
        public TagsInformation requestModifiedTagsWhileInPPQ(bool dontAcceptFurtherModificationsWhileInPPQ)
        {
            // Passing true makes later modifyTagsWhileInPPQ calls return false, and passing false
            // reopens them. The live object is returned rather than a copy.
            lock (this.tagsInformation)
            {
                this.acceptTagsModificationWhileInPPQ = !dontAcceptFurtherModificationsWhileInPPQ;
                return this.tagsInformation;
            }
        }

        public virtual void FragmentToSkipStarted(string fragmentTitle, double timestampSeconds)
        {
            // Opens a fragment with a known start and an unknown end. Starting again without a
            // stop leaves the earlier fragment open.
            FragmentToSkip fragment = new FragmentToSkip
            {
                title = fragmentTitle,
                isStartMomentKnown = true,
                startTime = timestampSeconds,
                isEndMomentKnown = false,
                endTime = 0.0
            };
            if (this.fileTagsData.fragmentsToSkip == null)
                this.fileTagsData.fragmentsToSkip = new List<FragmentToSkip>();
            this.fileTagsData.fragmentsToSkip.Add(fragment);
        }
        public virtual void FragmentToSkipStopped(string fragmentTitle, double timestampSeconds)
        {
            // Closes the most recent fragment whatever its title, and stopping twice overwrites
            // its end. fragmentTitle is used only when the list is empty, which creates a fragment
            // from 0.0; for example, a stop at 12.5 then gives 0.0 to 12.5.
            if (this.fileTagsData.fragmentsToSkip == null)
                this.fileTagsData.fragmentsToSkip = new List<FragmentToSkip>();

            if (this.fileTagsData.fragmentsToSkip.Count == 0)
                FragmentToSkipStarted(fragmentTitle, 0.0);

            FragmentToSkip fragment = this.fileTagsData.fragmentsToSkip[this.fileTagsData.fragmentsToSkip.Count - 1];
            fragment.isEndMomentKnown = true;
            fragment.endTime = timestampSeconds;
        }

        public string TargetDeviceId { get; set; }
        public bool SearchSubtitle { get; set; }
        public string SubtitleLanguages { get; set; }

        public string toLog(bool fullPaths)
        {
            // Empty without a pre-buffer path. Otherwise both buffer paths follow, each led by a
            // comma, as full paths or bare file names.
            string result = string.Empty;

            if (!string.IsNullOrEmpty(this.rippedFileData.preBufferPath))
            {
                result += ", preBuffer='" + (fullPaths ? this.rippedFileData.preBufferPath : Path.GetFileName(this.rippedFileData.preBufferPath)) + "'";
                result += ", postBuffer='" + (fullPaths ? this.rippedFileData.postBufferPath : Path.GetFileName(this.rippedFileData.postBufferPath)) + "'";
            }
            return result;
        }
    }
}
