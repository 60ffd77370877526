/*
 * Fixed string tokens for quality choices, six lossy and three lossless. Each value is its
 * constant's name in upper case, so callers can store and compare these strings directly.
 */
namespace Capture
{
    public static class AbstractQuality
    {
        public const string Lossy_96 = "LOSSY_96";
        public const string Lossy_128 = "LOSSY_128";
        public const string Lossy_160 = "LOSSY_160";
        public const string Lossy_192 = "LOSSY_192";
        public const string Lossy_256 = "LOSSY_256";
        public const string Lossy_320 = "LOSSY_320";
        public const string Lossless_44100_16 = "LOSSLESS_44100_16";
        public const string Lossless_96000_24 = "LOSSLESS_96000_24";
        public const string Lossless_192000_24 = "LOSSLESS_192000_24";
    }
}
