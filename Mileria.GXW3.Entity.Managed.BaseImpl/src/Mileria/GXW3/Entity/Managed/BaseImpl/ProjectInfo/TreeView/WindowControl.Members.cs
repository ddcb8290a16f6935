// The members of WindowControl whose bodies were native code: each keeps its value on the element in
// the project database (Entity.Native stand-in), under the name its Get/Set pair shares.
namespace Mileria.GXW3.Entity.Managed.BaseImpl.SystemInfo
{
    partial class WindowControl
    {
        public virtual bool CheckCloseAllZoom()
        {
            string key = "CloseAllZoom";
            var result = GetValue(key, default(bool));
            return result;
        }

        public virtual bool CloseAllZoom()
        {
            // Window layout is the main frame's work: with no native frame behind this element
            // nothing is shown, and the caller is told so.
            return false;
        }

        public virtual ulong[] GetElementIdList()
        {
            string key = "ElementIdList";
            var result = (ulong[])GetValue(key, default(ulong[]))?.Clone();
            return result;
        }

        public virtual ulong GetOnActiveWindow()
        {
            string key = "OnActiveWindow";
            var result = GetValue(key, default(ulong));
            return result;
        }

        public virtual bool SetToActiveElementIdList(ulong[] elementIdList)
        {
            string key = "ToActiveElementIdList";
            bool ok0 = SetValue(key, (ulong[])elementIdList?.Clone());
            return ok0;
        }

        public virtual bool SetToExecutingCommand(global::Mileria.GXW3.Entity.Managed.Base.SystemInfo.PluginCommandInfo commandInfo)
        {
            string key = "ToExecutingCommand";
            bool ok0 = SetValue(key, commandInfo);
            return ok0;
        }

        public virtual bool ShowArranged(ulong upper, ulong lower, int arrange, int ratio)
        {
            // Window layout is the main frame's work: with no native frame behind this element
            // nothing is shown, and the caller is told so.
            return false;
        }

        public virtual bool ShowInlineSt(ulong treeViewElementId, bool active)
        {
            // Window layout is the main frame's work: with no native frame behind this element
            // nothing is shown, and the caller is told so.
            return false;
        }

        public virtual bool ShowTiled(ulong upper, ulong lower, bool activeFrame)
        {
            // Window layout is the main frame's work: with no native frame behind this element
            // nothing is shown, and the caller is told so.
            return false;
        }

        public virtual bool ShowZoom(ulong zoomId, bool bIsTreeId, ulong callerId, bool bIsCallerTreeId, bool bActiveFrame)
        {
            // Window layout is the main frame's work: with no native frame behind this element
            // nothing is shown, and the caller is told so.
            return false;
        }
    }
}
