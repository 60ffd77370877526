/*
 * Cut quality codes numbered from -2 upward, so GoodQuality is 0.
 */
namespace SolneTor
{
    public enum ECutQuality
    {
        NotFromRadioQuality = -2,
        InvalidQuality,
        GoodQuality,
        BadQuality,
        UnknownQuality,
        ManualCutQuality
    }
}
