using Mileria.GXW3.Resource.StringTable.Managed;
using CommonStringID = Mileria.GXW3.Resource.Common.StringID;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.SafetyDataCheck
{
    // The common IDs the message class reads through this assembly's StringID (not in the first
    // commit's StringID): the suite's common string IDs of the same names.
    partial class StringID
    {
        public const GXW3StringID IDS_COMMON_APPNAME = (GXW3StringID)CommonStringID.IDS_COMMON_APPNAME;
        public const GXW3StringID IDS_COMMON_MSG_EXCEPTION = (GXW3StringID)CommonStringID.IDS_COMMON_MSG_EXCEPTION;
        public const GXW3StringID IDS_COMMON_MEMORY_NOT_ENOUGH = (GXW3StringID)CommonStringID.IDS_COMMON_MEMORY_NOT_ENOUGH;
    }
}
