namespace Capture
{
    /// <summary>
    /// Tag collection representing tags for recordings
    /// </summary>
    public class SessionTags
    {
        /// <summary>
        /// Artist
        /// </summary>
        public string Artist { get; set; } = string.Empty;

        /// <summary>
        /// Album
        /// </summary>
        public string Album { get; set; } = string.Empty;

        /// <summary>
        /// Year
        /// </summary>
        public int Year { get; set; }

        /// <summary>
        /// Track
        /// </summary>
        public int TrackNumber { get; set; } = 1;

        /// <summary>
        /// Genre
        /// </summary>
        public string Genre { get; set; } = string.Empty;

        /// <summary>
        /// Auto-increase track index flag
        /// </summary>
        public bool AutoIncrementTrackNumber { get; set; }

        /// <summary>
        /// Calls Reset so the defaults live in one place: empty strings, Year 0, TrackNumber 1,
        /// auto-increment off.
        /// </summary>
        public SessionTags()
        {
            Reset();
        }

        public void Reset()
        {
            this.Artist = string.Empty;
            this.Album = string.Empty;
            this.Year = 0;
            // Track numbering starts at 1, not 0, matching the property initializer.
            this.TrackNumber = 1;
            this.Genre = string.Empty;
            this.AutoIncrementTrackNumber = false;
        }
    }
}
