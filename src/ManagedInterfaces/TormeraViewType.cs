namespace ManagedInterfaces
{
	/// <summary>
	/// Current view types, numbered from 1000 so that they never collide with the old numbering.
	/// </summary>
	public enum TormeraViewType
	{
		TormeraOne = 1000,
		Radio,
		Movie,
		Music,
		MusicRecorder,
		TVRecorder,
		TormeraMusicEdition,
		TormeraZalneTia,
		TormeraRadioEdition,
		TormeraOneEdition
	}

	/// <summary>
	/// The old numbering, still found in stored settings; TormeraProducts.getViewType translates it.
	/// </summary>
	public enum OLD_TormeraViewType
	{
		TormeraOne = 0,
		Album,
		Browser,
		Portal,
		Testdrive,
		Universe,
		TVPlayer,
		Retrieve,
		Radio,
		Movie,
		Music,
		MusicRecorder,
		TVRecorder,
		TormeraMusictube,
		TormeraZalneTia,
		TormeraRadioEdition,
		TormeraOneEdition
	}
}
