/*
 * Switches the ladder editor's input mode stored on the shared grid model. Choosing the mode that
 * is already active, or the zero value, sets the mode to Circuit. Choosing any other mode stores
 * it and then turns on the display option that mode needs. Comment mode sets the device comment
 * option on, Note and Statement modes turn on the note or statement display option if it is off,
 * and other modes change no option.
 */
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.IF;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor
{
    /// <summary>
    /// LDの入力モード変更
    /// </summary>
    internal class LDChangeEditMode : IChangeEditMode
    {
        /// <summary>
        /// GridModel
        /// </summary>
        internal LDEditorGridModel m_editorGridModel;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="model">GridModel</param>
        internal LDChangeEditMode(LDEditorGridModel model)
        {
            // Every later read and write of EditMode and of the ladder options goes through this
            // model, so it must be non-null before SetEditMode is called.
            m_editorGridModel = model;
        }

        /// <summary>
        /// 入力モード設定
        /// </summary>
        /// <param name="editMode"></param>
        public void SetEditMode(LadderEditorDefine.EditorEditMode editMode)
        {
            // 同じだったら解除
            if ((m_editorGridModel.EditMode == editMode) || (editMode == 0))
            {
                // This acts as a toggle: calling SetEditMode(Note) while already in Note returns
                // the editor to Circuit, and SetOption is not called, so any display option turned
                // on earlier stays on.
                m_editorGridModel.EditMode = LadderEditorDefine.EditorEditMode.Circuit;
            }
            else
            {
                m_editorGridModel.EditMode = editMode;
                // SetOption reads EditMode back from the model, so it must run after the
                // assignment above.
                SetOption();
            }
        }

        /// <summary>
        /// オプション設定
        /// </summary>
        private void SetOption()
        {
            if (LadderEditorDefine.EditorEditMode.Comment == m_editorGridModel.EditMode)
            {
                // Comment mode assigns its option without checking it first, unlike the Note and
                // Statement branches below.
                m_editorGridModel.PlatformAdapter.LadderOptionAccessor.ShowDeviceCommentOption = true;
                return;
            }

            if (LadderEditorDefine.EditorEditMode.Note == m_editorGridModel.EditMode)
            {
                if (m_editorGridModel.PlatformAdapter.LadderOptionAccessor.ShowNoteOption == false)
                {
                    m_editorGridModel.PlatformAdapter.LadderOptionAccessor.ShowNoteOption = true;
                }

                return;
            }

            if (LadderEditorDefine.EditorEditMode.Statement == m_editorGridModel.EditMode)
            {
                if (m_editorGridModel.PlatformAdapter.LadderOptionAccessor.ShowStatementOption == false)
                {
                    m_editorGridModel.PlatformAdapter.LadderOptionAccessor.ShowStatementOption = true;
                }
                return;
            }
        }
    }
}
