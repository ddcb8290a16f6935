// The members of BinaryWatch whose bodies were native code: each keeps its value on the element in
// the project database (Entity.Native stand-in), under the name its Get/Set pair shares.
namespace Mileria.GXW3.Entity.Managed.BaseImpl.User.Functions.OnlineOperationDlg
{
    partial class BinaryWatch
    {
        public virtual void DeleteBinaryWatchData(string strDataName)
        {
            string key = "BinaryWatchData|" + strDataName;
            bool had = GetValue<object>(key, null) != null;
            SetValue(key, null);
        }

        public virtual int GetAllBinaryWatchData(ref global::Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.BinaryWatchInfoList stBinaryWatchEx)
        {
            string key = "AllBinaryWatchData";
            var result = GetValue(key + "#0", default(int));
            stBinaryWatchEx = GetValue(key + "#1", stBinaryWatchEx);
            return result;
        }
    }
}
