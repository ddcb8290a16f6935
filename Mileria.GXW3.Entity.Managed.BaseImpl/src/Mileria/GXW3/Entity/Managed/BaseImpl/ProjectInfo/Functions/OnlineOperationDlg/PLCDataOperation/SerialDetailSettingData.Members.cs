// The members of SerialDetailSettingData whose bodies were native code: each keeps its value on the element in
// the project database (Entity.Native stand-in), under the name its Get/Set pair shares.
namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation
{
    partial class SerialDetailSettingData
    {
        /// <summary>
        /// Reports whether a value was stored under "SerialDetailInfo|" plus the element ID, then
        /// clears that entry; for elemID 42 the key is "SerialDetailInfo|42".
        /// </summary>
        public virtual bool DeleteSerialDetailInfo(ulong elemID)
        {
            string key = "SerialDetailInfo|" + elemID;
            // This check must come before the SetValue below, which stores null under the key;
            // done afterwards, it would see that null.
            bool had = GetValue<object>(key, null) != null;
            SetValue(key, null);
            return had;
        }

        /// <summary>
        /// Each element ID has its own entry: elemID 7 reads "SerialDetailData|7", the same key
        /// SetSerialDetailData writes.
        /// </summary>
        public virtual void GetSerialDetailData(ulong elemID, out global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.SerialDetailData SerialDetailInfo)
        {
            string key = "SerialDetailData|" + elemID;
            SerialDetailInfo = GetValue(key, default(global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.SerialDetailData));
        }

        /// <summary>
        /// One flag for the whole object, not one per element; false is the fallback passed to
        /// GetValue.
        /// </summary>
        public virtual bool GetUnsavedStateFlag()
        {
            string key = "UnsavedStateFlag";
            var result = GetValue(key, default(bool));
            return result;
        }

        public virtual void SetSerialDetailData(ulong elemID, global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.SerialDetailData SerialDetailInfo)
        {
            string key = "SerialDetailData|" + elemID;
            SetValue(key, SerialDetailInfo);
        }

        public virtual void SetUnsavedStateFlag(bool bUnsavedStateFlag)
        {
            string key = "UnsavedStateFlag";
            SetValue(key, bUnsavedStateFlag);
        }
    }
}
