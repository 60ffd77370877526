/*
 * Autotagging choice: defer to the option flags, skip autotagging, or run it fully.
 */
namespace PostProcessing
{
    public enum AutotaggingOptions
    {
        UseOptionsFlags = 0x0,
        SkipAutotagging = 0x1,
        FullAutotagging = 0x2
    }
}
