/*
 * Fills the inherited m_dataTable with built-in instructions from the hardware info service, for
 * autocomplete in the body being edited. Initialize loads that body by element id and turns its
 * function mode into a one-bit program flag through GetProgFlag. It rebuilds the rows only when
 * there is no table yet or the flag has changed. Entries are kept by flag bit, have function block
 * and program kinds removed for ST bodies and IST blocks, are ordered by instruction type and are
 * deduplicated by name. InvalidateData and AfterChangePlcType drop the table so that the next
 * Initialize rebuilds it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Project = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.Controller.Offline.AutoComplete.Managed
{
    internal class BuildinLibData : InstructionLabelData
    {
        private bool m_bDisposed;
        /// <summary>
        /// Static, so it is loaded once and shared by every instance; each row picks its icon by
        /// using the entry's POU kind as the index.
        /// </summary>
        private static List<System.Drawing.Icon> m_icons;
        /// <summary>
        /// Read only when a table already exists, so the first build never compares against it.
        /// </summary>
        private int m_prevProgFlag;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal BuildinLibData()
        {
            // Only the first instance finds the list null and loads the icons; later instances
            // reuse them.
            if (m_icons == null)
            {
                Assembly assembly = Assembly.GetExecutingAssembly();
                String sPath = this.GetType().Namespace + "._Image.";

                m_icons = new List<System.Drawing.Icon>();
                // Insertion order is the index lookup order at row creation, so these three
                // entries must stay in POU kind order.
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
        /// Create DataTable of IST file
        /// </summary>
        /// <param name="subType">Sub Type</param>
        /// <param name="initData">Element Id of IST file</param>
        public override void Initialize(object subType, object initData)
        {
            Project.IBody body = null;
            using (EntityProvider entityProvider = new EntityProvider())
            {
                // initData must be a boxed ulong, because unboxing any other type throws
                // InvalidCastException.
                ulong elementId = (ulong)initData;
                // The body is used later without a null check, so the element must implement
                // IBody.
                body = entityProvider.FindElement(elementId) as Project.IBody;
            }
            Int32 progFlag = this.GetProgFlag(body);
            if (m_dataTable == null)
            {
                m_dataTable = CreateDataTable();
            }
            else
            {
                // An unchanged flag means the existing rows still match this body, so the rebuild
                // is skipped.
                if (progFlag == this.m_prevProgFlag)
                {
                    return;
                }
                // Clear removes the rows but keeps the columns, so CreateDataTable is not needed
                // again.
                m_dataTable.Clear();
            }
            m_prevProgFlag = progFlag;
            IHWInfoProvider hwInfoProv;
            ServiceProvider provider = new ServiceProvider();
            provider.ProvideService<IHWInfoProvider>(out hwInfoProv);
            List<stBuildinInstructionData> list;
            hwInfoProv.GetBuildinInstructionData(out list);
            var excludePouKind = new HashSet<int>();
            if (Project.Types.StBody == body.Type ||
                Project.Types.IstBlock == body.Type)
            {
                excludePouKind.Add((int)POU_KIND.POU_FUNCTION_BLOCK);
                excludePouKind.Add((int)POU_KIND.POU_PROGRAM);
            }
            // An entry passes only if every bit of progFlag is set in its enable flags: with
            // progFlag 4, flags 6 give 6 & 4 = 4 and pass, while flags 3 give 0 and fail. OrderBy
            // is stable and Distinct keeps the first occurrence, so for a repeated name the lowest
            // instruction type wins.
            var q = list.Where(x => (progFlag == (x.iProgramEnableFlg & progFlag)) && !excludePouKind.Contains(x.iPouKind))
             .OrderBy(x => (x.iInstructionType))
             .Distinct(new NameComparer());
            foreach (var instructionData in q)
            {
                DataRow data = m_dataTable.NewRow();
                System.String returnValTypeValue = TypeConverter.ToString(instructionData.iReturnValueTypeId);
                // A void return is shown as the inherited InstructionDataType text instead of the
                // raw type name.
                if ("@VOID" == returnValTypeValue)
                {
                    returnValTypeValue = InstructionDataType;
                }
                // The POU kind must lie within 0–2, or the list indexer throws
                // ArgumentOutOfRangeException.
                data[0] = m_icons[instructionData.iPouKind];
                data[1] = instructionData.szInstructionName;
                data[2] = returnValTypeValue;
                data[3] = instructionData.szTitle;
                m_dataTable.Rows.Add(data);
            }
        }
        /// <summary>
        /// Transition is tested before action, so a body with both bits set gets the transition
        /// flag. For a language value n the result is bit n−1, so n = 3 gives 1 &lt;&lt; 2 = 4.
        /// </summary>
        private Int32 GetProgFlag(Project.IBody body)
        {
            UInt32 functino = body.FunctionMode;
            if (0 != (FunctionMode.SfcTransition & functino))
            {
                return 1 << (ProgramLanguageType.SFC_Tran_ST - 1);
            }
            if (0 != (FunctionMode.SfcAction & functino))
            {
                return 1 << (ProgramLanguageType.SFC_Step_ST - 1);
            }
            return 1 << (ProgramLanguageType.ST - 1);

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
            // Nulling the table makes the next Initialize take the create path, so it rebuilds
            // whatever the previous flag was.
            if (m_dataTable != null)
            {
                m_dataTable.Clear();
                m_dataTable = null;   // データを再構築させる
            }

            // Always reports success.
            return true;
        }
    }

    /// <summary>
    /// Two entries are equal when their instruction names match exactly (ordinal string
    /// comparison). GetHashCode calls a method on the name, so names must not be null.
    /// </summary>
    internal class NameComparer : IEqualityComparer<stBuildinInstructionData>
    {

        public bool Equals(stBuildinInstructionData arg1, stBuildinInstructionData arg2)
        {
            return arg1.szInstructionName == arg2.szInstructionName;
        }

        public int GetHashCode(stBuildinInstructionData arg)
        {
            return arg.szInstructionName.GetHashCode();

        }
    }
}
