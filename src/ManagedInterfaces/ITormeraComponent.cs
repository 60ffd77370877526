using System;
using System.Windows;
using System.Threading.Tasks;

namespace ManagedInterfaces
{
	/// <summary>
	/// Every hook has an empty default, so components override only the phases they need.
	/// </summary>
	public abstract class ITormeraComponent
	{
		// We differentiate between several steps of initialization, and for best performance
		// order (sequence) of initialization must corespond between all components.

		// Namely we will first call setAudioCore.
		public virtual void setAudioCore(IntPtr audioCore)
		{

		}

		// Then initializeComponent
		public virtual void initializeComponent(ITormeraSettings tormeraSettings)
		{

		}

		// Then getInterfaces
		public virtual void getInterfaces(InterfacesCollector collector)
		{

		}

		// Then initializeBussinessLogic ( without WPF initialization, that would be too much work )
		public virtual bool initializeBussinessLogic(ITormeraInterfaces tormeraInterfaces)
		{
			// The default returns true, meaning success for components without business logic.
			return true;
		}

		// Optional start up phase after determining audix (free/retail) and initializing ui.
		public virtual Task startUp()
		{
			// Returns a completed task, so awaiting the default start-up finishes at once.
			return Task.Delay(0);
		}

		public virtual void onNotificationFromKernel(ETormeraNotifications notification)
		{

		}

		public virtual void uninitializeComponent()
		{

		}

		public virtual IComponentThreadSafeOperations getComponentThreadSafeOperations()
		{
			// Null by default; callers must handle components without thread-safe operations.
			return null;
		}
	}
}
