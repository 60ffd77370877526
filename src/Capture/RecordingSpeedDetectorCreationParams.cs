namespace Capture
{
    /// <summary>
    /// recording speed detector creation params
    /// </summary>
    public class RecordingSpeedDetectorCreationParams
    {
        /// <summary>
        /// Gets or sets selected sitehint key with detector creation params
        /// </summary>
        public string SitehintSourceKey { get; set; }

        /// <summary>
        /// Gets or sets used browser id with detector creation params
        /// </summary>
        public string BrowserId { get; set; }

        /// <summary>
        /// Gets or sets used Player id with detector creation params
        /// </summary>
        public string PlayerId { get; set; }
    }
}
