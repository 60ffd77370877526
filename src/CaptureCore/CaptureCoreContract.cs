/*
 * Declares a parameterless, bool-returning delegate type named for preview thumbnail extraction.
 */
namespace CaptureCore
{
    public delegate bool ExtractPreviewThumbnailFromFileDelegate();
}
