/*
 * Defines a bindable display item built on PlayableItem, plus an abstract base for cached images.
 * ItemDisplayData keeps UI flags, three picture slots, track and station metadata and podcast
 * state, each setter raising change notification through SetAndNotify, often for a dependent
 * property too. It mirrors its playing state onto an attached tab item and composes a display name
 * from artist and title when the base has none. Each picture slot prefers an assigned image and
 * otherwise loads one from its path on every read.
 */
using GlobalPlayer;
using ManagedInterfaces;
using BelsaTra.Utils;
using System;
using System.Linq;
using System.Windows.Media;

namespace SolneTor
{
    /// <summary>
    /// Subclasses supply three image variants; the base adds only BindableObject notification.
    /// </summary>
    public abstract class CachedImageBase : BindableObject
    {
        public abstract ImageSource Image { get; }
        public abstract ImageSource Image_16_9_ratio { get; }
        public abstract ImageSource Image_ServerIcon_Small { get; }
    }

    public class ItemDisplayData : PlayableItem
    {
        #region Support for multiselection in tabs

        /// <summary>
        /// Another item kept in step with this one's playing state; null until
        /// setAttachedTabPlayingItem is called.
        /// </summary>
        private PlayableItem attachedTabPlayingItem;

        public PlayableItem AttachedTabPlayingItem { get { return attachedTabPlayingItem; } }

        public void setAttachedTabPlayingItem(PlayableItem item)
        {
            attachedTabPlayingItem = item;
            // Copies the current state at once, since onPlayingStateChanged only forwards later
            // changes.
            item.IsPlaying = IsPlaying;
        }

        protected override void onPlayingStateChanged()
        {
            // The base runs first, then the attached item, if any, receives the same IsPlaying
            // value.
            base.onPlayingStateChanged();

            if (attachedTabPlayingItem != null)
                attachedTabPlayingItem.IsPlaying = IsPlaying;
        }

        /// <summary>
        /// Returns this item; overrides may hand back a different PlayableItem.
        /// </summary>
        public virtual PlayableItem getPlayableItem() { return this; }

        #endregion


        /// <summary>
        /// Protected setter and no notification, so only subclasses set it and changes are not
        /// announced.
        /// </summary>
        public virtual bool IsBroadcastItem { get; protected set; }

        #region Some GUI Control Properties

        private bool isEditable = false;
        public virtual bool IsEditable
        {
            get { return isEditable; }
            set
            {
                this.SetAndNotify(ref isEditable, value, "IsEditable");
            }
        }

        private bool isYellowArrowVisible = false;
        public virtual bool IsYellowArrowVisible
        {
            get { return isYellowArrowVisible; }
            set
            {
                this.SetAndNotify(ref isYellowArrowVisible, value, "IsYellowArrowVisible");
            }
        }

        private bool isGreenArrowVisible = false;
        public virtual bool IsGreenArrowVisible
        {
            get { return isGreenArrowVisible; }
            set
            {
                this.SetAndNotify(ref isGreenArrowVisible, value, "IsGreenArrowVisible");
            }
        }

        private int iconIndexStationType = 0;
        public int IconIndexStationType
        {
            get { return iconIndexStationType; }
            set
            {
                this.SetAndNotify(ref iconIndexStationType, value, "IconIndexStationType");
            }
        }


        private bool isReviewed = false;

        public virtual bool IsReviewed
        {
            get { return isReviewed; }
            set
            {
                this.SetAndNotify(ref isReviewed, value, "IsReviewed");
            }
        }

        #endregion

        #region Probably Used Images Paths
        /// <summary>
        /// Path and assigned image form one slot: the path setter clears the image, and the image
        /// getter falls back to the path.
        /// </summary>
        string primaryPicturePath;
        public virtual string PrimaryPicturePath
        {
            get { return primaryPicturePath; }
            set
            {
                // Only a real change clears the assigned image, so a new path makes PrimaryPicture
                // fall back to loading from the file.
                if (this.SetAndNotify(ref primaryPicturePath, value, "PrimaryPicturePath"))
                {
                    primaryPicture = null;

                    // SetAndNotify announced only the path; PrimaryPicture is raised separately
                    // because its getter depends on the path.
                    Notify("PrimaryPicture");
                }
            }
        }

        ImageSource primaryPicture;
        public virtual ImageSource PrimaryPicture
        {
            // The file is loaded on each read and the result is not stored, so an assigned image,
            // such as a downloaded one, takes precedence over the path.
            get { return primaryPicture ?? ImageUtils.GetImageFromFile(PrimaryPicturePath); }
            set
            {
                this.SetAndNotify(ref primaryPicture, value, "PrimaryPicture");
            }
        }

        public void onPrimaryPictureDownloaded(System.Windows.Media.Imaging.BitmapImage image)
        {
            // Goes through the setter so bindings refresh and the download replaces the file image
            // until the path changes again.
            PrimaryPicture = image;
        }

        #endregion

        #region Possible Images Path

        string secondPicturePath;
        public virtual string SecondPicturePath
        {
            get { return secondPicturePath; }
            set
            {
                if (this.SetAndNotify(ref secondPicturePath, value, "SecondPicturePath"))
                {
                    // Besides clearing the assigned image, also announces HasSecondPicture, which
                    // depends on the path.
                    secondPicture = null;

                    Notify("SecondPicture");
                    Notify("HasSecondPicture");
                }
            }
        }

        ImageSource secondPicture;
        public virtual ImageSource SecondPicture
        {
            get { return secondPicture ?? ImageUtils.GetImageFromFile(SecondPicturePath); }
            set
            {
                // Assigning null keeps HasSecondPicture true while SecondPicturePath is non-empty.
                this.SetAndNotify(ref secondPicture, value, "SecondPicture", "HasSecondPicture");
            }
        }

        public bool HasSecondPicture
        {
            // True with either an assigned image or a non-empty path; it does not check that the
            // file exists or loads.
            get { return secondPicture != null || !String.IsNullOrEmpty(SecondPicturePath); }
        }

        #endregion

        #region Possible Images Path

        string thirdPicturePath;
        public virtual string ThirdPicturePath
        {
            get { return thirdPicturePath; }
            set
            {
                // Same pattern as the second picture: a path change clears the assigned image and
                // refreshes both dependent properties.
                if (this.SetAndNotify(ref thirdPicturePath, value, "ThirdPicturePath"))
                {
                    thirdPicture = null;

                    Notify("ThirdPicture");
                    Notify("HasThirdPicture");
                }
            }
        }

        ImageSource thirdPicture;
        public virtual ImageSource ThirdPicture
        {
            get { return thirdPicture ?? ImageUtils.GetImageFromFile(ThirdPicturePath); }
            set
            {
                this.SetAndNotify(ref thirdPicture, value, "ThirdPicture", "HasThirdPicture");
            }
        }

        public bool HasThirdPicture
        {
            // Example: no assigned image and path "a.jpg" gives true; no image and an empty path
            // gives false.
            get { return thirdPicture != null || !String.IsNullOrEmpty(ThirdPicturePath); }
        }

        #endregion

        public override string PlayerDisplayName
        {
            get
            {
                // A non-empty name set on the base wins; otherwise the name is built from artist
                // and title.
                if (!String.IsNullOrEmpty(base.PlayerDisplayName))
                    return base.PlayerDisplayName;

                // Trims spaces and dashes from both ends, so a missing part leaves no stray
                // separator: Artist "Band" with a null Title gives "Band - ", trimmed to "Band";
                // both null give " - ", trimmed to an empty string. Dashes at the very ends of the
                // combined text are trimmed too.
                return (Artist + " - " + Title).Trim(" -".ToArray());
            }

            set
            {
                // The base stores the name; this getter still falls back when it is null or empty.
                base.PlayerDisplayName = value;
            }
        }

        string artist;
        public virtual string Artist
        {
            get { return artist; }
            set
            {
                // Also notifies PlayerDisplayName, since the fallback name reads Artist; Title
                // does the same.
                this.SetAndNotify(ref artist, value, "Artist", "PlayerDisplayName");
            }
        }

        string title;
        public virtual string Title
        {
            get { return title; }
            set
            {
                this.SetAndNotify(ref title, value, "Title", "PlayerDisplayName");
            }
        }

        /// <summary>
        /// Starts empty, unlike most string fields here, which start null.
        /// </summary>
        private string trackNumber = String.Empty;
        public virtual string TrackNumber
        {
            get { return trackNumber; }
            set
            {
                this.SetAndNotify(ref trackNumber, value, "TrackNumber");
            }
        }

        #region v3.0

        string album;
        public virtual string Album
        {
            get { return album; }
            set
            {
                this.SetAndNotify(ref album, value, "Album");
            }
        }

        int year = 0;
        public virtual int Year
        {
            get { return year; }
            set
            {
                this.SetAndNotify(ref year, value, "Year");
            }
        }

        string genre;
        public virtual string Genre
        {
            get { return genre; }
            set
            {
                this.SetAndNotify(ref genre, value, "Genre");
            }
        }

        int bitrate_bps = 0;
        public virtual int Bitrate
        {
            get { return bitrate_bps; }
            set
            {
                this.SetAndNotify(ref bitrate_bps, value, "Bitrate");
            }
        }

        string sourceURL = null;
        public virtual string SourceURL
        {
            get { return sourceURL; }
            set
            {
                this.SetAndNotify(ref sourceURL, value, "SourceURL");
            }
        }

        SourceType itemSourceType;
        public virtual SourceType ItemSourceType
        {
            get { return itemSourceType; }
            set
            {
                this.SetAndNotify(ref itemSourceType, value, "ItemSourceType");
            }
        }

        string description;
        public virtual string Description
        {
            get { return description; }
            set
            {
                this.SetAndNotify(ref description, value, "Description");
            }
        }

        string fileName;
        public virtual string FileName
        {
            get { return fileName; }
            set
            {
                this.SetAndNotify(ref fileName, value, "FileName");
            }
        }

        TimeSpan duration = new TimeSpan(0);
        public TimeSpan Duration
        {
            get { return duration; }
            set
            {
                this.SetAndNotify(ref duration, value, "Duration");
            }
        }

        string countryCode;
        public virtual string CountryCode
        {
            get { return countryCode; }
            set
            {
                this.SetAndNotify(ref countryCode, value, "CountryCode");
            }
        }

        string bitmapLogo;
        public string BitmapLogo
        {
            get { return bitmapLogo; }
            set
            {
                this.SetAndNotify(ref bitmapLogo, value, "BitmapLogo");
            }
        }

        string stationCountryFlag;
        public string StationCountryFlag
        {
            get { return stationCountryFlag; }
            set
            {
                this.SetAndNotify(ref stationCountryFlag, value, "StationCountryFlag");
            }
        }

        string mediaType;
        public virtual string MediaType
        {
            get { return mediaType; }
            set
            {
                this.SetAndNotify(ref mediaType, value, "MediaType");
            }
        }



        #endregion

        /// <summary>
        /// This flag and the two below are plain auto-properties: later changes raise no
        /// notification, so bindings keep the value they first read.
        /// </summary>
        public bool OLDSTYLE_StationCountryFlag { get; set; } = true;

        /// <summary>
        /// Defaults to true; only subclasses may change it.
        /// </summary>
        public virtual bool DisplayAsFile { get; protected set;} = true;
        public bool IsValidSelection { get; protected set; } = true;
        bool isMultiSelection;
        public virtual bool IsMultiSelection
        {
            get { return isMultiSelection; }
            set
            {
                this.SetAndNotify(ref isMultiSelection, value, "IsMultiSelection");
            }
        }

        /// <summary>
        /// Starts empty rather than null, like TrackNumber.
        /// </summary>
        string albumArtist = "";
        public virtual string AlbumArtist
        {
            get { return albumArtist; }
            set
            {
                this.SetAndNotify(ref albumArtist, value, "AlbumArtist");
            }
        }
        string videoResolution;
        public virtual string VideoResolution
        {
            get { return videoResolution; }
            set
            {
                this.SetAndNotify(ref videoResolution, value, "VideoResolution");
            }
        }

        string fileExtension;
        public string FileExtension
        {
            get { return fileExtension; }
            set { this.SetAndNotify(ref fileExtension, value, "FileExtension"); }
        }

        /// <summary>
        /// Stored as given; no unit conversion or sign check happens here.
        /// </summary>
        long fileSize;
        public long FileSize
        {
            get { return fileSize; }
            set { this.SetAndNotify(ref fileSize, value, "FileSize"); }
        }

        /// <summary>
        /// notFromPodcast is pinned to zero so a fresh item, whose field is zero-initialized,
        /// counts as not from a podcast.
        /// </summary>
        public enum ePodcastType
        {
            /// <summary>
            /// as default is not from podcast
            /// </summary>
            notFromPodcast = 0,

            /// <summary>
            /// this colors a dir node to red
            /// </summary>
            isPodcast,

            /// <summary>
            /// this colors an item node to red
            /// </summary>
            isEpisodeNotDownloaded,

            /// <summary>
            /// this colors an item node to green
            /// </summary>
            isEpisodeDownloaded
        }
        /// <summary>
        /// Uninitialized, so it holds notFromPodcast until set.
        /// </summary>
        ePodcastType podcastType;
        public virtual ePodcastType PodcastType
        {
            get { return podcastType; }
            set { this.SetAndNotify(ref podcastType, value, "PodcastType"); }
        }

        /// <summary>
        /// Stored as text; no date parsing happens here.
        /// </summary>
        string podcastEpisodePublishDate;
        public string PodcastEpisodePublishDate
        {
            get { return podcastEpisodePublishDate; }
            set { this.SetAndNotify(ref podcastEpisodePublishDate, value, "PodcastEpisodePublishDate"); }
        }

        string podcastFirstEpisode;
        public string PodcastFirstEpisode
        {
            get { return podcastFirstEpisode; }
            set { this.SetAndNotify(ref podcastFirstEpisode, value, "PodcastFirstEpisode"); }
        }
    }
}
