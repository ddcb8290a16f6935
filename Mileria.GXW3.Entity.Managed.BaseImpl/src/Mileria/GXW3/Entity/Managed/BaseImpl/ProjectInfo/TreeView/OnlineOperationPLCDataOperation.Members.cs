// The members of OnlineOperationPLCDataOperation whose bodies were native code: each keeps its value on the element in
// the project database (Entity.Native stand-in), under the name its Get/Set pair shares.
namespace Mileria.GXW3.Entity.Managed.BaseImpl.User.Functions.OnlineOperationDlg
{
    partial class OnlineOperationPLCDataOperation
    {
        /// <summary>
        /// Stores null under the plain CalcProfileData key, the same key SetCalcProfileData writes.
        /// </summary>
        public virtual void ClearCalcProfileData()
        {
            string key = "CalcProfileData";
            bool had = GetValue<object>(key, null) != null;
            SetValue(key, null);
        }

        /// <summary>
        /// Reads a key built from drive number and flag: drive 2 with false gives
        /// CalcProfileData|2|False. Returns true only when that key holds a non-null object, and
        /// calcProfileMgmtData is assigned in either case.
        /// </summary>
        public virtual bool GetCalcProfileData(int iDriveNo, bool bForCpuFlag, out global::Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.CalcProfileMgmtData calcProfileMgmtData)
        {
            string key = "CalcProfileData|" + iDriveNo + "|" + bForCpuFlag;
            calcProfileMgmtData = GetValue(key, default(global::Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.CalcProfileMgmtData));
            return GetValue<object>(key, null) != null;
        }

        /// <summary>
        /// Paths are kept per project id: id 5 uses MemCardPath|5, so each project keeps its own
        /// path.
        /// </summary>
        public virtual void GetMemCardPath(ulong stProjectID, out string szPath)
        {
            string key = "MemCardPath|" + stProjectID;
            szPath = GetValue(key, "");
        }

        /// <summary>
        /// Both outputs come from one key with #0 and #1 suffixes, in the order
        /// SetMemoryCapacityCalcResultDlgData writes them. Each is read on its own, so a stored
        /// display option says nothing about whether the card size was stored.
        /// </summary>
        public virtual void GetMemoryCapacityCalcResultDlgData(out int iDispOption, out ulong ulOfflineSDCardSize)
        {
            string key = "MemoryCapacityCalcResultDlgData";
            iDispOption = GetValue(key + "#0", default(int));
            ulOfflineSDCardSize = GetValue(key + "#1", default(ulong));
        }

        public virtual bool GetPLCProgressAutoClose()
        {
            string key = "PLCProgressAutoClose";
            var result = GetValue(key, default(bool));
            return result;
        }

        public virtual bool GetPLCReadNewRead()
        {
            string key = "PLCReadNewRead";
            var result = GetValue(key, default(bool));
            return result;
        }

        public virtual bool GetPLCReadingFlg()
        {
            string key = "PLCReadingFlg";
            var result = GetValue(key, default(bool));
            return result;
        }

        /// <summary>
        /// Copies at most the shorter of the two lengths into the caller's array. A stored array of
        /// 5 with p of 3 fills all of p. A stored array of 3 with p of 5 fills p[0] to p[2] and
        /// leaves p[3] and p[4] unchanged. With nothing stored, p is untouched; once something is
        /// stored, a null p throws.
        /// </summary>
        public virtual void GetPcReadWriteDispItemData(bool[] p)
        {
            var stored = GetValue<bool[]>("PcReadWriteDispItemData", null);
            if (stored != null) global::System.Array.Copy(stored, p, global::System.Math.Min(stored.Length, p.Length));
        }

        /// <summary>
        /// Same partial-copy rule as GetPcReadWriteDispItemData, for the display-set flags.
        /// </summary>
        public virtual void GetPcReadWriteDispSetData(bool[] p)
        {
            var stored = GetValue<bool[]>("PcReadWriteDispSetData", null);
            if (stored != null) global::System.Array.Copy(stored, p, global::System.Math.Min(stored.Length, p.Length));
        }

        /// <summary>
        /// Same partial-copy rule, for the favorite-set flags.
        /// </summary>
        public virtual void GetPcReadWriteFavoriteSetData(bool[] p)
        {
            var stored = GetValue<bool[]>("PcReadWriteFavoriteSetData", null);
            if (stored != null) global::System.Array.Copy(stored, p, global::System.Math.Min(stored.Length, p.Length));
        }

        /// <summary>
        /// Kept on this element under its own key, and this method makes no copy of what it reads.
        /// </summary>
        public virtual void GetPlcReadInformation(out global::Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.PcReadWriteItemDataList ReadWriteInfo)
        {
            string key = "PlcReadInformation";
            ReadWriteInfo = GetValue(key, default(global::Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.PcReadWriteItemDataList));
        }

        public virtual void GetPlcWriteInformation(out global::Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.PcReadWriteItemDataList ReadWriteInfo)
        {
            string key = "PlcWriteInformation";
            ReadWriteInfo = GetValue(key, default(global::Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.PcReadWriteItemDataList));
        }

        public virtual void GetReadingLeftCapacitySetData(out bool bReadLeftCapacity)
        {
            string key = "ReadingLeftCapacitySetData";
            bReadLeftCapacity = GetValue(key, default(bool));
        }

        /// <summary>
        /// Returns a new list copied from the stored one, so the caller can change list without
        /// touching the stored settings.
        /// </summary>
        public virtual void GetSafetyProgramSettingList(ref global::System.Collections.Generic.List<string> list)
        {
            string key = "SafetyProgramSettingList";
            list = new global::System.Collections.Generic.List<string>(GetValue(key, new global::System.Collections.Generic.List<string>()));
        }

        public virtual int GetSecurityVersionFromSourceInfo()
        {
            string key = "SecurityVersionFromSourceInfo";
            var result = GetValue(key, default(int));
            return result;
        }

        public virtual bool GetSimAllConvertLabelFlag()
        {
            string key = "SimAllConvertLabelFlag";
            var result = GetValue(key, default(bool));
            return result;
        }

        public virtual bool GetSimAutoWriteFlag()
        {
            string key = "SimAutoWriteFlag";
            var result = GetValue(key, default(bool));
            return result;
        }

        public virtual bool GetSimPLCWriteConvertAllFlag()
        {
            string key = "SimPLCWriteConvertAllFlag";
            var result = GetValue(key, default(bool));
            return result;
        }

        public virtual bool GetSimPLCWriteConvertAllHoldFlag()
        {
            string key = "SimPLCWriteConvertAllHoldFlag";
            var result = GetValue(key, default(bool));
            return result;
        }

        public virtual bool GetSimStartUpFlag()
        {
            string key = "SimStartUpFlag";
            var result = GetValue(key, default(bool));
            return result;
        }

        /// <summary>
        /// Stores under the plain CalcProfileData key, with no drive number or flag in it.
        /// </summary>
        public virtual void SetCalcProfileData(global::Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.CalcProfileMgmtData calcProfileMgmtData)
        {
            string key = "CalcProfileData";
            SetValue(key, calcProfileMgmtData);
        }

        /// <summary>
        /// Overwrites only the path for this project id; other projects' paths stay as they were.
        /// </summary>
        public virtual void SetMemCardPath(ulong stProjectID, string szPath)
        {
            string key = "MemCardPath|" + stProjectID;
            SetValue(key, szPath);
        }

        /// <summary>
        /// Writes the two values under #0 and #1 in separate calls and ignores both results, so one
        /// can be stored while the other is not.
        /// </summary>
        public virtual void SetMemoryCapacityCalcResultDlgData(int iDispOption, ulong ulOfflineSDCardSize)
        {
            string key = "MemoryCapacityCalcResultDlgData";
            bool ok0 = SetValue(key + "#0", iDispOption);
            bool ok1 = SetValue(key + "#1", ulOfflineSDCardSize);
        }

        public virtual void SetPLCProgressAutoClose(bool bPLCProgressAutoClose)
        {
            string key = "PLCProgressAutoClose";
            SetValue(key, bPLCProgressAutoClose);
        }

        public virtual void SetPLCReadNewRead(bool bNewRead)
        {
            string key = "PLCReadNewRead";
            SetValue(key, bNewRead);
        }

        /// <summary>
        /// Writes three values under PLCReadingFlg#0, #1 and #2: the reading flag, the execute flag
        /// and the last error. Each goes through its own SetValue call, and each result is dropped.
        /// </summary>
        public virtual void SetPLCReadingFlg(bool bPLCReadingFlg, bool bExecutePLCRead, uint ulLastError)
        {
            string key = "PLCReadingFlg";
            bool ok0 = SetValue(key + "#0", bPLCReadingFlg);
            bool ok1 = SetValue(key + "#1", bExecutePLCRead);
            bool ok2 = SetValue(key + "#2", ulLastError);
        }

        /// <summary>
        /// Stores a clone, so later changes the caller makes to p do not alter the stored flags. A
        /// null p throws NullReferenceException at Clone.
        /// </summary>
        public virtual void SetPcReadWriteDispItemData(bool[] p)
        {
            SetValue("PcReadWriteDispItemData", (bool[])p.Clone());
        }

        /// <summary>
        /// Clones p for the same reason as SetPcReadWriteDispItemData.
        /// </summary>
        public virtual void SetPcReadWriteDispSetData(bool[] p)
        {
            SetValue("PcReadWriteDispSetData", (bool[])p.Clone());
        }

        /// <summary>
        /// Clones p as the other flag-array setters do.
        /// </summary>
        public virtual void SetPcReadWriteFavoriteSetData(bool[] p)
        {
            SetValue("PcReadWriteFavoriteSetData", (bool[])p.Clone());
        }

        /// <summary>
        /// Stores the list object as given; this method takes no copy.
        /// </summary>
        public virtual void SetPlcReadInformation(global::Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.PcReadWriteItemDataList ReadWriteInfo)
        {
            string key = "PlcReadInformation";
            SetValue(key, ReadWriteInfo);
        }

        public virtual void SetPlcWriteInformation(global::Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.PcReadWriteItemDataList ReadWriteInfo)
        {
            string key = "PlcWriteInformation";
            SetValue(key, ReadWriteInfo);
        }

        public virtual void SetReadingLeftCapacitySetData(bool bReadLeftCapacity)
        {
            string key = "ReadingLeftCapacitySetData";
            SetValue(key, bReadLeftCapacity);
        }

        /// <summary>
        /// Stores a copy of the list, so later edits to the caller's list are not seen. A null list
        /// is stored as null.
        /// </summary>
        public virtual void SetSafetyProgramSettingList(global::System.Collections.Generic.List<string> list)
        {
            string key = "SafetyProgramSettingList";
            SetValue(key, list == null ? null : new global::System.Collections.Generic.List<string>(list));
        }

        public virtual void SetSecurityVersionFromSourceInfo(int iSecurityVersion)
        {
            string key = "SecurityVersionFromSourceInfo";
            SetValue(key, iSecurityVersion);
        }

        /// <summary>
        /// Each simulation flag has its own key, so setting one never changes another.
        /// </summary>
        public virtual void SetSimAllConvertLabelFlag(bool bSimAllConvertLabelFlag)
        {
            string key = "SimAllConvertLabelFlag";
            SetValue(key, bSimAllConvertLabelFlag);
        }

        public virtual void SetSimAutoWriteFlag(bool bSimAutoWriteFlag)
        {
            string key = "SimAutoWriteFlag";
            SetValue(key, bSimAutoWriteFlag);
        }

        /// <summary>
        /// The convert-all flag and its hold flag are separate keys, so setting one leaves the
        /// other as it was.
        /// </summary>
        public virtual void SetSimPLCWriteConvertAllFlag(bool bSimPLCWriteConvertAllFlag)
        {
            string key = "SimPLCWriteConvertAllFlag";
            SetValue(key, bSimPLCWriteConvertAllFlag);
        }

        public virtual void SetSimPLCWriteConvertAllHoldFlag(bool bSimPLCWriteConvertAllHoldFlag)
        {
            string key = "SimPLCWriteConvertAllHoldFlag";
            SetValue(key, bSimPLCWriteConvertAllHoldFlag);
        }

        public virtual void SetSimStartUpFlag(bool bSimStartUpFlag)
        {
            string key = "SimStartUpFlag";
            SetValue(key, bSimStartUpFlag);
        }
    }
}
