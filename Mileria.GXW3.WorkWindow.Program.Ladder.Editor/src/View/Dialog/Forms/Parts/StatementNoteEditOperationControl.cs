/*
 * A WinForms user control holding the operation buttons of the statement note edit dialog, turning
 * their clicks into typed events for a host to handle. Several click handlers read the current
 * radio selections (the storage option and, for moves, line or circuit), pack them into an
 * event-args object, and raise the matching public event only when a handler is attached. The host
 * seeds the radio buttons and search history through InitializeControlState and switches controls
 * on and off through the setter-only Is...Enabled properties. It reads state back through
 * GetMoveType, GetCommentType, IsNavigationButtonChecked and GetFindHistoryList. The search combo
 * box keeps a newest-first history capped at ten entries, updated after each search event.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using Mileria.GXW3.Domain.Managed.Lang;

using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Common;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms.Parts
{
    /// <summary>
    /// Statementメモ編集ダイアログの操作系パーツ
    /// </summary>
    public class StatementNoteEditOperationControl : UserControl
    {
        #region 定数

        /// <summary>
        /// リストの最大サイズ
        /// </summary>
        private const int m_maxFindListCount = 10;

        #endregion

        /// <summary>
        /// 移動ボタンクリック時に発生するイベントの引数。
        /// </summary>
        public class MoveButtonClickedEventArgs : System.EventArgs
        {
            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="moveType">移動タイプ</param>
            /// <param name="commentType">コメントタイプ</param>
            internal MoveButtonClickedEventArgs(StatementNoteEditMoveType moveType,
                CommentStorageType commentType)
            {
                // Both values are stored as given; the move handlers in this control only ever
                // build MoveType as ByLine or ByCircuit.
                this.MoveType = moveType;
                // May be None when neither storage radio button is checked at the time of the
                // move.
                this.CommentType = commentType;
            }

            /// <summary>
            /// 移動タイプ
            /// </summary>
            internal StatementNoteEditMoveType MoveType
            {
                // The property is internal, so its getter and setter can only be used from code in
                // this assembly.
                get;
                set;
            }

            /// <summary>
            /// コメントタイプ
            /// </summary>
            public CommentStorageType CommentType
            {
                // Public, unlike MoveType, so subscribers outside the assembly can read which
                // storage option was selected at click time.
                get;
                set;
            }
        }

        /// <summary>
        /// タイプ変更ボタンクリック時に発生するイベントの引数。
        /// </summary>
        public class ChangeCommentTypeButtonClickedEventArgs : System.EventArgs
        {
            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="commentType">コメントタイプ</param>
            public ChangeCommentTypeButtonClickedEventArgs(CommentStorageType commentType)
            {
                // Built by OnChangeCommentTypeButtonClicked from whichever storage radio button
                // was checked at click time.
                this.CommentType = commentType;
            }

            /// <summary>
            /// コメントタイプ
            /// </summary>
            public CommentStorageType CommentType
            {
                get;
                set;
            }
        }

        /// <summary>
        /// 行編集ボタンクリック時に発生するイベントの引数
        /// </summary>
        public class EditRowButtonClickedEventArgs : System.EventArgs
        {
            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="commentType">コメントタイプ</param>
            public EditRowButtonClickedEventArgs(CommentStorageType commentType)
            {
                // Shared by the insert and add row events; those handlers supply only Ittai or
                // Shuhen and raise nothing when neither storage radio button is checked.
                this.CommentType = commentType;
            }

            /// <summary>
            /// コメントタイプ
            /// </summary>
            public CommentStorageType CommentType
            {
                get;
                set;
            }
        }

        /// <summary>
        /// 検索ボタンクリック時に発生するイベントの引数
        /// </summary>
        public class SearchButtonClickedEventArgs : System.EventArgs
        {
            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="searchTarget">検索対象文字列</param>
            public SearchButtonClickedEventArgs(string searchTarget)
            {
                // Holds the combo box text exactly as typed at click time, untrimmed and possibly
                // empty; the history list is only updated after subscribers return.
                this.SearchTarget = searchTarget;
            }

            /// <summary>
            /// 検索対象文字列
            /// </summary>
            public string SearchTarget
            {
                get;
                set;
            }
        }

        #region イベントハンドラ

        /// <summary>
        /// ジャンプボタンクリックイベントデリゲート
        /// </summary>
        public delegate void JumpButtonClickedEventHandler(object sender, EventArgs e);
        /// <summary>
        /// 移動ボタン(上)クリックイベントデリゲート
        /// </summary>
        public delegate void MoveUpButtonClickedEventHandler(object sender, MoveButtonClickedEventArgs e);
        /// <summary>
        /// 移動ボタン(下)クリックイベントデリゲート
        /// </summary>
        public delegate void MoveDownButtonClickedEventHandler(object sender, MoveButtonClickedEventArgs e);
        /// <summary>
        /// タイプ変更ボタンクリックイベントデリゲート
        /// </summary>
        public delegate void ChangeCommentTypeButtonClickedEventHandler(object sender, ChangeCommentTypeButtonClickedEventArgs e);
        /// <summary>
        /// Navigationチェックボックスクリックイベントデリゲート
        /// </summary>
        public delegate void NavigationCheckBoxClickedEventHandler(object sender, EventArgs e);
        /// <summary>
        /// 行挿入ボタンクリックイベントデリゲート
        /// </summary>
        public delegate void InsertRowButtonClickedEventHandler(object sender, EditRowButtonClickedEventArgs e);
        /// <summary>
        /// 行追加ボタンクリックイベントデリゲート
        /// </summary>
        public delegate void AddRowButtonClickedEventHandler(object sender, EditRowButtonClickedEventArgs e);
        /// <summary>
        /// 行削除ボタンクリックイベントデリゲート
        /// </summary>
        public delegate void DeleteRowButtonClickedEventHandler(object sender, EventArgs e);
        /// <summary>
        /// 検索(下)ボタンクリックイベントデリゲート
        /// </summary>
        public delegate void SearchDownButtonClickedEventHandler(object sender, SearchButtonClickedEventArgs e);
        /// <summary>
        /// 検索(上)ボタンクリックイベントデリゲート
        /// </summary>
        public delegate void SearchUpButtonClickedEventHandler(object sender, SearchButtonClickedEventArgs e);


        /// <summary>
        /// ジャンプボタンクリックイベント
        /// </summary>
        public event JumpButtonClickedEventHandler JumpButtonClicked;
        /// <summary>
        /// 移動ボタン(上)クリックイベント
        /// </summary>
        public event MoveUpButtonClickedEventHandler MoveUpButtonClicked;
        /// <summary>
        /// 移動ボタン(下)クリックイベント
        /// </summary>
        public event MoveDownButtonClickedEventHandler MoveDownButtonClicked;
        /// <summary>
        /// タイプ変更ボタンクリックイベント
        /// </summary>
        public event ChangeCommentTypeButtonClickedEventHandler ChangeCommentTypeButtonClicked;
        /// <summary>
        /// Navigationチェックボックスクリックイベント
        /// </summary>
        public event NavigationCheckBoxClickedEventHandler NavigationCheckBoxClicked;
        /// <summary>
        /// 行挿入ボタンクリックイベント
        /// </summary>
        public event InsertRowButtonClickedEventHandler InsertRowButtonClicked;
        /// <summary>
        /// 行追加ボタンクリックイベント
        /// </summary>
        public event AddRowButtonClickedEventHandler AddRowButtonClicked;
        /// <summary>
        /// 行削除ボタンクリックイベント
        /// </summary>
        public event DeleteRowButtonClickedEventHandler DeleteRowButtonClicked;
        /// <summary>
        /// 検索(下)ボタンクリックイベント
        /// </summary>
        public event SearchDownButtonClickedEventHandler SearchDownButtonClicked;
        /// <summary>
        /// 検索(上)ボタンクリックイベント
        /// </summary>
        public event SearchUpButtonClickedEventHandler SearchUpButtonClicked;

        #endregion
        
        #region コンストラクタ/デストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public StatementNoteEditOperationControl()
        {
            // InitializeComponent must run first, because it creates every child control that
            // InitializeText then writes to; those fields are null before it runs.
            InitializeComponent();
            InitializeText();
        }

        //-------------------------------------------------------

        /// <summary>
        /// テキストの初期化
        /// </summary>
        private void InitializeText()
        {
            // Captions come from a string table created through the singleton factory. The
            // designer sets no Text on these controls, so the captions shown at run time are the
            // ones assigned here.
            StringTable stringTable
                = Singleton<ResourceControllerFactory>.Instance.Create();

            m_editGroupBox.Text = stringTable.GetString(GXW3StringID.STRING_LD_STATEMENTNOTE_EDITROW);
            m_deleteRowButton.Text = stringTable.GetString(GXW3StringID.STRING_LD_STATEMENTNOTE_REMOVELINE);
            m_addRowButton.Text = stringTable.GetString(GXW3StringID.STRING_LD_STATEMENTNOTE_PUSHLINE);
            m_insertRowButton.Text = stringTable.GetString(GXW3StringID.STRING_LD_STATEMENTNOTE_INSERTLINE);
            m_moveGroupBox.Text = stringTable.GetString(GXW3StringID.STRING_LD_STATEMENTNOTE_MOVELINE);
            m_moveDownButton.Text = stringTable.GetString(GXW3StringID.STRING_LD_STATEMENTNOTE_MOVELINE_DOWN);
            m_moveUpButton.Text = stringTable.GetString(GXW3StringID.STRING_LD_STATEMENTNOTE_MOVELINE_UP);
            m_byCircuitRadioButton.Text = stringTable.GetString(GXW3StringID.STRING_LD_STATEMENTNOTE_MOVELINE_BYCIRCUIT);
            m_byRowRadioButton.Text = stringTable.GetString(GXW3StringID.STRING_LD_STATEMENTNOTE_MOVELINE_BYROW);
            m_changeTypeGroupBox.Text = stringTable.GetString(GXW3StringID.STRING_LD_STATEMENTNOTE_COMMENTTYPE);
            m_changeCommentTypeButton.Text = stringTable.GetString(GXW3StringID.STRING_LD_STATEMENTNOTE_CHANGECOMMENTTYPE);
            m_inPeripheralRadioButton.Text = stringTable.GetString(GXW3StringID.STRING_LD_STATEMENTNOTE_INPERIPHERAL);
            m_inPCRadioButton.Text = stringTable.GetString(GXW3StringID.STRING_LD_STATEMENTNOTE_INPC);
            m_showNavigationGroup.Text = stringTable.GetString(GXW3StringID.STRING_LD_STATEMENTNOTE_NAVIGATION);
            m_showInNavigationCheckBox.Text = stringTable.GetString(GXW3StringID.STRING_LD_STATEMENTNOTE_SHOWNAVIGATION);
            m_findGroupBox.Text = stringTable.GetString(GXW3StringID.STRING_LD_STATEMENTNOTE_FIND);
            m_downFindButton.Text = stringTable.GetString(GXW3StringID.STRING_LD_STATEMENTNOTE_DOWNFIND);
            m_upFindButton.Text = stringTable.GetString(GXW3StringID.STRING_LD_STATEMENTNOTE_UPFIND);
            m_jumpButton.Text = stringTable.GetString(GXW3StringID.STRING_LD_STATEMENTNOTE_RELOCATE);
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// 移動ラジオボタンの有効設定
        /// </summary>
        public bool IsMoveRadioButtonEnabled
        {
            set
            {
                // When false, the move handlers ignore the radio selection and always report
                // ByLine, because they test m_byCircuitRadioButton.Enabled.
                m_byRowRadioButton.Enabled = value;
                m_byCircuitRadioButton.Enabled = value;
            }
        }

        /// <summary>
        /// 移動タイプを取得する
        /// </summary>
        /// <returns>移動タイプ</returns>
        internal StatementNoteEditMoveType GetMoveType()
        {
            // Starts as Unknown and stays Unknown when neither radio button is checked; the row
            // option is tested first. Unlike the move handlers, this ignores whether the radio
            // buttons are enabled, so it can return ByCircuit while moves are being reported as
            // ByLine.
            StatementNoteEditMoveType moveType = StatementNoteEditMoveType.Unknown;

            if (m_byRowRadioButton.Checked)
            {
                moveType = StatementNoteEditMoveType.ByLine;
            }
            else if (m_byCircuitRadioButton.Checked)
            {
                moveType = StatementNoteEditMoveType.ByCircuit;
            }

            return moveType;
        }

        /// <summary>
        /// 移動ボタンの有効設定
        /// </summary>
        public bool IsMoveButtonEnabled
        {
            set
            {
                // Only enables or disables the buttons; the move type sent with their events still
                // comes from the radio buttons at click time.
                m_moveUpButton.Enabled = value;
                m_moveDownButton.Enabled = value;
            }
        }

        /// <summary>
        /// 行編集ボタンの有効設定
        /// </summary>
        public bool IsEditRowButtonEnabled
        {
            set
            {
                // Delete is gated together with insert and add, although its event carries no
                // storage type.
                m_insertRowButton.Enabled = value;
                m_addRowButton.Enabled = value;
                m_deleteRowButton.Enabled = value;
            }
        }

        /// <summary>
        /// コメントタイプ切り換えボタンの有効設定
        /// </summary>
        public bool IsChangeCommentTypeButtonEnabled
        {
            set
            {
                // Disabling also locks the storage radio buttons, which the insert, add and move
                // handlers read, so the storage type those events carry stays fixed for user input
                // while this is false.
                m_inPCRadioButton.Enabled = value;
                m_inPeripheralRadioButton.Enabled = value;
                m_changeCommentTypeButton.Enabled = value;
            }
        }

        /// <summary>
        /// コメントタイプを取得する
        /// </summary>
        /// <returns>コメントタイプ</returns>
        public CommentStorageType GetCommentType()
        {
            // None is returned when neither storage radio button is checked; the designer
            // checks the PC option by default.
            CommentStorageType commentType = CommentStorageType.None;

            // Uses the same checks, in the same order, as the move click handlers use to build
            // their storage type, so this returns what the next move event would carry.
            if (m_inPCRadioButton.Checked)
            {
                commentType = CommentStorageType.Ittai;
            }
            else if (m_inPeripheralRadioButton.Checked)
            {
                commentType = CommentStorageType.Shuhen;
            }

            return commentType;
        }

        /// <summary>
        /// Navigation表示ボタンの有効設定
        /// </summary>
        public bool IsShowNavigationButtonEnabled
        {
            set
            {
                m_showInNavigationCheckBox.Enabled = value;
            }
        }

        /// <summary>
        /// Navigation表示ボタンが選択されているステータスの取得/設定
        /// </summary>
        public CheckState IsNavigationButtonChecked
        {
            get
            {
                // ThreeState is set in the designer, so this can return Indeterminate as well as
                // Checked and Unchecked.
                return m_showInNavigationCheckBox.CheckState;
            }
            set
            {
                // Setting the state here doesn't raise NavigationCheckBoxClicked, because only the
                // check box's Click event is wired to it.
                m_showInNavigationCheckBox.CheckState = value;
            }
        }

        /// <summary>
        /// 検索ボタンの有効設定
        /// </summary>
        public bool IsFindButtonEnabled
        {
            set
            {
                // This also controls the Return-key search in OnKeyPress, which checks
                // m_downFindButton.Enabled before it searches.
                m_upFindButton.Enabled = value;
                m_downFindButton.Enabled = value;
            }
        }

        /// <summary>
        /// JUMPボタンの有効設定
        /// </summary>
        public bool IsJumpButtonEnabled
        {
            set
            {
                m_jumpButton.Enabled = value;
            } 
        }

        /// <summary>
        /// 入力された文字列リストを取得する
        /// </summary>
        public List<string> GetFindHistoryList()
        {
            // 入力された文字列リストを作成
            List<string> work = new List<string>();

            // Copies the combo box items into a new list, newest search first because SetComboBox
            // inserts at index 0. Every entry this class adds is a string, so the cast in the
            // foreach holds.
            foreach (string item in m_findItemComboBox.Items)
            {
                work.Add(item);
            }

            return work;
        }

        #endregion
        
        #region public メソッド
        /// <summary>
        /// コントロールの初期化を行います。
        /// </summary>
        /// <param name="moveType">移動タイプ</param>
        /// <param name="commentType">コメントタイプ</param>
        /// <param name="findHistories">検索文字列履歴リスト</param>
        internal void InitializeControlState(
            StatementNoteEditMoveType moveType,
            CommentStorageType commentType,
            List<string> findHistories)
        {
            // Any move type other than ByCircuit, Unknown included, selects line mode; both
            // buttons are assigned so that exactly one ends up checked.
            if (StatementNoteEditMoveType.ByCircuit == moveType)
            {
                // 回路単位
                m_byCircuitRadioButton.Checked = true;
                m_byRowRadioButton.Checked = false;
            }
            else
            {
                // 行単位
                m_byCircuitRadioButton.Checked = false;
                m_byRowRadioButton.Checked = true;
            }

            // Any storage type other than Shuhen (peripheral), None included, selects PC storage.
            if (CommentStorageType.Shuhen == commentType)
            {
                // プログラム保存
                m_inPeripheralRadioButton.Checked = true;
                m_inPCRadioButton.Checked = false;
            }
            else
            {
                // PC保存
                m_inPeripheralRadioButton.Checked = false;
                m_inPCRadioButton.Checked = true;
            }

            // 検索文字列履歴リストをコンボボックスに登録する
            if ( null != findHistories )
            {
                // Entries are appended to whatever the combo box already holds, with no duplicate
                // check and no cap at m_maxFindListCount. A null list leaves the history
                // unchanged, and calling this twice with the same list shows each entry twice.
                m_findItemComboBox.Items.AddRange(findHistories.ToArray());
            }
        }
        #endregion
        #region Form イベントハンドラ

        /// <summary>
        /// ジャンプボタンクリック時の処理
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void OnJumpButtonClicked(object sender, EventArgs e)
        {
            // Forwards the original sender and EventArgs unchanged; nothing happens when no
            // handler is attached.
            if(null != this.JumpButtonClicked)
            {
                this.JumpButtonClicked(sender, e);
            }
        }

        /// <summary>
        /// 移動ボタン(上)クリック時の処理
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void OnMoveUpButtonClicked(object sender, EventArgs e)
        {
            // The radio buttons are only read when a handler is attached; otherwise the click does
            // nothing.
            if (null != this.MoveUpButtonClicked)
            {
                // None is passed on if neither storage radio button is checked, and the event
                // is still raised.
                CommentStorageType commenttype = CommentStorageType.None;
                if (m_inPCRadioButton.Checked)
                {
                    commenttype = CommentStorageType.Ittai;
                }
                else if (m_inPeripheralRadioButton.Checked)
                {
                    commenttype = CommentStorageType.Shuhen;
                }

                // Enabled also reads false when a containing control is disabled. If the radio
                // buttons are enabled but neither is checked, no event is raised; if they are
                // disabled, ByLine is sent whatever is checked. Example: circuit checked and
                // enabled gives ByCircuit, while the same selection after IsMoveRadioButtonEnabled
                // = false gives ByLine.
                if (m_byCircuitRadioButton.Enabled)
                {
                    // 移動ラジオボタンが有効の時はラジオボタンにより移動タイプを変える

                    if (m_byCircuitRadioButton.Checked)
                    {
                        // 回路単位
                        this.MoveUpButtonClicked(sender, new MoveButtonClickedEventArgs(
                            StatementNoteEditMoveType.ByCircuit, commenttype));
                    }
                    else if (m_byRowRadioButton.Checked)
                    {
                        // 行単位
                        this.MoveUpButtonClicked(sender, new MoveButtonClickedEventArgs(
                            StatementNoteEditMoveType.ByLine, commenttype));
                    }
                }
                else
                {
                    // それ以外の時は行移動
                    this.MoveUpButtonClicked(sender, new MoveButtonClickedEventArgs(
                        StatementNoteEditMoveType.ByLine, commenttype));
                }
            }
        }

        /// <summary>
        /// 移動ボタン(下)クリック時の処理
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void OnMoveDownButtonClicked(object sender, EventArgs e)
        {
            // Mirrors OnMoveUpButtonClicked step for step, raising MoveDownButtonClicked instead.
            if (null != this.MoveDownButtonClicked)
            {
                // None is passed on if neither storage radio button is checked, and the event
                // is still raised.
                CommentStorageType commenttype = CommentStorageType.None;
                if (m_inPCRadioButton.Checked)
                {
                    commenttype = CommentStorageType.Ittai;
                }
                else if (m_inPeripheralRadioButton.Checked)
                {
                    commenttype = CommentStorageType.Shuhen;
                }

                if (m_byCircuitRadioButton.Enabled)
                {
                    // 移動ラジオボタンが有効の時はラジオボタンにより移動タイプを変える

                    if (m_byCircuitRadioButton.Checked)
                    {
                        // 回路単位
                        this.MoveDownButtonClicked(sender, new MoveButtonClickedEventArgs(
                            StatementNoteEditMoveType.ByCircuit, commenttype));
                    }
                    else if (m_byRowRadioButton.Checked)
                    {
                        // 行単位
                        this.MoveDownButtonClicked(sender, new MoveButtonClickedEventArgs(
                            StatementNoteEditMoveType.ByLine, commenttype));
                    }
                }
                else
                {
                    // それ以外の時は行移動
                    this.MoveDownButtonClicked(sender, new MoveButtonClickedEventArgs(
                        StatementNoteEditMoveType.ByLine, commenttype));
                }
            }
        }

        /// <summary>
        /// タイプ変更ボタンクリック時の処理
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void OnChangeCommentTypeButtonClicked(object sender, EventArgs e)
        {
            if (null != this.ChangeCommentTypeButtonClicked)
            {
                // Raises nothing when neither storage radio button is checked, so subscribers
                // never receive None from this button.
                if (m_inPCRadioButton.Checked)
                {
                    this.ChangeCommentTypeButtonClicked(sender,
                        new ChangeCommentTypeButtonClickedEventArgs(CommentStorageType.Ittai));
                }
                else if (m_inPeripheralRadioButton.Checked)
                {
                    this.ChangeCommentTypeButtonClicked(sender,
                        new ChangeCommentTypeButtonClickedEventArgs(CommentStorageType.Shuhen));
                }
            }
        }

        /// <summary>
        /// Navigationチェックボックスクリック時の処理
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void OnNavigationCheckBoxClicked(object sender, EventArgs e)
        {
            // Raised from the check box's Click event with the check box as sender; subscribers
            // can read the state through IsNavigationButtonChecked.
            if (null != this.NavigationCheckBoxClicked)
            {
                this.NavigationCheckBoxClicked(sender, e);
            }
        }

        /// <summary>
        /// 行挿入クリック時の処理
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void OnInsertRowButtonClicked(object sender, EventArgs e)
        {
            // Ittai for the PC option, Shuhen for the peripheral option, and no event when neither
            // is checked; the move-type radio buttons play no part here.
            if (null != this.InsertRowButtonClicked)
            {
                if (m_inPCRadioButton.Checked)
                {
                    this.InsertRowButtonClicked(sender,
                        new EditRowButtonClickedEventArgs(CommentStorageType.Ittai));
                }
                else if (m_inPeripheralRadioButton.Checked)
                {
                    this.InsertRowButtonClicked(sender,
                        new EditRowButtonClickedEventArgs(CommentStorageType.Shuhen));
                }
            }
        }

        /// <summary>
        /// 行追加クリック時の処理
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void OnAddRowButtonClicked(object sender, EventArgs e)
        {
            // Identical to the insert handler apart from the event it raises; both use
            // EditRowButtonClickedEventArgs.
            if (null != this.AddRowButtonClicked)
            {
                if (m_inPCRadioButton.Checked)
                {
                    this.AddRowButtonClicked(sender,
                        new EditRowButtonClickedEventArgs(CommentStorageType.Ittai));
                }
                else if (m_inPeripheralRadioButton.Checked)
                {
                    this.AddRowButtonClicked(sender,
                        new EditRowButtonClickedEventArgs(CommentStorageType.Shuhen));
                }
            }
        }

        /// <summary>
        /// 行削除クリック時の処理
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void OnDeleteRowButtonClicked(object sender, EventArgs e)
        {
            if (null != this.DeleteRowButtonClicked)
            {
                // Carries no storage type, so deleting a row doesn't depend on the storage radio
                // buttons.
                this.DeleteRowButtonClicked(sender, e);
            }
        }

        /// <summary>
        /// 検索(下)クリック時の処理
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void OnSearchDownButtonClicked(object sender, EventArgs e)
        {
            if (null != this.SearchDownButtonClicked)
            {
                // Subscribers get the text as typed. SetComboBox only runs after they return, and
                // only when a handler is attached, so with no subscriber the history is not
                // updated.
                this.SearchDownButtonClicked(sender,
                                             new SearchButtonClickedEventArgs(m_findItemComboBox.Text));
                SetComboBox();
            }
        }

        /// <summary>
        /// 検索(上)ボタンクリック時の処理
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void OnSearchUpButtonClicked(object sender, EventArgs e)
        {
            if (null != this.SearchUpButtonClicked)
            {
                // Same sequence as the downward search: raise the event with the current text,
                // then record that text in the history.
                this.SearchUpButtonClicked(sender,
                                           new SearchButtonClickedEventArgs(m_findItemComboBox.Text));
                SetComboBox();
            }
        }

        /// <summary>
        /// テキストボックスの情報を整理する
        /// 重複データを排除し、10件以上蓄積する場合は一番古いデータを削除する
        /// </summary>
        private void SetComboBox()
        {
            // Example with history [b, a, c] and text a: the loop removes a, giving [b, c]; the
            // count of 2 is below the cap; inserting at 0 gives [a, b, c]. With ten distinct
            // entries and a new word, index 9 is dropped and the word goes in front, so the count
            // stays at ten. Matching is case-sensitive, and an empty text is recorded too.
            string searchWord = m_findItemComboBox.Text;
            foreach (string item in m_findItemComboBox.Items)
            {
                // comboボックスリストが重複していたらリストから削除して新しい順にする
                if (searchWord.Equals(item))
                {
                    // Stopping right after Remove ends the enumeration over the collection that
                    // was just changed, and only the first equal entry is removed.
                    m_findItemComboBox.Items.Remove(item);
                    break;
                }
            }
            //10件以上リストに入力されていたら、古いデータから削除する
            if (m_findItemComboBox.Items.Count >= m_maxFindListCount)
            {
                // Index 9 is the last slot when the list holds exactly m_maxFindListCount entries,
                // so the oldest entry goes and the insert below brings the count back to ten.
                m_findItemComboBox.Items.RemoveAt(9);
            }
 
            // 検索文字の先頭に登録する
            m_findItemComboBox.Items.Insert(0, searchWord);
            // Reassigned after the list changes so that the edit portion still shows the searched
            // word.
            m_findItemComboBox.Text = searchWord;
        }

        /// <summary>
        /// Comboboxでキーの入力状態を管理 Returnキー
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void OnPreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Comboboxにフォーカスがある且つ、Returnキーが押された時
            if(Keys.Return == e.KeyCode && m_findItemComboBox.Focused)
            {
                // Marking Return as an input key makes the combo box receive it as an ordinary key
                // instead of the form treating it as a dialog key, which lets OnKeyPress see the
                // carriage return.
                e.IsInputKey = true;
            }
        }

        /// <summary>
        /// Comboboxでキーの入力状態を管理 Returnキー
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void OnKeyPress(object sender, KeyPressEventArgs e)
        {
            // Comboboxにフォーカスがあり、検索(下)ボタンが有効、Returnキーが押された時
            if ('\r' == e.KeyChar && m_downFindButton.Enabled && m_findItemComboBox.Focused)
            {
                // Passes the combo box as sender and the KeyPressEventArgs as e, so
                // SearchDownButtonClicked subscribers get a different sender than they do on a
                // button click. Pressing Return never searches upward.
                OnSearchDownButtonClicked(sender, e);
            }
        }
        #endregion

        #region コンポーネントデザイナで生成されたコード

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // Child controls are released by base.Dispose through the Controls collection;
            // components is only disposed when it is non-null.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_editGroupBox = new System.Windows.Forms.GroupBox();
            this.m_deleteRowButton = new System.Windows.Forms.Button();
            this.m_addRowButton = new System.Windows.Forms.Button();
            this.m_insertRowButton = new System.Windows.Forms.Button();
            this.m_moveGroupBox = new System.Windows.Forms.GroupBox();
            this.m_moveDownButton = new System.Windows.Forms.Button();
            this.m_moveUpButton = new System.Windows.Forms.Button();
            this.m_byCircuitRadioButton = new System.Windows.Forms.RadioButton();
            this.m_byRowRadioButton = new System.Windows.Forms.RadioButton();
            this.m_changeTypeGroupBox = new System.Windows.Forms.GroupBox();
            this.m_changeCommentTypeButton = new System.Windows.Forms.Button();
            this.m_inPeripheralRadioButton = new System.Windows.Forms.RadioButton();
            this.m_inPCRadioButton = new System.Windows.Forms.RadioButton();
            this.m_showNavigationGroup = new System.Windows.Forms.GroupBox();
            this.m_showInNavigationCheckBox = new System.Windows.Forms.CheckBox();
            this.m_findGroupBox = new System.Windows.Forms.GroupBox();
            this.m_downFindButton = new System.Windows.Forms.Button();
            this.m_upFindButton = new System.Windows.Forms.Button();
            this.m_findItemComboBox = new System.Windows.Forms.ComboBox();
            this.m_jumpButton = new System.Windows.Forms.Button();
            this.m_editGroupBox.SuspendLayout();
            this.m_moveGroupBox.SuspendLayout();
            this.m_changeTypeGroupBox.SuspendLayout();
            this.m_showNavigationGroup.SuspendLayout();
            this.m_findGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_editGroupBox
            // 
            this.m_editGroupBox.Controls.Add(this.m_deleteRowButton);
            this.m_editGroupBox.Controls.Add(this.m_addRowButton);
            this.m_editGroupBox.Controls.Add(this.m_insertRowButton);
            this.m_editGroupBox.Controls.Add(this.m_moveGroupBox);
            this.m_editGroupBox.Location = new System.Drawing.Point(0, 4);
            this.m_editGroupBox.Name = "m_editGroupBox";
            this.m_editGroupBox.Size = new System.Drawing.Size(303, 134);
            this.m_editGroupBox.TabIndex = 0;
            this.m_editGroupBox.TabStop = false;
            // 
            // m_deleteRowButton
            // 
            this.m_deleteRowButton.Location = new System.Drawing.Point(198, 77);
            this.m_deleteRowButton.Name = "m_deleteRowButton";
            this.m_deleteRowButton.Size = new System.Drawing.Size(92, 32);
            this.m_deleteRowButton.TabIndex = 4;
            this.m_deleteRowButton.UseVisualStyleBackColor = true;
            this.m_deleteRowButton.Click += new System.EventHandler(this.OnDeleteRowButtonClicked);
            // 
            // m_addRowButton
            // 
            this.m_addRowButton.Location = new System.Drawing.Point(198, 44);
            this.m_addRowButton.Name = "m_addRowButton";
            this.m_addRowButton.Size = new System.Drawing.Size(92, 32);
            this.m_addRowButton.TabIndex = 3;
            this.m_addRowButton.UseVisualStyleBackColor = true;
            this.m_addRowButton.Click += new System.EventHandler(this.OnAddRowButtonClicked);
            // 
            // m_insertRowButton
            // 
            this.m_insertRowButton.Location = new System.Drawing.Point(198, 12);
            this.m_insertRowButton.Name = "m_insertRowButton";
            this.m_insertRowButton.Size = new System.Drawing.Size(92, 32);
            this.m_insertRowButton.TabIndex = 2;
            this.m_insertRowButton.UseVisualStyleBackColor = true;
            this.m_insertRowButton.Click += new System.EventHandler(this.OnInsertRowButtonClicked);
            // 
            // m_moveGroupBox
            // 
            this.m_moveGroupBox.Controls.Add(this.m_moveDownButton);
            this.m_moveGroupBox.Controls.Add(this.m_moveUpButton);
            this.m_moveGroupBox.Controls.Add(this.m_byCircuitRadioButton);
            this.m_moveGroupBox.Controls.Add(this.m_byRowRadioButton);
            this.m_moveGroupBox.Location = new System.Drawing.Point(10, 18);
            this.m_moveGroupBox.Name = "m_moveGroupBox";
            this.m_moveGroupBox.Size = new System.Drawing.Size(180, 72);
            this.m_moveGroupBox.TabIndex = 1;
            this.m_moveGroupBox.TabStop = false;
            // 
            // m_moveDownButton
            // 
            this.m_moveDownButton.Location = new System.Drawing.Point(101, 39);
            this.m_moveDownButton.Name = "m_moveDownButton";
            this.m_moveDownButton.Size = new System.Drawing.Size(75, 25);
            this.m_moveDownButton.TabIndex = 3;
            this.m_moveDownButton.UseVisualStyleBackColor = true;
            this.m_moveDownButton.Click += new System.EventHandler(this.OnMoveDownButtonClicked);
            // 
            // m_moveUpButton
            // 
            this.m_moveUpButton.Location = new System.Drawing.Point(101, 14);
            this.m_moveUpButton.Name = "m_moveUpButton";
            this.m_moveUpButton.Size = new System.Drawing.Size(75, 25);
            this.m_moveUpButton.TabIndex = 2;
            this.m_moveUpButton.UseVisualStyleBackColor = true;
            this.m_moveUpButton.Click += new System.EventHandler(this.OnMoveUpButtonClicked);
            // 
            // m_byCircuitRadioButton
            // 
            this.m_byCircuitRadioButton.AutoSize = true;
            this.m_byCircuitRadioButton.Location = new System.Drawing.Point(6, 42);
            this.m_byCircuitRadioButton.Name = "m_byCircuitRadioButton";
            this.m_byCircuitRadioButton.Size = new System.Drawing.Size(24, 13);
            this.m_byCircuitRadioButton.TabIndex = 1;
            this.m_byCircuitRadioButton.TabStop = true;
            this.m_byCircuitRadioButton.UseVisualStyleBackColor = true;
            // 
            // m_byRowRadioButton
            // 
            this.m_byRowRadioButton.AutoSize = true;
            this.m_byRowRadioButton.Checked = true;
            this.m_byRowRadioButton.Location = new System.Drawing.Point(6, 19);
            this.m_byRowRadioButton.Name = "m_byRowRadioButton";
            this.m_byRowRadioButton.Size = new System.Drawing.Size(24, 13);
            this.m_byRowRadioButton.TabIndex = 0;
            this.m_byRowRadioButton.TabStop = true;
            this.m_byRowRadioButton.UseVisualStyleBackColor = true;
            // 
            // m_changeTypeGroupBox
            // 
            this.m_changeTypeGroupBox.Controls.Add(this.m_changeCommentTypeButton);
            this.m_changeTypeGroupBox.Controls.Add(this.m_inPeripheralRadioButton);
            this.m_changeTypeGroupBox.Controls.Add(this.m_inPCRadioButton);
            this.m_changeTypeGroupBox.Location = new System.Drawing.Point(319, 4);
            this.m_changeTypeGroupBox.Name = "m_changeTypeGroupBox";
            this.m_changeTypeGroupBox.Size = new System.Drawing.Size(319, 44);
            this.m_changeTypeGroupBox.TabIndex = 1;
            this.m_changeTypeGroupBox.TabStop = false;
            // 
            // m_changeCommentTypeButton
            // 
            this.m_changeCommentTypeButton.Location = new System.Drawing.Point(227, 10);
            this.m_changeCommentTypeButton.Name = "m_changeCommentTypeButton";
            this.m_changeCommentTypeButton.Size = new System.Drawing.Size(86, 30);
            this.m_changeCommentTypeButton.TabIndex = 2;
            this.m_changeCommentTypeButton.UseVisualStyleBackColor = true;
            this.m_changeCommentTypeButton.Click += new System.EventHandler(this.OnChangeCommentTypeButtonClicked);
            // 
            // m_inPeripheralRadioButton
            // 
            this.m_inPeripheralRadioButton.Location = new System.Drawing.Point(86, 12);
            this.m_inPeripheralRadioButton.Name = "m_inPeripheralRadioButton";
            this.m_inPeripheralRadioButton.Size = new System.Drawing.Size(94, 26);
            this.m_inPeripheralRadioButton.TabIndex = 1;
            this.m_inPeripheralRadioButton.TabStop = true;
            this.m_inPeripheralRadioButton.UseVisualStyleBackColor = true;
            // 
            // m_inPCRadioButton
            // 
            this.m_inPCRadioButton.AutoSize = true;
            this.m_inPCRadioButton.Checked = true;
            this.m_inPCRadioButton.Location = new System.Drawing.Point(13, 17);
            this.m_inPCRadioButton.Name = "m_inPCRadioButton";
            this.m_inPCRadioButton.Size = new System.Drawing.Size(14, 13);
            this.m_inPCRadioButton.TabIndex = 0;
            this.m_inPCRadioButton.TabStop = true;
            this.m_inPCRadioButton.UseVisualStyleBackColor = true;
            // 
            // m_showNavigationGroup
            // 
            this.m_showNavigationGroup.Controls.Add(this.m_showInNavigationCheckBox);
            this.m_showNavigationGroup.Location = new System.Drawing.Point(319, 51);
            this.m_showNavigationGroup.Name = "m_showNavigationGroup";
            this.m_showNavigationGroup.Size = new System.Drawing.Size(319, 35);
            this.m_showNavigationGroup.TabIndex = 2;
            this.m_showNavigationGroup.TabStop = false;
            // 
            // m_showInNavigationCheckBox
            // 
            this.m_showInNavigationCheckBox.AutoSize = true;
            this.m_showInNavigationCheckBox.Location = new System.Drawing.Point(13, 13);
            this.m_showInNavigationCheckBox.Name = "m_showInNavigationCheckBox";
            this.m_showInNavigationCheckBox.Size = new System.Drawing.Size(15, 14);
            this.m_showInNavigationCheckBox.TabIndex = 0;
            this.m_showInNavigationCheckBox.ThreeState = true;
            this.m_showInNavigationCheckBox.UseVisualStyleBackColor = true;
            this.m_showInNavigationCheckBox.Click += new System.EventHandler(this.OnNavigationCheckBoxClicked);
            // 
            // m_findGroupBox
            // 
            this.m_findGroupBox.Controls.Add(this.m_downFindButton);
            this.m_findGroupBox.Controls.Add(this.m_upFindButton);
            this.m_findGroupBox.Controls.Add(this.m_findItemComboBox);
            this.m_findGroupBox.Location = new System.Drawing.Point(319, 92);
            this.m_findGroupBox.Name = "m_findGroupBox";
            this.m_findGroupBox.Size = new System.Drawing.Size(319, 46);
            this.m_findGroupBox.TabIndex = 3;
            this.m_findGroupBox.TabStop = false;
            // 
            // m_downFindButton
            // 
            this.m_downFindButton.Location = new System.Drawing.Point(225, 13);
            this.m_downFindButton.Name = "m_downFindButton";
            this.m_downFindButton.Size = new System.Drawing.Size(87, 23);
            this.m_downFindButton.TabIndex = 2;
            this.m_downFindButton.UseVisualStyleBackColor = true;
            this.m_downFindButton.Click += new System.EventHandler(this.OnSearchDownButtonClicked);
            // 
            // m_upFindButton
            // 
            this.m_upFindButton.Location = new System.Drawing.Point(138, 13);
            this.m_upFindButton.Name = "m_upFindButton";
            this.m_upFindButton.Size = new System.Drawing.Size(87, 23);
            this.m_upFindButton.TabIndex = 1;
            this.m_upFindButton.UseVisualStyleBackColor = true;
            this.m_upFindButton.Click += new System.EventHandler(this.OnSearchUpButtonClicked);
            // 
            // m_findItemComboBox
            // 
            this.m_findItemComboBox.FormattingEnabled = true;
            this.m_findItemComboBox.Location = new System.Drawing.Point(12, 15);
            this.m_findItemComboBox.Name = "m_findItemComboBox";
            this.m_findItemComboBox.Size = new System.Drawing.Size(120, 20);
            this.m_findItemComboBox.TabIndex = 0;
            this.m_findItemComboBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnKeyPress);
            this.m_findItemComboBox.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.OnPreviewKeyDown);
            // 
            // m_jumpButton
            // 
            this.m_jumpButton.Location = new System.Drawing.Point(0, 142);
            this.m_jumpButton.Name = "m_jumpButton";
            this.m_jumpButton.Size = new System.Drawing.Size(75, 25);
            this.m_jumpButton.TabIndex = 4;
            this.m_jumpButton.UseVisualStyleBackColor = true;
            this.m_jumpButton.Click += new System.EventHandler(this.OnJumpButtonClicked);
            // 
            // StatementNoteEditOperationControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_jumpButton);
            this.Controls.Add(this.m_findGroupBox);
            this.Controls.Add(this.m_showNavigationGroup);
            this.Controls.Add(this.m_changeTypeGroupBox);
            this.Controls.Add(this.m_editGroupBox);
            this.Name = "StatementNoteEditOperationControl";
            this.Size = new System.Drawing.Size(602, 172);
            this.m_editGroupBox.ResumeLayout(false);
            this.m_moveGroupBox.ResumeLayout(false);
            this.m_moveGroupBox.PerformLayout();
            this.m_changeTypeGroupBox.ResumeLayout(false);
            this.m_changeTypeGroupBox.PerformLayout();
            this.m_showNavigationGroup.ResumeLayout(false);
            this.m_showNavigationGroup.PerformLayout();
            this.m_findGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private GroupBox m_editGroupBox;
        private Button m_deleteRowButton;
        private Button m_addRowButton;
        private Button m_insertRowButton;
        private GroupBox m_moveGroupBox;
        private Button m_moveDownButton;
        private Button m_moveUpButton;
        /// <summary>
        /// Radio buttons in the same group box exclude each other, so user input leaves at most one
        /// of this pair checked; the row option starts checked in the designer.
        /// </summary>
        private RadioButton m_byCircuitRadioButton;
        private RadioButton m_byRowRadioButton;
        private GroupBox m_changeTypeGroupBox;
        private Button m_changeCommentTypeButton;
        /// <summary>
        /// This storage-type pair is exclusive within m_changeTypeGroupBox; the peripheral option
        /// maps to Shuhen and the PC option to Ittai.
        /// </summary>
        private RadioButton m_inPeripheralRadioButton;
        private RadioButton m_inPCRadioButton;
        private GroupBox m_showNavigationGroup;
        /// <summary>
        /// A three-state check box whose state is exposed through IsNavigationButtonChecked.
        /// </summary>
        private CheckBox m_showInNavigationCheckBox;
        private GroupBox m_findGroupBox;
        private Button m_downFindButton;
        private Button m_upFindButton;
        /// <summary>
        /// An editable search box whose item list is the search history, newest first, maintained
        /// by SetComboBox and seeded by InitializeControlState.
        /// </summary>
        private ComboBox m_findItemComboBox;
        private Button m_jumpButton;

        #endregion

    }
}
