/*
 * Small tag set for an item, in which the strings start empty and the track number starts at 0.
 */
namespace SolneTor
{

    public class TagsInformation
    {

        public string Artist { get; set; } = string.Empty;

        public string Title { get; set; } = string.Empty;

        public string Album { get; set; } = string.Empty;

        public int TrackNumber = 0;

        public string PictureCoverPath { get; set; } = string.Empty;


        /// <summary>
        /// True only when every string is null or empty and TrackNumber is 0, so a freshly built
        /// instance reports no info.
        /// </summary>
        public bool hasNoInfo()
        {
            return
                (string.IsNullOrEmpty(this.Artist))
                 && (string.IsNullOrEmpty(this.Title))
                 && (string.IsNullOrEmpty(this.Album))
                 && (this.TrackNumber == 0)
                 && (string.IsNullOrEmpty(this.PictureCoverPath));
        }

    }
}
