/*
 * Wraps a native parts-selection service behind the managed controller interface. Every query and
 * version property reads straight through the single native wrapper field, so SetNativeService
 * must point it at an implementation before those calls mean anything. Dispose releases that
 * wrapper.
 */
namespace Mileria.GXW3.Controller.PartsSelection.Managed
{
    public partial class PartsSelectionControllerProxy : IPartsSelectionController, global::Mileria.GXW3.ServiceBus.Managed.IServiceProxy, System.IDisposable
    {
		private readonly global::Mileria.GXW3.ServiceBus.Managed.NativePartsSelectionService m_lpcNative;

		public virtual void SetNativeService(System.IntPtr impl)
		{
			// Assign changes the existing wrapper in place, because the field itself is readonly
			// and cannot be replaced.
			m_lpcNative.Assign(impl);
		}

        /// <summary>
        /// The U1 marshalling makes the result cross to native callers as a single byte.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public virtual bool IsEmpty()
        {
            return m_lpcNative.IsEmpty();
        }

        public virtual global::Mileria.GXW3.AppEnvironment.Managed.Version InstanceVersion { get {
              return m_lpcNative.InstanceVersion;
				} }

        public virtual global::Mileria.GXW3.AppEnvironment.Managed.Version MinAppVersion { get {
              return m_lpcNative.MinAppVersion;
				} }

        public virtual global::Mileria.GXW3.AppEnvironment.Managed.Version MaxAppVersion { get {
              return m_lpcNative.MaxAppVersion;
				} }
		[global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bDisposing)
		{
			try
			{
				// The wrapper is released only on explicit disposal; when bDisposing is false,
				// nothing happens.
				if(bDisposing)
				{
				    m_lpcNative.Dispose();
				}
			}
			finally
			{
			}
		}

		public void Dispose()
		{
			Dispose(true);
			// Finalization is suppressed because Dispose(true) has already done all the release
			// work.
			System.GC.SuppressFinalize(this);
		}
    }
}
