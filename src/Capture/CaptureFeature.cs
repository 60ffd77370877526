/*
 * Enumerates the five capture kinds, with explicit values 0 through 4.
 */
namespace Capture
{
    public enum CaptureFeature
    {
        InternetAudioRecording = 0,
        InternetVideoRecording = 1,
        ScreenRecording = 2,
        SoundRecordingWithTagging = 3,
        SoundRecordingContinuosly = 4
    }
}
