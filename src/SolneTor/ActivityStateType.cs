/*
 * Two enums for item state: the activity lifecycle, and the icon that the item state derives from
 * its activity and processing states.
 */
namespace SolneTor
{
    public enum ActivityStateType
    {
        Inactive = 0,
        Running = 1,
        Stopped = 2,
        Failed = 3,
    }

    /// <summary>
    /// Icon values chosen by ManagedSolneTortate.Icon.
    /// </summary>
    public enum IconType
    {
        Idle = 0,
        Queued = 1,
        Caching = 2,
        Cached = 3,
        Downloading = 4,
        PostProcessing = 5,
        Finished = 6,
        Failed = 7,
    }
}
