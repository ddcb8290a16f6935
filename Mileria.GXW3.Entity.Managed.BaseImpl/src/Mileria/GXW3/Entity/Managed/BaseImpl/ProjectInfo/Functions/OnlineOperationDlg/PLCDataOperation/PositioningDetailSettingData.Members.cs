// The members of PositioningDetailSettingData whose bodies were native code: each keeps its value on the element in
// the project database (Entity.Native stand-in), under the name its Get/Set pair shares.
namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation
{
    partial class PositioningDetailSettingData
    {
        /// <summary>
        /// True only when a non-null value was stored under PositioningDetailInfo|elemID before
        /// null is written there; for example, element 42 uses PositioningDetailInfo|42.
        /// </summary>
        public virtual bool DeletePositioningDetailInfo(ulong elemID)
        {
            string key = "PositioningDetailInfo|" + elemID;
            bool had = GetValue<object>(key, null) != null;
            SetValue(key, null);
            return had;
        }

        /// <summary>
        /// Keeps one entry per element ID, such as PositioningDetailData|42 for element 42. With
        /// nothing stored, the out value is the type's default, not an empty list.
        /// </summary>
        public virtual void GetPositioningDetailData(ulong elemID, out global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.PositioningDetailDataList PositioningDetailInfo)
        {
            string key = "PositioningDetailData|" + elemID;
            PositioningDetailInfo = GetValue(key, default(global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.PositioningDetailDataList));
        }

        /// <summary>
        /// False until the flag has been stored.
        /// </summary>
        public virtual bool GetUnsavedStateFlag()
        {
            string key = "UnsavedStateFlag";
            var result = GetValue(key, default(bool));
            return result;
        }

        /// <summary>
        /// Uses the same key form as GetPositioningDetailData, so that getter returns this value
        /// for the same element ID.
        /// </summary>
        public virtual void SetPositioningDetailData(ulong elemID, global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.PositioningDetailDataList PositioningDetailInfo)
        {
            string key = "PositioningDetailData|" + elemID;
            SetValue(key, PositioningDetailInfo);
        }

        public virtual void SetUnsavedStateFlag(bool bUnsavedStateFlag)
        {
            string key = "UnsavedStateFlag";
            SetValue(key, bUnsavedStateFlag);
        }
    }
}
