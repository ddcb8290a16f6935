/*
 * Works out and formats the execution interval of a fixed-scan interrupt row that follows the
 * network communication cycle. InitializeEntityAccessor connects the inherited accessor and a
 * second accessor bound to the first network master unit in the project. That connection must
 * succeed before GetTSNIntervalValue is called. GetTSNIntervalValue multiplies the master's base
 * cycle by a speed multiplier chosen from the program's network cycle mode and stores the result
 * with its display unit. GetIntervalText then scales that value and adds a unit suffix.
 */
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using System.Windows.Forms;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// Extends the program row, but replaces both interval initialisation and interval formatting
    /// with versions based on the network master's communication cycle.
    /// </summary>
    public class InterruptPriorityFixedScanComCycleItemInfo : InterruptPriorityFixedScanProgramItemInfo
    {
        /// <summary>
        /// Holds the connection to the network master unit's parameters, from which the
        /// communication cycle is read.
        /// </summary>
        protected EntityAccessor m_EntityAccessor_UnitParameter_NGNMaster;

        public InterruptPriorityFixedScanComCycleItemInfo(EventTransfer EventTransferInstance)
            : base(EventTransferInstance)
        {
            m_EntityAccessor_UnitParameter_NGNMaster = new EntityAccessor();
        }

        /// <summary>
        /// Unlike the program-row version, this connects only m_EntityAccessor and the master
        /// accessor, not the ProgramSettings accessor. It returns false when the folder is missing,
        /// no unit matches, or either connection fails.
        /// </summary>
        public override bool InitializeEntityAccessor(ulong llElementID, string szChildElementName)
        {
            if (!m_EntityAccessor.ConnectEntity(llElementID, szChildElementName))
                { return false; }// 結合情報のエンティティが見つからない場合

            // The using block disposes the provider on every return path, including the early
            // returns inside the loop.
            using (EntityProvider entityProvider = new EntityProvider())
            {
                IElement ePcUnitInfo = (IElement)entityProvider.FindFirstElement(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.PcUnitInformationFolder);
                if (ePcUnitInfo == null)
                {
                    return false;
                }
                // Only the first unit whose module kind is "RM2CPUNGN" is connected; if none is
                // found, initialisation fails.
                foreach (IElement target in ePcUnitInfo.FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.ParameterMELSECNETUnitInfo))
                {
                    IParameterInfo targetPrm = target as IParameterInfo;
                    if ("RM2CPUNGN" == targetPrm.GetModuleKindStr())    // マスタの場合処理をする
                    {
                        // The master accessor is bound to the unit element itself, with an empty
                        // child name.
                        if (!m_EntityAccessor_UnitParameter_NGNMaster.ConnectEntity(target.Id, ""))
                        {
                            return false;
                        }
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Both helper reads go through the master accessor, so InitializeEntityAccessor must have
        /// returned true first. A true result means both the base cycle and the multiplier were
        /// read.
        /// </summary>
        public bool GetTSNIntervalValue(ST_PARAM_PROGRAMSETTING stProgram)
        {
            // The display unit is taken from the program settings even when the cycle read below
            // fails and the interval is left unchanged.
            this.m_ExecutionCycleUnit = stProgram.stEventData.wInternalNetworkCycleUnit;
            double communicationCycleValue;
            int multiSpeedVlaue;

            if (GetCommunicationCycleSetting(out communicationCycleValue))
            {
                if (GetMultiSpeedSetting(stProgram, out multiSpeedVlaue))
                {
                    // Interval is the base cycle times the speed multiplier, e.g. base 2.0 at low
                    // speed with 32 times gives 64.0.
                    m_IntervalValue = (double)communicationCycleValue * (double)multiSpeedVlaue;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Unlike the base version, a zero interval in a known unit still produces text such as
        /// "0.0" plus the unit suffix, so the empty-text check in IsReadOnlyCol does not lock the
        /// row. ExecType is not checked either, unlike the program-row version.
        /// </summary>
        public override string GetIntervalText()
        {
            if (this.ItemLevel==0)
            { return string.Empty; }// ★ * 1


            string szConv = "";
            // In NS mode the value is scaled by 1000 for display; unknown units give an empty
            // string.
            switch (this.m_ExecutionCycleUnit)
            {         
                case WORD_PSEUDO_UNIT.TIMEUNIT_NS:
                    // For example, an interval of 2.5 becomes 2500, shown as "2500.0" with the NS
                    // suffix.
                    szConv = (this.m_IntervalValue * 1000).ToString("0.0", NumberFormat.DefaultInfo);
                    szConv += this.m_StringDispData_NS;
                    break;                
                case WORD_PSEUDO_UNIT.TIMEUNIT_MS:
                    // One decimal place rounds small values: an interval of 64 gives 0.064, shown
                    // as "0.1" with the ms suffix.
                    szConv = (this.m_IntervalValue / 1000).ToString("0.0", NumberFormat.DefaultInfo);
                    szConv += this.m_StringDispData_MS;
                    break;
                case WORD_PSEUDO_UNIT.TIMEUNIT_NONE:
                    // With three decimal places, the same interval of 64 shows as "0.064", still
                    // with the ms suffix.
                    szConv = (this.m_IntervalValue / 1000).ToString("0.000", NumberFormat.DefaultInfo);
                    szConv += this.m_StringDispData_MS;
                    break;
                default:
                    break;
            }
            return szConv;
        }

        /// <summary>
        /// The out value starts at 0.0 and stays there if any read fails. A false cycle mode
        /// selects the fixed system cycle, read as an unsigned integer; a true cycle mode selects
        /// the free setting, read as a time span.
        /// </summary>
        private bool GetCommunicationCycleSetting(out double communicationCycleValue)
        {
            bool bCommunication = false;
            uint commCycleValue = 0u;
            double commCycleLexibility = 0.0;
            communicationCycleValue = 0.0;

            // 周期設定・自由設定設定
            uint iRet = m_EntityAccessor_UnitParameter_NGNMaster.GetEditingValue_Boolean(NID.MNET_CommunicationCycle_CycleMode, ref bCommunication);
            // Any nonzero status from the accessor counts as a failed read.
            if (iRet != 0)
                { return false; }

            if (!bCommunication)
            {
                //周期設定なら
                iRet = m_EntityAccessor_UnitParameter_NGNMaster.GetEditingValue_UInteger(NID.MNET_CommunicationCycle_CycleSystem, ref commCycleValue);
                if (iRet != 0)
                {
                    return false;
                }
                // The fraction is kept, e.g. 250 becomes 2.5, as in the free setting below.
                communicationCycleValue = commCycleValue / 100.0;
            }
            else
            {
                //自由設定なら
                iRet = m_EntityAccessor_UnitParameter_NGNMaster.GetEditingValue_TimeSpan(NID.MNET_CommunicationCycle_CycleFree, ref commCycleLexibility);                
                if (iRet != 0)
                {
                    return false;
                }
                // For example, a free setting of 3.0 gives a base cycle of 0.03.
                communicationCycleValue = commCycleLexibility / 100.0;
            }
            return true;
        }

        /// <summary>
        /// Returns false only when a speed read fails or the low-speed selection is not recognised.
        /// A cycle mode that is none of normal, middle or low falls through and returns true with a
        /// multiplier of 1.
        /// </summary>
        private bool GetMultiSpeedSetting(ST_PARAM_PROGRAMSETTING stProgram, out int multiSpeedVlaue)
        {
            uint multiSpeed = 0;
            // Normal mode, and middle mode with any setting other than square, keep a multiplier
            // of 1.
            multiSpeedVlaue = 1;
            if (stProgram.stEventData.wInternalNetworkCycleMode == NGN_CYCLEMODE.ID_NGN_NORMAL)
            {
                return true;
            }

            // 中速設定
            if (stProgram.stEventData.wInternalNetworkCycleMode == NGN_CYCLEMODE.ID_NGN_MIDDLE)
            {
                // 中速設定値の取得
                uint iRet = m_EntityAccessor_UnitParameter_NGNMaster.GetEditingValue_UInteger(NID.MNET_CommunicationCycle_MultiMidSpeed, ref multiSpeed);
                if (iRet != 0) { return false; }

                // 通信速度　２乗
                if (multiSpeed == MULTISPEED_SELECT.MULTISPEED_SELECT_SQUARE)
                {
                    // In middle mode, the square selection is the only one that raises the
                    // multiplier, here to 4.
                    multiSpeedVlaue = 4;
                    return true;
                }
            }
            // 低速設定
            else if (stProgram.stEventData.wInternalNetworkCycleMode == NGN_CYCLEMODE.ID_NGN_LOW)
            {
                // 低速設定値の取得
                uint iRet = m_EntityAccessor_UnitParameter_NGNMaster.GetEditingValue_UInteger(NID.MNET_CommunicationCycle_MultiLowSpeed, ref multiSpeed);
                if (iRet != 0) { return false; }

                // Each recognised low-speed selection maps to a fixed multiplier: 16, 32, 64 or
                // 128.
                switch (multiSpeed)
                {
                    case MULTISPEED_SELECT.MULTISPEED_SELECT_QUADRUPLE:// ４乗
                        multiSpeedVlaue = 16;
                        break;
                    case MULTISPEED_SELECT.MULTISPEED_SELECT_MULTIPLE_32:// ３２倍
                        multiSpeedVlaue = 32;
                        break;
                    case MULTISPEED_SELECT.MULTISPEED_SELECT_MULTIPLE_64:// ６４倍
                        multiSpeedVlaue = 64;
                        break;
                    case MULTISPEED_SELECT.MULTISPEED_SELECT_MULTIPLE_128:// １２８倍
                        multiSpeedVlaue = 128;
                        break;
                    default:
                        // An unknown low-speed setting fails the whole calculation.
                        return false;
                }
            }
            return true;
        }
    }
}
