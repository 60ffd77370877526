/*
 * Processing stages in pipeline order. PostProcessing is pinned to 10, leaving 9 unused, and
 * IsPastDownloading depends on this ordering.
 */
namespace SolneTor
{

    public enum ProcessingStateType
    {
        Init = 0,
        Queued,
        Caching,
        Cached,
        Downloading,
        WaitingForCutting,
        Cutting,
        WaitingForConverting,
        Converting,
        PostProcessing = 10,
        MovingToMO,
        Finished,
    }

}
