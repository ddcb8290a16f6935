/*
 * Opens ladder circuit-edit dialogs and keeps track of which dialog is current and which one is
 * queued to follow it. DialogContext holds the current dialog, its parameter, type and mode, plus
 * a queued "next" dialog and the event handlers that are wired into each dialog. DialogControl
 * creates forms by type and shows them either modeless or modal. If a dialog is already open, a
 * new request either feeds the new parameter into it or queues a replacement and closes it. The
 * modal path loops: after each dialog ends, DisposeAndAdvanceDialog promotes the queued dialog,
 * and the loop stops once no dialog remains.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;
using static Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.GridModelCommon;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Checker.Command;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Common.Param;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog
{
    /// <summary>
    /// Shared state between DialogControl and the dialogs: the current dialog slot and a one-deep
    /// queue of the next dialog, each with its parameter and type.
    /// </summary>
    class DialogContext
    {
        CircuitEditBase m_dialog;

        internal DialogParamBase DialogParam { get; set; }

        internal DialogType DialogType { get; set; }

        /// <summary>
        /// Queued replacement that becomes Dialog on the next DisposeAndAdvanceDialog; null means
        /// nothing follows, so the current slot empties.
        /// </summary>
        internal CircuitEditBase DialogNext { get; set; }

        internal DialogParamBase DialogParamNext { get; set; }

        internal DialogType DialogTypeNext { get; set; }

        /// <summary>
        /// Only MODELESS is checked, by DisposeModelessDialog; advancing always resets it to NONE.
        /// </summary>
        internal DialogMode DialogMode { get; set; }

        /// <summary>
        /// Fetched once per context; CreateDialog copies it into every parameter, so all dialogs
        /// opened through this context share it.
        /// </summary>
        internal DialogRestoreData DialogRestoreData { get; private set; }

        /// <summary>
        /// These four handlers are copied into a dialog only at the moment it is assigned to
        /// Dialog, so they must be set before any dialog is assigned; later changes do not reach a
        /// dialog already assigned.
        /// </summary>
        internal CircuitEditBase.KeyDownEventHandler KeyDownEvent { get; set; }

        internal CircuitEditBase.MoveCurrectCellEventHandler MoveCurrectCellEvent { get; set; }

        internal CircuitEditBase.ChangeContinueEventHandler ChangeContinueEvent { get; set; }

        internal CircuitEditBase.ChangeDialogEventHandler ChangeDialogEvent { get; set; }

        /// <summary>
        /// Unlike the four above, these three are never handed to a dialog; DialogControl calls
        /// them directly while handling a result.
        /// </summary>
        internal MoveCellEventHandler MoveCellEvent { get; set; }

        internal EditInlineSTEventHandler EditInlineSTEvent { get; set; }

        internal GetContinueButtonEventHandler GetContinueButtonEvent { get; set; }

        internal DialogContext()
        {
            // Assigning null through the setter skips the handler wiring.
            Dialog = null;

            DialogParam         = null;                             
            DialogType          = DialogType.NoDialog;              
                                                                    
            DialogNext          = null;                             
            DialogParamNext     = null;                             
            DialogTypeNext      = DialogType.NoDialog;              
                                                            
            DialogMode          = DialogMode.NONE;                  
            DialogRestoreData   = DialogRestoreData.GetDialogRestoreData();         
        }

        /// <summary>
        /// The setter wires the context's handlers into every non-null dialog, including queued
        /// ones promoted by DisposeAndAdvanceDialog.
        /// </summary>
        internal CircuitEditBase Dialog
        {
            get
            {
                return m_dialog;
            }
            set
            {
                m_dialog = value;

                if (m_dialog != null)
                {
                    m_dialog.KeyDownEvent = KeyDownEvent;
                    m_dialog.MoveCurrectCellEvent = MoveCurrectCellEvent;
                    m_dialog.ChangeContinueEvent = ChangeContinueEvent;
                    m_dialog.ChangeDialogEvent = ChangeDialogEvent;
                }
                
            }
        }

        /// <summary>
        /// Disposes the current dialog and shifts the queue. For example, with DialogNext null,
        /// Dialog becomes null and the ShowDialog loop ends; with a queued form, that form becomes
        /// current and is shown on the next pass.
        /// </summary>
        internal void DisposeAndAdvanceDialog()
        {
            //----------------------------------------------------------------------
            // DisposeDialog & AdvanceCurrentDialogToDialogNext
            //----------------------------------------------------------------------
            if( Dialog != null)
            {
                Dialog.Dispose();
            }

            // Goes through the Dialog setter, so the promoted dialog receives the event handlers
            // here.
            Dialog              = DialogNext;
            DialogParam     = DialogParamNext;
            DialogType      = DialogTypeNext;
            // Reset to NONE so that a promoted dialog is not disposed by DisposeModelessDialog as
            // if it were modeless.
            DialogMode      = DialogMode.NONE;

            // The queue is cleared after promotion so the same dialog cannot be promoted twice.
            InitializeDialogNext();
        }

        internal void InitializeDialogNext()
        {
            DialogNext = null;
            DialogParamNext = null;
            DialogTypeNext = DialogType.NoDialog;           //遷移先タイプはデフォルトの"遷移先ダイアログなし"
        }

        internal delegate void ChangeContinueEventHandler();

        internal delegate void ChangeDialogEventHandler(CommandParam commandParam);

        internal delegate void EditInlineSTEventHandler();

        internal delegate bool GetContinueButtonEventHandler();

        internal delegate void KeyDownEventHandler(KeyEventArgs e);

        internal delegate void MoveCellEventHandler(CircuitShiftPos shiftPos, bool isMove);

        internal delegate void MoveCurrectCellEventHandler(MoveDirection direction);
    }

    /// <summary>
    /// Decides how each request to open a dialog is handled and runs the modal show loop.
    /// </summary>
    class DialogControl
    {
        DialogContext m_DialogContext;

        internal DialogControl(DialogContext dialogContext)
        {
            m_DialogContext = dialogContext;
        }

        internal void ShowCircuitEditDialog(DialogType dialogType, DialogMode dialogMode, DialogParamBase param, IWin32Window owner = null)
        {
                                                            
            // If the current dialog is modeless, it is disposed first and any queued dialog is
            // promoted, so Dialog may still be non-null below.
            DisposeModelessDialog();
            
            // No dialog open: create, record and show the requested one.
            if (m_DialogContext.Dialog == null)
            {
                m_DialogContext.Dialog = CreateDialog(dialogType, param);
                m_DialogContext.DialogParam = param;
                m_DialogContext.DialogType = dialogType;
                m_DialogContext.DialogMode = dialogMode;
                // CreateDialog returns null for an unmapped type; nothing is shown in that case,
                // although the parameter, type and mode are still recorded.
                if (m_DialogContext.Dialog != null)
                {
                    if (DialogMode.MODELESS == dialogMode)
                    {
                        Show(dialogType, owner);            
                    }
                    else
                    {
                        // Blocks inside the ShowDialog loop until neither the current dialog nor
                        // any queued dialog remains.
                        ShowDialog(dialogType);             
                    }
                }                                           
            }
            else
            {  //モードレス
                // A dialog is already open. An expert request while the easy-search dialog is open
                // is passed into the search dialog instead of replacing it.
                if( ( (m_DialogContext.DialogType == DialogType.EasySearchDialog) && (dialogType == DialogType.ExpertDialog)))
                {
                    m_DialogContext.Dialog.UpdateParamChange(param);
                    m_DialogContext.DialogParam = param;
                    return;
                }
                else if (m_DialogContext.DialogType == dialogType)
                {
                    m_DialogContext.Dialog.UpdateParamChange(param);
                    m_DialogContext.DialogParam = param;
                    return;
                }
                else if( (dialogType == DialogType.ExpertDialog) && (m_DialogContext.DialogType == DialogType.LineDialog))
                {
                    ((ExpertDialogParam)param).UpdateDialogType(((ExpertDialogParam)param).CircuitType
                                                               , ExpertDialogParam.ExpertInitTextType.CurrentCell
                                                               , ((ExpertDialogParam)param).ContinueButton);

                }
                // In every other case, the replacement is built now and queued. When a line dialog
                // is being replaced by an expert dialog, the parameter has already been switched
                // to start from the current cell.
                m_DialogContext.DialogNext = CreateDialog(dialogType, param);
                m_DialogContext.DialogParamNext = param;
                m_DialogContext.DialogTypeNext = dialogType;
                // Closing makes the running ShowCircuitDialog return, so that the ShowDialog loop
                // can dispose the current dialog and promote the queued one.
                m_DialogContext.Dialog.Close();
            }
        }

        /// <summary>
        /// Forwards straight to the handler stored in the context.
        /// </summary>
        public void MoveCellEvent(CircuitShiftPos shiftPos, bool isMove)
        {
            m_DialogContext.MoveCellEvent(shiftPos, isMove);
        }

        /// <summary>
        /// Shows dialogs modally, one after another. Each pass shows the current dialog, acts on
        /// its result, and either keeps the same dialog (continue mode) or advances to the queued
        /// one.
        /// </summary>
        private void ShowDialog(DialogType dialogType)
        {
            do
            {
                // These locals are reset on every pass, so values from a previous dialog never
                // reach the finally block.
                bool isOpenLabelEditor = false;                 //ラベルエディタオープンリクエスト有無
                string jumpPosLabelEditor = string.Empty;       //ラベルエディタジャンプ位置
                PlatformAdapter platformAdaptor = null;              
            
                ulong ulJumpBodyID = 0;         //ジャンプ先のボディロジックID
                bool isOtherLadderJump = false; //他ラダージャンプするか？
                bool isDialogClosed = false;    //ダイアログが閉じられたか？

                // Captured before the result handling advances the context, so the finally block
                // tests the type of the dialog that was actually shown.
                DialogType shownDialogType = m_DialogContext.DialogType;
                Mileria.GXW3.Domain.Managed.Lang.Id jumpBlockId = null;
                Mileria.GXW3.Domain.Managed.Grid.GridPos jumpGridPos = null;
                
                try
                {
                    // Blocks until the current dialog ends.
                    CircuitDialogResult dialogResult = m_DialogContext.Dialog.ShowCircuitDialog();              //サブクラスのShowDialog

                    isOpenLabelEditor   = dialogResult.IsOpenLabelEditor;
                    jumpPosLabelEditor  = dialogResult.JumpPosLabelEditor;               
                    // Read from the current parameter now, because advancing the dialog below
                    // replaces DialogParam.
                    platformAdaptor     = m_DialogContext.DialogParam.PlatformAdapter;

                    ulJumpBodyID        = dialogResult.ulJumpBodyID;
                    isOtherLadderJump   = dialogResult.bOtherLadderJump;
                    isDialogClosed      = false;
                    jumpBlockId = dialogResult.ShiftPos.BlockId;
                    jumpGridPos = dialogResult.ShiftPos.ViewPos;

                    switch (dialogResult.Result)
                    {

                        // OK: run the inline-ST edit or jump, or move the cursor cell, depending
                        // on the result.
                        case DialogResult.OK:
                            //インライン回路
                            if (dialogResult.IsInlineST)
                            {
                                m_DialogContext.EditInlineSTEvent();
                            }
                            else if (dialogResult.IsJump)
                            {
                                if ((m_DialogContext.Dialog) is Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms.LadderJumpForm)
                                {
                                    ((m_DialogContext.Dialog) as Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms.LadderJumpForm).JumpExec();
                                }
                            }
                            else
                            {
                                // For example, a line form with HLine gives MoveShiftPos, so
                                // MoveCellEvent receives the shift position with isMove false;
                                // expert and instruction forms pass true.
                                MoveType moveType = IsMoveCellCommand();
                                if (MoveType.NoMove != moveType)
                                {
                                    m_DialogContext.MoveCellEvent(dialogResult.ShiftPos, (moveType == MoveType.MoveShiftPosAndRight));
                                }
                            }

                            
                            // Continue mode: an expert or line form stays open for the next entry
                            // unless the label editor was requested. The queue is cleared and
                            // break skips advancing, so the loop shows the same form again.
                            if (m_DialogContext.GetContinueButtonEvent())
                            {
                                if (((((m_DialogContext.Dialog)) is Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms.ExpertEditForm) 
                                    || ((m_DialogContext.Dialog)) is Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms.LineEditForm))
                                {
                                    if (!isOpenLabelEditor)
                                    {
                                        m_DialogContext.InitializeDialogNext();


                                        if (((m_DialogContext.Dialog)) is Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms.ExpertEditForm)
                                        {
                                            (((m_DialogContext.Dialog)) as Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms.ExpertEditForm).DoRegistAutoComplete();
                                        }
                                        break;
                                    }
                                }
                            }
                            // Any other OK outcome ends this dialog and promotes the queued one,
                            // if any.
                            m_DialogContext.DisposeAndAdvanceDialog();
                            break;
                            
                        // Cancel or any other result also advances, and marks the dialog as closed
                        // so the finally block can perform the easy-search jump.
                        case DialogResult.Cancel:
                        default:
                            m_DialogContext.DisposeAndAdvanceDialog();
                            isDialogClosed = true;
                            break;
                    }
                    // Inside do-while, continue goes straight to the loop condition; the finally
                    // block still runs first.
                    continue;
                
                }
                catch 
                {
                    // On any failure, the dialog is disposed and the queue advanced before the
                    // error is rethrown as a programming error.
                    m_DialogContext.DisposeAndAdvanceDialog();
                    throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
                }
                finally
                {//ダイアログを閉じる処理の後にラベルエディタオープン・終わった後にダイアログを開くと次のダイアログが開けなくなる為finallyでする。
                    // Runs after every pass, including failed ones. If a failure happened before
                    // platformAdaptor was read, isOpenLabelEditor is still false, so the null
                    // adapter is not used.
                    if (isOpenLabelEditor)
                    {
                        platformAdaptor.JumpRequestToJumpController(jumpPosLabelEditor);
                    }
                    if (DialogType.EasySearchDialog == shownDialogType)
                    {
                        if (isDialogClosed)
                        {// ダイアログが閉じられた場合
                            // The jump happens only when the easy-search dialog was closed without
                            // OK, asked for a jump to another ladder, and supplied both a block
                            // and a grid position.
                            if (isOtherLadderJump && null != jumpBlockId && null != jumpGridPos)
                            {// 指定がある場合
                                platformAdaptor.Jump(ulJumpBodyID, jumpBlockId, jumpGridPos);
                            }
                        }
                    }
                }
            } while (m_DialogContext.Dialog != null);
        }

        /// <summary>
        /// Returns as soon as the modeless form is shown; if showing fails, the form is disposed
        /// and the queue advanced.
        /// </summary>
        private void Show(DialogType dialogType, IWin32Window owner)
        {
            try
            {
                m_DialogContext.Dialog.Show(owner);
            }
            catch 
            {
                m_DialogContext.DisposeAndAdvanceDialog();
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

        /// <summary>
        /// Called at the start of every request, so at most one modeless dialog survives into a new
        /// request.
        /// </summary>
        private void DisposeModelessDialog()
        {
            if ((m_DialogContext != null) && DialogMode.MODELESS == m_DialogContext.DialogMode)
            {
                m_DialogContext.DisposeAndAdvanceDialog();
            }
        }

        /// <summary>
        /// Chooses how the cursor moves after OK: expert and instruction forms move and pass true
        /// to MoveCellEvent, line forms depend on the line kind, and all other forms do not move.
        /// </summary>
        private MoveType IsMoveCellCommand()
        {
            CircuitEditBase dialog = m_DialogContext.Dialog;
            if ( (dialog is Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms.ExpertEditForm)
                || (dialog is Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms.InstructionEditForm))
            {
                return MoveType.MoveShiftPosAndRight;
            }
            else if (dialog is Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms.LineEditForm)
            {
                // Assumes a LineEditForm is always paired with a LineDialogParam; any other
                // parameter type makes this cast throw.
                LineDialogParam.LineDialogType   type = (((LineDialogParam)m_DialogContext.DialogParam).DialogType);
                switch (type)
                {
                    case LineDialogParam.LineDialogType.HLine:
                        return MoveType.MoveShiftPos;

                    case LineDialogParam.LineDialogType.HLineDel:
                    case LineDialogParam.LineDialogType.VLineDel:
                        return MoveType.NoMove;

                    // Other line kinds move only while continue mode is on.
                    default:
                        if (m_DialogContext.GetContinueButtonEvent())
                        {
                            return MoveType.MoveShiftPos;
                        }
                        return MoveType.NoMove;
                }
            }

            return MoveType.NoMove;
        }

        private enum MoveType
        {
            MoveShiftPosAndRight = 0,
            MoveShiftPos = 1,
            NoMove = 2,
        }

        /// <summary>
        /// The parameter is dereferenced at once, so it must not be null. The map holds factories,
        /// so only the requested form is constructed. Because of the as casts, a parameter of the
        /// wrong type reaches the constructor as null.
        /// </summary>
        private CircuitEditBase CreateDialog(DialogType dialogType, DialogParamBase param)
        {
            param.DialogRestoreData = m_DialogContext.DialogRestoreData;
            Dictionary<DialogType, Func<CircuitEditBase>> dialogInstanceMethodDict = new Dictionary<DialogType, Func<CircuitEditBase>>() {
                { DialogType.ExpertDialog, () => { return new ExpertEditForm(param as ExpertDialogParam); }  },
                { DialogType.InstructionDialog, () => { return new InstructionEditForm(param as InstructionDialogParam);} },
                { DialogType.LineDialog, () => { return new LineEditForm(param as LineDialogParam); }   },
                { DialogType.ArgumentDialog, () => { return new ArgEditForm(param as FollowCellDialogParam); }},
                { DialogType.PointerDialog, () => { return new PointerEditForm(param as FollowCellDialogParam); }},
                { DialogType.CommentDialog, () => { return new CommentEditForm(param as CommentDialogParam);}},
                { DialogType.NopDialog, () => { return new NopInsertForm(param); }},                
                { DialogType.FBSelector, () => { return new FBSelectorForm(param as FollowCellDialogParam); }},
                { DialogType.FUNSelector, () => { return new FunSelectorForm(param as FollowCellDialogParam); }},
                { DialogType.RenameDialog, () => { return new NameInputForm(param as FollowCellDialogParam); }},
                { DialogType.StatementNoteDialog, () => { return _CreateInstance_StatementNoteEditForm(param); }},
                { DialogType.JumpDialog, () => { return new LadderJumpForm(param as JumpDialogParam); }},
                { DialogType.EasySearchDialog, () => { return new EasySearchForm(param as ExpertDialogParam); }},
                { DialogType.NopTemporaryDialog, () => { return new NopTemporaryForm(param as NopTemporaryDialogParam); }},
            };

            // Types without an entry yield null, which ShowCircuitEditDialog treats as nothing to
            // show.
            if (dialogInstanceMethodDict.ContainsKey(dialogType))
            {
                return dialogInstanceMethodDict[dialogType]();
            }
            return null;
        }
        /// <summary>
        /// Virtual, so a subclass can supply a different statement-note form; every other form is
        /// constructed directly in the map.
        /// </summary>
        protected virtual StatementNoteEditForm _CreateInstance_StatementNoteEditForm(DialogParamBase param)
        {
            return new StatementNoteEditForm(param);
        }
    }//endof DialogControl
}
