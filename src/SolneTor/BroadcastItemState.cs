/*
 * Item state for a broadcast episode. It inherits all activity and processing tracking and adds an
 * episode UID and description fixed at construction, plus a settable URL and audio flag.
 */
namespace SolneTor
{

    public class BroadcastItemState : ManagedSolneTortate
    {
        public BroadcastItemState(string episodeUid, string description)
        {
            this.EpisodeUID = episodeUid;
            this.Description4PPQ = description;
        }
        public string DownloadUrl { get; set; } = string.Empty;
        public string EpisodeUID { get; private set; }
        public string Description4PPQ { get; private set; }
        public bool ForceRecordAsAudio { get; set; }

    }
}
