/*
 * Base for instruction completion sources. It defines the table layout, the flag and kind
 * constants, and helpers that read the safety/normal and SFC modes of the edited element's POU.
 * Initialize only empties the table and records an optional row filter, leaving the filling to
 * subclasses. GetData applies the filter, sorts according to the project's comment-display option
 * and returns a copy. Subclasses call GetPOUSafetyNormalMode and GetSfcZoomMode to choose which
 * instructions apply to the body being edited.
 */
using System;
using System.Data;
using System.Linq;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Controller.Offline.AutoComplete.Managed
{
    internal class InstructionLabelData : AutoCompleteData
    {
        // Program Language Flag
        protected const int LDLanguage = 0x01;
        /// <summary>
        /// LDLanguage_Safety is 32, that is 0x20; LDBuildinLibData picks one of these bits per body
        /// and matches it against each instruction's program-enable flag.
        /// </summary>
        protected const int LDLanguage_Safety = 32;

        protected const int LDLanguage_Step = 0x04;
        protected const int LDLanguage_Tran = 0x08;

        protected const string InstructionDataType = "VOID";

        /// <summary>
        /// Four columns titled by these string IDs; subclasses fill the values by index 0 to 3 in
        /// the same order.
        /// </summary>
        protected DataTable CreateDataTable()
        {
            GXW3StringID[] stringIDs = new GXW3StringID[]
                {
                    GXW3StringID.ID_GXW3_REFDATA_MAIN_COL3_ICON,
                    GXW3StringID.ID_GXW3_REFDATA_MAIN_COL3_SYMBOL,
                    GXW3StringID.ID_GXW3_REFDATA_MAIN_COL2_NAME,
                    GXW3StringID.ID_GXW3_REFDATA_MAIN_COL3_CAPTION,
                };
            return CreateDataTable(stringIDs);
        }

        /// <summary>
        /// These values double as indices into LDBuildinLibData's icon list: 0 for an instruction,
        /// 1 for an FB, 2 for a function.
        /// </summary>
        protected struct PouKind
        {
            internal const int Instruction = 0;
            internal const int Fb = 1;
            internal const int Function = 2;
        };

        protected struct InstructionKind
        {
            internal const int ProductDBInst = 0;
            internal const int SLib = 1;
            internal const int MLib = 2;
        };

        public override void Initialize(object subType, object initData)
        {
            if (m_dataTable == null)
            {
                m_dataTable = CreateDataTable();
            }
            else
            {
                m_dataTable.Clear();
            }

            // A filter is kept only when initData is an AutoCompleteDataFilter; any other value
            // clears a filter left from an earlier call.
            if (null != initData && initData is AutoCompleteDataFilter)
            {
                m_DataFilter = initData as AutoCompleteDataFilter;
            }
            else
            {
                m_DataFilter = null;
            }
        }

        private AutoCompleteDataFilter m_DataFilter;

        public override object GetData()
        {
            EnumerableRowCollection<DataRow> result = m_dataTable.AsEnumerable();

            if (null != m_DataFilter)
            {
                result = m_DataFilter(result);
            }
            bool blnEnableCommentDisplay = false;
            using (EntityProvider provider = new EntityProvider())
            {
                IRoot root = provider.FindRoot("Project");
                Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.ICommonOption option = root.FindFirstDescendant(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.Types.CommonOption) as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.ICommonOption;
                if (null != option)
                {
                    blnEnableCommentDisplay = option["AutoCompleteVisibleComment"];
                }
            }
            // With comment display on, rows sort first by the low three bits of column 4, which
            // must hold a ushort, and then by name. For example, values 9 and 3 give keys 1 and 3,
            // so the row with 9 comes first.
            result = blnEnableCommentDisplay ? result.OrderBy(x => (ushort)x[4] & 7).ThenBy(x => x[1].ToString(), StringComparer.OrdinalIgnoreCase)
                : result.OrderBy(x => x[1].ToString(), StringComparer.OrdinalIgnoreCase);
            // CopyToDataTable throws on an empty sequence, so a result with no rows yields null
            // instead of a table.
            if (0 >= result.Count())
            {
                return null;
            }
            return result.CopyToDataTable();
        }

        /// <summary>
        /// Returns Normal|Safety when no element is given. Otherwise it returns the Normal and
        /// Safety bits of the POU found as the element's parent or grandparent, or Safety alone if
        /// no element or POU is found. For example, a POU with Normal|SfcAction gives Normal.
        /// </summary>
        protected UInt32 GetPOUSafetyNormalMode(UInt64 ElementId)
        {
            using (EntityProvider provider = new EntityProvider())
            {
                if (NotElementId == ElementId)
                {
                    return FunctionMode.Normal | FunctionMode.Safety;
                }
                else
                {
                    UInt32 pouSafetyNormalMode = FunctionMode.Safety;

                    IElement element = null;

                    element = provider.FindElement(ElementId);

                    if (element != null)
                    {
                        IPou pou1 = element.Parent as IPou;
                        if (pou1 != null)
                        {
                            pouSafetyNormalMode = pou1.FunctionMode & (FunctionMode.Normal | FunctionMode.Safety);
                        }
                        else
                        {
                            if (element.Parent != null)
                            {
                                IPou pou2 = element.Parent.Parent as IPou;
                                if (pou2 != null)
                                {
                                    pouSafetyNormalMode = pou2.FunctionMode & (FunctionMode.Normal | FunctionMode.Safety);
                                }
                            }
                        }
                    }

                    return pouSafetyNormalMode;
                }
            }
        }

        /// <summary>
        /// SFC zoom of the edited body: bStep when it is an SFC step's action, bTran when it is an
        /// SFC transition condition (the body's, else its POU's, function mode).
        /// </summary>
        protected void GetSfcZoomMode(UInt64 ElementId, out bool bStep, out bool bTran)
        {
            bStep = false;
            bTran = false;
            UInt32 mode = 0;
            using (EntityProvider provider = new EntityProvider())
            {
                // With no element, or when the element is not a body and its parent is not a POU,
                // mode stays 0 and both flags come out false.
                IElement element = (NotElementId == ElementId) ? null : provider.FindElement(ElementId);
                if (element is IBody)
                {
                    mode = ((IBody)element).FunctionMode;
                }
                else if (element != null && element.Parent is IPou)
                {
                    mode = ((IPou)element.Parent).FunctionMode;
                }
            }
            bStep = 0 != (mode & FunctionMode.SfcAction);
            bTran = 0 != (mode & FunctionMode.SfcTransition);
        }
    };
}
