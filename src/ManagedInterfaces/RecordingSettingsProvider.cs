/*
 * Plain settings classes for recording and for info boxes. RecordingSettings holds the HighSpeed
 * flag, which video, audio and plugin settings extend with their own options. InfoBoxSettings
 * holds the warning panel switch and its sections, and each kind extends it with flags for which
 * options to show. WarningSection describes one warning: its id, visibility, logo, text,
 * importance and an optional more-info link.
 */
using System.Collections.Generic;

namespace ManagedInterfaces
{
    public class RecordingSettings
    {
        public bool HighSpeed { get; set; }
    }

    public class VideoRecordingSettings : RecordingSettings
    {
        public bool ForceFullHD { get; set; }
        public bool Enable6chAudio { get; set; }
    }

    public class AudioRecordingSettings : RecordingSettings
    {
        public bool RemoteControl { get; set; }
        public bool TagsFromStreamingService { get; set; }
    }

    public class PluginRecordingSettings : RecordingSettings
    {
        public string CaptureMethodId { get; set; }
    }

    public class InfoBoxSettings
    {
        public bool ShowWarningPanel { get; set; }
        /// <summary>
        /// Starts null, and no class here creates the list, so whoever fills in the settings must
        /// assign it.
        /// </summary>
        public List<WarningSection> WarningSections { get; set; }
    }

    public class AudioInfoBoxSettings : InfoBoxSettings
    {
        public bool ShowBackgroundRecordingOption { get; set; }
        public bool ShowDragAndDropOption { get; set; }
        public bool ShowNormalSpeedOption { get; set; }
        public bool ShowHighSpeedOption { get; set; }
        public bool ShowTaggingByTormeraOption { get; set; }
        public bool ShowTaggingByOriginalStreamingServiceOption { get; set; }
    }

    /// <summary>
    /// Adds nothing to InfoBoxSettings.
    /// </summary>
    public class VideoInfoBoxSettings : InfoBoxSettings
    {
    }

    public class PluginInfoBoxSettings : InfoBoxSettings
    {
        public bool ShowNormalSpeedOption { get; set; }
        public bool ShowHighSpeedOption { get; set; }
    }

    public class WarningSection
    {
        public string Id { get; set; }
        public bool Show { get; set; }
        public string Logo { get; set; }
        public string Text { get; set; }
        public bool ShowMoreInfoLink { get; set; }
        public string Link { get; set; }
        public WarningImportance Importance { get; set; }
    }
}
