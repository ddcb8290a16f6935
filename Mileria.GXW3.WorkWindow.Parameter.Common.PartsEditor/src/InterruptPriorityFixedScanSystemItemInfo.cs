/*
 * Specializes the interrupt-priority row for the system-side interrupt whose interval follows the
 * synchronization settings. A second accessor is connected to the "SynchroSettings" child of the
 * project's parameter system folder. GetSynchroUnitSetting derives the interval from that
 * accessor: a fixed value when synchronization is off or unreadable, otherwise a cycle-mode choice
 * between a table lookup and a free setting.
 */
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    public class InterruptPriorityFixedScanSystemItemInfo : InterruptPriorityFixedScanItemInfo
    {
        /// <summary>
        /// Connected only by this class's InitializeEntityAccessor, which the base class's callers
        /// do not reach because that method hides rather than overrides.
        /// </summary>
        protected EntityAccessor m_EntityAccessor_SystemParameter_Sync;
        /// <summary>子要素名</summary>
        private const string CHILDELEMENT_SYNCHROSETTING = "SynchroSettings";

        public InterruptPriorityFixedScanSystemItemInfo(EventTransfer EventTransferInstance)
            : base(EventTransferInstance)
        {
            m_EntityAccessor_SystemParameter_Sync = new EntityAccessor();
        }

        public bool InitializeEntityAccessor(ulong llElementID, string szChildElementName)
        {
            if (!m_EntityAccessor.ConnectEntity(llElementID, szChildElementName))
                { return false; }// 結合情報のエンティティが見つからない場合

            ulong parameterFolderElementId = 0;
            using (EntityProvider entityProvider = new EntityProvider())
            {
                // Looks up the parameter system folder from the "Project" root; the provider is
                // disposed right after the ID is read.
                parameterFolderElementId = ((IElement)entityProvider.FindRoot("Project")).FindFirstDescendant(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.ParameterSystemFolder).Id;
            }
            if (!m_EntityAccessor_SystemParameter_Sync.ConnectEntity(parameterFolderElementId, CHILDELEMENT_SYNCHROSETTING))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads through the given accessor, but the validity flag is still checked through the
        /// base accessor.
        /// </summary>
        public virtual void GetInterruptSetting(uint NodeID, EntityAccessor entityAccessor)
        {
            GetEditingValue_IntervalTimeSpan(NodeID, entityAccessor);
        }

        public void GetSynchroUnitSetting()
        {
            // Reset first, so a failed cycle-mode read leaves a zero interval, which the base
            // interval text shows as empty.
            m_IntervalValue = 0.0;
            m_IntervalUnit = WORD_PSEUDO_UNIT.TIMEUNIT_MS;

            bool Validity = false;
            uint Status = m_EntityAccessor_SystemParameter_Sync.GetEditingValue_Boolean(NID.Synchro_Unit_Setting_Validity, ref Validity);
            // A failed read and a false flag are both handled as the asynchronous case, giving
            // 500.
            if ((0 != Status) || (false == Validity))
            {
                // 非同期指定の場合は 500ms固定
                m_IntervalValue = 0.5 * 1000;
                return;
            }

            uint cycleMode = 0;
            Status = m_EntityAccessor_SystemParameter_Sync.GetEditingValue_UInteger(NID.Synchro_CycleMode, ref cycleMode);
            if (0 == Status)
            {
                //周期設定
                if (1 == cycleMode)
                {
                    this.GetEditingValue_IntervalUInteger(NID.Synchro_CycleSystem, m_EntityAccessor_SystemParameter_Sync);
                }
                //自由設定
                else
                {
                    this.GetInterruptSetting(NID.Synchro_CycleFree, m_EntityAccessor_SystemParameter_Sync);
                    // 周期設定値に合わせる為に10倍を掛ける（自由設定値の単位が 100us単位なので、1000us単位に）
                    m_IntervalValue *= 10;
                }
            }
        }
    }
}
