/*
 * Holds the tag values of one track as plain settable properties, with the track number and year
 * kept as strings and the duration as an int.
 */
namespace AutoRip
{
    public class ManagedTrackTags
    {
        public string title { get; set; }
        public string titleBase { get; set; }
        public string titleAppendix { get; set; }

        public string trackNr { get; set; }
        public int duration { get; set; }
        public string album { get; set; }
        public string year { get; set; }
        public string coverURL { get; set; }
        public string artist { get; set; }
        public string genre { get; set; }

        public string ToStringDebug()
        {
            // With artist "A" and title "T" this returns "A-T"; a null part adds nothing to the
            // concatenation.
            return this.artist + "-" + this.title;
        }
    }
}
