/*
 * Abstract kernel API that subclasses implement, covering plugin manager setup, restart, skin
 * reload, help and dialogs, device availability callbacks, the stop-all button and access to the
 * shared interface objects.
 */
namespace ManagedInterfaces
{
	public abstract class ITormeraKernel
	{
		public abstract void initPluginsManager(string countryCode);
		public abstract void finishProfilingAndDumpAllHcps();
		public abstract void restartTormera();
		public abstract bool allowDisturbingCriticalOperations();
		public abstract void reloadSkin();

		// Display of radio restictions (to be implemented by derived class).
		public abstract void ShowRadioStationsRestrictionsDialog();

		public abstract void InvokeHelp(string section);

		/// <summary>
		/// Only the unavailability callback receives the device name.
		/// </summary>
		public abstract void onDeviceBecameUnavailable(string deviceName);

		public abstract void onDeviceBecameAvailable();

		public abstract void onStopAllButtonClicked();

		public abstract ITormeraInterfaces GetTormeraInterfaces();

		public abstract InterfacesCollector GetTormeraInterfacesCollector();
	}
}
