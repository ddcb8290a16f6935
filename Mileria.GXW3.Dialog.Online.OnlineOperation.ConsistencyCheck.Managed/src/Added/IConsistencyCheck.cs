// Written from ConsistencyCheck, the dialog plug-in that implements it: the add-on function
// version check that the PLC read/write operations run for a unit before they transfer.
using System;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.ConsistencyCheck.Managed
{
    public interface IConsistencyCheck
    {
        void SetParameter(UInt32 uiUnitType, string szUnitName, Int64 lFunctionID, Int64 lSubFunctionID);

        int DoConsistencyCheckOnWrite();

        int DoConsistencyCheckOnRead();

        bool IsInconsistent();
    }
}
