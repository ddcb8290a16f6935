/*
 * Specializes the motion-parameter comparer to keep its native object in its own ServiceHandle
 * instead of the base class's ServiceState. SetNativeService, IsEmpty and both comparisons are
 * overridden to use that handle. The version properties are inherited and still read the base's
 * state. Disposal releases both holders.
 */
using Mileria.GXW3.ServiceBus.Managed;

namespace Mileria.GXW3.Controller.Comparison.Managed.Comparers.MotionParameterData
{
    public class OperateProfileDataComparerProxy : global::Mileria.GXW3.Controller.Comparison.Managed.Comparers
                                                           .MotionParameterData.MotionParameterDataComparerProxy
    {
        /// <summary>
        /// Private to this class, so it is separate from the base's field of the same name; the
        /// base's ServiceState stays empty unless base.SetNativeService is called.
        /// </summary>
        private readonly ServiceHandle _native = new ServiceHandle();

        public override void SetNativeService(global::System.IntPtr impl)
        {
            _native.Assign(impl);
        }

        [return: global::System.Runtime.InteropServices.MarshalAs(
            global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool IsEmpty()
        {
            return _native.IsEmpty();
        }

        public override void PrepareForCompare(ulong A_0, object A_1)
        {
        }

        [return: global::System.Runtime.InteropServices.MarshalAs(
            global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool HasChildPage()
        {
            return false;
        }

        public override int CompareSimple(ulong lhs, ulong rhs, object info)
        {
            return Module1.CompareSimple(_native.Handle, lhs, rhs);
        }

        public override int CompareDetail(ulong id)
        {
            return Module1.CompareDetail(_native.Handle, id);
        }

        public override void ClearCache()
        {
        }

        public void Flush()
        {
        }

        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([global::System.Runtime.InteropServices.MarshalAs(
                                            global::System.Runtime.InteropServices.UnmanagedType.U1)]
            bool A_0)
        {
            if (A_0)
            {
                // The base's state is released first; the finally block makes sure this class's
                // handle is released even if that call throws.
                try
                {
                    base.Dispose(true);
                }
                finally
                {
                    _native.Dispose();
                }

                return;
            }

            // With false the base call releases nothing, matching the base class's rule.
            base.Dispose(false);
        }
    }
}
