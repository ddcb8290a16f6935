/*
 * Exposes a native comparison service to managed callers through the ICacheComparer and
 * IServiceProxy contracts. SetNativeService hands the native pointer to a private ServiceState.
 * The comparison calls then pass that state's handle, with either the two ids or the single id, to
 * Module1, which produces the result. The version properties read from the same state. The five
 * subclasses at the end add only empty constructors and inherit all of this, each instance owning
 * its own ServiceState.
 */
using Mileria.GXW3.AppEnvironment.Managed;
using Mileria.GXW3.ServiceBus.Managed;

namespace Mileria.GXW3.Controller.Comparison.Managed.Comparers.MotionParameterData
{
    public class MotionParameterDataComparerProxy : ICacheComparer, IServiceProxy, global::System.IDisposable
    {
        /// <summary>
        /// Calling again replaces the held native object, because the underlying block releases the
        /// previous one before attaching the new one; a zero pointer leaves the proxy empty.
        /// </summary>
        public virtual void SetNativeService(global::System.IntPtr impl)
        {
            _native.Assign(impl);
        }

        [return: global::System.Runtime.InteropServices.MarshalAs(
            global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public virtual bool IsEmpty()
        {
            // True while no native object is held or the attached handle is 0; in that state
            // CompareSimple and CompareDetail pass handle 0 to Module1.
            return _native.IsEmpty();
        }

        /// <summary>
        /// The three version properties read the matching ServiceState property on every access;
        /// nothing is copied into the proxy.
        /// </summary>
        public virtual global::Mileria.GXW3.AppEnvironment.Managed.Version InstanceVersion
        {
            get { return _native.InstanceVersion; }
        }

        public virtual global::Mileria.GXW3.AppEnvironment.Managed.Version MinAppVersion
        {
            get { return _native.MinAppVersion; }
        }

        public virtual global::Mileria.GXW3.AppEnvironment.Managed.Version MaxAppVersion
        {
            get { return _native.MaxAppVersion; }
        }

        /// <summary>
        /// No preparation is done: the arguments are ignored and no state changes, so calling it
        /// before a comparison or not gives the same results.
        /// </summary>
        public virtual void PrepareForCompare(ulong A_0, object A_1)
        {
        }

        [return: global::System.Runtime.InteropServices.MarshalAs(
            global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public virtual bool HasChildPage()
        {
            return false;
        }

        public virtual int CompareSimple(ulong lhs, ulong rhs, object info)
        {
            // The result is whatever Module1.CompareSimple returns for the held handle and the two
            // ids.
            return Module1.CompareSimple(_native.Handle, lhs, rhs);
        }

        public virtual int CompareDetail(ulong id)
        {
            // Uses the same handle as CompareSimple, so it needs SetNativeService first to reach a
            // real native object.
            return Module1.CompareDetail(_native.Handle, id);
        }

        /// <summary>Nothing is cached here.</summary>
        public virtual void ClearCache()
        {
        }

        public void Refresh()
        {
        }

        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([global::System.Runtime.InteropServices.MarshalAs(
                                           global::System.Runtime.InteropServices.UnmanagedType.U1)]
            bool A_0)
        {
            // Only an explicit Dispose releases the native object; with false nothing is touched,
            // following the dispose pattern in which a finalizing caller must not reach other
            // managed objects.
            if (A_0)
            {
                _native.Dispose();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // Tells the runtime that no finalizer needs to run for this object once its resources
            // are released.
            global::System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Created with the proxy and never replaced, so it stays empty until SetNativeService runs
        /// and is reused by every later assignment.
        /// </summary>
        private readonly global::Mileria.GXW3.ServiceBus.Managed.ServiceState _native = new global::Mileria.GXW3.ServiceBus.Managed.ServiceState();
    }

    /// <summary>
    /// This class and the four below differ from the base only by name; the empty constructor makes
    /// each creatable with no arguments.
    /// </summary>
    public class AddonParameterComparerProxy : global::Mileria.GXW3.Controller.Comparison.Managed.Comparers
                                                         .MotionParameterData.MotionParameterDataComparerProxy
    {
        public AddonParameterComparerProxy()
        {
        }
    }

    public class AxisDataComparerProxy : global::Mileria.GXW3.Controller.Comparison.Managed.Comparers
                                                   .MotionParameterData.MotionParameterDataComparerProxy
    {
        public AxisDataComparerProxy()
        {
        }
    }

    public class AxisGroupDataComparerProxy : global::Mileria.GXW3.Controller.Comparison.Managed.Comparers
                                                        .MotionParameterData.MotionParameterDataComparerProxy
    {
        public AxisGroupDataComparerProxy()
        {
        }
    }

    public class InputOutputDataComparerProxy : global::Mileria.GXW3.Controller.Comparison.Managed.Comparers
                                                          .MotionParameterData.MotionParameterDataComparerProxy
    {
        public InputOutputDataComparerProxy()
        {
        }
    }

    public class MotionSystemParameterComparerProxy : global::Mileria.GXW3.Controller.Comparison.Managed.Comparers
                                                                .MotionParameterData.MotionParameterDataComparerProxy
    {
        public MotionSystemParameterComparerProxy()
        {
        }
    }
}
