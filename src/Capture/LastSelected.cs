/*
 * Records which kind of choice was made last: none, a method or a site.
 */
namespace Capture
{
    public enum LastSelected
    {
        None = 0, Method = 1, Site = 2
    }
}
