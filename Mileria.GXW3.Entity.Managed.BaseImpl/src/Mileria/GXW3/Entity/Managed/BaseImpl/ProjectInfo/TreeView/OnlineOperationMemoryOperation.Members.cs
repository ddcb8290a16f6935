// The members of OnlineOperationMemoryOperation whose bodies were native code: each keeps its value on the element in
// the project database (Entity.Native stand-in), under the name its Get/Set pair shares.
namespace Mileria.GXW3.Entity.Managed.BaseImpl.User.Functions.OnlineOperationDlg
{
    partial class OnlineOperationMemoryOperation
    {
        /// <summary>
        /// The flag becomes part of the key through bool's text form, so true clears
        /// LabelValueInfoTable|True and false clears LabelValueInfoTable|False. The entry is
        /// cleared by storing null.
        /// </summary>
        public virtual void ClearLabelValueInfoTable(bool bForCpuFlag)
        {
            string key = "LabelValueInfoTable|" + bForCpuFlag;
            bool had = GetValue<object>(key, null) != null;
            SetValue(key, null);
        }

        public virtual void ClearLabelXmlInfoData()
        {
            string key = "LabelXmlInfoData";
            bool had = GetValue<object>(key, null) != null;
            SetValue(key, null);
        }

        /// <summary>
        /// Global and local label value lists are stored apart, each once per flag value, e.g.
        /// GlobelLabelValueInfo|True and GlobelLabelValueInfo|False, so the two flag values never
        /// overwrite each other.
        /// </summary>
        public virtual void GetGlobelLabelValueInfo(bool bForCpuFlag, out global::Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.LabelValueInfoList vecGlobelLabelValueInfo)
        {
            string key = "GlobelLabelValueInfo|" + bForCpuFlag;
            vecGlobelLabelValueInfo = GetValue(key, default(global::Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.LabelValueInfoList));
        }

        /// <summary>
        /// Status and XML path use the same per-flag keying, so a status set with true is not seen
        /// by a read with false.
        /// </summary>
        public virtual void GetLabelValueInfoStatus(bool bForCpuFlag, out uint wReturnStatus)
        {
            string key = "LabelValueInfoStatus|" + bForCpuFlag;
            wReturnStatus = GetValue(key, default(uint));
        }

        public virtual void GetLabelValueInfoXmlPath(bool bForCpuFlag, out string strLabelValueXmlPath)
        {
            string key = "LabelValueInfoXmlPath|" + bForCpuFlag;
            strLabelValueXmlPath = GetValue(key, "");
        }

        /// <summary>
        /// Not keyed by a flag: one LabelXmlInfo is shared, and ClearLabelXmlInfoData resets it by
        /// storing null.
        /// </summary>
        public virtual void GetLabelXmlInfoData(out global::Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.LabelXmlInfo LabelXmlData)
        {
            string key = "LabelXmlInfoData";
            LabelXmlData = GetValue(key, default(global::Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.LabelXmlInfo));
        }

        public virtual void GetLocalLabelValueInfo(bool bForCpuFlag, out global::Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.LabelValueInfoList vecLocalLabelValueInfo)
        {
            string key = "LocalLabelValueInfo|" + bForCpuFlag;
            vecLocalLabelValueInfo = GetValue(key, default(global::Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.LabelValueInfoList));
        }

        public virtual void SetGlobelLabelValueInfo(bool bForCpuFlag, global::Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.LabelValueInfoList vecGlobelLabelValueInfo)
        {
            string key = "GlobelLabelValueInfo|" + bForCpuFlag;
            SetValue(key, vecGlobelLabelValueInfo);
        }

        public virtual void SetLabelValueInfoStatus(bool bForCpuFlag, uint wReturnStatus)
        {
            string key = "LabelValueInfoStatus|" + bForCpuFlag;
            SetValue(key, wReturnStatus);
        }

        public virtual void SetLabelValueInfoXmlPath(bool bForCpuFlag, string strLabelValueXmlPath)
        {
            string key = "LabelValueInfoXmlPath|" + bForCpuFlag;
            SetValue(key, strLabelValueXmlPath);
        }

        /// <summary>
        /// The argument is taken by ref but is neither reassigned nor read back; it is stored as
        /// passed.
        /// </summary>
        public virtual void SetLabelXmlInfoData(ref global::Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.LabelXmlInfo LabelXmlData)
        {
            SetValue("LabelXmlInfoData", LabelXmlData);
        }

        /// <summary>
        /// Writes the list for one flag value only. The list for the other flag value and both
        /// global lists are left alone.
        /// </summary>
        public virtual void SetLocalLabelValueInfo(bool bForCpuFlag, global::Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.LabelValueInfoList vecLocalLabelValueInfo)
        {
            string key = "LocalLabelValueInfo|" + bForCpuFlag;
            SetValue(key, vecLocalLabelValueInfo);
        }
    }
}
