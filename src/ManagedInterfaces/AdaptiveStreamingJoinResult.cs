/*
 * Immutable outcome of an adaptive-streaming join: a success flag and the file path, both set
 * once.
 */
namespace ManagedInterfaces
{
	public class AdaptiveStreamingJoinResult
	{
		public AdaptiveStreamingJoinResult(bool isSuccessful, string filePath)
		{
			IsSuccessful = isSuccessful;
			FilePath = filePath;
		}

		public bool IsSuccessful { get; private set; }

		public string FilePath { get; private set; }
	}
}
