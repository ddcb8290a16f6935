// The members of FileRegistorSettingData whose bodies were native code: each keeps its value on the element in
// the project database (Entity.Native stand-in), under the name its Get/Set pair shares.
namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation
{
    partial class FileRegistorSettingData
    {
        /// <summary>
        /// Writes null under RangeRWSettingData, whether or not a value was stored there before.
        /// </summary>
        public virtual void ClearRangeRWSettingData()
        {
            string key = "RangeRWSettingData";
            bool had = GetValue<object>(key, null) != null;
            SetValue(key, null);
        }

        /// <summary>
        /// Empty string when no name has been stored.
        /// </summary>
        public virtual void GetDestDevMemName(out string DevMemName)
        {
            string key = "DestDevMemName";
            DevMemName = GetValue(key, "");
        }

        /// <summary>
        /// Name and mode together pick the entry: data R0 in mode 1 reads FileRegistorData|R0|1, so
        /// a value stored for mode 1 isn't found under mode 2. With nothing stored, the out value
        /// is the type's default, with no empty substitute.
        /// </summary>
        public virtual void GetFileRegistorData(string szDataName, int iMode, out global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.FileRegistorItemData FileRegistorInfo)
        {
            string key = "FileRegistorData|" + szDataName + "|" + iMode;
            FileRegistorInfo = GetValue(key, default(global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.FileRegistorItemData));
        }

        public virtual void GetPCDevMemName(out string DevMemName)
        {
            string key = "PCDevMemName";
            DevMemName = GetValue(key, "");
        }

        /// <summary>
        /// Empty string when no mode string has been stored; GetWriteModeString behaves the same.
        /// </summary>
        public virtual void GetReadModeString(out string ModeStr)
        {
            string key = "ReadModeString";
            ModeStr = GetValue(key, "");
        }

        /// <summary>
        /// False until a flag has been stored.
        /// </summary>
        public virtual bool GetUnsavedStateFlag()
        {
            string key = "UnsavedStateFlag";
            var result = GetValue(key, default(bool));
            return result;
        }

        public virtual void GetWriteModeString(out string ModeStr)
        {
            string key = "WriteModeString";
            ModeStr = GetValue(key, "");
        }

        public virtual void SetDestDevMemName(string DevMemName)
        {
            string key = "DestDevMemName";
            SetValue(key, DevMemName);
        }

        /// <summary>
        /// Builds the same name-and-mode key as GetFileRegistorData, so a reader must pass the same
        /// mode to get this value back.
        /// </summary>
        public virtual void SetFileRegistorData(string szDataName, int iMode, global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.FileRegistorItemData FileRegistorInfo)
        {
            string key = "FileRegistorData|" + szDataName + "|" + iMode;
            SetValue(key, FileRegistorInfo);
        }

        /// <summary>
        /// Stores under PCDevMemName, the name that GetPCDevMemName reads.
        /// </summary>
        public virtual void SetPCDevMemName(string DevMemName)
        {
            string key = "PCDevMemName";
            SetValue(key, DevMemName);
        }

        public virtual void SetUnsavedStateFlag(bool bUnsavedStateFlag)
        {
            string key = "UnsavedStateFlag";
            SetValue(key, bUnsavedStateFlag);
        }
    }
}
