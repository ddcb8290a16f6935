/*
 * Maps a view cell's renderer key to a CELL_TYPE through a lookup table that is filled once in the
 * private constructor and reached through one lazily created shared instance. Callers get that
 * instance from GetInstance and then pass a ViewCell to ToCellTyep. A null cell throws a
 * programming-error exception. McNameKey and McNestNoKey both map to MCCell.
 */
using System.Collections.Generic;

using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using static Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell.LadderViewCellCommon;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common
{
    /// <summary>
    /// ViewCellKeyとCELL_TYPEとの関連付けを行う
    /// 未登録のキーはUnknownCellを返す
    /// </summary>
    internal class LadderCellDefine
    {
        /// <summary>
        /// Stays null until the first GetInstance call creates the instance; every later call
        /// returns that same object.
        /// </summary>
        private static LadderCellDefine m_singletonInstance;
        /// <summary>
        /// Keyed by ViewCell.RendererKey. In the code shown it is written only by the constructor,
        /// so it is fixed once the instance exists.
        /// </summary>
        private Dictionary<ViewCellKey, CELL_TYPE> m_cellKeyMappingDictionary;

        /// <summary>
        /// Private, so the only way to get an instance is through GetInstance. Dictionary.Add
        /// throws on a duplicate key, so listing the same key twice here would make construction
        /// fail.
        /// </summary>
        private LadderCellDefine()
        {
            m_cellKeyMappingDictionary = new Dictionary<ViewCellKey, CELL_TYPE>();
            m_cellKeyMappingDictionary.Add(ViewCellKey.LDCellKey, CELL_TYPE.LDCell);
            m_cellKeyMappingDictionary.Add(ViewCellKey.LDPCellKey, CELL_TYPE.LDPCell);
            m_cellKeyMappingDictionary.Add(ViewCellKey.LDFCellKey, CELL_TYPE.LDFCell);
            m_cellKeyMappingDictionary.Add(ViewCellKey.LDICellKey, CELL_TYPE.LDICell);
            m_cellKeyMappingDictionary.Add(ViewCellKey.LDPICellKey, CELL_TYPE.LDPICell);
            m_cellKeyMappingDictionary.Add(ViewCellKey.LDFICellKey, CELL_TYPE.LDFICell);
            m_cellKeyMappingDictionary.Add(ViewCellKey.MEPCellKey, CELL_TYPE.MEPCell);
            m_cellKeyMappingDictionary.Add(ViewCellKey.MEFCellKey, CELL_TYPE.MEFCell);
            m_cellKeyMappingDictionary.Add(ViewCellKey.EGPCellKey, CELL_TYPE.EGPCell);
            m_cellKeyMappingDictionary.Add(ViewCellKey.EGFCellKey, CELL_TYPE.EGFCell);
            m_cellKeyMappingDictionary.Add(ViewCellKey.INVCellKey, CELL_TYPE.INVCell);
            m_cellKeyMappingDictionary.Add(ViewCellKey.CoilCellKey, CELL_TYPE.CoilCell);
            m_cellKeyMappingDictionary.Add(ViewCellKey.CommandCellKey, CELL_TYPE.CommandCell);
            m_cellKeyMappingDictionary.Add(ViewCellKey.ArgumentCellKey, CELL_TYPE.ArgumentCell);
            m_cellKeyMappingDictionary.Add(ViewCellKey.HLineCellKey, CELL_TYPE.HLineCell);
            m_cellKeyMappingDictionary.Add(ViewCellKey.BlankCellKey, CELL_TYPE.BlankCell);
            m_cellKeyMappingDictionary.Add(ViewCellKey.DstCellKey, CELL_TYPE.DstCell);
            m_cellKeyMappingDictionary.Add(ViewCellKey.SrcCellKey, CELL_TYPE.SrcCell);
            m_cellKeyMappingDictionary.Add(ViewCellKey.NoteCellKey, CELL_TYPE.NoteCell);
            m_cellKeyMappingDictionary.Add(ViewCellKey.StatementCellKey, CELL_TYPE.StatementCell);
            m_cellKeyMappingDictionary.Add(ViewCellKey.PIStatementCellKey, CELL_TYPE.PIStatementCell);
            // Here the key name and the type name differ: PointerCellKey maps to PICell.
            m_cellKeyMappingDictionary.Add(ViewCellKey.PointerCellKey, CELL_TYPE.PICell);
            m_cellKeyMappingDictionary.Add(ViewCellKey.EndCellKey, CELL_TYPE.EndCell);
            m_cellKeyMappingDictionary.Add(ViewCellKey.FEndCellKey, CELL_TYPE.FEndCell);
            m_cellKeyMappingDictionary.Add(ViewCellKey.FoldCellKey, CELL_TYPE.FoldCell);
            m_cellKeyMappingDictionary.Add(ViewCellKey.StepNoCellKey, CELL_TYPE.StepNoCell);
            m_cellKeyMappingDictionary.Add(ViewCellKey.VariableCellKey, CELL_TYPE.VariableCell);
            m_cellKeyMappingDictionary.Add(ViewCellKey.FunctionBlockCellKey, CELL_TYPE.FunctionBlockCell);
            m_cellKeyMappingDictionary.Add(ViewCellKey.FunctionCellKey, CELL_TYPE.FunctionCell);
            m_cellKeyMappingDictionary.Add(ViewCellKey.IstCellKey, CELL_TYPE.IstCell);
            m_cellKeyMappingDictionary.Add(ViewCellKey.IconCellKey, CELL_TYPE.IconCell);
            // This key and the next both map to MCCell, so two renderer keys give the same cell
            // type and the type alone cannot tell them apart.
            m_cellKeyMappingDictionary.Add(ViewCellKey.McNameKey, CELL_TYPE.MCCell);
            m_cellKeyMappingDictionary.Add(ViewCellKey.McNestNoKey, CELL_TYPE.MCCell);
            m_cellKeyMappingDictionary.Add(ViewCellKey.DisableEditKey, CELL_TYPE.DisableEditCell);
        }

        /// <summary>
        /// インスタンス生成(シングルトンパターン)
        /// </summary>
        /// <returns></returns>
        internal static LadderCellDefine GetInstance()
        {
            // The instance is created on the first request, which means the table is built only
            // when a lookup is first needed.
            if (m_singletonInstance == null)
            {
                m_singletonInstance = new LadderCellDefine();
            }
            return m_singletonInstance;
        }

        /// <summary>
        /// Looks up the cell's RendererKey in the table and returns the CELL_TYPE found there. A
        /// null cell is rejected before the lookup.
        /// </summary>
        internal CELL_TYPE ToCellTyep(ViewCell viewCell)
        {
            if (null == viewCell)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            CELL_TYPE cellType = CELL_TYPE.UnknownCell;
            m_cellKeyMappingDictionary.TryGetValue(viewCell.RendererKey, out cellType);
            return cellType;
        }
    }
}
