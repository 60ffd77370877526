/*
 * Base for items that are a ManagedSolneTortate and also expose a capture core item. TormeraItem
 * returns the instance itself, subclasses supply CoreItem, and NeedsAdaptiveStreamingJoin starts
 * false.
 */
using SolneTor;

namespace CaptureCore
{
	/// <summary>
	/// Variation of ManagedSolneTortate exposing an ICaptureCoreItem
	/// </summary>
	public abstract class CaptureCoreTormeraItemBase : ManagedSolneTortate
	{
		public CaptureCoreTormeraItemBase()
		{
            NeedsAdaptiveStreamingJoin = false;
        }

		public ManagedSolneTortate TormeraItem
		{
			get
			{
				return this;
			}
		}

		public abstract ICaptureCoreItem CoreItem
		{
			get;
		}

        public bool NeedsAdaptiveStreamingJoin { get; set; }
    }
}
