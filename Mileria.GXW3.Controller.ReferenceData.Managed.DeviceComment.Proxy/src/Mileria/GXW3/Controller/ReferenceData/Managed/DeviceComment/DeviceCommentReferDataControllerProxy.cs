using System;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.AppEnvironment.Managed;
using Mileria.GXW3.Controller.ReferenceData.Native.DeviceComment;


namespace Mileria.GXW3.Controller.ReferenceData.Managed.DeviceComment
{
    public partial class DeviceCommentReferDataControllerProxy : IDeviceCommentReferDataController, IServiceProxy, System.IDisposable
    {
        #region Fields

        /// -------------------------------------------------------------------
        /// <summary>
        /// Wrapper of the native service.
        /// </summary>
        /// -------------------------------------------------------------------
        readonly NativeDeviceCommentReferDataService m_lpcNative;

        #endregion
        #region Public Methods

        /// -------------------------------------------------------------------
        /// <summary>
        /// Sets the native service.
        /// </summary>
        /// <param name="impl">The implementation.</param>
        /// -------------------------------------------------------------------
        public virtual void SetNativeService(System.IntPtr impl)
        {
            // The field is readonly, so one wrapper object lasts as long as the proxy; the pointer
            // is handed to it rather than replacing it.
            this.m_lpcNative.Assign(impl);
        }

        /// -------------------------------------------------------------------
        /// <summary>
        /// Determines whether this instance is empty.
        /// </summary>
        /// <returns></returns>
        /// -------------------------------------------------------------------
        public virtual bool IsEmpty()
        {
            // The answer comes from the wrapper; the proxy keeps no emptiness flag of its own.
            return m_lpcNative.IsEmpty();
        }

        /// -------------------------------------------------------------------
        /// <summary>
        /// Gets the instance version.
        /// </summary>
        /// -------------------------------------------------------------------
        public virtual Mileria.GXW3.AppEnvironment.Managed.Version InstanceVersion { get { return m_lpcNative.InstanceVersion; } }
        /// -------------------------------------------------------------------
        /// <summary>
        /// Gets the min app version.
        /// </summary>
        /// -------------------------------------------------------------------
        public virtual Mileria.GXW3.AppEnvironment.Managed.Version MinAppVersion { get { return m_lpcNative.MinAppVersion; } }
        /// -------------------------------------------------------------------
        /// <summary>
        /// Gets the max app version.
        /// </summary>
        /// -------------------------------------------------------------------
        public virtual Mileria.GXW3.AppEnvironment.Managed.Version MaxAppVersion { get { return m_lpcNative.MaxAppVersion; } }
        #endregion

        #region Private Methods

        private void Prepare()
        {
        }

        #region Translate Code

        /// -------------------------------------------------------------------
        /// <summary>
        /// Translates the code to exception.
        /// </summary>
        /// <param name="result">The result.</param>
        /// <returns></returns>
        /// -------------------------------------------------------------------
        private Mileria.GXW3.Exception.Managed.Gxw3Exception TranslateCodeToException(Mileria.GXW3.Controller.ReferenceData.Native.DeviceComment.ResultCode result)
        {
            // The enum's integer value goes into the exception, so the native numeric code travels
            // with it.
            return new DeviceCommentApplicationException((int)result);
        }

        #endregion

        #endregion Private Methods

        #region IDisposable Members

        /// -------------------------------------------------------------------
        /// <summary>
        /// Releases unmanaged and - optionally - managed resources
        /// </summary>
        /// <param name="disposing">
        /// <b>true</b> to release both managed and unmanaged resources; <b>false</b> to release only unmanaged resources.
        /// </param>
        /// -------------------------------------------------------------------
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(System.Boolean disposing)
        {
            // Only the explicit Dispose path releases the wrapper; a call with false releases
            // nothing here.
            if (disposing)
            {
                // The release sits in a finally block because the runtime does not abort a thread
                // while it runs finally code, so the release is not cut off partway.
                try
                {
                }
                finally
                {
                    m_lpcNative.Dispose();
                }
            }
        }

        /// -------------------------------------------------------------------
        /// <summary>
        /// Releases all resources used by this object
        /// </summary>
        /// -------------------------------------------------------------------
        public void Dispose()
        {
            // Dispose of the object and suppress finalization.
            Dispose(true);
            // This runs after Dispose(true), so finalization stays registered if the release
            // throws.
            System.GC.SuppressFinalize(this);
        }

        #endregion
    }
}
