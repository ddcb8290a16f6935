using System.Collections.Generic;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.Controller.Comparison.Managed.Comparers.FBD
{
    public partial class FBDDataComparer
    {
        /// <summary>
        /// Removes the code generated around a program of the extended process feature: the POU
        /// header from the first body in execute order (the fixed-scan header for a fixed-scan
        /// program, the normal one for a scan program) and, for a fixed-scan program, the footer
        /// from the last body.
        /// </summary>
        private void RemoveProcessSystemCode<T>(int executeType, IDiagramData diagramData, bool isTopSystemTrue,
                                                bool islastSystemTrue, ref List<T> targetList)
        {
            bool fixedScan = ExecuteType.FixedScan == executeType;
            if (IsExecuteOrderFirst(diagramData))
            {
                RemoveProcessSystemCodeForPouHeader(fixedScan ? removeCodeForIntervalPouHeader : removeCodeForNormalPouHeader,
                                                    isTopSystemTrue, ref targetList);
            }
            if (fixedScan && IsExecuteOrderLast(diagramData))
            {
                RemoveProcessSystemCodeForPouFooter(removeCodeForIntervalPouFooter, islastSystemTrue, ref targetList);
            }
        }
    }
}
