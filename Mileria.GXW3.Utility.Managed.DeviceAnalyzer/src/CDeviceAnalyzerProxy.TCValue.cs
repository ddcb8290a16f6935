// The offline timer/counter set values of CDeviceAnalyzerProxy that the device/buffer memory monitor
// (031) reads. They come from the native analysis of a program's compiled body, which is not rebuilt
// here (a plain stand-in): no program has analysed set values, so the list is empty.
using System.Collections.Generic;

namespace Mileria.GXW3.Utility.Managed.DeviceAnalyzer
{
    public partial class CDeviceAnalyzerProxy
    {
        /// <summary>Each timer/counter of the program and its set value (a constant or a device).</summary>
        public void GetOfflineTCValue(ulong ulProgramId, out STPOUTCVALUELIST tcValues)
        {
            tcValues = new STPOUTCVALUELIST { stPouTcValueList = new List<STPOUTCVALUE>() };
        }
    }
}
