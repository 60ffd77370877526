namespace Capture
{

    /// <summary>
    /// Per-feature readiness exposed through ICaptureFeaturesStates.
    /// </summary>
    public enum FeatureState
    {
        Inactive = 0,        // source type is not set
        Ready,               // source type is set, ready for recording
        Busy,                // already doing something
    }

    public interface ICaptureFeaturesStates
    {
        FeatureState RecordInternetAudioFeatureState { get; set; }
        FeatureState RecordInternetVideoFeatureState { get; set; }
        FeatureState ScreenCaptureFeatureState { get; set; }
        FeatureState RecordSoundcardFeatureState { get; set; }
    }
}
