/*
 * Holds a PouDef together with two int-to-bool maps, one for input arguments and one for output
 * arguments. The constructor stores the given references directly, and all three properties remain
 * settable afterwards.
 */
using System.Collections.Generic;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Grid;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.Common
{
    internal class PouChangeInfomation
    {
        internal PouDef PouBlockDefine { get; set; }
        internal Dictionary<int, bool> InputArgInfo { get; set; }
        internal Dictionary<int, bool> OutputArgInfo { get; set; }

        internal PouChangeInfomation(PouDef pouDefine, Dictionary<int,bool> inputArgInfo, Dictionary<int,bool> outputArgInfo)
        {
            this.PouBlockDefine = pouDefine;
            this.InputArgInfo = inputArgInfo;
            this.OutputArgInfo = outputArgInfo;
        }
    }
}
