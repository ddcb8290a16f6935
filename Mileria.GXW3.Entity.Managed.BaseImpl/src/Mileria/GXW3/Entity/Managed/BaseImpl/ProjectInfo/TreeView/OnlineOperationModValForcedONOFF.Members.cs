// The members of OnlineOperationModValForcedONOFF whose bodies were native code: each keeps its value on the element in
// the project database (Entity.Native stand-in), under the name its Get/Set pair shares.
namespace Mileria.GXW3.Entity.Managed.BaseImpl.User.Functions.OnlineOperationDlg
{
    partial class OnlineOperationModValForcedONOFF
    {
        public virtual void LoadHistoryListForcedONOFF(ulong stProjectID, out global::System.Collections.Generic.List<string> lstHistoryList)
        {
            lstHistoryList = new global::System.Collections.Generic.List<string>(GetValue("HistoryListForcedONOFF|" + stProjectID, new global::System.Collections.Generic.List<string>()));
        }

        public virtual void SaveHistoryListForcedONOFF(ulong stProjectID, global::System.Collections.Generic.List<string> lstHistoryList)
        {
            SetValue("HistoryListForcedONOFF|" + stProjectID, new global::System.Collections.Generic.List<string>(lstHistoryList));
        }
    }
}
