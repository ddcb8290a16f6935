// The members of OnlineOperationDevMemRangeRW whose bodies were native code: each keeps its value on the element in
// the project database (Entity.Native stand-in), under the name its Get/Set pair shares.
namespace Mileria.GXW3.Entity.Managed.BaseImpl.User.Functions.OnlineOperationDlg
{
    partial class OnlineOperationDevMemRangeRW
    {
        /// <summary>
        /// Read and write information are kept under separate keys on this element, so setting one
        /// never changes the other. When nothing is stored, the out value is whatever GetValue
        /// yields for the default of PcReadWriteItemDataList.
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

        /// <summary>
        /// The list object is handed to SetValue as given and not copied here, unlike the array
        /// setters that clone their input.
        /// </summary>
        public virtual void SetPlcReadInformation(global::Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.PcReadWriteItemDataList ReadWriteInfo)
        {
            string key = "PlcReadInformation";
            SetValue(key, ReadWriteInfo);
        }

        /// <summary>
        /// Same as SetPlcReadInformation, but under the PlcWriteInformation key.
        /// </summary>
        public virtual void SetPlcWriteInformation(global::Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.PcReadWriteItemDataList ReadWriteInfo)
        {
            string key = "PlcWriteInformation";
            SetValue(key, ReadWriteInfo);
        }
    }
}
