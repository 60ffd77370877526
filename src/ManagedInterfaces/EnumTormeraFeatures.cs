/*
 * Declares a feature enum with undefined as its zero value, then RadioRipping.
 */
namespace ManagedInterfaces
{
	public enum EnumTormeraFeatures
	{
		undefined,
		RadioRipping
	}
}
