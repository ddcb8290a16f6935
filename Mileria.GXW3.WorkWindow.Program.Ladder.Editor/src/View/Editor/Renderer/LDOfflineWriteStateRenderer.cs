/*
 * Builds, once in the constructor, the renderer lookup tables inherited from LDStateRendererBase,
 * each keyed by ViewCellKey: background renderers, foreground renderers, cell-button renderers and
 * user controls. Every background and foreground renderer gets the same constructor arguments and
 * one shared WriteStateColor instance, so they all take their state colors from one object. Button
 * renderers get only the option data. User controls are created for function block and function
 * cells only. Table failures are rethrown as LDSystemException with an error code. The class also
 * returns a fixed background and text color for combo boxes.
 */
using System;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;
using static Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell.LadderViewCellCommon;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Parts;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.CellRenderer;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.Model;
using System.Drawing;


namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer
{
    /// <summary>
    /// Renderer set for the write-state display; the instance does all its setup in the
    /// constructor, so it is ready to use as soon as it is built.
    /// </summary>
    class LDOfflineWriteStateRenderer : LDStateRendererBase
    {
        /// <summary>
        /// The base constructor runs before this body, so the inherited tables and the m_fontcolor
        /// and m_optionData fields read below are set up by the base class.
        /// </summary>
        public LDOfflineWriteStateRenderer(LDEditorFontColor fontcolor, LDEditorOpitonData optionData, LDEditorLDBodyData ldBodyData) : base(fontcolor, optionData, ldBodyData)
        {
            try
            {
                // 書込み状態表示用の背景色を返すクラスを生成する。
                CellRenderer.StateColorBase onlineStateColor = new WriteStateColor(m_fontcolor, m_optionData);
                // The variable is named onlineStateColor but holds a WriteStateColor; passing this
                // one instance to all 34 background and 32 foreground renderers makes the
                // write-state colors come from a single place. The command cell gets its own
                // background renderer type.
                m_backrendererTable.Add(ViewCellKey.CommandCellKey, new LDCommandBackRenderer(fontcolor, optionData, ldBodyData, onlineStateColor));
                // Statement, note and PI statement cells share the LDStatementBackRenderer type,
                // but each key gets its own instance.
                m_backrendererTable.Add(ViewCellKey.StatementCellKey, new LDStatementBackRenderer(fontcolor, optionData, ldBodyData, onlineStateColor));
                m_backrendererTable.Add(ViewCellKey.NoteCellKey, new LDStatementBackRenderer(fontcolor, optionData, ldBodyData, onlineStateColor));
                m_backrendererTable.Add(ViewCellKey.PIStatementCellKey, new LDStatementBackRenderer(fontcolor, optionData, ldBodyData, onlineStateColor));
                // Fold cells use an outline-specific background renderer, matching the
                // LDOutlineCellRenderer and LDOutlineBtnRenderer added for the same key below.
                m_backrendererTable.Add(ViewCellKey.FoldCellKey, new LDOutlineCellBackRenderer(fontcolor, optionData, ldBodyData, onlineStateColor));
                // From here, most cell kinds use the generic LDCellBackRendererBase; only step
                // number and icon cells below get their own background types.
                m_backrendererTable.Add(ViewCellKey.BlankCellKey, new LDCellBackRendererBase(fontcolor, optionData, ldBodyData, onlineStateColor));
                m_backrendererTable.Add(ViewCellKey.CoilCellKey, new LDCellBackRendererBase(fontcolor, optionData, ldBodyData, onlineStateColor));
                m_backrendererTable.Add(ViewCellKey.LDCellKey, new LDCellBackRendererBase(fontcolor, optionData, ldBodyData, onlineStateColor));
                m_backrendererTable.Add(ViewCellKey.LDICellKey, new LDCellBackRendererBase(fontcolor, optionData, ldBodyData, onlineStateColor));
                m_backrendererTable.Add(ViewCellKey.LDPCellKey, new LDCellBackRendererBase(fontcolor, optionData, ldBodyData, onlineStateColor));
                m_backrendererTable.Add(ViewCellKey.LDPICellKey, new LDCellBackRendererBase(fontcolor, optionData, ldBodyData, onlineStateColor));
                m_backrendererTable.Add(ViewCellKey.LDFCellKey, new LDCellBackRendererBase(fontcolor, optionData, ldBodyData, onlineStateColor));
                m_backrendererTable.Add(ViewCellKey.LDFICellKey, new LDCellBackRendererBase(fontcolor, optionData, ldBodyData, onlineStateColor));
                m_backrendererTable.Add(ViewCellKey.EGPCellKey, new LDCellBackRendererBase(fontcolor, optionData, ldBodyData, onlineStateColor));
                m_backrendererTable.Add(ViewCellKey.EGFCellKey, new LDCellBackRendererBase(fontcolor, optionData, ldBodyData, onlineStateColor));
                m_backrendererTable.Add(ViewCellKey.PointerCellKey, new LDCellBackRendererBase(fontcolor, optionData, ldBodyData, onlineStateColor));
                m_backrendererTable.Add(ViewCellKey.ArgumentCellKey, new LDCellBackRendererBase(fontcolor, optionData, ldBodyData, onlineStateColor));
                m_backrendererTable.Add(ViewCellKey.SrcCellKey, new LDCellBackRendererBase(fontcolor, optionData, ldBodyData, onlineStateColor));
                m_backrendererTable.Add(ViewCellKey.DstCellKey, new LDCellBackRendererBase(fontcolor, optionData, ldBodyData, onlineStateColor));
                m_backrendererTable.Add(ViewCellKey.EndCellKey, new LDCellBackRendererBase(fontcolor, optionData, ldBodyData, onlineStateColor));
                m_backrendererTable.Add(ViewCellKey.FEndCellKey, new LDCellBackRendererBase(fontcolor, optionData, ldBodyData, onlineStateColor));
                m_backrendererTable.Add(ViewCellKey.MEFCellKey, new LDCellBackRendererBase(fontcolor, optionData, ldBodyData, onlineStateColor));
                m_backrendererTable.Add(ViewCellKey.MEPCellKey, new LDCellBackRendererBase(fontcolor, optionData, ldBodyData, onlineStateColor));
                m_backrendererTable.Add(ViewCellKey.INVCellKey, new LDCellBackRendererBase(fontcolor, optionData, ldBodyData, onlineStateColor));
				m_backrendererTable.Add(ViewCellKey.HLineCellKey, new LDCellBackRendererBase(fontcolor, optionData, ldBodyData, onlineStateColor));
                // Step number cells get a dedicated background renderer.
                m_backrendererTable.Add(ViewCellKey.StepNoCellKey, new LDStepCellBackRenderer(fontcolor, optionData, ldBodyData, onlineStateColor));
                m_backrendererTable.Add(ViewCellKey.VariableCellKey, new LDCellBackRendererBase(fontcolor, optionData, ldBodyData, onlineStateColor));
                // Icon cells get a dedicated background renderer, paired with LDIconCellRenderer
                // in the foreground table.
                m_backrendererTable.Add(ViewCellKey.IconCellKey, new LDIconCellBackRenderer(fontcolor, optionData, ldBodyData, onlineStateColor));
                m_backrendererTable.Add(ViewCellKey.McNameKey, new LDCellBackRendererBase(fontcolor, optionData, ldBodyData, onlineStateColor));
                m_backrendererTable.Add(ViewCellKey.McNestNoKey, new LDCellBackRendererBase(fontcolor, optionData, ldBodyData, onlineStateColor));
                m_backrendererTable.Add(ViewCellKey.DisableEditKey, new LDCellBackRendererBase(fontcolor, optionData, ldBodyData, onlineStateColor));
                m_backrendererTable.Add(ViewCellKey.IstCellKey, new LDCellBackRendererBase(fontcolor, optionData, ldBodyData, onlineStateColor));
                // Function block and function cells get a background renderer but no foreground
                // renderer; their content comes from the user controls added in
                // AddViewCellUserControl.
                m_backrendererTable.Add(ViewCellKey.FunctionBlockCellKey, new LDCellBackRendererBase(fontcolor, optionData, ldBodyData, onlineStateColor));
                m_backrendererTable.Add(ViewCellKey.FunctionCellKey, new LDCellBackRendererBase(fontcolor, optionData, ldBodyData, onlineStateColor));
                

                // The foreground table holds the same keys as the background table except
                // FunctionBlockCellKey and FunctionCellKey: 32 entries against 34.
                m_forerendererTable.Add(ViewCellKey.HLineCellKey, new LDHlineViewCellRenderer(fontcolor, optionData, ldBodyData, onlineStateColor));
                // Coil and every contact kind (LD, LDI, LDP, LDPI, LDF, LDFI, EGP, EGF) share the
                // LDContactCoilCellRenderer type.
                m_forerendererTable.Add(ViewCellKey.CoilCellKey, new LDContactCoilCellRenderer(fontcolor, optionData, ldBodyData, onlineStateColor));
                m_forerendererTable.Add(ViewCellKey.LDCellKey, new LDContactCoilCellRenderer(fontcolor, optionData, ldBodyData, onlineStateColor));
                m_forerendererTable.Add(ViewCellKey.LDICellKey, new LDContactCoilCellRenderer(fontcolor, optionData, ldBodyData, onlineStateColor));
                m_forerendererTable.Add(ViewCellKey.LDPCellKey, new LDContactCoilCellRenderer(fontcolor, optionData, ldBodyData, onlineStateColor));
                m_forerendererTable.Add(ViewCellKey.LDPICellKey, new LDContactCoilCellRenderer(fontcolor, optionData, ldBodyData, onlineStateColor));
                m_forerendererTable.Add(ViewCellKey.LDFCellKey, new LDContactCoilCellRenderer(fontcolor, optionData, ldBodyData, onlineStateColor));
                m_forerendererTable.Add(ViewCellKey.LDFICellKey, new LDContactCoilCellRenderer(fontcolor, optionData, ldBodyData, onlineStateColor));
                m_forerendererTable.Add(ViewCellKey.EGPCellKey, new LDContactCoilCellRenderer(fontcolor, optionData, ldBodyData, onlineStateColor));
                m_forerendererTable.Add(ViewCellKey.EGFCellKey, new LDContactCoilCellRenderer(fontcolor, optionData, ldBodyData, onlineStateColor));
                // END and FEND cells share one renderer type.
                m_forerendererTable.Add(ViewCellKey.EndCellKey, new LDEndCellRenderer(fontcolor, optionData, ldBodyData, onlineStateColor));
                m_forerendererTable.Add(ViewCellKey.FEndCellKey, new LDEndCellRenderer(fontcolor, optionData, ldBodyData, onlineStateColor));
                // INV, MEP and MEF cells use LDNoArgElementCellRenderer.
                m_forerendererTable.Add(ViewCellKey.INVCellKey, new LDNoArgElementCellRenderer(fontcolor, optionData, ldBodyData, onlineStateColor));
                m_forerendererTable.Add(ViewCellKey.MEPCellKey, new LDNoArgElementCellRenderer(fontcolor, optionData, ldBodyData, onlineStateColor));
                m_forerendererTable.Add(ViewCellKey.MEFCellKey, new LDNoArgElementCellRenderer(fontcolor, optionData, ldBodyData, onlineStateColor));
                // Blank cells, and disable-edit cells below, use the plain LDCellForeRendererBase.
                m_forerendererTable.Add(ViewCellKey.BlankCellKey, new LDCellForeRendererBase(fontcolor, optionData, ldBodyData, onlineStateColor));
                m_forerendererTable.Add(ViewCellKey.PointerCellKey, new LDPointerCellRenderer(fontcolor, optionData, ldBodyData, onlineStateColor));
                m_forerendererTable.Add(ViewCellKey.DstCellKey, new LDDstCellRenderer(fontcolor, optionData, ldBodyData, onlineStateColor));
                m_forerendererTable.Add(ViewCellKey.SrcCellKey, new LDSrcViewCellRenderer(fontcolor, optionData, ldBodyData, onlineStateColor));
				m_forerendererTable.Add(ViewCellKey.CommandCellKey, new LDCommandCellRenderer(fontcolor, optionData, ldBodyData, onlineStateColor));
                m_forerendererTable.Add(ViewCellKey.ArgumentCellKey, new LDArgmentCellRenderer(fontcolor, optionData, ldBodyData, onlineStateColor));
                m_forerendererTable.Add(ViewCellKey.StatementCellKey, new LDStatementCellRenderer(fontcolor, optionData, ldBodyData, onlineStateColor));
                m_forerendererTable.Add(ViewCellKey.PIStatementCellKey, new LDPIStatementCellRenderer(fontcolor, optionData, ldBodyData, onlineStateColor));
                m_forerendererTable.Add(ViewCellKey.NoteCellKey, new LDNoteCellRenderer(fontcolor, optionData, ldBodyData, onlineStateColor));
                m_forerendererTable.Add(ViewCellKey.StepNoCellKey, new LDStepNoCellRenderer(fontcolor, optionData, ldBodyData, onlineStateColor));
                m_forerendererTable.Add(ViewCellKey.VariableCellKey, new LDVariableViewCellRenderer(fontcolor, optionData, ldBodyData, onlineStateColor));
                m_forerendererTable.Add(ViewCellKey.FoldCellKey, new LDOutlineCellRenderer(fontcolor, optionData, ldBodyData, onlineStateColor));
                m_forerendererTable.Add(ViewCellKey.IconCellKey, new LDIconCellRenderer(fontcolor, optionData, ldBodyData, onlineStateColor));
                m_forerendererTable.Add(ViewCellKey.McNameKey, new LDMCNameCellRenderer(fontcolor, optionData, ldBodyData, onlineStateColor));
                m_forerendererTable.Add(ViewCellKey.McNestNoKey, new LDMCNestNoCellRenderer(fontcolor, optionData, ldBodyData, onlineStateColor));
                m_forerendererTable.Add(ViewCellKey.DisableEditKey, new LDCellForeRendererBase(fontcolor, optionData, ldBodyData, onlineStateColor));
                m_forerendererTable.Add(ViewCellKey.IstCellKey, new LDIstCellRenderer(fontcolor, optionData, ldBodyData, onlineStateColor));

				// Button renderers and user controls are added only after both renderer tables are
				// filled; each helper converts its own exceptions to LDSystemException.
				AddCellBtnRenderer(optionData);
                AddViewCellUserControl();
            }
            catch (ArgumentNullException)
            {
                // ArgumentNullException derives from ArgumentException, so this catch must stay
                // before the next one or C# rejects the later catch as unreachable. A null
                // argument here is reported with the OUT_OF_MEMORY_ERROR code.
                throw new LDSystemException(LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
            }
            catch (ArgumentException)
            {
                // Any other ArgumentException, for example from an Add call that rejects its key,
                // is reported as PROGRAMMING_ERROR.
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

		/// <summary>
		/// セルボタンレンダラを生成して、テーブルに追加します。
		/// </summary>
		private void AddCellBtnRenderer(LDEditorOpitonData option)
		{
			// The original ArgumentException is not kept; only the error code reaches the caller.
			try
			{
				// Coil, END, blank, horizontal line and every contact or no-argument element key
				// (15 keys in all) get a combo button renderer.
				m_cellBtnRendererTable.Add(ViewCellKey.LDCellKey, new LDComboBtnRenderer(option));
				m_cellBtnRendererTable.Add(ViewCellKey.LDPCellKey, new LDComboBtnRenderer(option));
				m_cellBtnRendererTable.Add(ViewCellKey.LDFCellKey, new LDComboBtnRenderer(option));
				m_cellBtnRendererTable.Add(ViewCellKey.LDICellKey, new LDComboBtnRenderer(option));
				m_cellBtnRendererTable.Add(ViewCellKey.LDPICellKey, new LDComboBtnRenderer(option));
				m_cellBtnRendererTable.Add(ViewCellKey.LDFICellKey, new LDComboBtnRenderer(option));
				m_cellBtnRendererTable.Add(ViewCellKey.MEPCellKey, new LDComboBtnRenderer(option));
				m_cellBtnRendererTable.Add(ViewCellKey.MEFCellKey, new LDComboBtnRenderer(option));
				m_cellBtnRendererTable.Add(ViewCellKey.INVCellKey, new LDComboBtnRenderer(option));
				m_cellBtnRendererTable.Add(ViewCellKey.EGPCellKey, new LDComboBtnRenderer(option));
				m_cellBtnRendererTable.Add(ViewCellKey.EGFCellKey, new LDComboBtnRenderer(option));
				m_cellBtnRendererTable.Add(ViewCellKey.BlankCellKey, new LDComboBtnRenderer(option));
				m_cellBtnRendererTable.Add(ViewCellKey.HLineCellKey, new LDComboBtnRenderer(option));
                m_cellBtnRendererTable.Add(ViewCellKey.CoilCellKey, new LDComboBtnRenderer(option));
                m_cellBtnRendererTable.Add(ViewCellKey.EndCellKey, new LDComboBtnRenderer(option));
                // Fold cells get an outline-specific button renderer.
                m_cellBtnRendererTable.Add(ViewCellKey.FoldCellKey, new LDOutlineBtnRenderer(option));
				// The remaining 18 keys use the plain LDCellBtnRendererBase. McNameKey and
				// McNestNoKey are the only keys in the background table that have no button
				// renderer.
				m_cellBtnRendererTable.Add(ViewCellKey.ArgumentCellKey, new LDCellBtnRendererBase(option));
				m_cellBtnRendererTable.Add(ViewCellKey.CommandCellKey, new LDCellBtnRendererBase(option));
				m_cellBtnRendererTable.Add(ViewCellKey.DstCellKey, new LDCellBtnRendererBase(option));
                m_cellBtnRendererTable.Add(ViewCellKey.FunctionBlockCellKey, new LDCellBtnRendererBase(option));
                m_cellBtnRendererTable.Add(ViewCellKey.FunctionCellKey, new LDCellBtnRendererBase(option));
                m_cellBtnRendererTable.Add(ViewCellKey.FEndCellKey, new LDCellBtnRendererBase(option));
				// HiddenCellKey and NullCellKey appear only in this table, with no background or
				// foreground renderer.
				m_cellBtnRendererTable.Add(ViewCellKey.HiddenCellKey, new LDCellBtnRendererBase(option));
				m_cellBtnRendererTable.Add(ViewCellKey.IstCellKey, new LDCellBtnRendererBase(option));
				m_cellBtnRendererTable.Add(ViewCellKey.NoteCellKey, new LDCellBtnRendererBase(option));
				m_cellBtnRendererTable.Add(ViewCellKey.PIStatementCellKey, new LDCellBtnRendererBase(option));
				m_cellBtnRendererTable.Add(ViewCellKey.IconCellKey, new LDCellBtnRendererBase(option));
				m_cellBtnRendererTable.Add(ViewCellKey.PointerCellKey, new LDCellBtnRendererBase(option));
				m_cellBtnRendererTable.Add(ViewCellKey.StepNoCellKey, new LDCellBtnRendererBase(option));
				m_cellBtnRendererTable.Add(ViewCellKey.SrcCellKey, new LDCellBtnRendererBase(option));
				m_cellBtnRendererTable.Add(ViewCellKey.VariableCellKey, new LDCellBtnRendererBase(option));
				m_cellBtnRendererTable.Add(ViewCellKey.StatementCellKey, new LDCellBtnRendererBase(option));
				m_cellBtnRendererTable.Add(ViewCellKey.DisableEditKey, new LDCellBtnRendererBase(option));
				m_cellBtnRendererTable.Add(ViewCellKey.NullCellKey, new LDCellBtnRendererBase(option));
			}
			catch (ArgumentException)
			{
				throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
			}
		}

		/// <summary>
		/// 個別処理のビューセル用ユーザコントロールを生成し、テーブルに追加します。
		/// </summary>
		private void AddViewCellUserControl()
		{
			try
			{
                // These are the only two keys with a user control, and the foreground table has no
                // entry for either of them.
                m_userControlTable.Add(ViewCellKey.FunctionBlockCellKey, new LDFunctionBlockViewCellUserControl());
                m_userControlTable.Add(ViewCellKey.FunctionCellKey, new LDFunctionViewCellUserControl());
			}
			catch (OutOfMemoryException)
			{
				// Out-of-memory while creating the controls keeps its own error code.
				throw new LDSystemException(LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
			}
			catch
			{
				// This bare catch takes every other exception, including any thrown from a
				// control's constructor, and reports it as PROGRAMMING_ERROR.
				throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
			}
		}

        /// <summary>
        /// コンボボックスの背景色を取得する。
        /// </summary>
        internal override Color GetComboBoxBackColor()
        {
            // A fixed light blue (R 224, G 238, B 255) that does not depend on the option data or
            // on WriteStateColor.
            return Color.FromArgb(224, 238, 255);
        }

        /// <summary>
        /// コンボボックスのテキストカラーを取得する。
        /// </summary>
        internal override Color GetComboBoxTextColor()
        {
            // A fixed black text color that does not depend on the option data or on
            // WriteStateColor.
            return Color.Black;
        }
    }
}
