/*
 * Plain mutable records attached to an item. RippedFileData describes one ripped track and its
 * stream, and the smaller classes hold capture, search, conversion and source-file details. Fields
 * are public and unvalidated. Bitrate, track times, frame counts, quality percent and player type
 * start at -1. Some strings start empty and others start null.
 */
namespace SolneTor
{
    public class RippedFileData
    {
        public string stationName;
        public int streamId;
        public string streamUId;                        // RadioPartner UID of the ripped stream
        public string songId;
        public string medialoadItemId;
        public string medialoadItemWishlistUid;
        public string rippedFileTitle;
        public string rippedFileArtist;
        public bool isContinuousRip = false;
        public bool isRippedWish;
        public bool isAutomatic = false;
        public bool isFromPerfectCutStation;
        public string rippingGenre = string.Empty;
        public string rippedFilePath = string.Empty;
        public bool isDownloadingFromHistoryList;

        /// <summary>
        /// Readable publicly, but written only as a pair through setFadingBeginEnd.
        /// </summary>
        public int beginFading { get; private set; }
        public int endFading { get; private set; }
        public void setFadingBeginEnd(int begin, int end)
        {
            this.beginFading = begin;
            this.endFading = end;
        }
        /// <summary>
        /// TormeraItemData multiplies this by 1000 to get its millisecond length.
        /// </summary>
        public int songLengthInSeconds;
        public string webUrl = string.Empty;
        public int bitrateInKbps = -1;
        public long beginTrack_ = -1;                 //! Time (in msec) in the ripped station @ ScriptPlay where timer was stared. Used for tagging functions.
        public long endTrack_ = -1;                   //! Time (in msec) in the ripped station @ ScriptPlay where timer was stopped. Used for tagging functions.
        public string trackOccurrenceUID;
        public int beginMissingMiliSec;
        public int endMissingMiliSec;
        /// <summary>
        /// String concatenation turns null fields into empty text, so this never throws on missing
        /// IDs.
        /// </summary>
        public string logSongAndStream()
        {
            return "streamUid=" + streamUId + ", songId=" + songId;
        }

        public string audioCutterTrackID;
        public ECutQuality trackCutQuality;

        public System.DateTime recStartTime;
        public System.DateTime recEndTime;

        public string preBufferPath = string.Empty;
        public string postBufferPath = string.Empty;
        /// <summary>
        /// Starts true, unlike the other flags in this class.
        /// </summary>
        public bool enableReportFinishedFileToJobManager = true;

        public string originalTormeraID = string.Empty;
    }

    public class CaptureData
    {
        public bool isStreamRecordingContinuous = false;
    }

    public class PodcastData
    {
    }

    public class SearchData
    {
        public bool isSubjectToCopyrigth;
        public bool isCriticalCopyright;
        public string clipUID;
        public string resultXML;
        public int searchRating;
    }

    public class ConverterData
    {
        public string profileName;
        public bool automaticQuality = false;
        public bool halveSizeUsed = false;
        public int recordingMethod;
        public int conversionResult;
        public int droppedFrames = -1;
        public int correctedFrames = -1;
        public int deliveredFrames = -1;
        public double conversionQualityPercent = -1;
        /// <summary>
        /// Four entries, all 0 at construction.
        /// </summary>
        public int[] captureErrors = new int[4];
        public bool useCustomOutputFolder = false;
        public string customOutputFolderPath;
        public int playerType = -1;
        public bool isAudioBook = false;
    }

    public class OriginalFileData
    {
        public bool hasVideo = false;
        public bool isProtected = false;
        public string filePath = string.Empty;
        public string desiredFilename = string.Empty;
        public string originalFileFormat = string.Empty;
    }

}
