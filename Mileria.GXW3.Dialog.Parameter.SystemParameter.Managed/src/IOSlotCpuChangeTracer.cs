/*
 * Keeps the CPU unit list taken from an I/O assignment item controller and lets callers find an
 * entry by XY number and rewrite its after-move XY number, own-CPU flag and slot number. The list
 * is fetched once, when the object is built. If no controller is given, the list stays null and
 * both methods return their not-found results.
 */
#region Using Directives

using System.Collections.Generic;
using System.Windows.Forms;

using C1.Win.C1FlexGrid;

using Mileria.GXW3.Utility.Managed.Parameter;

#endregion

namespace Mileria.GXW3.Dialog.Parameter.SystemParameter.Managed
{
    /// <summary>
    /// CPUのスロット変更履歴を追跡するクラス
    /// </summary>
    internal class IOSlotCpuChangeTracer
    {
        readonly List<ST_CPUUNIT_INFO> m_stCpuUnitList = null;  //<! CPUユニット管理リスト
        readonly IOAssignmentItemController m_ioItemCtrl = null;    //!< CPUの情報を維持するコントロール

        internal IOSlotCpuChangeTracer(IOAssignmentItemController ioItemController)
        {
            if (ioItemController != null)
            {
                m_ioItemCtrl = ioItemController;
                ioItemController.GetCpuInfoList(ref m_stCpuUnitList);
            }
        }

        internal int FindInCpuChangeList(uint dwTargetIoXYNumber)
        {
            if (m_stCpuUnitList == null)
            {
                return -1;
            }
            int iIndex = -1;
            int iCount = m_stCpuUnitList.Count;

            int i;
            for (i = 0; i < iCount; i++)
            {
                // A match on the after-move number wins over any before-move match. For entries
                // {before 5, after 7} and {before 7, after 5}, target 5 gives index 1.
                if (dwTargetIoXYNumber == m_stCpuUnitList[i].dwAfterXYNo)
                {
                    iIndex = i;
                    break;
                }
            }
            if (0 > iIndex)
            {
                for (i = 0; i < iCount; i++)
                {
                    if (dwTargetIoXYNumber == m_stCpuUnitList[i].dwBeforeXYNo)
                    {
                        iIndex = i;
                        break;
                    }
                }
            }
            return iIndex;
        }

        internal ST_CPUUNIT_INFO UpdateCpuChangeList(int iCpuIndex, uint dwAfterXYNo, bool bOwnCpu, uint dwSlotNo)
        {
            if (m_stCpuUnitList == null)
            {
                return null;
            }
            int iSize = m_stCpuUnitList.Count;
            if (iCpuIndex < 0 || iCpuIndex >= iSize)
            {
                return null;
            }

            // The return type can be null and its fields are assigned, so it is a reference type
            // and these assignments change the entry held in the list itself.
            ST_CPUUNIT_INFO cpuItem = m_stCpuUnitList[iCpuIndex];
            cpuItem.dwAfterXYNo = dwAfterXYNo;
            cpuItem.bOwnCpu = bOwnCpu;
            cpuItem.dwSlotNo = dwSlotNo;

            return cpuItem;
        }
    }
}
