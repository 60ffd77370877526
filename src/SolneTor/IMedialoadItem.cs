/*
 * Declares IMedialoadItem, an interface that requires no members.
 */
namespace SolneTor
{
    public interface IMedialoadItem
    {
    }
}
