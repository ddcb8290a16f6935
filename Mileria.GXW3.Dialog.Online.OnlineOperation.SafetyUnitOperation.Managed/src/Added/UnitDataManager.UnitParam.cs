using System;
using System.Collections.Generic;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.SafetyUnitOperation.Managed
{
    /// <summary>
    /// The missing half of UnitDataManager: the unit parameters in their BIN (write data) form,
    /// which GetSafetyIOParamCRC walks for the safety I/O modules' CRCs. That image is made by the
    /// native parameter converter, which is not in the build (see README), so none is available:
    /// the SIL3 path then lists no units, as it does for a project without safety I/O modules.
    /// </summary>
    public partial class UnitDataManager
    {
        private bool GetUnitParamBinData(ref List<Byte> list)
        {
            list.Clear();
            return false;
        }
    }
}
