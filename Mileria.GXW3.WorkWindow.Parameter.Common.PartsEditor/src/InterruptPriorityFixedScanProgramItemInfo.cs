/*
 * Specializes the interrupt-priority row for interrupts tied to a program. A second accessor is
 * connected to the "ProgramSettings" child. The interval comes from program settings passed in by
 * the caller instead of the entity, and it is shown only for normal fixed-cycle programs.
 * RegistEditValue is turned into a no-op, so these rows never write the interrupt-priority list.
 */
using System;
using System.Collections.Generic;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using System.Windows.Forms;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    public class InterruptPriorityFixedScanProgramItemInfo : InterruptPriorityFixedScanItemInfo
    {
        /// <summary>
        /// Connected to the "ProgramSettings" child by InitializeEntityAccessor; unusable until
        /// then.
        /// </summary>
        protected EntityAccessor m_EntityAccessor_PrgSetting;
        
        /// <summary>子要素名</summary>
        private const string CHILDELEMENT_PRGSETTING = "ProgramSettings";
        public InterruptPriorityFixedScanProgramItemInfo(EventTransfer EventTransferInstance)
            : base(EventTransferInstance)
        {
            m_EntityAccessor_PrgSetting = new EntityAccessor();
        }
        /// <summary>子要素名の取得、設定、内部値</summary>
        public override string ChildElementName
        {
            get { return CHILDELEMENT_PRGSETTING; }
        }

        #region Initialize_Extra

        /// <summary>
        /// The base method is not virtual, so this one hides it and runs only when called through
        /// this type or a derived type. Both connections must succeed, and the second always uses
        /// "ProgramSettings" whatever name is passed.
        /// </summary>
        public virtual bool InitializeEntityAccessor(ulong llElementID, string szChildElementName)
        {
            if (!m_EntityAccessor.ConnectEntity(llElementID, szChildElementName))
                { return false; }// 結合情報のエンティティが見つからない場合

            if (!m_EntityAccessor_PrgSetting.ConnectEntity(llElementID, CHILDELEMENT_PRGSETTING))
            {
                return false;
            }

            return true;
        }
        #endregion
        #region Editor 共通の Interface-Function 集

        /// <summary>編集値を登録する</summary>
        public override bool RegistEditValue()
        {
            // Always succeeds without reading or writing, so edits on these rows are never merged
            // into the stored interrupt-priority list.
            return true;
        }

        /// <summary>プログラム設定の周期時間を取得し、画面表示用文字列を取得。 ''20101124_3''</summary>
        public void GetProgramSettingInterval(ST_PARAM_PROGRAMSETTING stProgram)
        {
            // The unit is stored even when it is neither ms nor s; in that case the previous
            // interval value is kept.
            this.m_IntervalUnit = stProgram.wFixedCycleUnit;
            switch (this.m_IntervalUnit)
            {
                case WORD_PSEUDO_UNIT.TIMEUNIT_MS:
                    // Scales to the same base as the display: 10 ms gives 10000, which
                    // GetIntervalText shows as "10.0" ms.
                    this.m_IntervalValue = stProgram.dbFixedCycle * 1000;
                    break;
                case WORD_PSEUDO_UNIT.TIMEUNIT_S:
                    // 2 s gives 2000000, which GetIntervalText shows as "2" followed by the s
                    // text.
                    this.m_IntervalValue = stProgram.dbFixedCycle * 1000 * 1000;
                    break;
                default:
                    break;
            }
        }
        /// <summary>ネット周期に合わせて同期を設定する</summary>
        public void GetNetComCycleSyncSetting(ST_PARAM_PROGRAMSETTING stProgram)
        {
            // Only m_ExecutionCycleUnit changes here; m_IntervalUnit, which GetIntervalText
            // switches on, keeps its earlier value.
            this.m_ExecutionCycleUnit = stProgram.stEventData.wInternalNetworkCycleUnit;
            switch (this.m_ExecutionCycleUnit)
            {
                case WORD_PSEUDO_UNIT.TIMEUNIT_NS:
                    // For example 500000 in this unit gives 500; an unlisted unit leaves the
                    // interval unchanged.
                    this.m_IntervalValue = stProgram.stEventData.dwInternalNetworkCycle / 1000d;
                    break;
                case WORD_PSEUDO_UNIT.TIMEUNIT_MS:
                    this.m_IntervalValue = stProgram.stEventData.dwInternalNetworkCycle * 10;
                    break;
                case WORD_PSEUDO_UNIT.TIMEUNIT_NONE:
                    this.m_IntervalValue = 0;
                    break;
                default:
                    break;
            }
        }
        

        /// <summary>画面表示用文字列取得（Ii の実行周期 ７列目セル）</summary>
        public override string GetIntervalText()
        {
            // Level-0 rows show nothing.
            if (this.ItemLevel==0)
            { return string.Empty; }// ★ * 1

            String szConv = "";
            // Other execution types always show an empty interval, which makes the row read-only
            // through IsReadOnlyCol.
            if (ExecType == WORD.PROGRAM_FIXED_CYCLE_EVENT_NORMAL)// 周期実行
            {
                switch (this.m_IntervalUnit)
                {
                    case WORD_PSEUDO_UNIT.TIMEUNIT_MS:
                        // Unlike the base, there is no zero check here, so a zero interval in ms
                        // shows "0.0" with the ms text.
                        szConv = (this.m_IntervalValue / 1000).ToString("0.0", NumberFormat.DefaultInfo);
                        szConv += this.m_StringDispData_MS;
                        break;
                    case WORD_PSEUDO_UNIT.TIMEUNIT_S:
                        szConv = (this.m_IntervalValue / 1000 / 1000).ToString(NumberFormat.DefaultInfo);
                        szConv += this.m_StringDispData_S;
                        break;
                    default:
                        break;
                }
            }
            return szConv;
        }
        /// <summary>
        /// An overload, not an override: it fires on the interrupt-priority node without the
        /// registration check the base method performs.
        /// </summary>
        public void NotifyChange(Dictionary<string, uint> PriorityFixedScanDic)
        {
            ParamEventArgs EventArgs = new ParamEventArgs();
            EventArgs.iParam1 = 4;// 固定周期割込みプログラム名の値更新
            EventArgs.Object = PriorityFixedScanDic;

            m_EventTransferInstance.FireNotify(m_EntityAccessor.ConnectElementID, NID.PCSys_PInterruptPriority_Setting, EventArgs);
        }
        #endregion
    }
}
