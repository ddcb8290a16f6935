/*
 * Lists the built-in instructions from the hardware-info service as completion rows for the
 * element being edited. Initialize rebuilds the table only when the element id changes or
 * InvalidateData or AfterChangePlcType has dropped the table. For a ladder body it picks one
 * language flag from the POU's safety and SFC modes and hides functions and function blocks. Each
 * matching instruction gets a row, preceded by a pulse-name row when it has a pulse form. Icons
 * load once into a static list, indexed by POU kind.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Utility.Managed.StaticConverter.DataType;

namespace Mileria.GXW3.Controller.Offline.AutoComplete.Managed
{
    internal class LDBuildinLibData : InstructionLabelData
    {
        bool m_bDisposed = false;

        /// <summary>
        /// Load order must match PouKind: index 0 for an instruction, 1 for an FB, 2 for a
        /// function, because rows pick their icon by x.iPouKind.
        /// </summary>
        void CreateIcons()
        {
            if (m_icons != null)
            {
                return;
            }

            Assembly exeAssembly = Assembly.GetExecutingAssembly();
            string nameSpace = this.GetType().Namespace + "._Image.";
            m_icons = new List<Icon>();

            m_icons.Add(new Icon(exeAssembly.GetManifestResourceStream(nameSpace + "PrgAcOrder.ico")));
            m_icons.Add(new Icon(exeAssembly.GetManifestResourceStream(nameSpace + "PrgAcFB.ico")));
            m_icons.Add(new Icon(exeAssembly.GetManifestResourceStream(nameSpace + "PrgAcFUN.ico")));

        }

        internal LDBuildinLibData()
        {
            CreateIcons();
        }

        protected override void Dispose(bool disposing)
        {
            if (m_bDisposed == false)
            {
                m_bDisposed = true;
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Shared across instances; once set, CreateIcons does not reload it.
        /// </summary>
        private static List<Icon> m_icons = null;

        /// <summary>
        /// Element id the current table was built for; a repeat call with this id keeps the table.
        /// </summary>
        ulong ElementId;
        public override void Initialize(object subType, object initData)
        {
            // initData must be a boxed ulong, because the unboxing cast fails for any other type.
            ulong thisEleId = (ulong)initData;
            if (null != m_dataTable && thisEleId == this.ElementId)
            {
                return;
            }
            // A fresh table replaces the previous one rather than clearing it.
            m_dataTable = CreateDataTable();
            this.ElementId = thisEleId;
            IHWInfoProvider IHWInfo = null;
            Mileria.GXW3.ServiceBus.Managed.ServiceProvider ServiceProvider = new ServiceProvider();
            ServiceProvider.ProvideService<IHWInfoProvider>(out IHWInfo);

            List<stBuildinInstructionData> instList;
            IHWInfo.GetBuildinInstructionData(out instList);

            IElement element = null;

            using (EntityProvider ep = new EntityProvider())
            {
                element = ep.FindElement(thisEleId);

            }
            // progFlag 0 means no language filter, because 0 == (flag & 0) holds for every
            // instruction. Outside a ladder body, instructions of every kind are therefore listed.
            int progFlag = 0;
            HashSet<int> excludePouKind = new HashSet<int>();

            if (element != null &&
                Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.LdBody == element.Type)
            {
                progFlag = InstructionLabelData.LDLanguage;

                uint ldMode = this.GetPOUSafetyNormalMode(thisEleId);

                // Later checks override earlier ones: an SFC step wins over a transition, either
                // wins over Safety, and Safety wins over plain LD.
                if ((Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.FunctionMode.Safety & ldMode) != 0)
                {
                    progFlag = LDLanguage_Safety;
                }

                bool bStep = false;
                bool bTran = false;

                GetSfcZoomMode(thisEleId, out bStep, out bTran);

                if (bStep == true)
                {
                    progFlag = LDLanguage_Step;
                }
                else
                {
                    if (bTran == true)
                    {
                        progFlag = LDLanguage_Tran;
                    }
                }

                excludePouKind.Add(InstructionLabelData.PouKind.Function);
                excludePouKind.Add(InstructionLabelData.PouKind.Fb);
            }
            // An instruction matches when its flag holds every progFlag bit. With progFlag 0x04, a
            // flag of 0x05 passes (0x05 & 0x04 = 0x04), while 0x01 fails.
            foreach (stBuildinInstructionData x in instList.Where(x => progFlag == (x.iProgramEnableFlg & progFlag)
                                                    && excludePouKind.Contains(x.iPouKind) == false))
            {
                // The pulse variant's name comes from CreateInstructionNameWithPulse, and its row
                // is added ahead of the plain row with the same type and title.
                if (x.bPulse == true)
                {
                    string sDisplayName = x.szInstructionName;
                    IHWInfo.CreateInstructionNameWithPulse(ref sDisplayName);

                    DataRow pulseRow = m_dataTable.NewRow();

                    pulseRow[0] = m_icons[x.iPouKind];
                    pulseRow[1] = sDisplayName;
                    string ReturnTypeName = TypeConverter.ToString(x.iReturnValueTypeId);
                    // The converter's "@VOID" is shown as "VOID".
                    if (ReturnTypeName == "@VOID")
                    {
                        ReturnTypeName = InstructionDataType;
                    }
                    pulseRow[2] = ReturnTypeName;
                    pulseRow[3] = x.szTitle;

                    m_dataTable.Rows.Add(pulseRow);
                }

                DataRow row = m_dataTable.NewRow();

                row[0] = m_icons[x.iPouKind];
                row[1] = x.szInstructionName;
                string ReturnTypeName2 = TypeConverter.ToString(x.iReturnValueTypeId);
                if (ReturnTypeName2 == "@VOID")
                {
                    ReturnTypeName2 = InstructionDataType;
                }
                row[2] = ReturnTypeName2;
                row[3] = x.szTitle;

                m_dataTable.Rows.Add(row);
            }
        }

        /// <summary>
        /// Dropping the table makes the next Initialize rebuild, even for the same element id.
        /// </summary>
        public override void InvalidateData()
        {
            if (m_dataTable != null)
            {
                m_dataTable.Clear();
                m_dataTable = null;
            }
        }

        /// <summary>
        /// Also drops the table, so the next Initialize reads the instruction list from the
        /// hardware-info service again.
        /// </summary>
        public override bool AfterChangePlcType()
        {
            if (m_dataTable != null)
            {
                m_dataTable.Clear();
                m_dataTable = null;
            }
            return true;
        }

        /// <summary>
        /// Forwards to the base overload, passing false for its third argument.
        /// </summary>
        public override void Merge(DataTable destinationDataTable, DataTable sourceDataTable, string Filter, bool bShowAllData, bool bIsAutoCompleteVisibleComment, HashSet<String> names)
        {
            base.Merge(destinationDataTable, sourceDataTable, false, Filter, bShowAllData, bIsAutoCompleteVisibleComment, names);
        }
    };
}
