/*
 * Fills the base class's per-cell-kind lookup tables with the renderers and controls the ladder
 * editor uses while this renderer is active. The constructor runs the base constructor, then
 * registers one background and one foreground renderer per view cell key, then button renderers,
 * then user controls. Every background and foreground renderer receives the same ReadStateColor,
 * which decides their colors. Argument errors and memory failures raised while filling the tables
 * are rethrown as LDSystemException with an error code. Two overrides return fixed combo-box
 * colors.
 */
using System;
using System.Drawing;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.CellRenderer;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Parts;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer
{
    /// <summary>
    /// オフライン状態で読み込み時に使用するLDエディタ描画情報クラス。
    /// </summary>
    class LDOfflineReadStateRenderer : LDStateRendererBase
    {
        /// <summary>
        /// Every table is filled here, so all lookups are complete by the time the object exists;
        /// nothing else in this class adds to the tables afterwards.
        /// </summary>
        public LDOfflineReadStateRenderer( LDEditorFontColor fontcolor, LDEditorOpitonData optionData, LDEditorLDBodyData ldBodyData )
            : base( fontcolor, optionData, ldBodyData )
        {
            // The two catches below turn table errors into LDSystemException codes, so callers see
            // one exception type whichever registration failed.
            try
            {
                // This ReadStateColor is built from the base-class fields m_fontcolor and
                // m_optionData rather than from the constructor parameters. It is the only
                // instance, and every background and foreground renderer below gets it, so
                // changing it changes the colors of all cell kinds at once.
                StateColorBase readColor = new ReadStateColor( m_fontcolor, m_optionData );

                // Each Add creates a new renderer, even where several keys use the same class, so
                // no two keys share a renderer instance. Command cells get their own background
                // renderer.
                m_backrendererTable.Add( LadderViewCellCommon.ViewCellKey.CommandCellKey, new LDCommandBackRenderer( fontcolor, optionData, ldBodyData, readColor ) );
                // Statement, note and PI statement cells all use LDStatementBackRenderer, each
                // with its own instance.
                m_backrendererTable.Add( LadderViewCellCommon.ViewCellKey.StatementCellKey, new LDStatementBackRenderer( fontcolor, optionData, ldBodyData, readColor ) );
                m_backrendererTable.Add( LadderViewCellCommon.ViewCellKey.NoteCellKey, new LDStatementBackRenderer( fontcolor, optionData, ldBodyData, readColor ) );
                m_backrendererTable.Add( LadderViewCellCommon.ViewCellKey.PIStatementCellKey, new LDStatementBackRenderer( fontcolor, optionData, ldBodyData, readColor ) );
                // Fold cells use the outline background renderer.
                m_backrendererTable.Add( LadderViewCellCommon.ViewCellKey.FoldCellKey, new LDOutlineCellBackRenderer( fontcolor, optionData, ldBodyData, readColor ) );

                // From here the plain cell kinds (blank, coil, contacts, edges, pointer, argument,
                // source, destination, end and the others) use the base background renderer
                // unchanged.
                m_backrendererTable.Add( LadderViewCellCommon.ViewCellKey.BlankCellKey, new LDCellBackRendererBase( fontcolor, optionData, ldBodyData, readColor ) );
                m_backrendererTable.Add( LadderViewCellCommon.ViewCellKey.CoilCellKey, new LDCellBackRendererBase( fontcolor, optionData, ldBodyData, readColor ) );
                m_backrendererTable.Add( LadderViewCellCommon.ViewCellKey.LDCellKey, new LDCellBackRendererBase( fontcolor, optionData, ldBodyData, readColor ) );
                m_backrendererTable.Add( LadderViewCellCommon.ViewCellKey.LDICellKey, new LDCellBackRendererBase( fontcolor, optionData, ldBodyData, readColor ) );
                m_backrendererTable.Add( LadderViewCellCommon.ViewCellKey.LDPCellKey, new LDCellBackRendererBase( fontcolor, optionData, ldBodyData, readColor ) );
                m_backrendererTable.Add( LadderViewCellCommon.ViewCellKey.LDPICellKey, new LDCellBackRendererBase( fontcolor, optionData, ldBodyData, readColor ) );
                m_backrendererTable.Add( LadderViewCellCommon.ViewCellKey.LDFCellKey, new LDCellBackRendererBase( fontcolor, optionData, ldBodyData, readColor ) );
                m_backrendererTable.Add( LadderViewCellCommon.ViewCellKey.LDFICellKey, new LDCellBackRendererBase( fontcolor, optionData, ldBodyData, readColor ) );
                m_backrendererTable.Add( LadderViewCellCommon.ViewCellKey.EGPCellKey, new LDCellBackRendererBase( fontcolor, optionData, ldBodyData, readColor ) );
                m_backrendererTable.Add( LadderViewCellCommon.ViewCellKey.EGFCellKey, new LDCellBackRendererBase( fontcolor, optionData, ldBodyData, readColor ) );
                m_backrendererTable.Add( LadderViewCellCommon.ViewCellKey.PointerCellKey, new LDCellBackRendererBase( fontcolor, optionData, ldBodyData, readColor ) );
                m_backrendererTable.Add( LadderViewCellCommon.ViewCellKey.ArgumentCellKey, new LDCellBackRendererBase( fontcolor, optionData, ldBodyData, readColor ) );
                m_backrendererTable.Add( LadderViewCellCommon.ViewCellKey.SrcCellKey, new LDCellBackRendererBase( fontcolor, optionData, ldBodyData, readColor ) );
                m_backrendererTable.Add( LadderViewCellCommon.ViewCellKey.DstCellKey, new LDCellBackRendererBase( fontcolor, optionData, ldBodyData, readColor ) );
                m_backrendererTable.Add( LadderViewCellCommon.ViewCellKey.EndCellKey, new LDCellBackRendererBase( fontcolor, optionData, ldBodyData, readColor ) );
                m_backrendererTable.Add( LadderViewCellCommon.ViewCellKey.FEndCellKey, new LDCellBackRendererBase( fontcolor, optionData, ldBodyData, readColor ) );
                m_backrendererTable.Add( LadderViewCellCommon.ViewCellKey.MEFCellKey, new LDCellBackRendererBase( fontcolor, optionData, ldBodyData, readColor ) );
                m_backrendererTable.Add( LadderViewCellCommon.ViewCellKey.MEPCellKey, new LDCellBackRendererBase( fontcolor, optionData, ldBodyData, readColor ) );
                m_backrendererTable.Add( LadderViewCellCommon.ViewCellKey.INVCellKey, new LDCellBackRendererBase( fontcolor, optionData, ldBodyData, readColor ) );
                m_backrendererTable.Add( LadderViewCellCommon.ViewCellKey.HLineCellKey, new LDCellBackRendererBase( fontcolor, optionData, ldBodyData, readColor ) );
                // Step-number cells are the one specialized background in the middle of this run
                // of base renderers.
                m_backrendererTable.Add( LadderViewCellCommon.ViewCellKey.StepNoCellKey, new LDStepCellBackRenderer( fontcolor, optionData, ldBodyData, readColor ) );
                m_backrendererTable.Add( LadderViewCellCommon.ViewCellKey.VariableCellKey, new LDCellBackRendererBase( fontcolor, optionData, ldBodyData, readColor ) );

                // Icon cells get a specialized background, while the MC name and MC nest number
                // cells below use the base renderer.
                m_backrendererTable.Add( LadderViewCellCommon.ViewCellKey.IconCellKey, new LDIconCellBackRenderer( fontcolor, optionData, ldBodyData, readColor ) );
                m_backrendererTable.Add( LadderViewCellCommon.ViewCellKey.McNameKey, new LDCellBackRendererBase( fontcolor, optionData, ldBodyData, readColor ) );
                m_backrendererTable.Add( LadderViewCellCommon.ViewCellKey.McNestNoKey, new LDCellBackRendererBase( fontcolor, optionData, ldBodyData, readColor ) );

                // Function-block and function cells get a background here but no foreground
                // renderer. Their content is drawn by the user controls registered in
                // AddViewCellUserControl, so a key present in one table need not be present in the
                // others.
                m_backrendererTable.Add( LadderViewCellCommon.ViewCellKey.FunctionBlockCellKey, new LDCellBackRendererBase( fontcolor, optionData, ldBodyData, readColor ) );
                m_backrendererTable.Add( LadderViewCellCommon.ViewCellKey.FunctionCellKey, new LDCellBackRendererBase( fontcolor, optionData, ldBodyData, readColor ) );
                m_backrendererTable.Add( LadderViewCellCommon.ViewCellKey.DisableEditKey, new LDCellBackRendererBase( fontcolor, optionData, ldBodyData, readColor ) );

                // This is the 34th and last background entry.
                m_backrendererTable.Add( LadderViewCellCommon.ViewCellKey.IstCellKey, new LDCellBackRendererBase( fontcolor, optionData, ldBodyData, readColor ) );

                // The foreground table has 32 entries. It covers every background key except
                // FunctionBlockCellKey and FunctionCellKey. The horizontal-line cell has its own
                // renderer.
                m_forerendererTable.Add( LadderViewCellCommon.ViewCellKey.HLineCellKey, new LDHlineViewCellRenderer( fontcolor, optionData, ldBodyData, readColor ) );
                // Coil and the six contact kinds from here to LDFICellKey share the
                // LDContactCoilCellRenderer class.
                m_forerendererTable.Add( LadderViewCellCommon.ViewCellKey.CoilCellKey, new LDContactCoilCellRenderer( fontcolor, optionData, ldBodyData, readColor ) );
                m_forerendererTable.Add( LadderViewCellCommon.ViewCellKey.LDCellKey, new LDContactCoilCellRenderer( fontcolor, optionData, ldBodyData, readColor ) );
                m_forerendererTable.Add( LadderViewCellCommon.ViewCellKey.LDICellKey, new LDContactCoilCellRenderer( fontcolor, optionData, ldBodyData, readColor ) );
                m_forerendererTable.Add( LadderViewCellCommon.ViewCellKey.LDPCellKey, new LDContactCoilCellRenderer( fontcolor, optionData, ldBodyData, readColor ) );
                m_forerendererTable.Add( LadderViewCellCommon.ViewCellKey.LDPICellKey, new LDContactCoilCellRenderer( fontcolor, optionData, ldBodyData, readColor ) );
                m_forerendererTable.Add( LadderViewCellCommon.ViewCellKey.LDFCellKey, new LDContactCoilCellRenderer( fontcolor, optionData, ldBodyData, readColor ) );
                m_forerendererTable.Add( LadderViewCellCommon.ViewCellKey.LDFICellKey, new LDContactCoilCellRenderer( fontcolor, optionData, ldBodyData, readColor ) );
                // End and FEnd cells share the end-cell renderer class.
                m_forerendererTable.Add( LadderViewCellCommon.ViewCellKey.EndCellKey, new LDEndCellRenderer( fontcolor, optionData, ldBodyData, readColor ) );
                m_forerendererTable.Add( LadderViewCellCommon.ViewCellKey.FEndCellKey, new LDEndCellRenderer( fontcolor, optionData, ldBodyData, readColor ) );
                // INV, MEP and MEF cells use the renderer for elements that take no argument.
                m_forerendererTable.Add( LadderViewCellCommon.ViewCellKey.INVCellKey, new LDNoArgElementCellRenderer( fontcolor, optionData, ldBodyData, readColor ) );
                m_forerendererTable.Add( LadderViewCellCommon.ViewCellKey.MEPCellKey, new LDNoArgElementCellRenderer( fontcolor, optionData, ldBodyData, readColor ) );
                m_forerendererTable.Add( LadderViewCellCommon.ViewCellKey.MEFCellKey, new LDNoArgElementCellRenderer( fontcolor, optionData, ldBodyData, readColor ) );
                // EGP and EGF are listed after the no-argument group but use the contact/coil
                // renderer class, not LDNoArgElementCellRenderer.
                m_forerendererTable.Add( LadderViewCellCommon.ViewCellKey.EGPCellKey, new LDContactCoilCellRenderer( fontcolor, optionData, ldBodyData, readColor ) );
                m_forerendererTable.Add( LadderViewCellCommon.ViewCellKey.EGFCellKey, new LDContactCoilCellRenderer( fontcolor, optionData, ldBodyData, readColor ) );

                // Blank cells get the plain base foreground renderer, as DisableEditKey does
                // further down.
                m_forerendererTable.Add( LadderViewCellCommon.ViewCellKey.BlankCellKey, new LDCellForeRendererBase( fontcolor, optionData, ldBodyData, readColor ) );
                // Pointer, destination, source, command, argument, statement, PI statement, note,
                // step number, variable and fold cells each get a renderer class of their own.
                m_forerendererTable.Add( LadderViewCellCommon.ViewCellKey.PointerCellKey, new LDPointerCellRenderer( fontcolor, optionData, ldBodyData, readColor ) );
                m_forerendererTable.Add( LadderViewCellCommon.ViewCellKey.DstCellKey, new LDDstCellRenderer( fontcolor, optionData, ldBodyData, readColor ) );
                m_forerendererTable.Add( LadderViewCellCommon.ViewCellKey.SrcCellKey, new LDSrcViewCellRenderer( fontcolor, optionData, ldBodyData, readColor ) );
                m_forerendererTable.Add( LadderViewCellCommon.ViewCellKey.CommandCellKey, new LDCommandCellRenderer( fontcolor, optionData, ldBodyData, readColor ) );
                m_forerendererTable.Add( LadderViewCellCommon.ViewCellKey.ArgumentCellKey, new LDArgmentCellRenderer( fontcolor, optionData, ldBodyData, readColor ) );
                m_forerendererTable.Add( LadderViewCellCommon.ViewCellKey.StatementCellKey, new LDStatementCellRenderer( fontcolor, optionData, ldBodyData, readColor ) );
                m_forerendererTable.Add( LadderViewCellCommon.ViewCellKey.PIStatementCellKey, new LDPIStatementCellRenderer( fontcolor, optionData, ldBodyData, readColor ) );
                m_forerendererTable.Add( LadderViewCellCommon.ViewCellKey.NoteCellKey, new LDNoteCellRenderer( fontcolor, optionData, ldBodyData, readColor ) );
                m_forerendererTable.Add( LadderViewCellCommon.ViewCellKey.StepNoCellKey, new LDStepNoCellRenderer( fontcolor, optionData, ldBodyData, readColor ) );
                m_forerendererTable.Add( LadderViewCellCommon.ViewCellKey.VariableCellKey, new LDVariableViewCellRenderer( fontcolor, optionData, ldBodyData, readColor ) );
                m_forerendererTable.Add( LadderViewCellCommon.ViewCellKey.FoldCellKey, new LDOutlineCellRenderer( fontcolor, optionData, ldBodyData, readColor ) );

                // Icon, MC name and MC nest number cells each have a dedicated foreground
                // renderer.
                m_forerendererTable.Add( LadderViewCellCommon.ViewCellKey.IconCellKey, new LDIconCellRenderer( fontcolor, optionData, ldBodyData, readColor ) );
                m_forerendererTable.Add( LadderViewCellCommon.ViewCellKey.McNameKey, new LDMCNameCellRenderer( fontcolor, optionData, ldBodyData, readColor ) );
                m_forerendererTable.Add( LadderViewCellCommon.ViewCellKey.McNestNoKey, new LDMCNestNoCellRenderer( fontcolor, optionData, ldBodyData, readColor ) );

                // DisableEditKey uses the base foreground renderer, like blank cells.
                m_forerendererTable.Add( LadderViewCellCommon.ViewCellKey.DisableEditKey, new LDCellForeRendererBase( fontcolor, optionData, ldBodyData, readColor ) );
                // This is the last foreground entry; IstCellKey gets its own renderer.
                m_forerendererTable.Add( LadderViewCellCommon.ViewCellKey.IstCellKey, new LDIstCellRenderer( fontcolor, optionData, ldBodyData, readColor ) );

                // These two calls run last and inside the try. Each catches its own exceptions and
                // rethrows them as LDSystemException, so it is mainly errors from the two tables
                // above that reach the catches of this constructor.
                this.AddCellBtnRenderer( optionData );
                this.AddViewCellUserControl();
            }
            catch ( ArgumentNullException )
            {
                // ArgumentNullException derives from ArgumentException, so its catch must come
                // first; C# rejects a handler that an earlier, broader one already covers. A null
                // argument is reported as OUT_OF_MEMORY_ERROR.
                throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDSystemException( Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR );
            }
            catch ( ArgumentException )
            {
                // Any other ArgumentException becomes PROGRAMMING_ERROR. For example, a key
                // registered twice ends up here if the table's Add rejects duplicates the way
                // Dictionary and Hashtable do.
                throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDSystemException( global::Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDSystemException.ErrorCode.PROGRAMMING_ERROR );
            }
        }

        /// <summary>
        /// Registers one button renderer for each of 34 keys. These renderers receive only the
        /// option data, not readColor, so state colors do not affect them. The key set differs from
        /// the other tables: it adds HiddenCellKey and NullCellKey, which have no background or
        /// foreground renderer, and leaves out McNameKey and McNestNoKey.
        /// </summary>
        void AddCellBtnRenderer( LDEditorOpitonData optionData )
        {
            // This method catches only ArgumentException, which also covers ArgumentNullException.
            // Here a null argument therefore becomes PROGRAMMING_ERROR, whereas the constructor
            // maps the same exception to OUT_OF_MEMORY_ERROR.
            try
            {
                // btnCellRenderer
                m_cellBtnRendererTable.Add( LadderViewCellCommon.ViewCellKey.FoldCellKey, new LDOutlineBtnRenderer( optionData ) );
                // Only the fold cell above has a specialized button renderer. Every other key,
                // starting here, uses the base button renderer with the same option data.
                m_cellBtnRendererTable.Add( LadderViewCellCommon.ViewCellKey.ArgumentCellKey, new LDCellBtnRendererBase( optionData ) );
                m_cellBtnRendererTable.Add( LadderViewCellCommon.ViewCellKey.CommandCellKey, new LDCellBtnRendererBase( optionData ) );
                m_cellBtnRendererTable.Add( LadderViewCellCommon.ViewCellKey.DstCellKey, new LDCellBtnRendererBase( optionData ) );
                m_cellBtnRendererTable.Add( LadderViewCellCommon.ViewCellKey.FunctionBlockCellKey, new LDCellBtnRendererBase( optionData ) );
                m_cellBtnRendererTable.Add( LadderViewCellCommon.ViewCellKey.FunctionCellKey, new LDCellBtnRendererBase( optionData ) );
                m_cellBtnRendererTable.Add( LadderViewCellCommon.ViewCellKey.EndCellKey, new LDCellBtnRendererBase( optionData ) );
                m_cellBtnRendererTable.Add( LadderViewCellCommon.ViewCellKey.FEndCellKey, new LDCellBtnRendererBase( optionData ) );
                // HiddenCellKey appears only in this table.
                m_cellBtnRendererTable.Add( LadderViewCellCommon.ViewCellKey.HiddenCellKey, new LDCellBtnRendererBase( optionData ) );
                m_cellBtnRendererTable.Add( LadderViewCellCommon.ViewCellKey.IstCellKey, new LDCellBtnRendererBase( optionData ) );
                m_cellBtnRendererTable.Add( LadderViewCellCommon.ViewCellKey.NoteCellKey, new LDCellBtnRendererBase( optionData ) );
                m_cellBtnRendererTable.Add( LadderViewCellCommon.ViewCellKey.PIStatementCellKey, new LDCellBtnRendererBase( optionData ) );
                m_cellBtnRendererTable.Add( LadderViewCellCommon.ViewCellKey.IconCellKey, new LDCellBtnRendererBase( optionData ) );
                m_cellBtnRendererTable.Add( LadderViewCellCommon.ViewCellKey.PointerCellKey, new LDCellBtnRendererBase( optionData ) );
                m_cellBtnRendererTable.Add( LadderViewCellCommon.ViewCellKey.StepNoCellKey, new LDCellBtnRendererBase( optionData ) );
                m_cellBtnRendererTable.Add( LadderViewCellCommon.ViewCellKey.SrcCellKey, new LDCellBtnRendererBase( optionData ) );
                m_cellBtnRendererTable.Add( LadderViewCellCommon.ViewCellKey.VariableCellKey, new LDCellBtnRendererBase( optionData ) );
                m_cellBtnRendererTable.Add( LadderViewCellCommon.ViewCellKey.StatementCellKey, new LDCellBtnRendererBase( optionData ) );
                m_cellBtnRendererTable.Add( LadderViewCellCommon.ViewCellKey.CoilCellKey, new LDCellBtnRendererBase( optionData ) );
                // NullCellKey is also registered only in this table, so a lookup with it in the
                // background or foreground table finds nothing.
                m_cellBtnRendererTable.Add( LadderViewCellCommon.ViewCellKey.NullCellKey, new LDCellBtnRendererBase( optionData ) );
                m_cellBtnRendererTable.Add( LadderViewCellCommon.ViewCellKey.LDCellKey, new LDCellBtnRendererBase( optionData ) );
                m_cellBtnRendererTable.Add( LadderViewCellCommon.ViewCellKey.LDPCellKey, new LDCellBtnRendererBase( optionData ) );
                m_cellBtnRendererTable.Add( LadderViewCellCommon.ViewCellKey.LDFCellKey, new LDCellBtnRendererBase( optionData ) );
                m_cellBtnRendererTable.Add( LadderViewCellCommon.ViewCellKey.LDICellKey, new LDCellBtnRendererBase( optionData ) );
                m_cellBtnRendererTable.Add( LadderViewCellCommon.ViewCellKey.LDPICellKey, new LDCellBtnRendererBase( optionData ) );
                m_cellBtnRendererTable.Add( LadderViewCellCommon.ViewCellKey.LDFICellKey, new LDCellBtnRendererBase( optionData ) );
                m_cellBtnRendererTable.Add( LadderViewCellCommon.ViewCellKey.MEPCellKey, new LDCellBtnRendererBase( optionData ) );
                m_cellBtnRendererTable.Add( LadderViewCellCommon.ViewCellKey.MEFCellKey, new LDCellBtnRendererBase( optionData ) );
                m_cellBtnRendererTable.Add( LadderViewCellCommon.ViewCellKey.INVCellKey, new LDCellBtnRendererBase( optionData ) );
                m_cellBtnRendererTable.Add( LadderViewCellCommon.ViewCellKey.EGPCellKey, new LDCellBtnRendererBase( optionData ) );
                m_cellBtnRendererTable.Add( LadderViewCellCommon.ViewCellKey.EGFCellKey, new LDCellBtnRendererBase( optionData ) );
                m_cellBtnRendererTable.Add( LadderViewCellCommon.ViewCellKey.BlankCellKey, new LDCellBtnRendererBase( optionData ) );
                m_cellBtnRendererTable.Add( LadderViewCellCommon.ViewCellKey.HLineCellKey, new LDCellBtnRendererBase( optionData ) );
                // This is the last button entry, for DisableEditKey.
                m_cellBtnRendererTable.Add( LadderViewCellCommon.ViewCellKey.DisableEditKey, new LDCellBtnRendererBase( optionData ) );
            }
            catch ( ArgumentException )
            {
                // The exception is replaced with PROGRAMMING_ERROR and the original is not passed
                // on, so its message and stack are lost to the caller.
                throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDSystemException( Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDSystemException.ErrorCode.PROGRAMMING_ERROR );
            }
        }

        /// <summary>
        /// コントロールのビューセルユーザーコントロールをセットアップします。
        /// </summary>
        /// <exception cref="LDSystemException">メモリ確保に失敗したローカルメモリ不足の場合例外発生。</exception>
        private void AddViewCellUserControl()
        {
            // Each renderer object creates its own instances of the two controls. They give
            // function-block and function cells the content that the foreground table leaves out
            // for those keys.
            try
            {
                // ユーザーコントロール
                m_userControlTable.Add( LadderViewCellCommon.ViewCellKey.FunctionBlockCellKey, new LDFunctionBlockViewCellUserControl() );
                // This is the second and last user control. Function cells get a different control
                // class from function-block cells.
                m_userControlTable.Add( LadderViewCellCommon.ViewCellKey.FunctionCellKey, new LDFunctionViewCellUserControl() );
            }
            catch ( OutOfMemoryException )
            {
                //ローカルメモリ不足
                throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDSystemException( Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR );
            }
            catch
            {
                // The bare catch handles every exception other than OutOfMemoryException,
                // including a duplicate-key ArgumentException from Add, and reports all of them as
                // PROGRAMMING_ERROR.
                throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDSystemException( Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDSystemException.ErrorCode.PROGRAMMING_ERROR );
            }

        }

        /// <summary>
        /// Combobox内テキストの背景色を返します
        /// </summary>
        /// <returns>Combobox内テキストの背景色</returns>
        internal override Color GetComboBoxBackColor()
        {
            // This is a constant color. The three-argument FromArgb sets alpha to 255, so the
            // color is fully opaque. It does not read m_fontcolor or the option data, so user
            // color settings do not change the combo-box background.
            return System.Drawing.Color.FromArgb( 220, 222, 222 );
        }

        /// <summary>
        /// Combobox内テキストの色を返します
        /// </summary>
        /// <returns>Combobox内テキストの色</returns>
        internal override Color GetComboBoxTextColor()
        {
            // Like the background color, the text color is fixed and ignores the font-color and
            // option settings.
            return System.Drawing.Color.Black;
        }

    }
}
