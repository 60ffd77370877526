using Config;
using System;

namespace ManagedInterfaces
{
	public abstract class RSConfigWrapper
	{
		/// <summary>
		/// Single shared instance. Only a derived class can assign it, and it stays null until one
		/// does.
		/// </summary>
		public static RSConfigWrapper Instance { get; protected set; }
		public abstract void startRSConfigNotificationsThread();
		public abstract void stopRSConfigNotificationsThread();

		// Currently all configuration options are in the Unicode form, so there's no need to add ANSI dumping (in form of CPP).
		public abstract void writeConfigKeysToLog();

		// Config access.
		public abstract ICommonConfig getCommonConfig();
		public abstract IAutoRipConfig getAutoRipConfig();
		public abstract ICaptureBackendConfig getCaptureBackendConfig();
		public abstract ICaptureAudioConfig getCaptureAudioConfig();
		public abstract ICaptureVideoConfig getCaptureVideoConfig();
		public abstract IntPtr getUnmanagedRSConfig();
	}
}
