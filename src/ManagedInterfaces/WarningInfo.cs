/*
 * Holds string keys for warning content, where each value is spelled exactly like its constant
 * name. One class lists the warning text entries and the other lists the warning section
 * identifiers.
 */
namespace ManagedInterfaces
{
    /// <summary>
    /// These are const fields, so callers in other assemblies compile the string value in and must
    /// be rebuilt if a value changes.
    /// </summary>
    public static class WarningInfoText
    {
        public const string TEXT_YOUTUBEDL = "TEXT_YOUTUBEDL";
        public const string TEXT_COPYRIGHTEU_OK = "TEXT_COPYRIGHTEU_OK";
        public const string TEXT_COPYRIGHTMUSICUS_OK = "TEXT_COPYRIGHTMUSICUS_OK";
        public const string TEXT_PROTECTION_VIDEO_OK = "TEXT_PROTECTION_VIDEO_OK";
        public const string TEXT_PROTECTION_AUDIO_OK = "TEXT_PROTECTION_AUDIO_OK";
        public const string TEXT_TOS_TOCHECK = "TEXT_TOS_TOCHECK";
        public const string TEXT_TOS_TOCHECK_FEATURE = "TEXT_TOS_TOCHECK_FEATURE";
        public const string TEXT_DP_UNDETECTABLE = "TEXT_DP_UNDETECTABLE";
        public const string TEXT_DP_DETECTABLE = "TEXT_DP_DETECTABLE";
        public const string TEXT_DP_DETECTABLE_FEATURES = "TEXT_DP_DETECTABLE_FEATURES";
        public const string TEXT_DP_YOUTUBE = "TEXT_DP_YOUTUBE";
        public const string TEXT_FOOTER = "TEXT_FOOTER";
    }

    /// <summary>
    /// These compare as plain strings, so matching depends on exact spelling and case.
    /// </summary>
    public static class WarningSectionIds
    {
        public const string Copyright = "Copyright";
        public const string CopyProtection = "CopyProtection";
        public const string TermsOfUsage = "TermsOfUsage";
        public const string DataProtection = "DataProtection";
        public const string ExternalDownloader = "ExternalDownloader";
    }
}
