// The members of OperateProfileData whose bodies were native code: each keeps its value on the element in
// the project database (Entity.Native stand-in), under the name its Get/Set pair shares.
namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project
{
    partial class OperateProfileData
    {
        public virtual void CreateProfileDataID()
        {
            // The next number after the highest one among the profiles beside this one.
            int max = 0;
            var parent = Parent;
            if (parent != null)
            {
                // Only OperateProfileData elements that FindChildren returns for this Type count,
                // and this element is excluded. For example, siblings with ids 1 and 3 give 4,
                // even if this element had 5. With no parent or no siblings, the id is 1.
                foreach (var e in parent.FindChildren(Type, false))
                {
                    var p = e as OperateProfileData;
                    if (p != null && p.Id != Id) max = global::System.Math.Max(max, p.GetProfileID());
                }
            }
            SetValue("ProfileID", max + 1);
        }

        public virtual int GetCalcProfileType()
        {
            string key = "CalcProfileType";
            // Like the other scalar getters here, this reads the element's own value under a fixed
            // key, with the type's default passed in.
            var result = GetValue(key, default(int));
            return result;
        }

        public virtual bool GetCsvFile(string szGetPath)
        {
            // Each path has its own stored flag under the key CsvFile| plus the path, with false
            // passed as the default.
            string key = "CsvFile|" + szGetPath;
            var result = GetValue(key, default(bool));
            return result;
        }

        public virtual string GetCsvProfileName()
        {
            string key = "CsvProfileName";
            var result = GetValue(key, "");
            return result;
        }

        public virtual int GetExportData(ref global::System.Collections.Generic.Dictionary<uint, global::System.Collections.Generic.List<string>> strDataDic)
        {
            string key = "ExportData";
            // The count and the map are kept under two keys, ExportData#0 and ExportData#1. The
            // caller's dictionary is replaced by a new one built over the stored map rather than
            // filled.
            var result = GetValue(key + "#0", default(int));
            strDataDic = new global::System.Collections.Generic.Dictionary<uint, global::System.Collections.Generic.List<string>>(GetValue(key + "#1", new global::System.Collections.Generic.Dictionary<uint, global::System.Collections.Generic.List<string>>()));
            return result;
        }

        public virtual int GetInputAbsolute()
        {
            string key = "InputAbsolute";
            var result = GetValue(key, default(int));
            return result;
        }

        public virtual int GetInterpolationMethod()
        {
            string key = "InterpolationMethod";
            var result = GetValue(key, default(int));
            return result;
        }

        public virtual int GetInterpolationMethodAssign()
        {
            string key = "InterpolationMethodAssign";
            var result = GetValue(key, default(int));
            return result;
        }

        public virtual bool GetIsChanged()
        {
            string key = "IsChanged";
            var result = GetValue(key, default(bool));
            return result;
        }

        public virtual string GetOneCycleLenth()
        {
            string key = "OneCycleLenth";
            // String getters pass an empty string as the default rather than null.
            var result = GetValue(key, "");
            return result;
        }

        public virtual int GetOutputAbsolute()
        {
            string key = "OutputAbsolute";
            var result = GetValue(key, default(int));
            return result;
        }

        public virtual ulong GetParenttElementID()
        {
            string key = "ParenttElementID";
            var result = GetValue(key, default(ulong));
            return result;
        }

        public virtual int GetPeriodic()
        {
            string key = "Periodic";
            var result = GetValue(key, default(int));
            return result;
        }

        public virtual int GetProfileDataStyle()
        {
            string key = "ProfileDataStyle";
            var result = GetValue(key, default(int));
            return result;
        }

        public virtual int GetProfileID()
        {
            string key = "ProfileID";
            var result = GetValue(key, default(int));
            return result;
        }

        public virtual string GetProfileStartPosition()
        {
            string key = "ProfileStartPosition";
            var result = GetValue(key, "");
            return result;
        }

        public virtual int GetProfileType()
        {
            string key = "ProfileType";
            var result = GetValue(key, default(int));
            return result;
        }

        /// <summary>Enters a new retain scope keeping this element's objects (its id as the handle)
        /// until the caller disposes it.</summary>
        public virtual unsafe global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IRefCountObjectRetainScope GetRefCountObjectRetainScope()
        {
            // The scope's struct is allocated with AllocHGlobal and handed to
            // RefCountObjectRetainScope. The 64-bit Id is cast to int for the handle, so under
            // unchecked arithmetic only its low 32 bits are kept.
            var native = (global::Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project.IRefCountObjectRetainScope*)global::System.Runtime.InteropServices.Marshal.AllocHGlobal(
                sizeof(global::Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project.IRefCountObjectRetainScope));
            native->Handle = (int)Id;
            return new RefCountObjectRetainScope(native);
        }

        public virtual int GetResolve()
        {
            string key = "Resolve";
            var result = GetValue(key, default(int));
            return result;
        }

        public virtual int GetSectionsNumber()
        {
            string key = "SectionsNumber";
            var result = GetValue(key, default(int));
            return result;
        }

        public virtual string GetStroke()
        {
            string key = "Stroke";
            var result = GetValue(key, "");
            return result;
        }

        public virtual void SetIsChanged(bool bIsChanged)
        {
            string key = "IsChanged";
            SetValue(key, bIsChanged);
        }

        public virtual void SuspendUnsavedStateFlag(bool bSuspend)
        {
            // Only this flag is stored; UnsavedStateFlag itself is not changed here.
            SetValue("UnsavedStateFlagSuspended", bSuspend);
        }
    }
}
