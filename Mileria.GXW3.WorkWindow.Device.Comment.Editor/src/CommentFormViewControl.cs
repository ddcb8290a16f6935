/*
 * Hosts two device-comment grid panes in one user control and routes menu commands, zoom, jump,
 * CSV import and export, and dialogs either to the pane that holds the active control or to the
 * shared data adapter. Most commands come in pairs: a Can method that needs a focused pane and,
 * for commands that change data, a writable editor, and an action method that calls the pane or
 * adapter and turns exceptions into message boxes. Two splitters split the window vertically or
 * horizontally. While the window is not split, the second pane is parked in the hidden top panel,
 * and the SplitterMoved handlers move panes between the top, fill and right panels as their sizes
 * cross SplitterCloseMargin. InitializeEditor must run before the commands, because every adapter
 * call goes through m_dataAdapter, which it assigns.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;

using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.ServiceBus;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.WorkWindow.Device.Comment.Editor.Exception;
using Mileria.GXW3.WorkWindow.Device.Comment.Editor.SampleComment;
using Mileria.GXW3.WorkWindow.Device.Comment.Editor.DetectIncomplete;

namespace Mileria.GXW3.WorkWindow.Device.Comment.Editor
{
    public partial class CommentFormViewControl : UserControl
    {
        #region Private Fields
        #region Constants
        /// <summary>
        /// スプリッター移動阻止フラグ
        /// </summary>
        private const bool SPLITTER_MOVED_ACT = false;

        /// <summary>
        /// スプリッター移動阻止フラグ
        /// </summary>
        private const bool SPLITTER_MOVED_CANCEL = true;
        #endregion

        #region Fields
        /// <summary>
        /// コメントデータアダプター
        /// </summary>
        private IDataAdapter m_dataAdapter;

        /// <summary>
        /// 読み取り専用状態
        /// </summary>
        private bool IsReadOnly = false;

        /// <summary>
        /// 未入力デバイスダイアログボックスのインスタンス
        /// </summary>
        private DetectIncompleteForm m_dlg = null;

        /// <summary>
        /// Set to true while SplitHorizontalWindow or SplitVerticalWindow rearranges panes and
        /// moves splitters in code, so both SplitterMoved handlers return at once instead of
        /// reacting to those moves. Each of those methods resets it to false in a finally block,
        /// even when an exception ends the rearrangement.
        /// </summary>
        bool IsSplitterMovedCancel = false;

        /// <summary>
        /// スプリッターを閉じたとみなす幅
        /// </summary>
        private int SplitterCloseMargin = 20;
        #endregion
        #endregion

        #region Private Property
        /// <summary>
        /// 現在フォーカスのあるデバイスコメントコントロール
        /// </summary>
        private CommentPaneControl ActiveDeviceCommentControl
        {
            get
            {
                // The front pane is checked first, so if both panes report an active control the
                // front pane wins. A pane counts as active only while its ActiveControl is
                // non-null.
                if (this.frontDeviceComment.ActiveControl != null)
                {
                    return this.frontDeviceComment;
                }

                if (this.backDeviceComment.ActiveControl != null)
                {
                    return this.backDeviceComment;
                }

                // Null when neither pane has an active control. IsFocus relies on this, so every
                // Can method reports the command as unavailable before any member of the pane is
                // touched.
                return null;
            }
        }

        /// <summary>
        /// スプリッター分割値
        /// </summary>
        private int SpliterPosition
        {
            // This is the height of the top panel, not a splitter value. It is zero while the
            // window has no horizontal split, and CanClearViewingComments treats zero or less as
            // unsplit.
            get { return this.panelTop.Size.Height; }
        }
        #endregion

        #region Public Enum
        /// <summary>
        /// Names the pane that holds focus. GetNextFocusePane and GetPreviousFocusePane map the two
        /// pane values onto each other and leave None unchanged.
        /// </summary>
        enum ForcusPane
        {
            /// <summary>
            /// None is the result when neither pane is active, and FocusTargetPane ignores it, so a
            /// focus move from None gives focus to nothing.
            /// </summary>
            None = 0,
            FrontDeviceComment,
            BackDeviceComment,
        }
        #endregion

        #region Public Method
        /// <summary>
        /// デバイスコメントがフォーカスを持っていて、個別セルの編集していないかを取得します。
        /// </summary>
        public bool IsGotFocusAndNotEditing
        {
            get
            {
                // With no active pane there is nothing that could be focused, so false is returned
                // without asking either pane.
                if (ActiveDeviceCommentControl == null)
                {
                    return false;
                }

                // Otherwise the answer comes entirely from the active pane's own
                // IsGotFocusAndNotEditing.
                return ActiveDeviceCommentControl.IsGotFocusAndNotEditing;
            }
        }
        #endregion
        #region Public Event
        /// <summary>
        /// コンテキストメニュー表示を通知するイベント
        /// </summary>
        public event EventHandler<ContextMenuEventArgs> ShowContextMenuEventHandler = delegate { };
        #endregion
        #region Constructor
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CommentFormViewControl()
        {
            InitializeComponent();
        }
        #endregion

        #region Public Method
        /// <summary>
        /// デバイスコメントエディタの初期化を行います。
        /// </summary>
        /// <param name="dataAdapter">コメントデータアダプター</param>
        /// <returns>初期化の成否</returns>
        public bool InitializeEditor(IDataAdapter dataAdapter)
        {
            // The adapter is stored before anything else because both panes receive this same
            // instance below and every later command in this control calls it. Its zoom scale is
            // initialized before either pane, so the panes start from an initialized zoom.
            this.m_dataAdapter = dataAdapter;

            this.m_dataAdapter.InitZoomScale();

            // The front pane is initialized first and the method stops at the first failure. A
            // failing front pane therefore leaves the back pane uninitialized, with m_dataAdapter
            // already assigned and its zoom already set up.
            if (!this.frontDeviceComment.InitializeEditor(this.m_dataAdapter))
            {
                return false;
            }

            if (!this.backDeviceComment.InitializeEditor(this.m_dataAdapter))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// デバイスコメントエディタの状況を保存します。
        /// </summary>
        /// <returns>ロード成否</returns>
        /// <remarks>
        /// 強制終了や、Undo/Redo操作後の保存などのため、トランザクションをコミットします。
        /// </remarks>
        public bool SaveCommentEditorInfo()
        {
            // Saving goes only through the active pane. With no pane focused the method reports
            // success and leaves the undo points and the zoom scale untouched.
            var currentDevCommentControl = this.ActiveDeviceCommentControl;
            if (currentDevCommentControl == null)
            {
                return true;
            }

            // The cell edit in progress is ended first, so a value still being typed becomes part
            // of the data before the undo points are cleared and the pane saves.
            currentDevCommentControl.EndEdit();

            /// 現在作成されているUndoリストを破棄する
            if (!this.m_dataAdapter.ClearAllUndoRedoPoints())
            { return false; }

            // Each step returns false on failure and skips the rest. For example, a failed pane
            // save leaves the zoom scale unsaved although the undo and redo points are already
            // cleared.
            if (!currentDevCommentControl.SaveCommentEditorInfo())
            { return false; }

            if (!this.m_dataAdapter.SaveZoomScale())
            { return false; }

            // True only when the undo points were cleared and both the pane state and the zoom
            // scale were saved.
            return true;
        }

        /// <summary>
        /// 入力された選択範囲を取得します。
        /// </summary>
        /// <returns>選択範囲リスト</returns>
        public List<Tuple<string, string>> GetSelectRange()
        {
            // The selection is read from the active pane only; the other pane's selection plays no
            // part.
            var currentDevCommentControl = this.ActiveDeviceCommentControl;
            if (currentDevCommentControl == null)
            {
                // An empty list, not null, is returned when no pane is active, so callers can
                // enumerate the result without a null check.
                return new List<Tuple<string, string>>();
            }

            return currentDevCommentControl.GetSelectRange();
        }

        /// <summary>
        /// 編集取り消し可能かどうかをアクセスします。
        /// </summary>
        /// <returns>取り消し可能な場合、<c>true</c></returns>
        public bool CanEditUndo()
        {
            /// フォーカスがない場合は、メニュー操作不可
            if (!IsFocus()) { return false; }

            // IsReadOnly blocks every command that changes data. Copy, select all, export, display
            // toggles and the zoom queries do not test it and stay available in a read-only
            // editor.
            if (IsReadOnly)
            { return false; }

            // IsFocus has just confirmed an active pane, so the property is non-null here. Whether
            // there is anything to undo is decided by the pane.
            return this.ActiveDeviceCommentControl.CanEditUndo();
        }

        /// <summary>
        /// 編集取り消しを呼び出します。
        /// </summary>
        public void EditUndo(string undoName)
        {
            // The wait cursor is shown for the whole undo and is restored when the using block
            // ends, including when an exception leaves it.
            try
            {
                using (new Mileria.GXW3.Standard.Managed.WaitCursor())
                {
                    // The availability check also runs inside the action, so a call without a
                    // focused, writable pane or without an undo step returns quietly with no
                    // message.
                    if (!CanEditUndo()) { return; }

                    // Undo runs through the active pane, which receives the undo name given by the
                    // caller.
                    this.ActiveDeviceCommentControl.EditUndo(undoName);
                }
            }
            catch (System.Runtime.InteropServices.ExternalException)
            {
                // External and out-of-memory failures both show the memory-shortage text, while
                // any other exception shows the generic error text. The specific catches must come
                // before the System.Exception catch, because C# rejects a catch that an earlier
                // one already covers.
                MessageBox.Show(this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_MEMORY_NOT_ENOUGH), this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (System.OutOfMemoryException)
            {
                MessageBox.Show(this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_MEMORY_NOT_ENOUGH), this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (System.Exception)
            {
                MessageBox.Show(this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_MSG_EXCEPTION), this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 編集やり直し可能かどうかをアクセスします。
        /// </summary>
        /// <returns>やり直し可能な場合、<c>true</c></returns>
        public bool CanEditRedo()
        {
            /// フォーカスがない場合は、メニュー操作不可
            if (!IsFocus()) {return false; }

            // The same focus and read-only rules as undo decide whether redo can be offered.
            if (IsReadOnly)
            { return false; }

            // Redo availability is decided by the active pane, even though the redo itself is
            // carried out by the adapter.
            return this.ActiveDeviceCommentControl.CanEditRedo();
        }

        /// <summary>
        /// 編集をやり直しを呼び出します。
        /// </summary>
        public void EditRedo(string redoName)
        {
            try
            {
                // As with undo, the wait cursor covers both the availability check and the redo.
                using (new Mileria.GXW3.Standard.Managed.WaitCursor())
                {
                    // A failed check returns without a message, so a redo that is not available
                    // simply does nothing.
                    if (!CanEditRedo()) { return; }

                    // Redo is sent straight to the data adapter with the caller's name. Here the
                    // active pane is only consulted, through CanEditRedo, to decide whether redo
                    // may run.
                    this.m_dataAdapter.Redo(redoName);
                }
            }
            catch (System.Runtime.InteropServices.ExternalException)
            {
                MessageBox.Show(this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_MEMORY_NOT_ENOUGH), this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (System.OutOfMemoryException)
            {
                MessageBox.Show(this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_MEMORY_NOT_ENOUGH), this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (System.Exception)
            {
                MessageBox.Show(this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_MSG_EXCEPTION), this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 切り取り可能かどうかをアクセスします。
        /// </summary>
        /// <returns>切り取り可能な場合、<c>true</c></returns>
        public bool CanEditCut()
        {
            /// フォーカスがない場合は、メニュー操作不可
            if (!IsFocus()) { return false; }

            // Cut removes data, so a read-only editor refuses it even when the pane holds a
            // selection.
            if (IsReadOnly)
            { return false; }

            // Passing true selects the ordinary cut. The HiddenBit variants further down call the
            // same pane method with false.
            return this.ActiveDeviceCommentControl.CanEditCut(true);
        }

        /// <summary>
        /// 切り取りを呼び出します。
        /// </summary>
        public void EditCut()
        {
            try
            {
                // The check runs inside the try, so an exception raised by the pane's CanEditCut
                // is shown in a message box instead of escaping to the caller.
                if (!CanEditCut()) { return; }

                this.ActiveDeviceCommentControl.EditCut(true);
            }
            catch (System.Runtime.InteropServices.ExternalException)
            {
                MessageBox.Show(this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_MEMORY_NOT_ENOUGH), this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (System.OutOfMemoryException)
            {
                MessageBox.Show(this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_MEMORY_NOT_ENOUGH), this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (System.Exception)
            {
                MessageBox.Show(this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_MSG_EXCEPTION), this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// コピー可能かどうかをアクセスします。
        /// </summary>
        /// <returns>コピー可能な場合、<c>true</c></returns>
        public bool CanEditCopy()
        {
            /// フォーカスがない場合は、メニュー操作不可
            if (!IsFocus()) { return false; }

            // Copy has no read-only check, so it stays available in a read-only editor whenever a
            // pane is focused and that pane allows it.
            return this.ActiveDeviceCommentControl.CanEditCopy(true);
        }

        /// <summary>
        /// コピーを呼び出します。
        /// </summary>
        public void EditCopy()
        {
            try
            {
                if (!CanEditCopy()) { return; }

                // Passing true selects the ordinary copy, the counterpart of EditCopyHiddenBit,
                // which passes false.
                this.ActiveDeviceCommentControl.EditCopy(true);
            }
            catch (System.Runtime.InteropServices.ExternalException)
            {
                MessageBox.Show(this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_MEMORY_NOT_ENOUGH), this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (System.OutOfMemoryException)
            {
                MessageBox.Show(this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_MEMORY_NOT_ENOUGH), this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (System.Exception)
            {
                MessageBox.Show(this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_MSG_EXCEPTION), this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 貼り付け可能かどうかをアクセスします。
        /// </summary>
        /// <returns>貼り付け可能な場合、<c>true</c></returns>
        public bool CanEditPaste()
        {
            /// フォーカスがない場合は、メニュー操作不可
            if (!IsFocus()) { return false; }

            if (IsReadOnly)
            { return false; }

            // Paste changes data, so it needs a writable editor as well as the pane's consent for
            // the ordinary mode, selected by true.
            return this.ActiveDeviceCommentControl.CanEditPaste(true);
        }

        /// <summary>
        /// 貼り付けを呼び出します。
        /// </summary>
        public void EditPaste()
        {
            try
            {
                if (!CanEditPaste()) { return; }

                // Like the other actions, paste checks availability first and stops without a
                // message when it is not allowed.
                this.ActiveDeviceCommentControl.EditPaste(true);
            }
            catch (System.Runtime.InteropServices.ExternalException)
            {
                MessageBox.Show(this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_MEMORY_NOT_ENOUGH), this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (System.OutOfMemoryException)
            {
                MessageBox.Show(this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_MEMORY_NOT_ENOUGH), this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (System.Exception)
            {
                MessageBox.Show(this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_MSG_EXCEPTION), this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 消去可能かどうかをアクセスします。
        /// </summary>
        /// <returns>消去可能な場合、<c>true</c></returns>
        public bool CanEditClear()
        {
            /// フォーカスがない場合は、メニュー操作不可
            if (!IsFocus()) { return false; }

            if (IsReadOnly)
            { return false; }

            // The pane decides whether its selection holds anything to clear, but only after focus
            // and the read-only state have passed.
            return this.ActiveDeviceCommentControl.CanEditClear();
        }

        /// <summary>
        /// 消去を呼び出します。
        /// </summary>
        public void EditClear()
        {
            try
            {
                if (!CanEditClear()) { return; }

                // Clearing works on the active pane only; it is not the adapter-wide clear done by
                // ClearAllComments.
                this.ActiveDeviceCommentControl.EditClear();
            }
            catch (System.Runtime.InteropServices.ExternalException)
            {
                MessageBox.Show(this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_MEMORY_NOT_ENOUGH), this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (System.OutOfMemoryException)
            {
                MessageBox.Show(this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_MEMORY_NOT_ENOUGH), this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (System.Exception)
            {
                MessageBox.Show(this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_MSG_EXCEPTION), this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// すべてを選択可能かどうかをアクセスします。
        /// </summary>
        /// <returns>すべて選択可能な場合、<c>true</c></returns>
        public bool CanEditSelectAll()
        {
            /// フォーカスがない場合は、メニュー操作不可
            if (!IsFocus()) { return false; }

            // Select all needs only a focused pane; the pane is not asked whether a selection is
            // possible.
            return true;
        }

        /// <summary>
        /// すべてを選択を呼び出します。
        /// </summary>
        public void EditSelectAll()
        {
            try
            {
                if (!CanEditSelectAll()) { return; }

                // The whole selection is made in the active pane; the other pane's selection does
                // not change.
                this.ActiveDeviceCommentControl.EditSelectAll();
            }
            catch (System.Runtime.InteropServices.ExternalException)
            {
                MessageBox.Show(this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_MEMORY_NOT_ENOUGH), this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (System.OutOfMemoryException)
            {
                MessageBox.Show(this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_MEMORY_NOT_ENOUGH), this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (System.Exception)
            {
                MessageBox.Show(this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_MSG_EXCEPTION), this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 全デバイスのデバイスコメントのクリア可能かどうかをアクセスします。
        /// </summary>
        /// <returns>クリア可能な場合、<c>true</c></returns>
        public bool CanClearAllComments()
        {
            /// フォーカスがない場合は、メニュー操作不可
            if (!IsFocus()) { return false; }

            if (IsReadOnly)
            { return false; }

            // The pane is not consulted, because the clear runs through the adapter. The only
            // conditions are focus and a writable editor.
            return true;
        }

        /// <summary>
        /// 全デバイスのデバイスコメントをクリアを呼び出します。
        /// </summary>
        public void ClearAllComments()
        {
            try
            {
                if (!CanClearAllComments()) { return; }

                string title;
                // The title placed into the confirmation text depends on IsLocal: a fixed
                // global-comment string, or a format string filled with the adapter's name when
                // the comments are local.
                if (!this.m_dataAdapter.IsLocal())
                {
                    title = this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_GLOBAL_DEVICE_COMMENT);
                }
                else
                {
                    title = string.Format(this.m_dataAdapter.GetString(GXW3StringID.IDS_FORMAT_LOCALDEV_DEVICE_COMMENT), this.m_dataAdapter.GetName());
                }

                ///   次を許可しますか。
                ///   
                ///   全てのデバイスの%1をクリアします。
                ///   一度クリアした内容は復元できません。
                if (DialogResult.Yes == MessageBox.Show(
                        string.Format(this.m_dataAdapter.GetString(GXW3StringID.IDS_MSG_XXX_CONFIRMATION), title)
                        , this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME)
                        , MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2))
                {
                    // Runs only after Yes, and the prompt's default button is the second one, No,
                    // so pressing Enter does not clear. The adapter receives the device-comment
                    // title string ID together with the request.
                    this.m_dataAdapter.ClearAllValue(GXW3StringID.IDS_COMMONTITLE_DEVICE_COMMENT);
                }
            }
            catch (System.Runtime.InteropServices.ExternalException)
            {
                MessageBox.Show(this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_MEMORY_NOT_ENOUGH), this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (System.OutOfMemoryException)
            {
                MessageBox.Show(this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_MEMORY_NOT_ENOUGH), this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (System.Exception)
            {
                MessageBox.Show(this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_MSG_EXCEPTION), this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 表示されているデバイスのデバイスコメントのクリア可能かどうかをアクセスします。
        /// </summary>
        /// <returns>クリア可能な場合、<c>true</c></returns>
        public bool CanClearViewingComments()
        {
            /// フォーカスがない場合は、メニュー操作不可
            if (!IsFocus()) { return false; }

            if (IsReadOnly)
            { return false; }

            ///   分割表示していない場合は操作可
            if (0 >= this.SpliterPosition)
            {
                // A top panel of zero or negative height counts as unsplit, and the action is
                // allowed without looking up any device.
                return true;
            }
            else
            {
                DeviceInfo frontDevInfo;
                DeviceInfo backDevInfo;
                // When the top panel has height, both panes' current devices must resolve through
                // the adapter. If either lookup returns false, clearing is refused.
                if ( !this.m_dataAdapter.GetDeviceInfo(this.frontDeviceComment.Device, out frontDevInfo, true)
                     || !this.m_dataAdapter.GetDeviceInfo(this.backDeviceComment.Device, out backDevInfo, true))
                {
                    return false;
                }
                // Clearing is allowed only when both panes show devices whose CodeSet values are
                // equal under Equals. Different code sets in the two panes disable the command.
                return frontDevInfo.Device.CodeSet.Equals(backDevInfo.Device.CodeSet);
            }
        }

        /// <summary>
        /// 表示されているデバイスのデバイスコメントのクリアを呼び出します。
        /// </summary>
        public void ClearViewingComments()
        {
            try
            {
                if (!CanClearViewingComments()) { return; }

                // Taken after the availability check has confirmed an active pane. This one
                // reference supplies the device type for the prompt and performs the clear, so
                // both refer to the same pane.
                var currentControl = this.ActiveDeviceCommentControl;

                string title;
                if (!this.m_dataAdapter.IsLocal())
                {
                    title = this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_GLOBAL_DEVICE_COMMENT);
                }
                else
                {
                    // Same title rule as in ClearAllComments: global text, or the local format
                    // filled with the adapter's name.
                    title = string.Format(this.m_dataAdapter.GetString(GXW3StringID.IDS_FORMAT_LOCALDEV_DEVICE_COMMENT), this.m_dataAdapter.GetName());
                }

                ///   次を許可しますか。
                ///   
                ///   %2デバイスの%1をクリアします。
                ///   一度クリアした内容は復元できません。
                if (DialogResult.Yes == MessageBox.Show(
                        string.Format(this.m_dataAdapter.GetString(GXW3StringID.IDS_MSG_XXXFORMAT__YYYFORMAT_CONFIRMATION)
                            , title, currentControl.DeviceType)
                        , this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME)
                        , MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2))
                {
                    // After Yes, only the captured pane clears its viewed comments. No is the
                    // default button here as well.
                    currentControl.ClearViewingComments();
                }
            }
            catch (System.Runtime.InteropServices.ExternalException)
            {
                MessageBox.Show(this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_MEMORY_NOT_ENOUGH), this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (System.OutOfMemoryException)
            {
                MessageBox.Show(this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_MEMORY_NOT_ENOUGH), this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (System.Exception)
            {
                MessageBox.Show(this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_MSG_EXCEPTION), this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// ビット単位の切り取り可能かどうかをアクセスします。
        /// </summary>
        /// <returns>切り取り可能な場合、<c>true</c></returns>
        public bool CanEditCutHiddenBit()
        {
            /// フォーカスがない場合は、メニュー操作不可
            if (!IsFocus()) { return false; }

            // The HiddenBit cut changes data, so it follows the same read-only rule as the
            // ordinary cut.
            if (IsReadOnly)
            { return false; }

            // False is passed where CanEditCut passes true; the focus rule is the same.
            return this.ActiveDeviceCommentControl.CanEditCut(false);
        }

        /// <summary>
        /// ビット単位の切り取りを呼び出します。
        /// </summary>
        public void EditCutHiddenBit()
        {
            try
            {
                // The pane's cut is called with false. Any exception it raises goes through the
                // same three message boxes as the other commands.
                this.ActiveDeviceCommentControl.EditCut(false);
            }
            catch (System.Runtime.InteropServices.ExternalException)
            {
                MessageBox.Show(this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_MEMORY_NOT_ENOUGH), this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (System.OutOfMemoryException)
            {
                MessageBox.Show(this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_MEMORY_NOT_ENOUGH), this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (System.Exception)
            {
                MessageBox.Show(this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_MSG_EXCEPTION), this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// ビット単位のコピー可能かどうかをアクセスします。
        /// </summary>
        /// <returns>コピー可能な場合、<c>true</c></returns>
        public bool CanEditCopyHiddenBit()
        {
            /// フォーカスがない場合は、メニュー操作不可
            if (!IsFocus()) { return false; }

            // The HiddenBit copy has no read-only check, matching the ordinary copy; only the
            // flag, false, differs.
            return this.ActiveDeviceCommentControl.CanEditCopy(false);
        }

        /// <summary>
        /// ビット単位のコピーを呼び出します。
        /// </summary>
        public void EditCopyHiddenBit()
        {
            try
            {
                // The pane's copy is called with false; exceptions are reported as in the other
                // actions.
                this.ActiveDeviceCommentControl.EditCopy(false);
            }
            catch (System.Runtime.InteropServices.ExternalException)
            {
                MessageBox.Show(this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_MEMORY_NOT_ENOUGH), this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (System.OutOfMemoryException)
            {
                MessageBox.Show(this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_MEMORY_NOT_ENOUGH), this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (System.Exception)
            {
                MessageBox.Show(this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_MSG_EXCEPTION), this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// ビット単位の貼り付け可能かどうかをアクセスします。
        /// </summary>
        /// <returns>貼り付け可能な場合、<c>true</c></returns>
        public bool CanEditPasteHiddenBit()
        {
            /// フォーカスがない場合は、メニュー操作不可
            if (!IsFocus()) { return false; }

            if (IsReadOnly)
            { return false; }

            // A writable editor is required, and the pane decides whether the paste with false is
            // possible.
            return this.ActiveDeviceCommentControl.CanEditPaste(false);
        }

        /// <summary>
        /// ビット単位の貼り付けを呼び出します。
        /// </summary>
        public void EditPasteHiddenBit()
        {
            try
            {
                // The pane's paste is called with false, the counterpart of EditPaste's true.
                this.ActiveDeviceCommentControl.EditPaste(false);
            }
            catch (System.Runtime.InteropServices.ExternalException)
            {
                MessageBox.Show(this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_MEMORY_NOT_ENOUGH), this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (System.OutOfMemoryException)
            {
                MessageBox.Show(this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_MEMORY_NOT_ENOUGH), this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (System.Exception)
            {
                MessageBox.Show(this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_MSG_EXCEPTION), this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 編集エリアの初期化を行います。
        /// </summary>
        /// <param name="width">エリアの幅</param>
        /// <param name="height">エリアの高さ</param>
        public void AutoResize(int width, int height)
        {
            // The same width and height set both the auto-scroll minimum and the actual size. For
            // example, 800 by 600 gives a control of 800 by 600 with the same scroll minimum.
            var size = new Size(width, height);

            this.AutoScrollMinSize = size;
            this.Size = size;
        }

        /// <summary>
        /// 未使用入力デバイス一覧表示可能かどうかをアクセスします。
        /// </summary>
        /// <returns>表示可能な場合、<c>true</c></returns>
        public bool CanDetectIncomplete()
        {
            /// フォーカスがない場合は、メニュー操作不可
            if (!IsFocus()) { return false; }

            /// 複数入力可能なデータではない場合、操作不可
            return this.m_dataAdapter.IsMultiEditableComment();
        }

        /// <summary>
        /// 未入力デバイス一覧を表示します。
        /// </summary>
        /// <remarks>
        /// 一覧のViewをシングルからマルチで表示開始します。
        /// </remarks>
        public void ShowDetectIncomplete()
        {
            try
            {
                // The dialog is created on first use and kept in m_dlg, so later calls reuse the
                // same instance. Dispose releases it.
                if (null == this.m_dlg)
                {
                    this.m_dlg = new DetectIncompleteForm();
                }

                bool result = false;
                using (new Mileria.GXW3.Standard.Managed.WaitCursor())
                {
                    // InitializeForm fills the dialog from the adapter under a wait cursor. If it
                    // returns false, the dialog is not shown and the method ends without a
                    // message.
                    result = this.m_dlg.InitializeForm(this.m_dataAdapter);
                }
                if (result)
                {
                    // Only an OK result changes the view. Layout is suspended while the active
                    // pane shows the device string chosen in the dialog, and ResumeLayout(true)
                    // then lays the control out at once.
                    if (DialogResult.OK == this.m_dlg.ShowDialog())
                    {
                        this.SuspendLayout();

                        this.ActiveDeviceCommentControl.ShowImcompleteComment(this.m_dlg.SelectedDeviceString);

                        this.ResumeLayout(true);
                    }
                }
            }
            catch (System.Runtime.InteropServices.ExternalException)
            {
                MessageBox.Show(this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_MEMORY_NOT_ENOUGH), this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (System.OutOfMemoryException)
            {
                MessageBox.Show(this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_MEMORY_NOT_ENOUGH), this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (System.Exception)
            {
                MessageBox.Show(this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_MSG_EXCEPTION), this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// CSVファイルインポート可能かどうかをアクセスします。
        /// </summary>
        /// <returns>CSVファイルインポート可能な場合<c>true</c></returns>
        public bool CanImportFromCSV()
        {
            /// フォーカスがない場合は、メニュー操作不可
            if (!IsFocus()) { return false; }

            if (IsReadOnly)
            { return false; }

            // CSV import needs focus and a writable editor; the pane is not consulted.
            return true;
        }

        /// <summary>
        /// CSVファイルインポートを呼び出します。
        /// </summary>
        public void ImportFromCSV()
        {
            try
            {
                // This control is passed to the adapter's import. The active pane is then asked to
                // expand bit devices with false, after the import has finished.
                this.m_dataAdapter.CsvImport(this);
                this.ActiveDeviceCommentControl.ExpandDataSetBitDevice(false);
            }
            catch (System.Runtime.InteropServices.ExternalException)
            {
                MessageBox.Show(this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_MEMORY_NOT_ENOUGH), this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (System.OutOfMemoryException)
            {
                MessageBox.Show(this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_MEMORY_NOT_ENOUGH), this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (System.Exception)
            {
                MessageBox.Show(this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_MSG_EXCEPTION), this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// CSVファイルエクスポート可能かどうかをアクセスします。
        /// </summary>
        /// <returns>CSVファイルエクスポート可能な場合<c>true</c></returns>
        public bool CanExportToCSV()
        {
            /// フォーカスがない場合は、メニュー操作不可
            if (!IsFocus()) { return false; }
            // Export reads data only, so focus alone is required.
            return true;
        }

        /// <summary>
        /// CSVファイルエクスポートを呼び出します。
        /// </summary>
        public void ExportToCSV()
        {
            try
            {
                // The export is done entirely by the adapter, again with this control passed in.
                this.m_dataAdapter.CsvExport(this);
            }
            catch (System.Runtime.InteropServices.ExternalException)
            {
                MessageBox.Show(this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_MEMORY_NOT_ENOUGH), this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (System.OutOfMemoryException)
            {
                MessageBox.Show(this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_MEMORY_NOT_ENOUGH), this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (System.Exception)
            {
                MessageBox.Show(this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_MSG_EXCEPTION), this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// ビットデバイスのコメント非表示可能かどうかをアクセスします。
        /// </summary>
        /// <returns>非表示可能な<c>true</c></returns>
        public bool CanHideBitComment()
        {
            /// フォーカスがない場合は、メニュー操作不可
            if (!IsFocus()) { return false; }

            // Hiding and showing share one availability check, the pane's CanDisplayBitComment.
            // The two actions differ only in the flag they pass to DisplayBitComment.
            return this.ActiveDeviceCommentControl.CanDisplayBitComment();
        }

        /// <summary>
        /// ビットデバイスのコメント非表示を呼び出します。
        /// </summary>
        public void HideBitComment()
        {
            try
            {
                // False hides bit comments in the active pane; DisplayBitComment passes true.
                this.ActiveDeviceCommentControl.DisplayBitComment(false);
            }
            catch (System.Runtime.InteropServices.ExternalException)
            {
                MessageBox.Show(this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_MEMORY_NOT_ENOUGH), this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (System.OutOfMemoryException)
            {
                MessageBox.Show(this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_MEMORY_NOT_ENOUGH), this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (System.Exception)
            {
                MessageBox.Show(this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_MSG_EXCEPTION), this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// ビットデバイスのコメント表示可能かどうかをアクセスします。
        /// </summary>
        /// <returns>非表示可能な<c>true</c></returns>
        public bool CanDisplayBitComment()
        {
            /// フォーカスがない場合は、メニュー操作不可
            if (!IsFocus()) { return false; }

            // Same check as CanHideBitComment, so both commands are offered or withheld together.
            return this.ActiveDeviceCommentControl.CanDisplayBitComment();
        }

        /// <summary>
        /// ビットデバイスのコメント表示を呼び出します。
        /// </summary>
        public void DisplayBitComment()
        {
            try
            {
                // True shows bit comments in the active pane.
                this.ActiveDeviceCommentControl.DisplayBitComment(true);
            }
            catch (System.Runtime.InteropServices.ExternalException)
            {
                MessageBox.Show(this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_MEMORY_NOT_ENOUGH), this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (System.OutOfMemoryException)
            {
                MessageBox.Show(this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_MEMORY_NOT_ENOUGH), this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (System.Exception)
            {
                MessageBox.Show(this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_MSG_EXCEPTION), this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Indexの複数行表示可能かどうかをアクセスします。
        /// </summary>
        /// <returns>複数行表示の場合<c>true</c></returns>
        public bool CanDisplayCommentMulti()
        {
            /// フォーカスがない場合は、メニュー操作不可
            if (!IsFocus()) { return false; }

            // Multi-line display needs only a focused pane, so it is offered even when that view
            // is already active.
            return true;
        }

        /// <summary>
        /// Indexの複数行表示を呼び出します。
        /// </summary>
        public void DisplayCommentMulti()
        {
            try
            {
                // The switch applies only to the active pane; the other pane keeps its own display
                // mode.
                this.ActiveDeviceCommentControl.DisplayCommentMulti();
            }
            catch (System.Runtime.InteropServices.ExternalException)
            {
                MessageBox.Show(this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_MEMORY_NOT_ENOUGH), this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (System.OutOfMemoryException)
            {
                MessageBox.Show(this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_MEMORY_NOT_ENOUGH), this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (System.Exception)
            {
                MessageBox.Show(this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_MSG_EXCEPTION), this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Indexの単一行表示可能かどうかをアクセスします。
        /// </summary>
        /// <returns>表示可能な<c>true</c></returns>
        public bool CanDisplayCommentSingle()
        {
            /// フォーカスがない場合は、メニュー操作不可
            if (!IsFocus()) { return false; }

            // Single-line display has the same rule as multi-line display: focus only.
            return true;
        }

        /// <summary>
        /// Indexの単一行表示を呼び出します。
        /// </summary>
        public void DisplayCommentSingle()
        {
            try
            {
                // Only the active pane switches to single-line index display.
                this.ActiveDeviceCommentControl.DisplayCommentSingle();
            }
            catch (System.Runtime.InteropServices.ExternalException)
            {
                MessageBox.Show(this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_MEMORY_NOT_ENOUGH), this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (System.OutOfMemoryException)
            {
                MessageBox.Show(this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_MEMORY_NOT_ENOUGH), this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (System.Exception)
            {
                MessageBox.Show(this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_MSG_EXCEPTION), this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// コンテキストメニューを表示します。
        /// </summary>
        public void ShowContextMenu()
        {
            // No focus check and no exception handling here, so the caller must make sure a pane
            // is active; a null pane throws NullReferenceException to the caller.
            this.ActiveDeviceCommentControl.ShowContextMenu();
        }

        /// <summary>
        /// ズーム状態が変更したことをデータアダプターに通知します。
        /// </summary>
        public void ConnectZoomInfo()
        {
            // The zoom methods here only forward to the adapter; this control keeps no zoom state
            // of its own.
            this.m_dataAdapter.ConnectZoomInfo();
        }

        /// <summary>
        /// ズーム状態が変更し終わったことをデータアダプターに通知します。
        /// </summary>
        public void DisconnectZoomInfo()
        {
            // Forwarded to the adapter with no check, like ConnectZoomInfo.
            this.m_dataAdapter.DisconnectZoomInfo();
        }

        /// <summary>
        /// ズームを拡大します。
        /// </summary>
        public void IncreaseZoom()
        {
            // The adapter applies the zoom step and any limit on it; no focus is required.
            this.m_dataAdapter.IncreaseZoom();
        }

        /// <summary>
        /// ズームを拡大可能かどうかをアクセスします。
        /// </summary>
        /// <returns>拡大可能の場合<c>true</c></returns>
        public bool CanIncreaseZoom()
        {
            // The upper limit is known only to the adapter, so the answer is passed through
            // unchanged.
            return this.m_dataAdapter.CanIncreaseZoom();
        }

        /// <summary>
        /// ズームを縮小します。
        /// </summary>
        public void DecreaseZoom()
        {
            // The adapter applies the reduction; this control does not clamp the value.
            this.m_dataAdapter.DecreaseZoom();
        }

        /// <summary>
        /// ズームを縮小可能かどうかをアクセスします。
        /// </summary>
        /// <returns>縮小可能の場合<c>true</c></returns>
        public bool CanDecreaseZoom()
        {
            // The lower limit is likewise the adapter's decision.
            return this.m_dataAdapter.CanDecreaseZoom();
        }

        /// <summary>
        /// ウィンドウ状態が分割しているかどうかをアクセスします。
        /// </summary>
        /// <returns>分割している場合<c>true</c></returns>
        public bool IsWindowPartition()
        {
            // True only when both splitters are at or below SplitterCloseMargin, 20 pixels, which
            // means neither extra pane area is open. With vertical 15 and horizontal 0 the result
            // is true; with vertical 300 it is false. FocusNext and FocusPrevious return early on
            // true.
            if (SplitterCloseMargin >= this.verticalSplitter.SplitPosition
                && SplitterCloseMargin >= this.horizontalSplitter.SplitPosition )
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// ウィンドウを分割状態から単一状態に戻します。
        /// </summary>
        /// <param name="partition"><c>true</c>:垂直分割表示、<c>false</c>水平分割表示</param>
        public void WindowPartition(bool partition)
        {
            if (partition)
            {
                // True opens a vertical split at half the fill panel's width, so 600 becomes 300,
                // and leaves the horizontal splitter alone.
                verticalSplitter.SplitPosition = panelFill.Size.Width / 2;
                return;
            }

            // False collapses each splitter whose position reaches the 20-pixel margin. A position
            // of exactly 20 is collapsed here, although GetVerticalPartitionStatus, which needs
            // more than 20, already reports that as unsplit.
            if (SplitterCloseMargin <= this.verticalSplitter.SplitPosition)
            {
                this.verticalSplitter.SplitPosition = 0;
            }

            if (SplitterCloseMargin <= this.horizontalSplitter.SplitPosition)
            {
                this.horizontalSplitter.SplitPosition = 0;
            }
        }

        /// <summary>
        /// 指定した場所にデバイスコメントをジャンプさせます。
        /// </summary>
        /// <param name="jumpInfoDic">ジャンプ先情報</param>
        public void Jump(Dictionary<string, string> jumpInfoDic)
        {
            try
            {
                // Defaults used when PI lacks a key: no device name or title, and zero for the
                // comment number, start position and length.
                string deviceName = null;
                string cmtName = null;
                int cmtNo = 0;
                int strStartPos = 0;
                int strLen = 0;

                // PI holds comma-separated key=value pairs, split by ParsePI. Only DeviceName,
                // CommentTitle, CmtNo, StrStartPos and StrLen are read; any other key is ignored.
                if (jumpInfoDic.ContainsKey("PI"))
                {
                    var parsedPi = ParsePI(jumpInfoDic["PI"]);
                    if (parsedPi.ContainsKey("DeviceName"))
                    {
                        deviceName = parsedPi["DeviceName"];
                    }

                    if (parsedPi.ContainsKey("CommentTitle"))
                    {
                        cmtName = parsedPi["CommentTitle"];
                    }

                    if (parsedPi.ContainsKey("CmtNo"))
                    {
                        // Numbers are parsed in base 10. A non-numeric value throws
                        // FormatException, which the general catch below turns into the
                        // gateway-error message.
                        cmtNo = Convert.ToInt32(parsedPi["CmtNo"], 10);
                    }

                    if (parsedPi.ContainsKey("StrStartPos"))
                    {
                        strStartPos = Convert.ToInt32(parsedPi["StrStartPos"], 10);
                    }

                    if (parsedPi.ContainsKey("StrLen"))
                    {
                        strLen = Convert.ToInt32(parsedPi["StrLen"], 10);
                    }
                }

                // An empty or missing device name, including a missing PI entry, raises the
                // application exception and leads to the message-box handling below.
                if (string.IsNullOrEmpty(deviceName))
                {
                    throw new DeviceCommentApplicationException(DeviceCommentApplicationException.AppErrorCode.Jump_Destination_Not_Found);
                }

                // S defaults to 1 when it is absent. It is passed on as a number in the
                // comment-number jump and reduced to a flag in the title jump.
                int railCarPos = 1;
                if (jumpInfoDic.ContainsKey("S"))
                {
                    railCarPos = Convert.ToInt32(jumpInfoDic["S"], 10);
                }


                if (string.IsNullOrEmpty(cmtName))
                {
                    // Without a comment title the pane jumps to a comment number and string range,
                    // and this control then takes focus.
                    this.ActiveDeviceCommentControl.Jump(deviceName, cmtNo, strStartPos, strLen, railCarPos);
                    this.Focus();
                }
                else
                {
                    // With a title the pane jumps by device and title. Only S equal to 2 passes
                    // true, so S=1 or a missing S passes false, and focus is not set here.
                    this.ActiveDeviceCommentControl.Jump(deviceName, cmtName, (2 == railCarPos));
                }
            }
            catch (DeviceCommentApplicationException ex)
            {
                // An AppErrCode of 0 shows the destination-not-found message. Any other code, and
                // any other exception, shows the gateway-error message; both boxes use the
                // information icon.
                if (0 == ex.AppErrCode)
                {
                    MessageBox.Show(this.m_dataAdapter.GetString(GXW3StringID.IDS_MSG_JUMP_DESTINATION_DOES_NOT_EXIST)
                                    , this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME)
                                    , MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);

                }
                else
                {
                    MessageBox.Show(this.m_dataAdapter.GetString(GXW3StringID.IDS_MSG_RECV_GATEWAYERROR_BLAH)
                                    , this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME)
                                    , MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                }
            }
            catch (System.Exception)
            {
                MessageBox.Show(this.m_dataAdapter.GetString(GXW3StringID.IDS_MSG_RECV_GATEWAYERROR_BLAH)
                                , this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME)
                                , MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// 未使用のデバイスコメントを削除します。
        /// </summary>
        public void DeleteUnusedComments()
        {
            try
            {
                // The warning prompt defaults to No, and only Yes lets the adapter delete unused
                // comments. This method has no focus or read-only check.
                DialogResult res = MessageBox.Show(this.m_dataAdapter.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_MSG_DELETE_UNUSED_CMT_CANT_UNDO)
                    , this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME)
                    , MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                if (DialogResult.Yes == res)
                {
                    this.m_dataAdapter.DeleteUnusedComments();
                }
            }
            catch (System.Runtime.InteropServices.ExternalException)
            {
                MessageBox.Show(this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_MEMORY_NOT_ENOUGH), this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (System.OutOfMemoryException)
            {
                MessageBox.Show(this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_MEMORY_NOT_ENOUGH), this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (System.Exception)
            {
                MessageBox.Show(this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_MSG_EXCEPTION), this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 指定したデバイスをインポートするダイアログを表示し、
        /// 選択したコメントをインポートします。
        /// </summary>
        /// <param name="languages">選択した言語の辞書</param>
        /// <param name="units">表示単位の一覧</param>
        /// <param name="callback">デバイスのコメントの入力有無を取得するメソッド</param>
        /// <returns>ダイアログのOK時、<c>true</c></returns>
        public bool ImportSampleComment(out Dictionary<int, string> languages, List<KeyValuePair<string, string>> units, HasSampleCommentDelegate callback)
        {
            // An out parameter must be assigned on every path, so languages starts as null and
            // stays null unless the dialog closes with OK.
            languages = null;

            try
            {
                // The dialog is disposed when the using block ends, whether the method returns
                // true, falls through, or throws.
                using (var dlg = new SampleCommentForm())
                {
                    // The dialog is shown only if it initializes from the adapter, the units list
                    // and the callback. On failure the method ends with false and no message.
                    if (dlg.InitializeForm(this.m_dataAdapter, units, callback))
                    {
                        var result = dlg.ShowDialog();
                        if (DialogResult.OK == result)
                        {
                            // The same units list is passed to both InitializeForm and
                            // GetDialogValues, so the dialog works on the caller's list instance.
                            dlg.GetDialogValues(out languages, units);
                            return true;
                        }
                    }
                }
            }
            catch (System.Runtime.InteropServices.ExternalException)
            {
                MessageBox.Show(this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_MEMORY_NOT_ENOUGH), this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (System.OutOfMemoryException)
            {
                MessageBox.Show(this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_MEMORY_NOT_ENOUGH), this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (System.Exception)
            {
                MessageBox.Show(this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_MSG_EXCEPTION), this.m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Reached when initialization fails, when the dialog closes without OK, or after a
            // handled exception. Each of these returns false.
            return false;
        }

        /// <summary>
        /// デバイスを適用します。
        /// </summary>
        /// <param name="devName">デバイス名</param>
        public void ApplyDeviceName(string devName)
        {
            // devName is passed by ref to the pane, but this method takes it by value, so any
            // change the pane makes to it is not returned to the caller.
            this.ActiveDeviceCommentControl.ApplyDeviceName(ref devName, true);
        }

        /// <summary>
        /// 最前面の可視の列を元に、本文文字列挿入位置を取得します。
        /// </summary>
        /// <returns>本文文字列挿入位置</returns>
        public string GetSymbolPosition()
        {
            // Passes the active pane's result through; a null pane throws to the caller, as
            // nothing here checks focus.
            return this.ActiveDeviceCommentControl.GetSymbolPosition();
        }

        /// <summary>
        /// 水平分割かどうかをアクセスします。
        /// </summary>
        /// <returns>水平分割の場合、<c>true</c></returns>
        public bool GetHorizontalPartitionStatus()
        {
            // Only a position above SplitterCloseMargin counts as split: 21 gives true, 20 gives
            // false.
            return this.SplitterCloseMargin < this.horizontalSplitter.SplitPosition;
        }
        /// <summary>
        /// 垂直分割かどうかをアクセスします。
        /// </summary>
        /// <returns>垂直分割の場合、<c>true</c></returns>
        public bool GetVerticalPartitionStatus()
        {
            // Same strict comparison for the vertical splitter, so 20 or less counts as unsplit.
            return this.SplitterCloseMargin < this.verticalSplitter.SplitPosition;
        }

        /// <summary>
        /// 水平分割を呼び出します。
        /// </summary>
        public void SplitHorizontalWindow()
        {
            //垂直分割中の場合、一度解除してから実行
            if (GetVerticalPartitionStatus())
            {
                try
                {
                    // In a vertical split the left pane is in panelFill and the right pane in
                    // panelRight. Both are captured before the panels are cleared.
                    CommentPaneControl oldFront = (CommentPaneControl)this.panelFill.Controls[0];
                    CommentPaneControl oldRight = (CommentPaneControl)this.panelRight.Controls[0];

                    // Clearing panelTop also removes the dummy spacer parked there. panelRight is
                    // not cleared, because adding its pane to panelFill below moves it out: a
                    // control has only one parent.
                    this.panelTop.Controls.Clear();
                    this.panelFill.Controls.Clear();

                    // Set before any splitter is moved, so the SplitterMoved handlers ignore these
                    // moves in code.
                    this.IsSplitterMovedCancel = true;
                    // Collapsing and disabling the vertical splitter leaves the horizontal split
                    // as the only active direction.
                    this.verticalSplitter.SplitPosition = 0;
                    this.verticalSplitter.Enabled = false;

                    this.panelTop.Enabled = true;
                    this.panelTop.Visible = true;
                    // The former left pane becomes the top pane, and the former right pane becomes
                    // the lower pane in panelFill.
                    this.panelTop.Controls.Add(oldFront);

                    this.panelFill.Controls.Add(oldRight);

                    // The emptied right panel is disabled and hidden, so the vertical side stays
                    // closed while the horizontal split is open.
                    this.panelRight.Enabled = false;
                    this.panelRight.Visible = false;

                    // The horizontal split opens at half the fill height, so 400 gives 200, and
                    // that splitter is then enabled.
                    this.horizontalSplitter.SplitPosition = this.panelFill.Size.Height / 2;
                    this.horizontalSplitter.Enabled = true;

                }
                finally
                {
                    // Resetting here, even after an exception, lets later user drags reach the
                    // SplitterMoved handlers again.
                    this.IsSplitterMovedCancel = false;
                }
            }
            //単一表示の場合、移動可能所に移動
            else if (!GetHorizontalPartitionStatus())
            {
                // In single view, whichever panel has zero height is opened to half the other
                // panel's height. If neither height is zero, nothing changes.
                if (0 == this.panelTop.Size.Height)
                {
                    this.horizontalSplitter.SplitPosition = this.panelFill.Size.Height / 2;
                }
                else if (0 == this.panelFill.Size.Height)
                {
                    this.horizontalSplitter.SplitPosition = this.panelTop.Size.Height / 2;
                }
            }
        }

        /// <summary>
        /// 垂直分割を呼び出します。
        /// </summary>
        public void SplitVerticalWindow()
        {
            //垂直分割中の場合、何もしない
            if (GetVerticalPartitionStatus())
            {
                // A vertical split is already open, so nothing needs to change.
                return;
            }

            //水平分割中の場合、一度解除してから実行
            if (GetHorizontalPartitionStatus())
            {
                try
                {
                    // In a horizontal split the top pane moves to panelFill as the left pane, and
                    // the lower pane moves to panelRight.
                    CommentPaneControl oldFront = (CommentPaneControl)this.panelTop.Controls[0];
                    CommentPaneControl oldRight = (CommentPaneControl)this.panelFill.Controls[0];

                    // panelRight and panelFill are emptied before the panes are added back. The
                    // top pane leaves panelTop through the move itself.
                    this.panelRight.Controls.Clear();
                    this.panelFill.Controls.Clear();

                    // As in SplitHorizontalWindow, the flag keeps the handlers out of the splitter
                    // changes made below.
                    this.IsSplitterMovedCancel = true;
                    this.horizontalSplitter.SplitPosition = 0;
                    this.horizontalSplitter.Enabled = false;

                    this.panelRight.Enabled = true;
                    this.panelRight.Visible = true;
                    this.panelRight.Controls.Add(oldRight);

                    this.panelFill.Controls.Add(oldFront);

                    // The top panel is hidden and disabled so that only the vertical split is
                    // active.
                    this.panelTop.Enabled = false;
                    this.panelTop.Visible = false;

                    // The vertical split opens at half the fill width, so 600 gives 300, and that
                    // splitter is enabled.
                    this.verticalSplitter.SplitPosition = this.panelFill.Size.Width / 2;
                    this.verticalSplitter.Enabled = true;
                }
                finally
                {
                    this.IsSplitterMovedCancel = false;
                }
            }
            else
            {
                //単一表示の場合、移動可能所に移動
                if (0 == this.panelRight.Size.Width)
                {
                    // In single view, whichever side has zero width is opened to half the other
                    // side's width. If neither width is zero, nothing happens.
                    this.verticalSplitter.SplitPosition = this.panelFill.Size.Width / 2;
                }
                else if (0 == this.panelFill.Size.Width)
                {
                    this.verticalSplitter.SplitPosition = this.panelRight.Size.Width / 2;
                }
            }
        }
        /// <summary>
        /// 分割をキャンセル呼び出します。
        /// </summary>
        public void CancelPartitionedWindow()
        {
            //垂直分割中の場合、アクティブでない側へ垂直カーソルを移動
            if (GetVerticalPartitionStatus())
            {
                // If the active pane is the one in panelFill, the splitter goes to 0 and closes
                // the other panel. Otherwise it goes to the full control width, giving the right
                // panel, which holds the active pane, all the room. With no active pane the
                // comparison fails and the second branch runs.
                if (this.ActiveDeviceCommentControl == this.panelFill.Controls[0])
                {
                    this.verticalSplitter.SplitPosition = 0;
                }
                else
                {
                    this.verticalSplitter.SplitPosition = this.Width;
                }
            }
            else if (GetHorizontalPartitionStatus())
            {
                // Same choice for a horizontal split: 0 closes the top panel when the fill pane is
                // active, and otherwise the full control height goes to the top panel.
                if (this.ActiveDeviceCommentControl == this.panelFill.Controls[0])
                {
                    this.horizontalSplitter.SplitPosition = 0;
                }
                else
                {
                    this.horizontalSplitter.SplitPosition = this.Height;
                }
            }
        }

        /// <summary>
        /// 現在のフォーカス状況を取得します。
        /// </summary>
        /// <returns>フォーカスのコントロール情報</returns>
        private CommentFormViewControl.ForcusPane GetCurrentFocusedPane()
        {
            var currentPane = ForcusPane.None;

            // The front pane takes precedence, as in ActiveDeviceCommentControl. None is returned
            // when neither pane has an active control.
            if (this.frontDeviceComment.ActiveControl != null)
            {
                currentPane = ForcusPane.FrontDeviceComment;
            }
            else if (this.backDeviceComment.ActiveControl != null)
            {
                currentPane = ForcusPane.BackDeviceComment;
            }
            return currentPane;
        }

        /// <summary>
        /// 次に移動するコントロールを取得します。
        /// </summary>
        /// <param name="forcusPane">現在のフォーカス状況</param>
        /// <returns>移動するフォーカスのコントロール情報</returns>
        private CommentFormViewControl.ForcusPane GetNextFocusePane(CommentFormViewControl.ForcusPane forcusPane)
        {
            var nextPane = ForcusPane.None;

            // With only two panes, the next pane is simply the other one. None stays None, so
            // FocusTargetPane then does nothing.
            switch (forcusPane)
            {
                case ForcusPane.FrontDeviceComment:
                    nextPane = ForcusPane.BackDeviceComment;
                    break;

                case ForcusPane.BackDeviceComment:
                    nextPane = ForcusPane.FrontDeviceComment;
                    break;

                default:
                    break;
            }

            return nextPane;
        }

        /// <summary>
        /// 次に戻るコントロールを取得します。
        /// </summary>
        /// <param name="forcusPane">現在のフォーカス状況</param>
        /// <returns>戻るフォーカスのコントロール情報</returns>
        private CommentFormViewControl.ForcusPane GetPreviousFocusePane(CommentFormViewControl.ForcusPane forcusPane)
        {
            var previousPane = ForcusPane.None;

            // Same mapping as GetNextFocusePane, because moving forward or back between two panes
            // reaches the same pane.
            switch (forcusPane)
            {
                case ForcusPane.FrontDeviceComment:
                    previousPane = ForcusPane.BackDeviceComment;
                    break;

                case ForcusPane.BackDeviceComment:
                    previousPane = ForcusPane.FrontDeviceComment;
                    break;

                default:
                    break;
            }

            return previousPane;
        }

        /// <summary>
        /// ターゲットのコントロールにフォーカスを与えます。
        /// </summary>
        /// <param name="focusPane">フォーカスのコントロール情報</param>
        private void FocusTargetPane(CommentFormViewControl.ForcusPane focusPane)
        {
            switch (focusPane)
            {
                case ForcusPane.FrontDeviceComment:
                    // Focus goes to the pane's grid through FocusGrid, not to the pane control
                    // itself.
                    this.frontDeviceComment.FocusGrid();
                    break;

                case ForcusPane.BackDeviceComment:
                    this.backDeviceComment.FocusGrid();
                    break;

                default:
                    break;
            }
        }
        #endregion

        #region Public Method

        /// <summary>
        /// フォーカスを次に移動します。
        /// </summary>
        public void FocusNext()
        {
            // Returns early when IsWindowPartition reports both splitters within the margin, the
            // unsplit state, so focus cycling happens only while the window is split.
            if (IsWindowPartition()) { return; }

            ///初期化なしでコールされるため
            if (null == this.frontDeviceComment || null == this.backDeviceComment)
            {
                return;
            }

            // From None nothing receives focus; otherwise the other pane's grid is focused.
            var focus = ForcusPane.None;
            focus = GetCurrentFocusedPane();
            focus = GetNextFocusePane(focus);

            FocusTargetPane(focus);
        }

        /// <summary>
        /// フォーカスを前に移動します。
        /// </summary>
        public void FocusPrevious()
        {
            // Same early return as FocusNext: no cycling while both splitters are closed.
            if (IsWindowPartition()) { return; }

            ///初期化なしでコールされるため
            if (null == this.frontDeviceComment || null == this.backDeviceComment)
            {
                return;
            }

            var focus = ForcusPane.None;
            focus = GetCurrentFocusedPane();
            // With two panes, the previous pane is the same as the next one, so this moves focus
            // exactly as FocusNext does.
            focus = GetPreviousFocusePane(focus);

            FocusTargetPane(focus);
        }
        #endregion

        #region Private Method

        /// <summary>
        /// セルの編集フォームのコンテキストメニュー表示を呼び出します。
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">コンテキスト情報</param>
        private void DeviceComment_ShowCommentContextMenu(object sender, ContextMenuEventArgs e)
        {
            // Context-menu requests from either pane are raised again with the original sender.
            // The event starts with an empty delegate, so it is non-null and is raised without a
            // check.
            ShowContextMenuEventHandler(sender, e);
        }

        /// <summary>
        /// グリッドが編集状態であることを取得します。
        /// </summary>
        /// <returns>編集状態である場合、<c>true</c></returns>
        public bool IsGridEditing()
        {
            var currentDevCommentControl = this.ActiveDeviceCommentControl;

            // False when no pane is active; otherwise the active pane's IsEditing.
            return (null != currentDevCommentControl) && currentDevCommentControl.IsEditing;
        }

        /// <summary>
        /// フォーカスが設定可能かどうかをアクセスします。
        /// </summary>
        /// <returns>フォーカス設定可能な<c>true</c></returns>
        private bool IsFocus()
        {
            /// フォーカスがない場合
            if (null == this.ActiveDeviceCommentControl)
            {
                // Every Can method starts with this check, so a false result disables the command
                // before the active pane is used.
                return false;
            }

            return true;
        }

        /// <summary>
        /// PIパラメータを dictionaryに解析して、返却します。
        /// </summary>
        /// <param name="pi">PI値</param>
        /// <returns>解析した数値情報</returns>
        private Dictionary<string, string> ParsePI(string pi)
        {
            var dic = new Dictionary<string, string>();

            // Example: "DeviceName=ABC,CmtNo=2" gives DeviceName ABC and CmtNo 2. Items are not
            // trimmed, so a space after a comma becomes part of the next key.
            foreach (string item in pi.Split(','))
            {
                var pair = item.Split('=');
                // An item without '=' makes pair[1] throw IndexOutOfRangeException, and a repeated
                // key makes Add throw ArgumentException; in Jump both end in the gateway-error
                // message. Text after a second '=' is dropped, so "a=b=c" stores b under a.
                dic.Add(pair[0], pair[1]);
            }

            return dic;
        }
        #endregion

        #region Private Event
        /// <summary>
        /// 水平方向スプリッター移動イベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">引数</param>
        private void horizontalSplitter_SplitterMoved(object sender, SplitterEventArgs e)
        {
            // Ignores the splitter moves that SplitHorizontalWindow and SplitVerticalWindow make
            // in code while they rearrange panes.
            if (this.IsSplitterMovedCancel)
            {
                return;
            }

            ///描画位置が画面サイズを超える場合、うまく表示されないため
            ///全体の描画の再ロードを抑止する
            this.SuspendLayout();

            /// 垂直カーソルと重なり、消えてしまう場合を補正
            if (0 == e.Y && !this.panelTop.Enabled && this.panelFill.Height == this.panelTop.Height)
            {
                // When a drag ends at 0 while the top panel is still disabled and both panels are
                // equally tall, the top height is forced to 0 so the hidden panel does not keep
                // half the area.
                this.panelTop.Height = 0;
            }

            if (0 < this.panelTop.Size.Height && !this.panelTop.Enabled)
            {
                // The top panel is being opened for the first time: the pane parked there is
                // enabled, given the fill pane through Apply, and shown. The vertical splitter is
                // disabled so that only the horizontal split can be used while it is open.
                var topControl = (CommentPaneControl)this.panelTop.Controls[0];
                var fillControl = (CommentPaneControl)this.panelFill.Controls[0];

                this.panelTop.Enabled = true;
                topControl.Apply(fillControl);
                this.panelTop.Visible = true;

                this.verticalSplitter.Enabled = false;
            }

            ///タイトルから離したときに前面を単一表示

                if (SplitterCloseMargin >= panelFill.Size.Height)
                {
                    // The fill area is at or below 20 pixels, for example 12, so the split ends in
                    // favor of the top pane. The top panel collapses and the panes swap: the top
                    // pane moves into panelFill, and the fill pane is parked in panelTop with the
                    // dummy spacer.
                    Size pnlSize = panelTop.Size;
                    pnlSize.Height = 0;

                    panelTop.Size = pnlSize;

                    Control topCtrl = panelTop.Controls[0];
                    Control fillCtrl = panelFill.Controls[0];

                    panelTop.Controls.Clear();
                    panelFill.Controls.Clear();

                    panelTop.Controls.Add(fillCtrl);
                    panelTop.Controls.Add(dummyverticalSplitter);
                    panelFill.Controls.Add(topCtrl);

                    // After the swap the splitter returns to 0 and vertical splitting is possible
                    // again.
                    horizontalSplitter.SplitPosition = 0;
                    verticalSplitter.Enabled = true;
                    
                }

            ///タイトルを隠しきれなかった際に上下上限値を修正
                if (SplitterCloseMargin >= panelTop.Size.Height)
                {
                    // The top panel is at or below 20 pixels, for example 18, or the 0 just set by
                    // the swap above. It is collapsed, disabled and hidden, which returns to
                    // single view with its pane parked, and the vertical splitter is enabled
                    // again.
                    Size pnlSize = panelTop.Size;
                    pnlSize.Height = 0;

                    panelTop.Size = pnlSize;
                    panelTop.Enabled = false;
                    panelTop.Visible = false;

                    verticalSplitter.Enabled = true;
                }

            // Ends the layout suspension begun above and lays the control out at once.
            this.ResumeLayout(true);
        }

        /// <summary>
        /// 垂直方向スプリッター移動イベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">引数</param>
        private void verticalSplitter_SplitterMoved(object sender, SplitterEventArgs e)
        {
            // Same guard as in the horizontal handler: moves made in code by the split methods are
            // ignored.
            if (this.IsSplitterMovedCancel)
            {
                return;
            }

            ///描画位置が画面サイズを超える場合、うまく表示されないため
            ///全体の描画の再ロードを抑止する
            this.SuspendLayout();

            /// 水平カーソルと垂直カーソルが重なり、垂直カーソルが消えてしまう場合を補正
            if (0 == e.X && !this.panelRight.Enabled && this.panelFill.Width == this.panelRight.Width)
            {
                // Mirror of the horizontal correction: a drag ending at 0 with the right panel
                // still disabled and equal widths forces the right width to 0.
                this.panelRight.Width = 0;
            }

            if (0 < this.panelRight.Size.Width && !this.panelRight.Enabled)
            {
                //一度、右枠が無効状態で0以上のサイズになったら、有効に変更
                var rightControl = (CommentPaneControl)this.panelFill.Controls[0];
                // The left pane stays in panelFill, while the pane parked in panelTop is given the
                // fill pane through Apply and moved into panelRight. Clearing panelTop also
                // removes the dummy spacer, and the horizontal splitter is then disabled.
                var fillControl = (CommentPaneControl)this.panelTop.Controls[0];

                this.panelRight.Enabled = true;
                fillControl.Apply(rightControl);

                this.panelTop.Controls.Clear();
                this.panelRight.Controls.Add(fillControl);

                this.panelRight.Visible = true;

                horizontalSplitter.Enabled = false;
            }

            if (SplitterCloseMargin >= panelFill.Size.Width)
            {
                //サイズが移動してない時のみの右枠0
                Size pnlSize = panelRight.Size;
                // The left area is at or below 20 pixels, so the split ends in favor of the right
                // pane, which moves into panelFill. The former left pane is parked in panelTop
                // together with the spacer.
                pnlSize.Width = 0;
                panelRight.Size = pnlSize;

                Control rightCtrl = panelRight.Controls[0];
                Control fillCtrl = panelFill.Controls[0];

                panelRight.Controls.Clear();
                panelFill.Controls.Clear();

                // panelTop is briefly enabled and shown while the controls are added, then
                // disabled and hidden again below. Layout stays suspended through the whole
                // sequence.
                panelTop.Enabled = true;
                panelTop.Visible = true;

                panelTop.Controls.Add(fillCtrl);
                panelTop.Controls.Add(dummyverticalSplitter);
                panelFill.Controls.Add(rightCtrl);

                panelRight.Enabled = false;
                panelRight.Visible = false;                

                panelTop.Enabled = false;
                panelTop.Visible = false;

                // The vertical splitter returns to 0 and horizontal splitting is enabled again,
                // with both side panels hidden.
                this.verticalSplitter.SplitPosition = 0;
                horizontalSplitter.Enabled = true;
            }
            //相互効果でフレームの右端移動時にアスタラスクが
            //表示されてしまう問題回避
            else if (SplitterCloseMargin >= panelRight.Size.Width
              && panelRight.Enabled)
             //ドラックで右枠移動したときの0出た場合は、移動ドラックとみなして、無効化
            {
                // The right panel was dragged to 20 pixels or less, for example 8, while enabled.
                // Its pane goes back to panelTop with the spacer, the right panel is hidden, and
                // the left pane remains the single view.
                Size pnlSize = panelRight.Size;
                pnlSize.Width = 0;
                panelRight.Size = pnlSize;

                Control rightCtrl = panelRight.Controls[0];
                panelRight.Controls.Clear();
                panelTop.Controls.Add(rightCtrl);                
                panelTop.Controls.Add(dummyverticalSplitter);
                
                panelRight.Enabled = false;
                panelRight.Visible = false;

                horizontalSplitter.Enabled = true;
            }

            // Layout suspended at the start of the handler resumes here and runs at once.
            this.ResumeLayout(true);
        }

        /// <summary>
        /// 水平方向スプリッターのダブルクリックイベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">引数</param>
        private void horizontalSplitter_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Toggles the horizontal split. A zero-height top opens to half the fill height, so
            // 500 gives 250; a zero-height fill opens to half the top height; otherwise the split
            // closes to 0.
            if (0 == this.panelTop.Size.Height)
            {
                this.horizontalSplitter.SplitPosition = this.panelFill.Size.Height / 2;
            }
            else if (0 == this.panelFill.Size.Height)
            {
                this.horizontalSplitter.SplitPosition = this.panelTop.Size.Height / 2;
            }
            else
            {
                this.horizontalSplitter.SplitPosition = 0;
            }
        }

        /// <summary>
        /// 垂直方向スプリッターのダブルクリックイベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">引数</param>
        private void verticalSplitter_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Same toggle for the vertical split. A zero-width right panel opens to half the fill
            // width, a zero-width fill opens to half the right width, and otherwise the split
            // closes to 0.
            if (0 == this.panelRight.Size.Width)
            {
                this.verticalSplitter.SplitPosition = this.panelFill.Size.Width / 2;
            }
            else if (0 == this.panelFill.Size.Width)
            {
                this.verticalSplitter.SplitPosition = this.panelRight.Size.Width / 2;
            }
            else
            {
                this.verticalSplitter.SplitPosition = 0;
            }
        }

        /// <summary>
        /// 右枠を含むパネルのサイズ変更イベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">引数</param>
        private void panelFillRight_Resize(object sender, EventArgs e)
        {
            /// 右枠が非表示の場合、右端に位置を合わせる
            if (!this.panelRight.Visible)
            {
                // The x position equals the container width, so a hidden right panel in a
                // 700-pixel container sits at x 700 and stays on the edge after each resize.
                this.panelRight.Location = new Point(this.panelFillRight.Width, this.panelRight.Location.Y);
            }
        }
        #endregion
#region VS Designer generated code
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Second grid pane, PaneNo 1. The designer places it in the hidden panelTop next to the
        /// dummy spacer, so it starts out parked.
        /// </summary>
        private CommentPaneControl backDeviceComment;
        /// <summary>
        /// Resizes panelTop. Its handlers open, close and swap panes through
        /// horizontalSplitter_SplitterMoved and the double-click toggle.
        /// </summary>
        private System.Windows.Forms.Splitter horizontalSplitter;
        /// <summary>
        /// Docked right with MinSize and MinExtra 0, so it can be dragged all the way to either
        /// edge; it resizes panelRight.
        /// </summary>
        private System.Windows.Forms.Splitter verticalSplitter;
        /// <summary>
        /// First grid pane, PaneNo 0, placed in panelFill, where it is the visible pane at start.
        /// </summary>
        private CommentPaneControl frontDeviceComment;
        /// <summary>
        /// Holds the upper pane in a horizontal split. Otherwise it is hidden and disabled and
        /// stores the pane that is not on screen.
        /// </summary>
        private System.Windows.Forms.Panel panelTop;
        /// <summary>
        /// Holds the pane shown in single view, and the left or lower pane when the window is
        /// split.
        /// </summary>
        private System.Windows.Forms.Panel panelFill;
        /// <summary>
        /// Right side of a vertical split. It starts with zero width and disabled.
        /// </summary>
        private System.Windows.Forms.Panel panelRight;
        /// <summary>
        /// Fill-docked container of panelFill, verticalSplitter and panelRight; its Resize handler
        /// keeps a hidden panelRight at its right edge.
        /// </summary>
        private System.Windows.Forms.Panel panelFillRight;
        /// <summary>
        /// A 3-pixel-wide, zero-height panel docked right, the same width as verticalSplitter. It
        /// is added to panelTop together with each pane parked there.
        /// </summary>
        private Panel dummyverticalSplitter;
        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true.
            if (disposing && (components != null))
            {
                this.components.Dispose();
            }

            //未入力デバイスダイアログボックスのインスタンス
            if (null != m_dlg)
            {
                // m_dlg is disposed and cleared on every Dispose call, whatever the disposing
                // flag, before the base class finishes.
                m_dlg.Dispose();
                m_dlg = null;
            }

            base.Dispose(disposing);
        }

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommentFormViewControl));
            horizontalSplitter = new System.Windows.Forms.Splitter();
            verticalSplitter = new System.Windows.Forms.Splitter();
            dummyverticalSplitter = new System.Windows.Forms.Panel();
            frontDeviceComment = new CommentPaneControl();
            backDeviceComment = new CommentPaneControl();
            panelTop = new System.Windows.Forms.Panel();
            panelRight = new System.Windows.Forms.Panel();
            panelFill = new System.Windows.Forms.Panel();
            panelFillRight = new System.Windows.Forms.Panel();
            this.panelTop.SuspendLayout();
            panelRight.SuspendLayout();
            this.panelFill.SuspendLayout();
            panelFillRight.SuspendLayout();
            this.SuspendLayout();
            // 
            // horizontalSplitter
            // 
            resources.ApplyResources(this.horizontalSplitter, "horizontalSplitter");
            horizontalSplitter.Name = "horizontalSplitter";
            horizontalSplitter.TabStop = false;
            horizontalSplitter.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.horizontalSplitter_SplitterMoved);
            horizontalSplitter.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.horizontalSplitter_MouseDoubleClick);
            // 
            // verticalSplitter
            // 
            this.verticalSplitter.Dock = System.Windows.Forms.DockStyle.Right;
            this.verticalSplitter.Location = new System.Drawing.Point(323, 0);
            this.verticalSplitter.MinExtra = 0;
            this.verticalSplitter.MinSize = 0;
            this.verticalSplitter.Name = "verticalSplitter";
            this.verticalSplitter.Size = new System.Drawing.Size(3, 388);
            this.verticalSplitter.TabIndex = 0;
            this.verticalSplitter.TabStop = false;
            this.verticalSplitter.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.verticalSplitter_SplitterMoved);
            this.verticalSplitter.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.verticalSplitter_MouseDoubleClick);
            // 
            // dummyverticalSplitter
            dummyverticalSplitter.Dock = DockStyle.Right;
            dummyverticalSplitter.Location = new System.Drawing.Point(323, 0);
            dummyverticalSplitter.Name = "dummyverticalSplitter";
            dummyverticalSplitter.Size = new System.Drawing.Size(3, 0);
            // 
            // panelTop
            this.panelTop.TabIndex = 1;
            // 
            // frontDeviceComment
            // 
            this.frontDeviceComment.BorderStyle = BorderStyle.Fixed3D;
            resources.ApplyResources(this.frontDeviceComment, "frontDeviceComment");
            this.frontDeviceComment.IsReadOnly = false;
            this.frontDeviceComment.Name = "frontDeviceComment";
            this.frontDeviceComment.PaneNo = 0;
            this.frontDeviceComment.ShowContextMenuEventHandler += new System.EventHandler<ContextMenuEventArgs>(this.DeviceComment_ShowCommentContextMenu);
            // 
            // backDeviceComment
            // 
            backDeviceComment.BorderStyle = BorderStyle.Fixed3D;
            resources.ApplyResources(this.backDeviceComment, "backDeviceComment");
            this.backDeviceComment.IsReadOnly = false;
            this.backDeviceComment.Name = "backDeviceComment";
            this.backDeviceComment.PaneNo = 1;
            this.backDeviceComment.ShowContextMenuEventHandler += new System.EventHandler<ContextMenuEventArgs>(this.DeviceComment_ShowCommentContextMenu);

            this.panelTop.Controls.Add(backDeviceComment);
            this.panelTop.Controls.Add(dummyverticalSplitter);

            resources.ApplyResources(this.panelTop, "panelTop");
            this.panelTop.Name = "panelTop";
            this.panelTop.Enabled = false;
            this.panelTop.Visible = false;
            // 
            // panelFillRight
            // 
            this.panelFillRight.Controls.Add(this.panelFill);      //Dock :Filで中央に寄る
            this.panelFillRight.Controls.Add(this.verticalSplitter);
            this.panelFillRight.Controls.Add(this.panelRight);
            this.panelFillRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelFillRight.Location = new System.Drawing.Point(0, 0);
            this.panelFillRight.Name = "panelTop";
            this.panelFillRight.Size = new System.Drawing.Size(326, 388);
            this.panelFillRight.TabIndex = 1;
            this.panelFillRight.Resize += new System.EventHandler(this.panelFillRight_Resize);
            // 
            // panelFill
            // 
            this.panelFill.Controls.Add(frontDeviceComment);
            resources.ApplyResources(this.panelFill, "panelFill");
            this.panelFill.Name = "panelFill";
            // 
            // panelRight
            // 
            this.panelRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelRight.Location = new System.Drawing.Point(326, 0);
            this.panelRight.Size = new System.Drawing.Size(0, 388);
            this.panelRight.TabIndex = 2;
            this.panelRight.Name = "panelRight";
            this.panelRight.Enabled = false;
            // 
            // CommentFormViewControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelFillRight);
            this.Controls.Add(horizontalSplitter);
            this.Controls.Add(this.panelTop);

            this.Name = "CommentEditorControl";
            this.panelTop.ResumeLayout(false);
            panelRight.ResumeLayout(false);
            this.panelFill.ResumeLayout(false);
            panelFillRight.ResumeLayout(false);
            this.ResumeLayout(false);

        }
#endregion
    }
}
