/*
 * Pipeline job kinds numbered from 0 in declaration order; setCurrentJobType maps each one to a
 * processing state.
 */
namespace SolneTor
{
    public enum PpqJobType
    {
        None = 0,
        Downloading,
        AdaptiveStreamingJoin,
        FileMoving,
        FPUpload,
        DuplicateFilter1,
        Encoding,
        Normalizing,
        Autotagging,
        DuplicateFilter2,
        TagsWriting,
        Finishing,
        RTRecording,
    }
}
