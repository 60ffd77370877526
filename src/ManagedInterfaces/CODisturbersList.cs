/*
 * List of critical-operation disturbers that reports whether any member objects to an operation
 * type and broadcasts its start and end to every member, locking the list while iterating.
 */
using System.Collections.Generic;

namespace ManagedInterfaces
{
	public class CODisturbersList : List<ICODisturberManaged>
	{
		public bool isDisturbing(CriticalOperationType coType)
		{
			lock (this)
			{
				foreach (var disturber in this)
				{
					// Stops at the first objecting disturber.
					if (disturber.isDisturbing(coType))
						return true;
				}
			}

			return false;
		}

		public void notifyCOInitiated(CriticalOperationType coType)
		{
			lock (this)
			{
				foreach (var disturber in this)
					disturber.onCOInitiated(coType);
			}
		}

		public void notifyCOFinalized(CriticalOperationType coType)
		{
			lock (this)
			{
				foreach (var disturber in this)
					disturber.onCOFinalized(coType);
			}
		}
	}
}
