// The members of PrintDataFbd whose bodies were native code: each keeps its value on the element in
// the project database (Entity.Native stand-in), under the name its Get/Set pair shares.
namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Print
{
    partial class PrintDataFbd
    {
        public virtual bool DispDeviceComment
        {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] get { return GetValue("DispDeviceComment", default(bool)); }
        }

        public virtual bool PrintOnePage
        {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] get { return GetValue("PrintOnePage", default(bool)); }
        }

        public virtual int PrintScale
        {
            get { return GetValue("PrintScale", default(int)); }
        }

        public virtual int PrintScope
        {
            get { return GetValue("PrintScope", default(int)); }
        }

        public virtual bool SwitchFbFunParamComment
        {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] get { return GetValue("SwitchFbFunParamComment", default(bool)); }
        }

        public virtual void UpdatePrintScope()
        {
        }
    }
}
