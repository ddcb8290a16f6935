// The members of CompilableData whose bodies were native code: each keeps its value on the element in
// the project database (Entity.Native stand-in), under the name its Get/Set pair shares.
namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project
{
    partial class CompilableData
    {
        /// <summary>
        /// Read-write: the setter stores the value straight under "CompiledFlag", and the getter
        /// falls back to false.
        /// </summary>
        public virtual bool CompiledFlag
        {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] get { return GetValue("CompiledFlag", default(bool)); }
            set { SetValue("CompiledFlag", value); }
        }

        public virtual bool IsUsedFbFunPou()
        {
            string key = "UsedFbFunPou";
            var result = GetValue(key, default(bool));
            return result;
        }

        /// <summary>
        /// Appends the stored target IDs to the caller's list without clearing it first, then
        /// reports whether anything is stored under the key. Example: listTarget [9] with stored
        /// [1, 2] leaves [9, 1, 2] and returns true.
        /// </summary>
        public virtual bool IsUsedFbFunPouByTarget(global::System.Collections.Generic.List<ulong> listTarget)
        {
            string key = "UsedFbFunPouByTarget";
            // A null listTarget throws only when the stored list has entries, since Add is reached
            // only then.
            foreach (var v in GetValue(key, new global::System.Collections.Generic.List<ulong>())) listTarget.Add(v);
            return GetValue<object>(key, null) != null;
        }

        public virtual bool IsUsedFbFunPou_SupportedSafety()
        {
            string key = "UsedFbFunPou_SupportedSafety";
            var result = GetValue(key, default(bool));
            return result;
        }

        /// <summary>
        /// Read-write like CompiledFlag, with false as the fallback.
        /// </summary>
        public virtual bool UnusedByOtherFlag
        {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] get { return GetValue("UnusedByOtherFlag", default(bool)); }
            set { SetValue("UnusedByOtherFlag", value); }
        }
    }
}
