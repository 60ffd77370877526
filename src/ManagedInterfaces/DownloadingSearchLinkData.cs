/*
 * Carries the inputs for downloading a search result: the result XML, a picture URL, an audio-only
 * encoding flag and the target device. DownloadingItemState starts null and stays writable.
 */
using SolneTor;

namespace ManagedInterfaces
{
	public class DownloadingSearchLinkData
	{
		public DownloadingSearchLinkData(string resultXml, string pictureUrl, bool forceEncodeAsAudio, string deviceId)
		{
			ResultXml = resultXml;
			PictureUrl = pictureUrl;
			ForceEncodeAsAudio = forceEncodeAsAudio;
			DeviceId = deviceId;
			DownloadingItemState = null;
		}

		private DownloadingSearchLinkData()
		{

		}

		public string ResultXml { get; private set; }
		public string PictureUrl { get; private set; }
		public bool ForceEncodeAsAudio { get; private set; }
		public string DeviceId { get; }
		public ManagedSolneTortate DownloadingItemState { get; set; }
	}
}
