namespace Config
{
	// Configuration sections handed out by RSConfigWrapper.

	public interface ICommonConfig
	{
	}

	public interface IAutoRipConfig
	{
	}

	public interface ICaptureBackendConfig
	{
	}

	public interface ICaptureAudioConfig
	{
	}

	public interface ICaptureVideoConfig
	{
	}
}
