// The members of OnlineOperationDlgInfo whose bodies were native code: each keeps its value on the element in
// the project database (Entity.Native stand-in), under the name its Get/Set pair shares.
namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation
{
    partial class OnlineOperationDlgInfo
    {
        /// <summary>
        /// False until the flag has been stored; the other flag getters here behave the same.
        /// </summary>
        public virtual bool GetAllConvertLabelFlag()
        {
            string key = "AllConvertLabelFlag";
            var result = GetValue(key, default(bool));
            return result;
        }

        /// <summary>
        /// Empty string when no URL has been stored.
        /// </summary>
        public virtual void GetConnectionURL(out string connUrl)
        {
            string key = "ConnectionURL";
            connUrl = GetValue(key, "");
        }

        public virtual bool GetDirtyFlag()
        {
            string key = "DirtyFlag";
            var result = GetValue(key, default(bool));
            return result;
        }

        public virtual bool GetFbReservedAreaExceed()
        {
            string key = "FbReservedAreaExceed";
            var result = GetValue(key, default(bool));
            return result;
        }

        /// <summary>
        /// Hands back a new list copied from the stored one, so the caller's edits don't reach the
        /// stored list. With nothing stored, the out value is an empty list, never null. The result
        /// comes from a second read and is true only when a non-null value is stored, so it is
        /// false before any SetPLCVerifyDataList call.
        /// </summary>
        public virtual bool GetPLCVerifyDataList(out global::System.Collections.Generic.List<global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.PLCDataOpeCheckData> selectDataList)
        {
            string key = "PLCVerifyDataList";
            selectDataList = new global::System.Collections.Generic.List<global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.PLCDataOpeCheckData>(GetValue(key, new global::System.Collections.Generic.List<global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.PLCDataOpeCheckData>()));
            return GetValue<object>(key, null) != null;
        }

        /// <summary>
        /// Copies the stored indices in the same way. The bool tells a stored empty list apart from
        /// nothing stored, because both cases give an empty out list.
        /// </summary>
        public virtual bool GetPLCWriteCollapseList(out global::System.Collections.Generic.List<int> CollapseList)
        {
            string key = "PLCWriteCollapseList";
            CollapseList = new global::System.Collections.Generic.List<int>(GetValue(key, new global::System.Collections.Generic.List<int>()));
            return GetValue<object>(key, null) != null;
        }

        /// <summary>
        /// PLCWriteConvertAllFlag and PLCWriteConvertAllHoldFlag are separate names, each false
        /// until it is set.
        /// </summary>
        public virtual bool GetPLCWriteConvertAllFlag()
        {
            string key = "PLCWriteConvertAllFlag";
            var result = GetValue(key, default(bool));
            return result;
        }

        public virtual bool GetPLCWriteConvertAllHoldFlag()
        {
            string key = "PLCWriteConvertAllHoldFlag";
            var result = GetValue(key, default(bool));
            return result;
        }

        /// <summary>
        /// Uses the same copy and presence test as GetPLCVerifyDataList, under PLCWriteDataList, so
        /// the verify and write selections are kept apart.
        /// </summary>
        public virtual bool GetPLCWriteDataList(out global::System.Collections.Generic.List<global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.PLCDataOpeCheckData> selectDataList)
        {
            string key = "PLCWriteDataList";
            selectDataList = new global::System.Collections.Generic.List<global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.PLCDataOpeCheckData>(GetValue(key, new global::System.Collections.Generic.List<global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.PLCDataOpeCheckData>()));
            return GetValue<object>(key, null) != null;
        }

        /// <summary>
        /// Zero until a mode has been stored.
        /// </summary>
        public virtual int GetSymbolicInfoWriteMode()
        {
            string key = "SymbolicInfoWriteMode";
            var result = GetValue(key, default(int));
            return result;
        }

        public virtual bool GetUnsavedStateFlag()
        {
            string key = "UnsavedStateFlag";
            var result = GetValue(key, default(bool));
            return result;
        }

        /// <summary>
        /// Stores under the name that GetAllConvertLabelFlag reads.
        /// </summary>
        public virtual void SetAllConvertLabelFlag(bool bAllConvertLabelFlag)
        {
            string key = "AllConvertLabelFlag";
            SetValue(key, bAllConvertLabelFlag);
        }

        public virtual void SetConnectionURL(string connUrl)
        {
            string key = "ConnectionURL";
            SetValue(key, connUrl);
        }

        /// <summary>
        /// Pairs with GetDirtyFlag. DirtyFlag and UnsavedStateFlag are separate names, so setting
        /// one leaves the other as it was.
        /// </summary>
        public virtual void SetDirtyFlag(bool bDirtyFlag)
        {
            string key = "DirtyFlag";
            SetValue(key, bDirtyFlag);
        }

        public virtual void SetFbReservedAreaExceed(bool bFbReservedAreaExceed)
        {
            string key = "FbReservedAreaExceed";
            SetValue(key, bFbReservedAreaExceed);
        }

        /// <summary>
        /// Stores a copy of the caller's list, so later edits to that list don't change the stored
        /// selection; a null argument writes null. Returns what SetValue reports.
        /// </summary>
        public virtual bool SetPLCVerifyDataList(global::System.Collections.Generic.List<global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.PLCDataOpeCheckData> selectDataList)
        {
            string key = "PLCVerifyDataList";
            bool ok0 = SetValue(key, selectDataList == null ? null : new global::System.Collections.Generic.List<global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.PLCDataOpeCheckData>(selectDataList));
            return ok0;
        }

        /// <summary>
        /// Copies the indices in the same way and returns SetValue's result.
        /// </summary>
        public virtual bool SetPLCWriteCollapseList(global::System.Collections.Generic.List<int> CollapseList)
        {
            string key = "PLCWriteCollapseList";
            bool ok0 = SetValue(key, CollapseList == null ? null : new global::System.Collections.Generic.List<int>(CollapseList));
            return ok0;
        }

        /// <summary>
        /// Pairs with GetPLCWriteConvertAllFlag.
        /// </summary>
        public virtual void SetPLCWriteConvertAllFlag(bool bPLCWriteConvertAllFlag)
        {
            string key = "PLCWriteConvertAllFlag";
            SetValue(key, bPLCWriteConvertAllFlag);
        }

        public virtual void SetPLCWriteConvertAllHoldFlag(bool bPLCWriteConvertAllHoldFlag)
        {
            string key = "PLCWriteConvertAllHoldFlag";
            SetValue(key, bPLCWriteConvertAllHoldFlag);
        }

        /// <summary>
        /// Makes the same copy as SetPLCVerifyDataList, under PLCWriteDataList.
        /// </summary>
        public virtual bool SetPLCWriteDataList(global::System.Collections.Generic.List<global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.PLCDataOpeCheckData> selectDataList)
        {
            string key = "PLCWriteDataList";
            bool ok0 = SetValue(key, selectDataList == null ? null : new global::System.Collections.Generic.List<global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.PLCDataOpeCheckData>(selectDataList));
            return ok0;
        }

        /// <summary>
        /// Pairs with GetSymbolicInfoWriteMode through the SymbolicInfoWriteMode name.
        /// </summary>
        public virtual void SetSymbolicInfoWriteMode(int dwSymbolicInfoWriteMode)
        {
            string key = "SymbolicInfoWriteMode";
            SetValue(key, dwSymbolicInfoWriteMode);
        }

        public virtual void SetUnsavedStateFlag(bool bUnsavedStateFlag)
        {
            string key = "UnsavedStateFlag";
            SetValue(key, bUnsavedStateFlag);
        }
    }
}
