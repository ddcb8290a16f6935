// The members of OnlineProgramChange whose bodies were native code: each keeps its value on the element in
// the project database (Entity.Native stand-in), under the name its Get/Set pair shares.
namespace Mileria.GXW3.Entity.Managed.BaseImpl.User.Functions.OnlineProgramChangeDlg
{
    partial class OnlineProgramChange
    {
        public virtual bool GetReflectChangeFlag()
        {
            string key = "ReflectChangeFlag";
            var result = GetValue(key, default(bool));
            return result;
        }

        public virtual void SetReflectChangeFlag(bool bReflectChangeFlag)
        {
            string key = "ReflectChangeFlag";
            SetValue(key, bReflectChangeFlag);
        }
    }
}
