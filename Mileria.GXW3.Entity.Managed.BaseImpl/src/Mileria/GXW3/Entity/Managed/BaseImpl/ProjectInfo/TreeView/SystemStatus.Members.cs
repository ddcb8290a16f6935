// The members of SystemStatus whose bodies were native code: each keeps its value on the element in
// the project database (Entity.Native stand-in), under the name its Get/Set pair shares.
namespace Mileria.GXW3.Entity.Managed.BaseImpl.SystemInfo
{
    partial class SystemStatus
    {
        public virtual bool GetUISilentMode()
        {
            string key = "UISilentMode";
            var result = GetValue(key, default(bool));
            return result;
        }

        public virtual void RequestToResumeParseProcess()
        {
            SetValue("ParseProcessSuspended", false);
        }

        public virtual void RequestToSuspendParseProcess()
        {
            SetValue("ParseProcessSuspended", true);
        }

        public virtual void SetUISilentMode(bool bSilent)
        {
            string key = "UISilentMode";
            SetValue(key, bSilent);
        }
    }
}
