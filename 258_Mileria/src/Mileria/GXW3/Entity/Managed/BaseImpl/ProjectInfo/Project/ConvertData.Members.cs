// The members of ConvertData whose bodies were native code: each keeps its value on the element in
// the project database (Entity.Native stand-in), under the name its Get/Set pair shares.
namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project
{
    partial class ConvertData
    {
        public virtual bool ConvertFlg
        {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] get { return GetValue("ConvertFlg", default(bool)); }
        }

        public virtual bool FindBinary(ulong ulId, string szFileName)
        {
            //TODO-NATIVE
            return default(bool);
        }

        public virtual void SetOnlyRebuildAll(bool bIsOnlyRebuildAll)
        {
            string key = "OnlyRebuildAll";
            bool ok0 = SetValue(key, bIsOnlyRebuildAll);
        }

        public virtual void UpdateRootCompiledFlag()
        {
            string key = "RootCompiledFlag";
        }
    }
}
