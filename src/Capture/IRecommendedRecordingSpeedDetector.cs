/*
 * Detector contract paired with a listener: Start returns a bool, and the listener receives
 * Started, Aborted or Finished with the recommended RecordingSpeed.
 */
namespace Capture
{

    public interface IRecommendedRecordingSpeedDetector
    {
        bool Start();
        void Abort();
        void SetListener(IRecommendedRecordingSpeedDetectorListener listener);
    }

    public interface IRecommendedRecordingSpeedDetectorListener
    {
        void Started();
        void Aborted();
        void Finished(RecordingSpeed recommended);
    }

}
