/*
 * Adds no members; only its type sets it apart from VideoCaptureStatus.
 */
namespace ManagedInterfaces
{
    public class VideoCaptureEndStatus : VideoCaptureStatus
    {
    }
}
