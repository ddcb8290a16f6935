/*
 * Builds the comparison-mode renderer for the ladder grid: the constructor fills four lookup
 * tables inherited from LDStateRendererBase, all keyed by LadderViewCellCommon.ViewCellKey, with
 * background renderers, foreground renderers, button renderers and user controls. Each draw method
 * reads the ViewCell held in GridStyleInfo.CellValue, looks up its RendererKey in the matching
 * table and hands the work to the entry it finds, drawing nothing when the key has no entry. A
 * difference-color map given to SetDifference is passed to the background renderers at draw time.
 * Together with the position stored by SetPos, the same map picks the variable-area color of
 * LDPouViewCellUserControl instances, so SetPos must be called for a cell before DrawUserControl
 * draws it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.CellRenderer;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Parts;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;



using Mileria.GXW3.Domain.Managed.Grid;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer
{
    /// <summary>
    /// 比較時の描画処理
    /// </summary>
    internal class LDComparisonStateRenderer : LDStateRendererBase
    {
        /// <summary>差分色一覧</summary>
        private Dictionary<GridPos, Color> m_ColorList;
        /// <summary>行位置</summary>
        private int m_RowIndex = -1;
        /// <summary>列位置</summary>
        private int m_ColIndex = -1;
        /// <summary>
        /// 比較時セルレンダラ連想配列初期化処理
        /// </summary>
        /// <param name="fontcolor">文字色に関する情報</param>
        /// <param name="optionData">LDエディタの表示情報</param>
        /// <param name="ldBodyData">LD本体領域に関する情報</param>
        public LDComparisonStateRenderer(LDEditorFontColor   fontcolor,
                                      LDEditorOpitonData   optionData,
                                      LDEditorLDBodyData         ldBodyData )
            : base(fontcolor, optionData, ldBodyData)
        {
            // Every registration below runs inside this try, so a failure in any step stops
            // construction and no renderer is handed back. ArgumentNullException is caught before
            // ArgumentException because it derives from it; in the reverse order the second clause
            // would be unreachable and the code would not compile.
            try
            {
                // One ReadStateColorComparison instance is created here and passed to every
                // background and foreground renderer below, so all cell kinds read their colors
                // through the same object, and any state it keeps is shared by all of them.
                CellRenderer.StateColorBase viewMode = new CellRenderer.ReadStateColorComparison(m_fontcolor, m_optionData);
                
                //セルの背景色の描画処理
                m_backrendererTable.Add(LadderViewCellCommon.ViewCellKey.CommandCellKey,
                                        new LDCellBackRendererComparisonBase(fontcolor, optionData, ldBodyData,
                                        viewMode)
                                        );//コマンドライン
                // Each key gets its own LDCellBackRendererComparisonBase instance, even though all
                // are built from the same four arguments; DrawBackGround later pushes the current
                // difference map into whichever instance it looks up.
                m_backrendererTable.Add(LadderViewCellCommon.ViewCellKey.StatementCellKey,
                                        new LDCellBackRendererComparisonBase(fontcolor, optionData, ldBodyData,
                                        viewMode)
                                        );//ステートメント
                m_backrendererTable.Add(LadderViewCellCommon.ViewCellKey.NoteCellKey,
                                        new LDCellBackRendererComparisonBase(fontcolor, optionData, ldBodyData,
                                        viewMode)
                                        );//ノート行
                m_backrendererTable.Add(LadderViewCellCommon.ViewCellKey.PIStatementCellKey,
                                        new LDCellBackRendererComparisonBase(fontcolor, optionData, ldBodyData,
                                        viewMode)
                                        );//ＰＩステートメント
                m_backrendererTable.Add(LadderViewCellCommon.ViewCellKey.FoldCellKey,
                                        new LDCellBackRendererComparisonBase(fontcolor, optionData, ldBodyData,
                                        viewMode)
                                        );//アウトライン
                m_backrendererTable.Add(LadderViewCellCommon.ViewCellKey.BlankCellKey,
                                        new LDCellBackRendererComparisonBase(fontcolor, optionData, ldBodyData,
                                        viewMode)
                                        );//空白行
                m_backrendererTable.Add(LadderViewCellCommon.ViewCellKey.CoilCellKey,
                                        new LDCellBackRendererComparisonBase(fontcolor, optionData, ldBodyData,
                                        viewMode)
                                        );//A接点・コイル
                m_backrendererTable.Add(LadderViewCellCommon.ViewCellKey.LDCellKey,
                                        new LDCellBackRendererComparisonBase(fontcolor, optionData, ldBodyData,
                                        viewMode)
                                        );//LD系
                m_backrendererTable.Add(LadderViewCellCommon.ViewCellKey.LDICellKey,
                                        new LDCellBackRendererComparisonBase(fontcolor, optionData, ldBodyData,
                                        viewMode)
                                        );//LDI系
                m_backrendererTable.Add(LadderViewCellCommon.ViewCellKey.LDPCellKey,
                                        new LDCellBackRendererComparisonBase(fontcolor, optionData, ldBodyData,
                                        viewMode)
                                        );//LDP系
                m_backrendererTable.Add(LadderViewCellCommon.ViewCellKey.LDPICellKey,
                                        new LDCellBackRendererComparisonBase(fontcolor, optionData, ldBodyData,
                                        viewMode)
                                        );//LDPI系
                m_backrendererTable.Add(LadderViewCellCommon.ViewCellKey.LDFCellKey,
                                        new LDCellBackRendererComparisonBase(fontcolor, optionData, ldBodyData,
                                        viewMode)
                                        );//LDF系
                m_backrendererTable.Add(LadderViewCellCommon.ViewCellKey.LDFICellKey,
                                        new LDCellBackRendererComparisonBase(fontcolor, optionData, ldBodyData,
                                        viewMode)
                                        );//LDFI系
                m_backrendererTable.Add(LadderViewCellCommon.ViewCellKey.EGPCellKey,
                                        new LDCellBackRendererComparisonBase(fontcolor, optionData, ldBodyData,
                                        viewMode)
                                        );//EGP系
                m_backrendererTable.Add(LadderViewCellCommon.ViewCellKey.EGFCellKey,
                                        new LDCellBackRendererComparisonBase(fontcolor, optionData, ldBodyData,
                                        viewMode)
                                        );//EGF系
                m_backrendererTable.Add(LadderViewCellCommon.ViewCellKey.PointerCellKey,
                                       new LDCellBackRendererComparisonBase(fontcolor, optionData, ldBodyData,
                                        viewMode)
                                        );//ポインタ
                m_backrendererTable.Add(LadderViewCellCommon.ViewCellKey.ArgumentCellKey,
                                        new LDCellBackRendererComparisonBase(fontcolor, optionData, ldBodyData,
                                        viewMode)
                                        );//引数
                m_backrendererTable.Add(LadderViewCellCommon.ViewCellKey.SrcCellKey,
                                        new LDCellBackRendererComparisonBase(fontcolor, optionData, ldBodyData,
                                        viewMode)
                                        );//ソース
                m_backrendererTable.Add(LadderViewCellCommon.ViewCellKey.DstCellKey,
                                        new LDCellBackRendererComparisonBase(fontcolor, optionData, ldBodyData,
                                        viewMode)
                                        );//デスティネーション
                m_backrendererTable.Add(LadderViewCellCommon.ViewCellKey.EndCellKey,
                                        new LDCellBackRendererComparisonBase(fontcolor, optionData, ldBodyData,
                                        viewMode)
                                        );//ENDセル
                m_backrendererTable.Add(LadderViewCellCommon.ViewCellKey.FEndCellKey,
                                        new LDCellBackRendererComparisonBase(fontcolor, optionData, ldBodyData,
                                        viewMode)
                                        );//FEndセル
                m_backrendererTable.Add(LadderViewCellCommon.ViewCellKey.MEFCellKey,
                                        new LDCellBackRendererComparisonBase(fontcolor, optionData, ldBodyData,
                                        viewMode)
                                        );//MEFセル
                m_backrendererTable.Add(LadderViewCellCommon.ViewCellKey.MEPCellKey,
                                        new LDCellBackRendererComparisonBase(fontcolor, optionData, ldBodyData,
                                        viewMode)
                                        );//MEPセル
                m_backrendererTable.Add(LadderViewCellCommon.ViewCellKey.INVCellKey,
                                        new LDCellBackRendererComparisonBase(fontcolor, optionData, ldBodyData,
                                        viewMode)
                                        );//INVセル
                m_backrendererTable.Add(LadderViewCellCommon.ViewCellKey.HLineCellKey,
                                        new LDCellBackRendererComparisonBase(fontcolor, optionData, ldBodyData,
                                        viewMode)
                                        );//横線セル
                m_backrendererTable.Add(LadderViewCellCommon.ViewCellKey.StepNoCellKey,
                                        new LDCellBackRendererComparisonBase(fontcolor, optionData, ldBodyData,
                                        viewMode)
                                        );//ステップNoセル
                m_backrendererTable.Add(LadderViewCellCommon.ViewCellKey.VariableCellKey,
                                        new LDCellBackRendererComparisonBase(fontcolor, optionData, ldBodyData,
                                        viewMode)
                                        );//変数セル
                m_backrendererTable.Add(LadderViewCellCommon.ViewCellKey.IconCellKey,
                                        new LDCellBackRendererComparisonBase(fontcolor, optionData, ldBodyData,
                                        viewMode)
                                        );//アイコンセル
                // McNameKey and McNestNoKey get background and foreground renderers in this
                // constructor but no entry in AddCellBtnRenderer.
                m_backrendererTable.Add(LadderViewCellCommon.ViewCellKey.McNameKey,
                                        new LDCellBackRendererComparisonBase(fontcolor, optionData, ldBodyData,
                                        viewMode)
                                        );//MC名
                m_backrendererTable.Add(LadderViewCellCommon.ViewCellKey.McNestNoKey,
                                        new LDCellBackRendererComparisonBase(fontcolor, optionData, ldBodyData,
                                        viewMode)
                                        );//MCネストNo
                // FunctionBlockCellKey and FunctionCellKey get a background here and button
                // renderers later, but no foreground renderer; their content goes through the user
                // controls registered in AddViewCellUserControl and drawn by DrawUserControl.
                m_backrendererTable.Add(LadderViewCellCommon.ViewCellKey.FunctionBlockCellKey,
                                        new LDCellBackRendererComparisonBase(fontcolor, optionData, ldBodyData,
                                        viewMode));//ファンクションブロック
                m_backrendererTable.Add(LadderViewCellCommon.ViewCellKey.FunctionCellKey,
                                        new LDCellBackRendererComparisonBase(fontcolor, optionData, ldBodyData,
                                        viewMode)
                                        );//ファンクション
                m_backrendererTable.Add(LadderViewCellCommon.ViewCellKey.DisableEditKey,
                                        new LDCellBackRendererComparisonBase(fontcolor, optionData, ldBodyData,
                                        viewMode)
                                        );//編集不可
                // IstCellKey gets a background and a button renderer but no foreground entry, so
                // DrawForeGround draws nothing over its background.
                m_backrendererTable.Add(LadderViewCellCommon.ViewCellKey.IstCellKey,
                                        new LDCellBackRendererComparisonBase(fontcolor, optionData, ldBodyData,
                                        viewMode)
                                        );//IstCellKey

                //セルの前景色の描画処理
                m_forerendererTable.Add(LadderViewCellCommon.ViewCellKey.HLineCellKey,
                                        new LDHlineViewCellRenderer(fontcolor, optionData, ldBodyData, viewMode)
                                        );//横線セル
                // Coil, LD, LDI, LDP, LDPI, LDF and LDFI, plus EGP and EGF further down, each get
                // a separate LDContactCoilCellRenderer instance; no instance is shared between
                // keys.
                m_forerendererTable.Add(LadderViewCellCommon.ViewCellKey.CoilCellKey,
                                        new LDContactCoilCellRenderer(fontcolor, optionData, ldBodyData, viewMode)
                                        );//A接点・コイル
                m_forerendererTable.Add(LadderViewCellCommon.ViewCellKey.LDCellKey,
                                        new LDContactCoilCellRenderer(fontcolor, optionData, ldBodyData, viewMode)
                                        );//LD系
                m_forerendererTable.Add(LadderViewCellCommon.ViewCellKey.LDICellKey,
                                        new LDContactCoilCellRenderer(fontcolor, optionData, ldBodyData, viewMode)
                                        );//LDI系
                m_forerendererTable.Add(LadderViewCellCommon.ViewCellKey.LDPCellKey,
                                        new LDContactCoilCellRenderer(fontcolor, optionData, ldBodyData, viewMode)
                                        );//LDP系
                m_forerendererTable.Add(LadderViewCellCommon.ViewCellKey.LDPICellKey,
                                        new LDContactCoilCellRenderer(fontcolor, optionData, ldBodyData, viewMode)
                                         );//LDPI系
                m_forerendererTable.Add(LadderViewCellCommon.ViewCellKey.LDFCellKey,
                                        new LDContactCoilCellRenderer(fontcolor, optionData, ldBodyData, viewMode)
                                         );//LDF系
                m_forerendererTable.Add(LadderViewCellCommon.ViewCellKey.LDFICellKey,
                                        new LDContactCoilCellRenderer(fontcolor, optionData, ldBodyData, viewMode)
                                         );//LDFI系
                // EndCellKey and FEndCellKey both use LDEndCellRenderer, each with its own
                // instance.
                m_forerendererTable.Add(LadderViewCellCommon.ViewCellKey.EndCellKey,
                                        new LDEndCellRenderer(fontcolor, optionData, ldBodyData, viewMode)
                                        );//ENDセル
                m_forerendererTable.Add(LadderViewCellCommon.ViewCellKey.FEndCellKey,
                                        new LDEndCellRenderer(fontcolor, optionData, ldBodyData, viewMode)
                                        );//FENDセル
                // INV, MEP and MEF all use LDNoArgElementCellRenderer.
                m_forerendererTable.Add(LadderViewCellCommon.ViewCellKey.INVCellKey,
                                        new LDNoArgElementCellRenderer(fontcolor, optionData, ldBodyData, viewMode)
                                        );//INVセル
                m_forerendererTable.Add(LadderViewCellCommon.ViewCellKey.MEPCellKey,
                                        new LDNoArgElementCellRenderer(fontcolor, optionData, ldBodyData, viewMode)
                                        );//MEPセル
                m_forerendererTable.Add(LadderViewCellCommon.ViewCellKey.MEFCellKey,
                                        new LDNoArgElementCellRenderer(fontcolor, optionData, ldBodyData, viewMode)
                                        );//MEFセル
                m_forerendererTable.Add(LadderViewCellCommon.ViewCellKey.EGPCellKey,
                                        new LDContactCoilCellRenderer(fontcolor, optionData, ldBodyData, viewMode));//EGP系
                m_forerendererTable.Add(LadderViewCellCommon.ViewCellKey.EGFCellKey,
                                        new LDContactCoilCellRenderer(fontcolor, optionData, ldBodyData, viewMode));//EGF系
                // Blank rows use LDCellForeRendererBase itself rather than a specialised subclass,
                // as does DisableEditKey at the end of this table.
                m_forerendererTable.Add(LadderViewCellCommon.ViewCellKey.BlankCellKey,
                                        new LDCellForeRendererBase(fontcolor, optionData, ldBodyData, viewMode));//空白行
                m_forerendererTable.Add(LadderViewCellCommon.ViewCellKey.PointerCellKey,
                                        new LDPointerCellRenderer(fontcolor, optionData, ldBodyData, viewMode)
                                        );//ポインタ
                m_forerendererTable.Add(LadderViewCellCommon.ViewCellKey.DstCellKey,
                                        new LDDstCellRenderer(fontcolor, optionData, ldBodyData, viewMode)
                                        );//デスティネーション
                m_forerendererTable.Add(LadderViewCellCommon.ViewCellKey.SrcCellKey,
                                        new LDSrcViewCellRenderer(fontcolor, optionData, ldBodyData, viewMode)
                                        );//ソース
                m_forerendererTable.Add(LadderViewCellCommon.ViewCellKey.CommandCellKey,
                                        new LDCommandCellRenderer(fontcolor, optionData, ldBodyData, viewMode)
                                        );//コマンド
                m_forerendererTable.Add(LadderViewCellCommon.ViewCellKey.ArgumentCellKey,
                                        new LDArgmentCellRenderer(fontcolor, optionData, ldBodyData, viewMode)
                                        );//引数
                m_forerendererTable.Add(LadderViewCellCommon.ViewCellKey.StatementCellKey,
                                        new LDStatementCellRenderer(fontcolor, optionData, ldBodyData, viewMode)
                                        );//ステートメント
                m_forerendererTable.Add(LadderViewCellCommon.ViewCellKey.PIStatementCellKey,
                                        new LDPIStatementCellRenderer(fontcolor, optionData, ldBodyData, viewMode)
                                        );//ＰＩステートメント
                m_forerendererTable.Add(LadderViewCellCommon.ViewCellKey.NoteCellKey,
                                        new LDNoteCellRenderer(fontcolor, optionData, ldBodyData, viewMode)
                                        );//ノート
                m_forerendererTable.Add(LadderViewCellCommon.ViewCellKey.StepNoCellKey,
                                        new LDStepNoCellRenderer(fontcolor, optionData, ldBodyData, viewMode)
                                        );//ステップNo
                m_forerendererTable.Add(LadderViewCellCommon.ViewCellKey.VariableCellKey,
                                        new LDVariableViewCellRenderer(fontcolor, optionData, ldBodyData, viewMode)
                                        );//変数

                m_forerendererTable.Add(LadderViewCellCommon.ViewCellKey.FoldCellKey,
                                        new LDOutlineCellRenderer(fontcolor, optionData, ldBodyData, viewMode)
                                        );//アウトライン
                m_forerendererTable.Add(LadderViewCellCommon.ViewCellKey.IconCellKey,
                                        new LDIconCellRenderer(fontcolor, optionData, ldBodyData, viewMode)
                                        );//アイコン
                m_forerendererTable.Add(LadderViewCellCommon.ViewCellKey.McNameKey,
                                        new LDMCNameCellRenderer(fontcolor, optionData, ldBodyData, viewMode)
                                        );//MC名
                m_forerendererTable.Add(LadderViewCellCommon.ViewCellKey.McNestNoKey,
                                        new LDMCNestNoCellRenderer(fontcolor, optionData, ldBodyData, viewMode)
                                        );//MCネストNo
                m_forerendererTable.Add(LadderViewCellCommon.ViewCellKey.DisableEditKey,
                                        new LDCellForeRendererBase(fontcolor, optionData, ldBodyData, viewMode));//編集不可

                // Button renderers and user controls are registered only after both drawing tables
                // are filled. Each helper catches its own exceptions and rethrows them as
                // LDSystemException before they reach the catch clauses below.
                AddCellBtnRenderer(optionData);
                AddViewCellUserControl();

            }
            catch (ArgumentNullException)
            {
                // An ArgumentNullException raised by any registration in this try is reported with
                // the OUT_OF_MEMORY_ERROR code.
                throw new LDSystemException(LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
            }
            catch (ArgumentException)
            {
                // Any other ArgumentException becomes PROGRAMMING_ERROR, for example one from an
                // Add that rejects a key already present in its table.
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

        /// <summary>
        ///　ボタン入力セルレンダリング連想配列に項目追加
        /// </summary>
        /// <param name="optionData">LDエディタの表示情報</param>
        private void AddCellBtnRenderer(LDEditorOpitonData optionData)
        {
            
            // Only ArgumentException is caught here. Since ArgumentNullException derives from it,
            // a null argument also becomes PROGRAMMING_ERROR in this method, unlike in the
            // constructor, where it maps to OUT_OF_MEMORY_ERROR. Other exception types pass
            // through unchanged.
            try
            {
                // FoldCellKey is the only key in this method given the specialised
                // LDOutlineBtnRenderer; every other key uses a plain LDCellBtnRendererBase built
                // from the same optionData.
                m_cellBtnRendererTable.Add(LadderViewCellCommon.ViewCellKey.FoldCellKey,
                                        new LDOutlineBtnRenderer(optionData));//アウトライン

                m_cellBtnRendererTable.Add(LadderViewCellCommon.ViewCellKey.ArgumentCellKey,
                                         new LDCellBtnRendererBase(optionData));//引数

                m_cellBtnRendererTable.Add(LadderViewCellCommon.ViewCellKey.CommandCellKey,
                                         new LDCellBtnRendererBase(optionData));//コマンド

                m_cellBtnRendererTable.Add(LadderViewCellCommon.ViewCellKey.DstCellKey,
                                         new LDCellBtnRendererBase(optionData));//デスティネーション

                m_cellBtnRendererTable.Add(LadderViewCellCommon.ViewCellKey.FunctionBlockCellKey,
                                         new LDCellBtnRendererBase(optionData));//ファンクションブロック

                m_cellBtnRendererTable.Add(LadderViewCellCommon.ViewCellKey.FunctionCellKey,
                                         new LDCellBtnRendererBase(optionData));//ファンクション

                m_cellBtnRendererTable.Add(LadderViewCellCommon.ViewCellKey.EndCellKey,
                                         new LDCellBtnRendererBase(optionData));//ENDセル

                m_cellBtnRendererTable.Add(LadderViewCellCommon.ViewCellKey.FEndCellKey,
                                         new LDCellBtnRendererBase(optionData));//FENDセル

                // HiddenCellKey and NullCellKey appear only in this table, with no background or
                // foreground renderer registered for them in this class.
                m_cellBtnRendererTable.Add(LadderViewCellCommon.ViewCellKey.HiddenCellKey,
                                         new LDCellBtnRendererBase(optionData));//Hiddenセル

                m_cellBtnRendererTable.Add(LadderViewCellCommon.ViewCellKey.IstCellKey,
                                         new LDCellBtnRendererBase(optionData));//IstCellKey

                m_cellBtnRendererTable.Add(LadderViewCellCommon.ViewCellKey.NoteCellKey,
                                         new LDCellBtnRendererBase(optionData));//ノート

                m_cellBtnRendererTable.Add(LadderViewCellCommon.ViewCellKey.PIStatementCellKey,
                                         new LDCellBtnRendererBase(optionData));//PIステートメント

                m_cellBtnRendererTable.Add(LadderViewCellCommon.ViewCellKey.IconCellKey,
                                         new LDCellBtnRendererBase(optionData));//アイコン

                m_cellBtnRendererTable.Add(LadderViewCellCommon.ViewCellKey.PointerCellKey,
                                         new LDCellBtnRendererBase(optionData));//ポインタ

                m_cellBtnRendererTable.Add(LadderViewCellCommon.ViewCellKey.StepNoCellKey,
                                         new LDCellBtnRendererBase(optionData));//ステップNo

                m_cellBtnRendererTable.Add(LadderViewCellCommon.ViewCellKey.SrcCellKey,
                                         new LDCellBtnRendererBase(optionData));//ソース

                m_cellBtnRendererTable.Add(LadderViewCellCommon.ViewCellKey.VariableCellKey,
                                         new LDCellBtnRendererBase(optionData));//変数

                m_cellBtnRendererTable.Add(LadderViewCellCommon.ViewCellKey.StatementCellKey,
                                         new LDCellBtnRendererBase(optionData));//ステートメント

                m_cellBtnRendererTable.Add(LadderViewCellCommon.ViewCellKey.CoilCellKey,
                                         new LDCellBtnRendererBase(optionData));//A接点・コイル

                m_cellBtnRendererTable.Add(LadderViewCellCommon.ViewCellKey.NullCellKey,
                                         new LDCellBtnRendererBase(optionData));//NULL

                m_cellBtnRendererTable.Add(LadderViewCellCommon.ViewCellKey.LDCellKey,
                                         new LDCellBtnRendererBase(optionData));//LD系

                m_cellBtnRendererTable.Add(LadderViewCellCommon.ViewCellKey.LDPCellKey,
                                         new LDCellBtnRendererBase(optionData));//LDP系

                m_cellBtnRendererTable.Add(LadderViewCellCommon.ViewCellKey.LDFCellKey,
                                         new LDCellBtnRendererBase(optionData));//LDF系

                m_cellBtnRendererTable.Add(LadderViewCellCommon.ViewCellKey.LDICellKey,
                                         new LDCellBtnRendererBase(optionData));//LDI系

                m_cellBtnRendererTable.Add(LadderViewCellCommon.ViewCellKey.LDPICellKey,
                                         new LDCellBtnRendererBase(optionData));//LDPI系

                m_cellBtnRendererTable.Add(LadderViewCellCommon.ViewCellKey.LDFICellKey,
                                         new LDCellBtnRendererBase(optionData));//LDFI系

                m_cellBtnRendererTable.Add(LadderViewCellCommon.ViewCellKey.MEPCellKey,
                                         new LDCellBtnRendererBase(optionData));//MEPセル

                m_cellBtnRendererTable.Add(LadderViewCellCommon.ViewCellKey.MEFCellKey,
                                         new LDCellBtnRendererBase(optionData));//MEFセル

                m_cellBtnRendererTable.Add(LadderViewCellCommon.ViewCellKey.INVCellKey,
                                         new LDCellBtnRendererBase(optionData));//INVセル

                m_cellBtnRendererTable.Add(LadderViewCellCommon.ViewCellKey.EGPCellKey,
                                         new LDCellBtnRendererBase(optionData));//EGP系

                m_cellBtnRendererTable.Add(LadderViewCellCommon.ViewCellKey.EGFCellKey,
                                         new LDCellBtnRendererBase(optionData));//EGF系

                m_cellBtnRendererTable.Add(LadderViewCellCommon.ViewCellKey.BlankCellKey,
                                         new LDCellBtnRendererBase(optionData));//空白行

                m_cellBtnRendererTable.Add(LadderViewCellCommon.ViewCellKey.HLineCellKey,
                                         new LDCellBtnRendererBase(optionData));//横線

                m_cellBtnRendererTable.Add(LadderViewCellCommon.ViewCellKey.DisableEditKey,
                                         new LDCellBtnRendererBase(optionData));//編集不可
            }
            catch (ArgumentException)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

        /// <summary>
        /// ユーザーコントロールを配置するセルレンダラの初期化処理
        /// </summary>
        private void AddViewCellUserControl()
        {
            // This catch list covers every exception, unlike the other registration steps:
            // OutOfMemoryException while building or adding the controls maps to
            // OUT_OF_MEMORY_ERROR, and anything else maps to PROGRAMMING_ERROR.
            try
            {
                // Only the function-block and function keys get user controls. Each entry is one
                // control instance reused for every cell of that key, which is why DrawUserControl
                // initialises it again before each draw.
                m_userControlTable.Add(LadderViewCellCommon.ViewCellKey.FunctionBlockCellKey,
                                  new LDFunctionBlockViewCellUserControl());

                m_userControlTable.Add(LadderViewCellCommon.ViewCellKey.FunctionCellKey,
                                  new LDFunctionViewCellUserControl());
            }
            catch (OutOfMemoryException)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
            }
            catch
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

        /// <summary>
        /// 差分色一覧のセット
        /// </summary>
        /// <param name="ColorDifference">差分色一覧</param>
        public void SetDifference(Dictionary<GridPos, Color> ColorDifference)
        {
            // The dictionary is stored by reference, not copied, so later changes the caller makes
            // to it show up in the next draw. Null is accepted; with null, DrawUserControl falls
            // back to white and the background renderers also receive null.
            m_ColorList = ColorDifference;
        }

        /// <summary>
        /// 行、列位置を格納する
        /// </summary>
        /// <param name="Col">列位置</param>
        /// <param name="Row">行位置</param>
        public void SetPos(int Col, int Row)
        {
            // The position starts at (-1, -1) and stays until the next call. DrawUserControl
            // builds its lookup key from it, so if it was not set for the cell being drawn, the
            // color for whichever cell was set last is used.
            m_RowIndex = Row;
            // The column goes into m_ColIndex and becomes the first GridPos argument in
            // DrawUserControl, matching the Col-then-Row parameter order of this method.
            m_ColIndex = Col;
        }

        /// <summary>
        /// ユーザーコントロールの描画
        /// </summary>
        public override void DrawUserControl(
                    GridStyleInfo         style,
                    Rectangle             cellRect,
                    List<int>             heightList,
                    List<int>             actualHeightList,
                    List<bool>            argRowList,
                    int                   iTopMargin,
                    Action<UserControl>   drawImpl
                    )
        {
            // A CellValue that is not a ViewCell, null included, has no renderer key, so the
            // method returns without calling drawImpl.
            if (!(style.CellValue is ViewCell))
            {

                return;
            }

            ViewCell cell = style.CellValue as ViewCell;
            LDViewCellUserControl control = null;
            // A key with no entry in the user-control table leaves the cell undrawn by this
            // method; only the keys added in AddViewCellUserControl get past this lookup.
            if (m_userControlTable.TryGetValue(cell.RendererKey, out control))
            {
                // A disposed control is skipped entirely: it is neither initialised nor handed to
                // drawImpl.
                if (control.IsDisposed) return;
                // Initialize reconfigures the shared control for this cell, passing the cell, its
                // rectangle, the three row lists, the font, option and body data, and the top
                // margin, before the color step below.
                control.Initialize(cell, cellRect, heightList, actualHeightList, argRowList,
                    m_fontcolor, m_optionData, m_ldBodyData, iTopMargin);

                //比較色に表示用の色を格納
                if (control is LDPouViewCellUserControl)
                {
                    // Both fallback branches write White so that a color set while drawing an
                    // earlier cell does not carry over: the same control instance serves every
                    // cell of its key.
                    if (m_ColorList != null)
                    {
                        //差分色一覧に現在の行、列位置が含まれるかを判定する
                        GridPos pos = new GridPos(m_ColIndex, m_RowIndex);
                        // Example: if the map has a key equal to GridPos(3, 5) mapped to Red and
                        // the last call was SetPos(3, 5), the control gets Red; after SetPos(4,
                        // 5), with no key equal to GridPos(4, 5), it gets White.
                        if (m_ColorList.ContainsKey(pos))
                        {
                            //含まれる場合、差分色一覧から対応する色を格納
                            (control as LDPouViewCellUserControl).m_variableareaColor = m_ColorList[pos];
                        }
                        else
                        {
                            //行、列位置を含まない場合は白を格納する
                            (control as LDPouViewCellUserControl).m_variableareaColor = Color.White;
                        }
                    }
                    else
                    {
                        (control as LDPouViewCellUserControl).m_variableareaColor = Color.White;
                    }
                }

                // drawImpl comes from the caller and receives the control only after Initialize
                // and the color step, so it sees the control fully prepared for this cell.
                drawImpl(control);
            }
        }

        /// <summary>
        /// 比較時セルレンダラ背景色の描画
        /// </summary>
        public override void DrawBackGround(Graphics g, Rectangle clientRectangle, int rowIndex, int colIndex,
            GridStyleInfo style, GridCurrentCell currentcell)
        {      //背景色描画
            LadderViewCellCommon.ViewCellKey rendererKey;

            // Only ViewCell values carry a RendererKey; any other value, null included, returns
            // below without painting a background.
            if (style.CellValue is ViewCell)
            {
              rendererKey = (style.CellValue as ViewCell).RendererKey;
            }
            else
            {
                return;
            }

            LDCellBackRendererBase backRenderer = null;
            // A key with no background entry paints nothing. Every renderer this constructor
            // registers is an LDCellBackRendererComparisonBase, so each of them passes the type
            // test that follows.
            if (m_backrendererTable.TryGetValue(rendererKey, out backRenderer))
            {
                //比較色を描画するセルだったらセルに格納を行う
                if (backRenderer is LDCellBackRendererComparisonBase)
                {
                    (backRenderer as LDCellBackRendererComparisonBase).SetDifference(m_ColorList);
                    // The difference map is handed over on every call, just before drawing, so a
                    // map replaced through SetDifference after construction still reaches the
                    // per-key instance doing the drawing. An entry of any other type is skipped
                    // without drawing.
                    backRenderer.DrawBackGround(g, clientRectangle, rowIndex, colIndex, style, currentcell);
                }
            }
        }

        /// <summary>
        /// 比較時セルレンダラ前景色の描画
        /// </summary>
        public override void DrawForeGround(Graphics g, Rectangle clientRectangle, int rowIndex,
        int colIndex, GridStyleInfo style, GridCurrentCell currentcell)
        {

            LadderViewCellCommon.ViewCellKey rendererKey;
            // As in DrawBackGround, a value that is not a ViewCell, null included, returns here
            // without drawing.
            if (style.CellValue is ViewCell)
            {
                rendererKey = (style.CellValue as ViewCell).RendererKey;
            }
            else
            {
                return;
            }

            LDCellForeRendererBase foreRenderer = null;
            // This constructor registers no foreground renderer for FunctionBlockCellKey,
            // FunctionCellKey or IstCellKey, so those cells get only their background here.
            // Foreground renderers receive no difference map, unlike the background path.
            if (m_forerendererTable.TryGetValue(rendererKey, out foreRenderer))
            {

                // The grid indexes, style and current cell pass straight through; this class keeps
                // no per-cell state for the foreground.
                foreRenderer.DrawForeGround(g, clientRectangle, rowIndex, colIndex,
                   style, currentcell);
            }

        }

        /// <summary>
        /// カレントセルレンダラカーソルの描画
        /// </summary>
        public override void DrawCurrentCellRect(Graphics g,
                                                 Rectangle r,
                                                 LDEditorFontColor fontcolor,
                                                 bool isOverwriteMode)
        {
            // fontcolor and isOverwriteMode are not used: the cursor is always a black outline
            // with width m_cursorLineWith. The using block disposes the pen once the single
            // rectangle is drawn.
            using (Pen p = new Pen(Color.Black, m_cursorLineWith))
            {
                // Rectangle is a struct, so this copy can be moved and resized without changing r.
                Rectangle rectangle = r;
                // Offsetting by one and shrinking by two pulls each edge one pixel inward: r =
                // (10, 20, 100, 30) becomes (11, 21, 98, 28), whose right edge is at 109 and
                // bottom edge at 49 instead of 110 and 50.
                rectangle.Offset(1, 1);
                rectangle.Width -= 2;
                rectangle.Height -= 2;
                // An r narrower or shorter than 3 pixels reaches DrawRectangle with a width or
                // height of zero or less.
                g.DrawRectangle(p, rectangle);
            }
        }
    }
}
