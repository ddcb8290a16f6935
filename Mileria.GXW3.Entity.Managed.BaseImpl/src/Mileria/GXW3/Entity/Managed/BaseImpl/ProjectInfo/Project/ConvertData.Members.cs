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
            // A converted binary of the element in the project's work area.
            var root = global::Mileria.GXW3.Entity.Native.Database.Root(global::Mileria.GXW3.Entity.Native.Database.Get(ulId));
            return root != null && !string.IsNullOrEmpty(szFileName) && global::System.IO.File.Exists(global::System.IO.Path.Combine(root.WorkAreaPath, szFileName));
        }

        public virtual void SetOnlyRebuildAll(bool bIsOnlyRebuildAll)
        {
            string key = "OnlyRebuildAll";
            SetValue(key, bIsOnlyRebuildAll);
        }

        public virtual void UpdateRootCompiledFlag()
        {
        }
    }
}
