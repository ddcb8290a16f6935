/*
 * Builds the per-cell-kind rendering setup for a ladder editor state by filling tables inherited
 * from LDStateRendererBase, each keyed by LadderViewCellCommon.ViewCellKey. The constructor fills
 * them in a fixed order: back renderers (cell background), fore renderers (cell content), button
 * renderers, then user controls for function and function block cells. Every back and fore
 * renderer gets the same MonReadStateColor instance, so all cell kinds draw from one colour
 * source. Failures while filling the tables are rethrown as LDSystemException with an error code.
 * The remaining overrides return fixed combo box colours and pass row height requests unchanged to
 * the base class implementations.
 */
using System;
using System.Drawing;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.CellRenderer;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer
{
    /// <summary>
    /// Adds no fields of its own; it works only through the inherited tables and the m_fontcolor
    /// and m_optionData fields that the base constructor has already set when this constructor body
    /// runs.
    /// </summary>
    internal class LDOnlineReadStateRenderer : LDStateRendererBase
    {
        /// <exception cref="Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDSystemException">OUT_OF_MEMORY_ERROR</exception>
        /// <exception cref="Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDSystemException">PROGRAMMING_ERROR</exception>
        public LDOnlineReadStateRenderer( LDEditorFontColor fontcolor, Model.LDEditorOpitonData optionData, Model.LDEditorLDBodyData ldBodyData )
            : base( fontcolor, optionData, ldBodyData )
        {
            // One try block covers every table fill, including the two helper calls at the end, so
            // an argument failure at any step becomes an LDSystemException instead of leaving the
            // caller with a raw ArgumentException.
            try
            {
                // The state colour is built from the stored base fields rather than the
                // constructor arguments. This single instance is passed to all back and fore
                // renderers below, so a colour change made through it affects every cell kind at
                // once.
                CellRenderer.StateColorBase stateColor = new CellRenderer.MonReadStateColor( this.m_fontcolor, this.m_optionData );


                // The command cell is the only back renderer here with a monitoring-specific
                // class. Of the 34 back entries, the others with their own classes are
                // Statement/Note/PIStatement, Fold, StepNo and Icon; the rest use the generic
                // LDCellBackRendererBase.
                this.m_backrendererTable.Add( LadderViewCellCommon.ViewCellKey.CommandCellKey, new CellRenderer.LDMonCommandBackRenderer( fontcolor, optionData, ldBodyData, stateColor ) );// Monitoring専用Renderer
                // Statement, Note and PIStatement share the LDStatementBackRenderer class, but
                // each key gets its own instance rather than one shared object.
                this.m_backrendererTable.Add( LadderViewCellCommon.ViewCellKey.StatementCellKey, new CellRenderer.LDStatementBackRenderer( fontcolor, optionData, ldBodyData, stateColor ) );
                this.m_backrendererTable.Add( LadderViewCellCommon.ViewCellKey.NoteCellKey, new CellRenderer.LDStatementBackRenderer( fontcolor, optionData, ldBodyData, stateColor ) );
                this.m_backrendererTable.Add( LadderViewCellCommon.ViewCellKey.PIStatementCellKey, new CellRenderer.LDStatementBackRenderer( fontcolor, optionData, ldBodyData, stateColor ) );
                // The fold (outline) cell has a dedicated back renderer, and AddCellBtnRenderer
                // later gives it the only non-generic button renderer too.
                this.m_backrendererTable.Add( LadderViewCellCommon.ViewCellKey.FoldCellKey, new CellRenderer.LDOutlineCellBackRenderer( fontcolor, optionData, ldBodyData, stateColor ) );
                // Plain cells from here on get separate LDCellBackRendererBase instances, all with
                // the same shared state colour.
                this.m_backrendererTable.Add( LadderViewCellCommon.ViewCellKey.BlankCellKey, new CellRenderer.LDCellBackRendererBase( fontcolor, optionData, ldBodyData, stateColor ) );
                this.m_backrendererTable.Add( LadderViewCellCommon.ViewCellKey.CoilCellKey, new CellRenderer.LDCellBackRendererBase( fontcolor, optionData, ldBodyData, stateColor ) );
                this.m_backrendererTable.Add( LadderViewCellCommon.ViewCellKey.LDCellKey, new CellRenderer.LDCellBackRendererBase( fontcolor, optionData, ldBodyData, stateColor ) );
                this.m_backrendererTable.Add( LadderViewCellCommon.ViewCellKey.LDICellKey, new CellRenderer.LDCellBackRendererBase( fontcolor, optionData, ldBodyData, stateColor ) );
                this.m_backrendererTable.Add( LadderViewCellCommon.ViewCellKey.LDPCellKey, new CellRenderer.LDCellBackRendererBase( fontcolor, optionData, ldBodyData, stateColor ) );
                this.m_backrendererTable.Add( LadderViewCellCommon.ViewCellKey.LDPICellKey, new CellRenderer.LDCellBackRendererBase( fontcolor, optionData, ldBodyData, stateColor ) );
                this.m_backrendererTable.Add( LadderViewCellCommon.ViewCellKey.LDFCellKey, new CellRenderer.LDCellBackRendererBase( fontcolor, optionData, ldBodyData, stateColor ) );
                this.m_backrendererTable.Add( LadderViewCellCommon.ViewCellKey.LDFICellKey, new CellRenderer.LDCellBackRendererBase( fontcolor, optionData, ldBodyData, stateColor ) );
                this.m_backrendererTable.Add( LadderViewCellCommon.ViewCellKey.EGPCellKey, new CellRenderer.LDCellBackRendererBase( fontcolor, optionData, ldBodyData, stateColor ) );
                this.m_backrendererTable.Add( LadderViewCellCommon.ViewCellKey.EGFCellKey, new CellRenderer.LDCellBackRendererBase( fontcolor, optionData, ldBodyData, stateColor ) );
                this.m_backrendererTable.Add( LadderViewCellCommon.ViewCellKey.PointerCellKey, new CellRenderer.LDCellBackRendererBase( fontcolor, optionData, ldBodyData, stateColor ) );
                this.m_backrendererTable.Add( LadderViewCellCommon.ViewCellKey.ArgumentCellKey, new CellRenderer.LDCellBackRendererBase( fontcolor, optionData, ldBodyData, stateColor ) );
                this.m_backrendererTable.Add( LadderViewCellCommon.ViewCellKey.SrcCellKey, new CellRenderer.LDCellBackRendererBase( fontcolor, optionData, ldBodyData, stateColor ) );
                this.m_backrendererTable.Add( LadderViewCellCommon.ViewCellKey.DstCellKey, new CellRenderer.LDCellBackRendererBase( fontcolor, optionData, ldBodyData, stateColor ) );
                this.m_backrendererTable.Add( LadderViewCellCommon.ViewCellKey.EndCellKey, new CellRenderer.LDCellBackRendererBase( fontcolor, optionData, ldBodyData, stateColor ) );
                this.m_backrendererTable.Add( LadderViewCellCommon.ViewCellKey.FEndCellKey, new CellRenderer.LDCellBackRendererBase( fontcolor, optionData, ldBodyData, stateColor ) );
                this.m_backrendererTable.Add( LadderViewCellCommon.ViewCellKey.MEFCellKey, new CellRenderer.LDCellBackRendererBase( fontcolor, optionData, ldBodyData, stateColor ) );
                this.m_backrendererTable.Add( LadderViewCellCommon.ViewCellKey.MEPCellKey, new CellRenderer.LDCellBackRendererBase( fontcolor, optionData, ldBodyData, stateColor ) );
                this.m_backrendererTable.Add( LadderViewCellCommon.ViewCellKey.INVCellKey, new CellRenderer.LDCellBackRendererBase( fontcolor, optionData, ldBodyData, stateColor ) );
                this.m_backrendererTable.Add( LadderViewCellCommon.ViewCellKey.HLineCellKey, new CellRenderer.LDCellBackRendererBase( fontcolor, optionData, ldBodyData, stateColor ) );
                // The step number cell breaks the run of generic back renderers with its own
                // LDStepCellBackRenderer.
                this.m_backrendererTable.Add( LadderViewCellCommon.ViewCellKey.StepNoCellKey, new CellRenderer.LDStepCellBackRenderer( fontcolor, optionData, ldBodyData, stateColor ) );
                this.m_backrendererTable.Add( LadderViewCellCommon.ViewCellKey.VariableCellKey, new CellRenderer.LDCellBackRendererBase( fontcolor, optionData, ldBodyData, stateColor ) );
                // The icon cell has a dedicated back renderer and, at 90, a dedicated fore
                // renderer.
                this.m_backrendererTable.Add( LadderViewCellCommon.ViewCellKey.IconCellKey, new CellRenderer.LDIconCellBackRenderer( fontcolor, optionData, ldBodyData, stateColor ) );
                this.m_backrendererTable.Add( LadderViewCellCommon.ViewCellKey.McNameKey, new CellRenderer.LDCellBackRendererBase( fontcolor, optionData, ldBodyData, stateColor ) );
                this.m_backrendererTable.Add( LadderViewCellCommon.ViewCellKey.McNestNoKey, new CellRenderer.LDCellBackRendererBase( fontcolor, optionData, ldBodyData, stateColor ) );
                // FunctionBlock and Function get a back renderer and a button renderer but never a
                // fore renderer. Their content comes from the user controls that
                // AddViewCellUserControl registers.
                this.m_backrendererTable.Add( LadderViewCellCommon.ViewCellKey.FunctionBlockCellKey, new CellRenderer.LDCellBackRendererBase( fontcolor, optionData, ldBodyData, stateColor ) );
                this.m_backrendererTable.Add( LadderViewCellCommon.ViewCellKey.FunctionCellKey, new CellRenderer.LDCellBackRendererBase( fontcolor, optionData, ldBodyData, stateColor ) );
                //disableEdit
                this.m_backrendererTable.Add( LadderViewCellCommon.ViewCellKey.DisableEditKey, new CellRenderer.LDCellBackRendererBase( fontcolor, optionData, ldBodyData, stateColor ) );
                //ist
                this.m_backrendererTable.Add( LadderViewCellCommon.ViewCellKey.IstCellKey, new CellRenderer.LDCellBackRendererBase( fontcolor, optionData, ldBodyData, stateColor ) );



                // The fore table holds 32 entries: every back-table key except FunctionBlock and
                // Function.
                this.m_forerendererTable.Add( LadderViewCellCommon.ViewCellKey.HLineCellKey, new CellRenderer.LDHlineViewCellRenderer( fontcolor, optionData, ldBodyData, stateColor ) );
                // Coil and all six contact kinds (LD, LDI, LDP, LDPI, LDF, LDFI) share the
                // monitoring contact/coil renderer class, each with its own instance.
                this.m_forerendererTable.Add( LadderViewCellCommon.ViewCellKey.CoilCellKey, new CellRenderer.LDMonContactCoilCellRenderer( fontcolor, optionData, ldBodyData, stateColor ) );
                this.m_forerendererTable.Add( LadderViewCellCommon.ViewCellKey.LDCellKey, new CellRenderer.LDMonContactCoilCellRenderer( fontcolor, optionData, ldBodyData, stateColor ) );
                this.m_forerendererTable.Add( LadderViewCellCommon.ViewCellKey.LDICellKey, new CellRenderer.LDMonContactCoilCellRenderer( fontcolor, optionData, ldBodyData, stateColor ) );
                this.m_forerendererTable.Add( LadderViewCellCommon.ViewCellKey.LDPCellKey, new CellRenderer.LDMonContactCoilCellRenderer( fontcolor, optionData, ldBodyData, stateColor ) );
                this.m_forerendererTable.Add( LadderViewCellCommon.ViewCellKey.LDPICellKey, new CellRenderer.LDMonContactCoilCellRenderer( fontcolor, optionData, ldBodyData, stateColor ) );
                this.m_forerendererTable.Add( LadderViewCellCommon.ViewCellKey.LDFCellKey, new CellRenderer.LDMonContactCoilCellRenderer( fontcolor, optionData, ldBodyData, stateColor ) );
                this.m_forerendererTable.Add( LadderViewCellCommon.ViewCellKey.LDFICellKey, new CellRenderer.LDMonContactCoilCellRenderer( fontcolor, optionData, ldBodyData, stateColor ) );
                // End and FEnd both use LDEndCellRenderer.
                this.m_forerendererTable.Add( LadderViewCellCommon.ViewCellKey.EndCellKey, new CellRenderer.LDEndCellRenderer( fontcolor, optionData, ldBodyData, stateColor ) );
                this.m_forerendererTable.Add( LadderViewCellCommon.ViewCellKey.FEndCellKey, new CellRenderer.LDEndCellRenderer( fontcolor, optionData, ldBodyData, stateColor ) );
                // INV, MEP and MEF are grouped under the no-argument element renderer.
                this.m_forerendererTable.Add( LadderViewCellCommon.ViewCellKey.INVCellKey, new CellRenderer.LDNoArgElementCellRenderer( fontcolor, optionData, ldBodyData, stateColor ) );
                this.m_forerendererTable.Add( LadderViewCellCommon.ViewCellKey.MEPCellKey, new CellRenderer.LDNoArgElementCellRenderer( fontcolor, optionData, ldBodyData, stateColor ) );
                this.m_forerendererTable.Add( LadderViewCellCommon.ViewCellKey.MEFCellKey, new CellRenderer.LDNoArgElementCellRenderer( fontcolor, optionData, ldBodyData, stateColor ) );
                // EGP and EGF are drawn by the contact/coil renderer, not the no-argument renderer
                // used for MEP/MEF just above.
                this.m_forerendererTable.Add( LadderViewCellCommon.ViewCellKey.EGPCellKey, new CellRenderer.LDMonContactCoilCellRenderer( fontcolor, optionData, ldBodyData, stateColor ) );
                this.m_forerendererTable.Add( LadderViewCellCommon.ViewCellKey.EGFCellKey, new CellRenderer.LDMonContactCoilCellRenderer( fontcolor, optionData, ldBodyData, stateColor ) );
                // Blank cells get only the base fore renderer; DisableEdit at 93 is handled the
                // same way.
                this.m_forerendererTable.Add( LadderViewCellCommon.ViewCellKey.BlankCellKey, new CellRenderer.LDCellForeRendererBase( fontcolor, optionData, ldBodyData, stateColor ) );
                this.m_forerendererTable.Add( LadderViewCellCommon.ViewCellKey.PointerCellKey, new CellRenderer.LDPointerCellRenderer( fontcolor, optionData, ldBodyData, stateColor ) );
                this.m_forerendererTable.Add( LadderViewCellCommon.ViewCellKey.DstCellKey, new CellRenderer.LDDstCellRenderer( fontcolor, optionData, ldBodyData, stateColor ) );
                this.m_forerendererTable.Add( LadderViewCellCommon.ViewCellKey.SrcCellKey, new CellRenderer.LDSrcViewCellRenderer( fontcolor, optionData, ldBodyData, stateColor ) );
                // Command, Argument, Variable, McName and McNestNo use monitoring variants
                // (LDMon...) of their fore renderers. The other kinds use the same renderer
                // classes whose names carry no monitoring prefix.
                this.m_forerendererTable.Add( LadderViewCellCommon.ViewCellKey.CommandCellKey, new CellRenderer.LDMonCommandCellRenderer( fontcolor, optionData, ldBodyData, stateColor ) );
                this.m_forerendererTable.Add( LadderViewCellCommon.ViewCellKey.ArgumentCellKey, new CellRenderer.LDMonArgmentCellRenderer( fontcolor, optionData, ldBodyData, stateColor ) );
                this.m_forerendererTable.Add( LadderViewCellCommon.ViewCellKey.StatementCellKey, new CellRenderer.LDStatementCellRenderer( fontcolor, optionData, ldBodyData, stateColor ) );
                this.m_forerendererTable.Add( LadderViewCellCommon.ViewCellKey.PIStatementCellKey, new CellRenderer.LDPIStatementCellRenderer( fontcolor, optionData, ldBodyData, stateColor ) );
                this.m_forerendererTable.Add( LadderViewCellCommon.ViewCellKey.NoteCellKey, new CellRenderer.LDNoteCellRenderer( fontcolor, optionData, ldBodyData, stateColor ) );
                this.m_forerendererTable.Add( LadderViewCellCommon.ViewCellKey.StepNoCellKey, new CellRenderer.LDStepNoCellRenderer( fontcolor, optionData, ldBodyData, stateColor ) );
                // The variable cell uses the monitoring variable renderer.
                this.m_forerendererTable.Add( LadderViewCellCommon.ViewCellKey.VariableCellKey, new CellRenderer.LDMonVariableViewCellRenderer( fontcolor, optionData, ldBodyData, stateColor ) );
                this.m_forerendererTable.Add( LadderViewCellCommon.ViewCellKey.FoldCellKey, new CellRenderer.LDOutlineCellRenderer( fontcolor, optionData, ldBodyData, stateColor ) );
                this.m_forerendererTable.Add( LadderViewCellCommon.ViewCellKey.IconCellKey, new CellRenderer.LDIconCellRenderer( fontcolor, optionData, ldBodyData, stateColor ) );
                this.m_forerendererTable.Add( LadderViewCellCommon.ViewCellKey.McNameKey, new CellRenderer.LDMonMCNameCellRenderer( fontcolor, optionData, ldBodyData, stateColor ) );
                this.m_forerendererTable.Add( LadderViewCellCommon.ViewCellKey.McNestNoKey, new CellRenderer.LDMonMCNestNoCellRenderer( fontcolor, optionData, ldBodyData, stateColor ) );
                this.m_forerendererTable.Add( LadderViewCellCommon.ViewCellKey.DisableEditKey, new CellRenderer.LDCellForeRendererBase( fontcolor, optionData, ldBodyData, stateColor ) );
                // The Ist cell has a dedicated fore renderer, while its back renderer at 59 is the
                // generic one.
                this.m_forerendererTable.Add( LadderViewCellCommon.ViewCellKey.IstCellKey, new CellRenderer.LDIstCellRenderer( fontcolor, optionData, ldBodyData, stateColor ) );

                // The button table and the user control table are filled only after both renderer
                // tables. Both helpers run inside this constructor's try block.
                this.AddCellBtnRenderer( optionData );
                this.AddViewCellUserControl();

            }
            catch (ArgumentNullException)
            {
                // This clause must come before the ArgumentException clause. ArgumentNullException
                // derives from ArgumentException, so C# rejects the reversed order as an
                // unreachable catch. Here a null argument is reported with the OUT_OF_MEMORY_ERROR
                // code.
                throw new LDSystemException( LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR );
            }
            catch (ArgumentException)
            {
                // Any other ArgumentException is reported as PROGRAMMING_ERROR. That includes a
                // rejected key if the table's Add refuses one already present, as a dictionary
                // does.
                throw new LDSystemException( LDSystemException.ErrorCode.PROGRAMMING_ERROR );
            }
        }

        /// <summary>
        /// Fills m_cellBtnRendererTable with 34 entries. These renderers receive only the option
        /// data, with no font colour, body data or state colour. Only ArgumentException is
        /// converted here; an OutOfMemoryException passes through this method and the constructor
        /// unchanged.
        /// </summary>
        private void AddCellBtnRenderer( Model.LDEditorOpitonData optionData )
        {
            try
            {
                // The fold cell is the only key given LDOutlineBtnRenderer; every other key gets a
                // separate LDCellBtnRendererBase instance.
                this.m_cellBtnRendererTable.Add( LadderViewCellCommon.ViewCellKey.FoldCellKey, new CellRenderer.LDOutlineBtnRenderer( optionData ) );
                this.m_cellBtnRendererTable.Add( LadderViewCellCommon.ViewCellKey.ArgumentCellKey, new CellRenderer.LDCellBtnRendererBase( optionData ) );
                this.m_cellBtnRendererTable.Add( LadderViewCellCommon.ViewCellKey.CommandCellKey, new CellRenderer.LDCellBtnRendererBase( optionData ) );
                this.m_cellBtnRendererTable.Add( LadderViewCellCommon.ViewCellKey.DstCellKey, new CellRenderer.LDCellBtnRendererBase( optionData ) );
                this.m_cellBtnRendererTable.Add( LadderViewCellCommon.ViewCellKey.FunctionBlockCellKey, new CellRenderer.LDCellBtnRendererBase( optionData ) );
                this.m_cellBtnRendererTable.Add( LadderViewCellCommon.ViewCellKey.FunctionCellKey, new CellRenderer.LDCellBtnRendererBase( optionData ) );
                this.m_cellBtnRendererTable.Add( LadderViewCellCommon.ViewCellKey.EndCellKey, new CellRenderer.LDCellBtnRendererBase( optionData ) );
                this.m_cellBtnRendererTable.Add( LadderViewCellCommon.ViewCellKey.FEndCellKey, new CellRenderer.LDCellBtnRendererBase( optionData ) );
                // HiddenCellKey appears only in this table, so a hidden cell has a button renderer
                // but no back or fore renderer in this state.
                this.m_cellBtnRendererTable.Add( LadderViewCellCommon.ViewCellKey.HiddenCellKey, new CellRenderer.LDCellBtnRendererBase( optionData ) );
                this.m_cellBtnRendererTable.Add( LadderViewCellCommon.ViewCellKey.IstCellKey, new CellRenderer.LDCellBtnRendererBase( optionData ) );
                this.m_cellBtnRendererTable.Add( LadderViewCellCommon.ViewCellKey.NoteCellKey, new CellRenderer.LDCellBtnRendererBase( optionData ) );
                this.m_cellBtnRendererTable.Add( LadderViewCellCommon.ViewCellKey.PIStatementCellKey, new CellRenderer.LDCellBtnRendererBase( optionData ) );
                this.m_cellBtnRendererTable.Add( LadderViewCellCommon.ViewCellKey.IconCellKey, new CellRenderer.LDCellBtnRendererBase( optionData ) );
                this.m_cellBtnRendererTable.Add( LadderViewCellCommon.ViewCellKey.PointerCellKey, new CellRenderer.LDCellBtnRendererBase( optionData ) );
                this.m_cellBtnRendererTable.Add( LadderViewCellCommon.ViewCellKey.StepNoCellKey, new CellRenderer.LDCellBtnRendererBase( optionData ) );
                this.m_cellBtnRendererTable.Add( LadderViewCellCommon.ViewCellKey.SrcCellKey, new CellRenderer.LDCellBtnRendererBase( optionData ) );
                this.m_cellBtnRendererTable.Add( LadderViewCellCommon.ViewCellKey.VariableCellKey, new CellRenderer.LDCellBtnRendererBase( optionData ) );
                this.m_cellBtnRendererTable.Add( LadderViewCellCommon.ViewCellKey.StatementCellKey, new CellRenderer.LDCellBtnRendererBase( optionData ) );
                this.m_cellBtnRendererTable.Add( LadderViewCellCommon.ViewCellKey.CoilCellKey, new CellRenderer.LDCellBtnRendererBase( optionData ) );
                // NullCellKey likewise appears only in the button table.
                this.m_cellBtnRendererTable.Add( LadderViewCellCommon.ViewCellKey.NullCellKey, new CellRenderer.LDCellBtnRendererBase( optionData ) );
                this.m_cellBtnRendererTable.Add( LadderViewCellCommon.ViewCellKey.LDCellKey, new CellRenderer.LDCellBtnRendererBase( optionData ) );
                this.m_cellBtnRendererTable.Add( LadderViewCellCommon.ViewCellKey.LDPCellKey, new CellRenderer.LDCellBtnRendererBase( optionData ) );
                this.m_cellBtnRendererTable.Add( LadderViewCellCommon.ViewCellKey.LDFCellKey, new CellRenderer.LDCellBtnRendererBase( optionData ) );
                this.m_cellBtnRendererTable.Add( LadderViewCellCommon.ViewCellKey.LDICellKey, new CellRenderer.LDCellBtnRendererBase( optionData ) );
                this.m_cellBtnRendererTable.Add( LadderViewCellCommon.ViewCellKey.LDPICellKey, new CellRenderer.LDCellBtnRendererBase( optionData ) );
                this.m_cellBtnRendererTable.Add( LadderViewCellCommon.ViewCellKey.LDFICellKey, new CellRenderer.LDCellBtnRendererBase( optionData ) );
                this.m_cellBtnRendererTable.Add( LadderViewCellCommon.ViewCellKey.MEPCellKey, new CellRenderer.LDCellBtnRendererBase( optionData ) );
                this.m_cellBtnRendererTable.Add( LadderViewCellCommon.ViewCellKey.MEFCellKey, new CellRenderer.LDCellBtnRendererBase( optionData ) );
                this.m_cellBtnRendererTable.Add( LadderViewCellCommon.ViewCellKey.INVCellKey, new CellRenderer.LDCellBtnRendererBase( optionData ) );
                this.m_cellBtnRendererTable.Add( LadderViewCellCommon.ViewCellKey.EGPCellKey, new CellRenderer.LDCellBtnRendererBase( optionData ) );
                this.m_cellBtnRendererTable.Add( LadderViewCellCommon.ViewCellKey.EGFCellKey, new CellRenderer.LDCellBtnRendererBase( optionData ) );
                this.m_cellBtnRendererTable.Add( LadderViewCellCommon.ViewCellKey.BlankCellKey, new CellRenderer.LDCellBtnRendererBase( optionData ) );
                this.m_cellBtnRendererTable.Add( LadderViewCellCommon.ViewCellKey.HLineCellKey, new CellRenderer.LDCellBtnRendererBase( optionData ) );
                // McNameKey and McNestNoKey have back and fore renderers but are never added to
                // this table, so this state provides no button renderer for them.
                this.m_cellBtnRendererTable.Add( LadderViewCellCommon.ViewCellKey.DisableEditKey, new CellRenderer.LDCellBtnRendererBase( optionData ) );
            }
            catch (ArgumentException)
            {
                // The duplicate-key or other argument failure is converted here, so the
                // constructor sees an LDSystemException rather than an ArgumentException from this
                // step.
                throw new LDSystemException( LDSystemException.ErrorCode.PROGRAMMING_ERROR );
            }
        }

        /// <summary>
        /// Registers the controls that stand in for fore renderers on the two cell kinds that have
        /// none: FunctionBlock and Function. Each construction of this renderer creates new control
        /// instances.
        /// </summary>
        private void AddViewCellUserControl()
        {
            try
            {
                // Both controls are monitoring variants (LDMon...) from the Parts namespace.
                this.m_userControlTable.Add( LadderViewCellCommon.ViewCellKey.FunctionBlockCellKey,new Parts.LDMonFunctionBlockViewCellUserControl());
                this.m_userControlTable.Add( LadderViewCellCommon.ViewCellKey.FunctionCellKey, new Parts.LDMonFunctionViewCellUserControl());
                
            }
            catch( OutOfMemoryException )
            {
                // OutOfMemoryException is matched first so that it keeps its own error code; the
                // catch-all below would otherwise take it.
                throw new LDSystemException( LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR );
            }
            catch
            {
                // The catch-all converts every other failure here, including an ArgumentException
                // from Add, into PROGRAMMING_ERROR. This differs from AddCellBtnRenderer, which
                // lets non-argument exceptions escape unchanged.
                throw new LDSystemException( LDSystemException.ErrorCode.PROGRAMMING_ERROR );
            }
        }
        /// <summary>
        /// 基準となるコンボボックスの背景色を返します
        /// </summary>
        internal override Color GetComboBoxBackColor()
        {
            // The three-argument FromArgb gives an opaque colour (alpha 255) with red, green and
            // blue all at 75, a dark grey meant to pair with the white text from
            // GetComboBoxTextColor.
            return  Color.FromArgb( 75, 75, 75 );
        }

        /// <summary>
        /// 基準となるコンボボックスの文字色を返します
        /// </summary>
        internal override Color GetComboBoxTextColor()
        {
            // White text is paired with the dark grey background above.
            return Color.White;
        }

        /// <summary>
        /// ランニングのモニタ(排他取得モード or 読み出し専用モード)のメインレベルセルなどの行高を返す
        /// </summary>
        /// <param name="ladderViewModel">LD表示に必要な情報を保持するモデル</param>
        /// <param name="colCount">列数</param>
        /// <param name="colWidthList">出力桁数</param>
        /// <param name="gridRowIndex">行高を求める行インデックス</param>
        /// <returns>行高</returns>
        internal override int GetMonitorCellRowHeight( LadderViewModel ladderViewModel, int colCount, int[] colWidthList, int gridRowIndex )
        {
            // Passes all four arguments unchanged to the base implementation, so this state adds
            // no row height rule of its own.
            return GetMonitorCellRowHeightImpl( ladderViewModel, colCount, colWidthList, gridRowIndex );
        }

        /// <summary>
        /// (ラダーPOU用)ランニングのモニタ(排他取得モード or 読み出し専用モード)の行の高さを返す
        /// </summary>
        /// <param name="ladderViewModel">LD表示に必要な情報を保持するモデル</param>
        /// <param name="rowIndex">セルのインデックス</param>
        /// <param name="viewCell">セル</param>
        /// <param name="currentRow">現在のレベルの行</param>
        /// <param name="maxRow">最大レベル行</param>
        /// <param name="lineHeight">基準高さ</param>
        /// <param name="monitoring">モニタリング機能・プラグインの基本機能のインタフェース</param>
        /// <param name="bIsPIStatement">パルスON/OFF命令を含む命令か</param>
        /// <returns>行高</returns>
        internal override float GetMonitorPouCellRowHeight( LadderViewModel ladderViewModel, int rowIndex, ViewCell viewCell, int currentRow, int maxRow,
            float lineHeight,Monitoring monitoring ,bool bIsPIStatement )
        {
            // Like GetMonitorCellRowHeight, this forwards every argument, including the monitoring
            // interface and the pulse-statement flag, to the base implementation without changing
            // any of them.
            return GetMonitorPouCellRowHeightImpl( ladderViewModel, rowIndex, viewCell, currentRow, maxRow, lineHeight, monitoring,bIsPIStatement );
        }
    }
}
