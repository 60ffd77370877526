/*
 * Declares WarningImportance, an enum with no named members.
 */
namespace ManagedInterfaces
{
	public enum WarningImportance
	{
	}
}
