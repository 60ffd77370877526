/*
 * Holds descriptive tags for a movie or TV episode as bindable string properties, each setter
 * raising a change through SetAndNotify. Whether the item is a movie or an episode is derived from
 * TvShow alone, and a three-state value tracks a full-tag request, with its derived flags notified
 * alongside it. TvSessionTags is a plain field bag with a subset of the same tags, and
 * MovieTagsList is an observable collection of these view models.
 */
using System.Collections.ObjectModel;


namespace ManagedInterfaces
{
    /// <summary>
    /// Plain public fields with no notification and no initializers, so unset fields stay null.
    /// </summary>
    public class TvSessionTags
    {
        public string Title;
        public string TvShow;
        public string Year;
        public string TvNetworkName;
        public string Source;

        public string Lyrics;
    }

    /// <summary>
    /// Notifies by property name strings, so renaming a property requires updating the matching
    /// name passed in its setter.
    /// </summary>
    public class MovieTagsViewModel : BindableObject
    {
        #region Some Models Helpers

        public bool IsMovie
        {
            // Relies on TvShow not being null: the field starts empty and its setter turns null
            // into an empty string.
            get { return TvShow.Length == 0; }
        }

        public bool IsTvEpisode
        {
            get { return TvShow.Length > 0; }
        }

        public enum EFullTagsState
        {
            NoFullTags,
            IsRequestingFullTags,
            HasFullTags
        }

        protected EFullTagsState fullTagsState = EFullTagsState.NoFullTags;

        public EFullTagsState FullTagsState
        {
            get { return fullTagsState; }
            set
            {
                // Names the two derived flags too, because their getters read this state and
                // bindings would otherwise not refresh them.
                this.SetAndNotify(ref fullTagsState, value, "FullTagsState",
                                  "IsRequestingFullTags", "HasFullTags");
            }
        }
        public bool IsRequestingFullTags
        {
            get { return FullTagsState == EFullTagsState.IsRequestingFullTags; }
        }
        public bool HasFullTags
        {
            get { return FullTagsState == EFullTagsState.HasFullTags; }
        }

        public void notifyTagsChanged()
        {
            // Delegates to NotifyAll; useful after subclasses write the protected fields directly,
            // which raises no notification.
            NotifyAll();
        }
        #endregion

        /// <summary>
        /// Fields start as empty strings, but these setters store null as given; only TvShow
        /// coalesces it.
        /// </summary>
        protected string title = string.Empty;
        public string Title
        {
            get { return title; }
            set { this.SetAndNotify(ref title, value, "Title"); }
        }

        protected string image = string.Empty;
        public string Image
        {
            get { return image; }
            set { this.SetAndNotify(ref image, value, "Image"); }
        }

        protected string language = string.Empty;
        public string Language
        {
            get { return language; }
            set { this.SetAndNotify(ref language, value, "Language"); }
        }

        protected string lyrics = string.Empty;
        public string Lyrics
        {
            get { return lyrics; }
            set { this.SetAndNotify(ref lyrics, value, "Lyrics"); }
        }

        protected string year = string.Empty;
        public string Year
        {
            get { return year; }
            set { this.SetAndNotify(ref year, value, "Year"); }
        }

        protected string tagsSourceName = string.Empty;
        public string TagsSourceName
        {
            get { return tagsSourceName; }
            set { this.SetAndNotify(ref tagsSourceName, value, "TagsSourceName"); }
        }

        /// <summary>
        /// Plain auto-property, so changes raise no notification, unlike the other tags.
        /// </summary>
        public string TagsSourceUrl { get; set;} = string.Empty;

        #region some movie tags

        protected string movieGenre = string.Empty;
        public string MovieGenre
        {
            get { return movieGenre; }
            set { this.SetAndNotify(ref movieGenre, value, "MovieGenre"); }
        }

        protected string movieCountries = string.Empty;
        public string MovieCountries
        {
            get { return movieCountries; }
            set { this.SetAndNotify(ref movieCountries, value, "MovieCountries"); }
        }

        protected string movieActors = string.Empty;
        public string MovieActors
        {
            get { return movieActors; }
            set { this.SetAndNotify(ref movieActors, value, "MovieActors"); }
        }

        protected string movieDirectors = string.Empty;
        public string MovieDirectors
        {
            get { return movieDirectors; }
            set { this.SetAndNotify(ref movieDirectors, value, "MovieDirectors"); }
        }

        protected string movieProducers = string.Empty;
        public string MovieProducers
        {
            get { return movieProducers; }
            set { this.SetAndNotify(ref movieProducers, value, "MovieProducers"); }
        }

        protected string movieWriters = string.Empty;
        public string MovieWriters
        {
            get { return movieWriters; }
            set { this.SetAndNotify(ref movieWriters, value, "MovieWriters"); }
        }

        protected string movieStudio = string.Empty;
        public string MovieStudio
        {
            get { return movieStudio; }
            set { this.SetAndNotify(ref movieStudio, value, "MovieStudio"); }
        }
        #endregion

        #region TvSeries Tags

        /// <summary>
        /// When not playing a tv.episode, this is empty, when playing not ! 
        ///  so you can use this to detect if the playing item is a tv episode or not
        /// </summary>
        protected string tvShow = string.Empty;
        public string TvShow
        {
            get { return tvShow; }
            // Besides coalescing null, names IsMovie and IsTvEpisode so both derived flags
            // refresh; an empty string makes the item a movie.
            set { this.SetAndNotify(ref tvShow, value ?? "", "TvShow", "IsMovie", "IsTvEpisode"); }
        }

        protected string tvSeasonNumber  = string.Empty;
        public string TvSeasonNumber
        {
            get { return tvSeasonNumber ; }
            set { this.SetAndNotify(ref tvSeasonNumber , value, "TvSeasonNumber"); }
        }

        protected string tvEpisodeNumber = string.Empty;
        public string TvEpisodeNumber
        {
            get { return tvEpisodeNumber; }
            set { this.SetAndNotify(ref tvEpisodeNumber, value, "TvEpisodeNumber"); }
        }


        protected string tvNetworkName = string.Empty;
        public string TvNetworkName
        {
            get { return tvNetworkName; }
            set { this.SetAndNotify(ref tvNetworkName, value, "TvNetworkName"); }
        }
        #endregion

    }

    /// <summary>
    /// Adds nothing to ObservableCollection; it gives the list of view models a named, non-generic
    /// type.
    /// </summary>
    public class MovieTagsList : ObservableCollection<MovieTagsViewModel>
    {
    }

}
