/*
 * Container and format names as display strings. Each value matches its constant's name, except
 * WMA_Pro, whose value has a space where the name has an underscore.
 */
namespace Capture
{
    public static class QualityContainers
    {
        public const string FLAC = "FLAC";
        public const string AAC = "AAC";
        public const string AIFF = "AIFF";
        public const string AU = "AU";
        public const string CAF = "CAF";
        public const string M4A = "M4A";
        public const string MP3 = "MP3";
        public const string OGG = "OGG";
        public const string WAV = "WAV";
        public const string WMA = "WMA";
        public const string WMA_Pro = "WMA Pro";
    }
}
