using CaptureCore;

namespace CaptureCore
{
    /// <summary>
    /// inforamtion about currently streaming process
    /// </summary>
    public class StreamingProcessInfo
    {
        /// <summary>
        /// Gets or sets process id
        /// </summary>
        public int ProcessId { get; set; }

        /// <summary>
        /// Gets or sets file name of streaming process
        /// </summary>
        public string ExeFileName { get; set; } = string.Empty;

        /// <summary>
        /// Gets or sets source key of sitehint used for streaming
        /// </summary>
        public string SiteHintSourceKey { get; set; } = string.Empty;
    }
}
