/*
 * Registers the device memory summary view as a control creator. Each Create call builds a new
 * summary control over a DeviceMemorySummaryAbstraction, and the three version properties report
 * protected fields that a subclass may set.
 */
using Mileria.GXW3.AppEnvironment.Managed;
using Mileria.GXW3.Controller.Comparison.Managed.Creators.Device.Memory;
using Mileria.GXW3.ServiceBus.Managed;

namespace Mileria.GXW3.Controller.Comparison.Managed.Creators.Device.Memory
{
	class DeviceMemorySummaryControlCreator : IControlCreator
	{
		public Version InstanceVersion {
			get { return _instVersion; }
		}

		public Version MinAppVersion {
			get { return _minAppVersion; }
		}

		public Version MaxAppVersion {
			get { return _maxAppVersion; }
		}

		protected Version _instVersion = new Version(1, 0, 100, 0);
		protected Version _minAppVersion = new Version(-1, -1, -1, -1);
		protected Version _maxAppVersion = new Version(-1, -1, -1, -1);

		public virtual IBaseControl Create() {
			return new DeviceMemorySummaryControl<DeviceMemorySummaryAbstraction>();
		}
	}
}
