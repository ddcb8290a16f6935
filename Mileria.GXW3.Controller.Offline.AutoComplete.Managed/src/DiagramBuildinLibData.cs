/*
 * Abstract base that fills the inherited m_dataTable with built-in instructions for diagram
 * editors. Subclasses supply GetLanguage, which maps an element id to the program flag. Initialize
 * invalidates the table when that flag differs from the previous call, then builds rows only if
 * the table is null. Entries are filtered by flag bits, always drop program POUs, and are ordered
 * and deduplicated by name with NameComparer from BuildinLibData.cs. A void return becomes "FB"
 * for function blocks or InstructionDataType for functions.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.HardwareInfo.Managed;

namespace Mileria.GXW3.Controller.Offline.AutoComplete.Managed
{
    abstract internal class DiagramBuildinLibData : InstructionLabelData
    {
        protected bool m_bDisposed;
        /// <summary>
        /// A static field on this base, so a single icon list is shared by every subclass; it is
        /// separate from the list in BuildinLibData.
        /// </summary>
        protected static List<System.Drawing.Icon> m_icons;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal DiagramBuildinLibData()
        {
            if (m_icons == null)
            {
                Assembly assembly = Assembly.GetExecutingAssembly();
                String sPath = this.GetType().Namespace + "._Image.";

                m_icons = new List<System.Drawing.Icon>();
                m_icons.Add(new System.Drawing.Icon(assembly.GetManifestResourceStream(sPath + "PrgAcOrder.ico")));
                m_icons.Add(new System.Drawing.Icon(assembly.GetManifestResourceStream(sPath + "PrgAcFB.ico")));
                m_icons.Add(new System.Drawing.Icon(assembly.GetManifestResourceStream(sPath + "PrgAcFUN.ico")));
            }
        }

        /// <summary>
        /// Dispose処理
        /// </summary>
        /// <param name="disposing">TRUE:Dispose処理実施</param>
        protected override void Dispose(bool disposing)
        {
            if (!m_bDisposed)
            {
                m_bDisposed = true;
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Implementations return the flag that is matched bitwise against each entry's program
        /// enable flags in Initialize.
        /// </summary>
        protected abstract Int32 GetLanguage(UInt64 ElementId);

        /// <summary>
        /// Starts at −1 so that the first call, for any flag other than −1, runs InvalidateData and
        /// records the flag.
        /// </summary>
        private Int32 m_prevProgFlag = -1;

        /// <summary>
        /// Create DataTable of IST file
        /// </summary>
        /// <param name="subType">Sub Type</param>
        /// <param name="initData">Element Id of IST file</param>
        public override void Initialize(object subType, object initData)
        {
            Int32 progFlag = GetLanguage((UInt64)initData);
            var excludePouKind = new HashSet<System.Int32>();
            excludePouKind.Add((int)POU_KIND.POU_PROGRAM);

            // ラベル名で言語が切り替ったらデータはクリアする
            if (progFlag != m_prevProgFlag)
            {
                this.InvalidateData();
                m_prevProgFlag = progFlag;
            }

            // Reached with a table only when the flag is unchanged and nothing has invalidated the
            // table, so the current rows are kept.
            if (m_dataTable != null)
            {
                return;
            }

            m_dataTable = CreateDataTable();
            IHWInfoProvider hwInfoProv;
            ServiceProvider provider = new ServiceProvider();
            provider.ProvideService<IHWInfoProvider>(out hwInfoProv);
            List<stBuildinInstructionData> list;
            hwInfoProv.GetBuildinInstructionData(out list);

            // Same bit test as BuildinLibData: every bit of progFlag must be set in the entry's
            // enable flags. Stable ordering followed by Distinct keeps the lowest instruction type
            // for each name.
            var q = list.Where(x => (progFlag == (x.iProgramEnableFlg & progFlag)) && !excludePouKind.Contains(x.iPouKind))
                .OrderBy(x => (x.iInstructionType))
                .Distinct(new NameComparer());

            foreach (var instructionData in q)
            {
                DataRow data = m_dataTable.NewRow();
                System.String returnValTypeValue;
                returnValTypeValue = TypeConverter.ToString(instructionData.iReturnValueTypeId);
                if ("@VOID" == returnValTypeValue)
                {
                    // For other POU kinds the text stays "@VOID".
                    switch (instructionData.iPouKind)
                    {
                        case (int)POU_KIND.POU_FUNCTION_BLOCK:
                            returnValTypeValue = "FB";
                            break;
                        case (int)POU_KIND.POU_FUNCTION:
                            returnValTypeValue = InstructionDataType;
                            break;
                        default:
                            break;
                    }
                }
                // The POU kind indexes the three icons, so it must lie within 0–2.
                data[0] = m_icons[instructionData.iPouKind];
                data[1] = instructionData.szInstructionName;
                data[2] = returnValTypeValue;
                data[3] = instructionData.szTitle;
                m_dataTable.Rows.Add(data);
            }
        }

        /// <summary>
        /// Data clear
        /// </summary>
        public override void InvalidateData()
        {
            //Clear data
            if (m_dataTable != null)
            {
                m_dataTable.Clear();
                m_dataTable = null;   // データを再構築させる
            }
        }

        ///<summary>クリア処理を行う</summary>
        public override bool AfterChangePlcType()
        {
            if (m_dataTable != null)
            {
                m_dataTable.Clear();
                m_dataTable = null;   // データを再構築させる
            }

            // Always reports success after discarding the table.
            return true;
        }
    }
}
