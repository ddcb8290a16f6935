using Mileria.GXW3.Controller.Converter.Managed;
using Mileria.GXW3.Dialog.Project.Managed.ProgramExecuteOrderDlg.Properties;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.ServiceBus.Managed.Dialog;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Message = Mileria.GXW3.Resource.StringTable.Managed.StringTable;

using IPrgPou = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IPrgPou;

namespace Mileria.GXW3.Dialog.Project.Managed.ProgramExecuteOrderDlg.Impl
{
    /// <summary>
    /// ProgramExecuteOrderDlgクラス
    /// </summary>
    public class ProgramExecuteOrderDlg : Form, IProgramExecuteOrderDlg, IDialog
    {
        #region 定数定義
        /// <summary>メッセージテーブル</summary>
        private Message m_stringTable;
        /// <summary>未設定実行順</summary>
        protected const int UNSET_EXECUTE_ORDER = 0;
        /// <summary>
        /// Zero, the default of the unsigned element id, stands for "no file requested", so
        /// Initialize(0) leaves the first file of the combo list as the one shown.
        /// </summary>
        private const ulong NO_ID = 0;
        #region データテーブル
        /// <summary>実行順</summary>
        protected const string DATATABLE_COLUMN_ORDER = "dtColumnOrder";
        /// <summary>アイコン</summary>
        protected const string DATATABLE_COLUMN_ICON = "dtIconName";
        /// <summary>PROGRAM名</summary>
        protected const string DATATABLE_COLUMN_NAME = "dtColumnName";
        /// <summary>プロパティタイトル</summary>
        private const string DATATABLE_COLUMN_PROPERTY_TITLE = "dtColumnPropertyTitle";
        /// <summary>プログラムPOU</summary>
        protected const string DATATABLE_COLUMN_PRGPOU = "dtColumnPrgPou";
        /// <summary>実行順</summary>
        protected const int DATACOL_ORDER = 0;
        /// <summary>アイコン</summary>
        protected const int DATACOL_ICON = 1;
        /// <summary>PROGRAM名</summary>
        protected const int DATACOL_NAME = 2;
        /// <summary>プロパティタイトル</summary>
        private const int DATACOL_PROPERTY_TITLE = 3;
        /// <summary>プログラムPOU</summary>
        protected int DATACOL_PRGPOU = 4;
        /// <summary> 1行の高さ </summary>
        private const int SINGLE_LINE_HEIGHT = 18;
        #endregion
        #endregion

        #region フィールド
        /// <summary>単行中で使用するデータテーブル</summary>
        private DataTable m_dt = new DataTable();
        /// <summary>変更状態</summary>
        protected ModifiedData m_modifiedData;
        /// <summary>メッセージボックスのタイトル</summary>
        protected string m_messageBoxTitle = String.Empty;
        /// <summary>プログラムファイル</summary>
        protected IProgramFile m_programFile;
        /// <summary>終了確認メッセージ</summary>
        protected string m_confirmClosingMessage = String.Empty;
        /// <summary>プログラムファイル変更メッセージ</summary>
        protected string m_changeProgramFileMessage = String.Empty;
        /// <summary>実行順リセットメッセージ</summary>
        protected string m_confirmResetOrder = String.Empty;

        /// <summary>ツールチップ - 表示ファイル</summary>
        protected ToolTip m_toolTipCmbMainFile;
        /// <summary>プロジェクト内で使用されるディクショナリ</summary>
        protected Dictionary<IProgramFile, ExecuteOrderStorage> m_executeOrderDictionary = new Dictionary<IProgramFile, ExecuteOrderStorage>();
        /// <summary>プロジェクト内のプログラムファイル</summary>
        protected List<IProgramFile> m_programFiles = new List<IProgramFile>();
        /// <summary>コンバータコントローラ</summary>
        protected ICodeConvertController m_converterController;
        /// <summary>TreeView部でチェック対象となっているプログラム種別のID</summary>
        private readonly List<uint> m_treeViewCategories = new List<uint>()
        {
            Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.Types.InitialProgram,
            Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.Types.ScanProgram,
            Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.Types.FixedScanProgram,
            Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.Types.EventProgram,
            Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.Types.StandbyProgram,
            Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.Types.NoExecutionType,
        };
        /// <summary>カレントに当たるID</summary>
        private ulong m_elementID;
        /// <summary>コンボボックスリストが開いているか</summary>
        private bool m_isDropDownListVisible;
        #endregion

        #region コントロール
        /// <summary>
        /// Dispose tests this container, and the explanation bitmap held by pictureBoxQuestion is
        /// released only when the container is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        protected System.Windows.Forms.Button buttonOK;
        protected System.Windows.Forms.Button buttonCancel;
        protected System.Windows.Forms.Label labelTitle;
        protected System.Windows.Forms.Button buttonMoveUp;
        protected System.Windows.Forms.Button buttonMoveDown;
        /// <summary>
        /// Grid columns 0 to 3 are bound by DataPropertyName in Load to the first four table
        /// columns. The table's fifth column, which holds the IPrgPou, has no grid column, so code
        /// reaches a row's POU through m_dt.Rows using the grid's row index.
        /// </summary>
        protected System.Windows.Forms.DataGridView dgvProgramExecuteOrder;
        private System.Windows.Forms.GroupBox groupExplanation;
        protected System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        protected System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        protected System.Windows.Forms.Button buttonResetOrder;
        protected System.Windows.Forms.ComboBox cmbMainFile;
        protected System.Windows.Forms.Label labelOrder;
        protected System.Windows.Forms.Label labelBoarder;
        protected System.Windows.Forms.Label labelExplanation;
        protected System.Windows.Forms.Button buttonMoveSpecify;
        private System.Windows.Forms.PictureBox pictureBoxQuestion;
        /// <summary>
        /// Code addresses these four columns by position (0 to 3) in ChangeCulture, Load,
        /// CellPainting and the DATACOL_* constants, so their order in the designer's
        /// Columns.AddRange has to stay as it is.
        /// </summary>
        protected System.Windows.Forms.DataGridViewTextBoxColumn ColumnOrder;
        protected System.Windows.Forms.DataGridViewImageColumn ColumnIcon;
        protected System.Windows.Forms.DataGridViewTextBoxColumn ColumnProgramName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnPropertyTitle;
        #endregion

        #region プロパティ
        /// <summary>メッセージテーブルを取得／設定します。</summary>
        protected Message StringTable
        {
            get { return m_stringTable; }
            set { m_stringTable = value; }
        }

        /// <summary>このインスタンスで使用するデータテーブルを取得／設定します。</summary>
        protected DataTable DataTable
        {
            // The helpers read and write m_dt directly, so a table set here is the one they use,
            // but the grid stays bound to whichever table Load assigned as its DataSource.
            get { return m_dt; }
            set { m_dt = value; }
        }

        /// <summary>このインスタンスのエレメントIDを取得／設定します。</summary>
        protected ulong ElementID
        {
            // Read once, when Load fills the combo box, to choose the file shown first, so it has
            // to be set through Initialize before the form is shown.
            get { return m_elementID; }
            set { m_elementID = value; }
        }

        #endregion

        #region IDialogインターフェース

        /// <summary>ダイアログを終了します。</summary>
        /// <returns> 成功:true/失敗:false </returns>
        public bool Close()
        {
            // Close raises FormClosing, whose handler can cancel it after the confirmation prompt.
            // True is still returned once base.Close returns, and any exception becomes
            // Gxw3SystemException.
            try
            {
                base.Close();
                return true;
            }
            catch
            {
                throw new Gxw3SystemException();
            }
        }

        /// <summary>モーダル表示します。</summary>
        /// <returns> ダイアログでの押下ボタン情報 </returns>
        public DialogResult DoModal()
        {
            DialogResult result = DialogResult.Cancel;
            try
            {
                // ShowDialog raises Load, which fills the combo box and the grid. It returns OK
                // when buttonOK_Click sets it, or Cancel from the Cancel button, which is both
                // AcceptButton and CancelButton.
                result = base.ShowDialog();
            }
            catch
            {
                // The caught exception is dropped, so callers see only Gxw3SystemException, and
                // the finally block still disposes the form.
                throw new Gxw3SystemException();
            }
            finally
            {
                // The form is disposed once ShowDialog returns, even on failure, so an instance
                // can be shown modally only once.
                base.Dispose();
            }
            return result;
        }

        /// <summary>モードレス表示します。</summary>
        /// <param name="Parent"> 親ウィンドウハンドル </param>
        /// <returns> 成功:true/失敗:false </returns>
        public bool DoModeless(IntPtr Parent)
        {
            // The Parent handle is not used, so the form is shown without an owner. Unlike
            // DoModal, nothing here disposes it, and true is returned whatever happens.
            base.Show();
            return true;
        }

        /// <summary>
        /// 初期化を行います。
        /// </summary>
        /// <param name="elementID">ElementID</param>
        /// <returns>なし</returns>
        public void Initialize(ulong elementID)
        {
            // Load binds the grid to the columns added here, so this must run before the form
            // loads. Calling it a second time would add the same column names again, which
            // DataColumnCollection rejects with DuplicateNameException.
            m_elementID = elementID;

            // Column order must match the DATACOL_* indices, which the code uses to read cells by
            // position.
            m_dt.Columns.Add(DATATABLE_COLUMN_ORDER, System.Type.GetType("System.Int32"));
            // Holds the per-row bitmap from SetPouColumnData, which the grid's image column shows.
            m_dt.Columns.Add(DATATABLE_COLUMN_ICON, typeof(System.Drawing.Bitmap));
            m_dt.Columns.Add(DATATABLE_COLUMN_NAME, System.Type.GetType("System.String"));
            m_dt.Columns.Add(DATATABLE_COLUMN_PROPERTY_TITLE, System.Type.GetType("System.String"));
            // The POU object itself is kept in the row so that it moves with the row;
            // LocalUpdateSelectedProgramFileOrder later reads the new order from this column.
            m_dt.Columns.Add(DATATABLE_COLUMN_PRGPOU, System.Type.GetType("System.Object"));

            // OK starts disabled and is enabled only after a move or reset.
            m_modifiedData = ModifiedData.NO_MODIFIED;
            buttonOK.Enabled = false;
        }
        #endregion

        #region 内部型定義
        /// <summary>実行順の状態</summary>
        [FlagsAttribute()]
        public enum ModifiedData
        {
            /// <summary>初期値(なにもしていない状態)</summary>
            NO_MODIFIED = 0x00,
            /// <summary><実行順>を変更している状態フラグ</summary>
            ORDER_MODIFIED = 0x01,
            /// <summary>Dataを初期状態に戻している状態</summary>
            ORDER_INITIALIZED = 0x02
        }

        /// <summary>
        /// 退避用構造体(オリジナルの実行順)
        /// </summary>
        public class OriginalExecuteOrder
        {
            /// <summary>
            /// The POU whose order FormClosing writes back when the dialog is closed without OK.
            /// </summary>
            public IPrgPou PrgPou;
            /// <summary>
            /// The order read when the file list was built, or the number written by the last
            /// commit; this is the value FormClosing restores.
            /// </summary>
            public int OriginalOrder;
        };

        /// <summary>
        /// 退避用構造体
        /// </summary>
        public class ExecuteOrderStorage
        {
            /// <summary>
            /// One entry per POU of the file, in link order at load; after a commit it holds the
            /// committed numbers instead.
            /// </summary>
            public List<OriginalExecuteOrder> OriginalExecuteOrders;
            /// <summary>
            /// The POUs in the order the user left them. It starts as the link-order list from the
            /// controller and is replaced, not edited, when the user switches away from the file or
            /// commits it.
            /// </summary>
            public List<IPrgPou> CurrentExecuteOrders = new List<IPrgPou>();
            /// <summary>
            /// Pending flag copied from m_modifiedData. Any value other than NO_MODIFIED makes
            /// FormClosing prompt, and makes LocalUpdateProgramExecuteOrder write this file.
            /// </summary>
            public ModifiedData CurrentOrderFlag;
        };

        /// <summary>表示／保存用構造体</summary>
        private class ComboDataElement
        {
            /// <summary>
            /// The combo box binds these two properties by the strings "DisplayName" and
            /// "ValueData", so renaming either one breaks DisplayMember, ValueMember and the
            /// SelectedValue lookups.
            /// </summary>
            public string DisplayName { get; set; }
            public IProgramFile ValueData { get; set; }

            /// <summary>インスタンスの初期化を行います。</summary>
            public ComboDataElement() : this("", null)
            {
            }


            /// <summary>インスタンスの初期化を行います。</summary>
            /// <param name="name">指定する名称 </param>
            /// <param name="data">指定する値 </param>
            public ComboDataElement(string name, IProgramFile data)
            {
                DisplayName = name;
                ValueData = data;
            }

        }
        #endregion

        /// <summary>
        /// ProgramExecuteOrderDlgクラスのコンストラクタ
        /// </summary>
        public ProgramExecuteOrderDlg()
        {
            // In design mode the form is left without its components or string table.
            if (this.DesignMode)
                return;
            // The controls must exist before ChangeCulture sets their texts and fonts.
            // InitializeComponent is virtual, so a derived form that overrides it has to create
            // every control the later code uses.
            InitializeComponent();

            // This table lives as long as the form and must exist before ChangeCulture runs,
            // because ChangeCulture reads the message box title from it; ChangeCulture's own table
            // is disposed at once.
            m_stringTable = Message.CreateStringTable(this);
            ChangeCulture();

            try
            {
                ServiceProvider serviceProvider = new ServiceProvider();
                // The converter controller is fetched once here and used only when Load builds the
                // per-file POU lists. Only OutOfMemoryException is turned into
                // Gxw3SystemException; other failures propagate as they are.
                serviceProvider.ProvideService<ICodeConvertController>(out m_converterController);
            }
            catch (OutOfMemoryException)
            {
                throw new Gxw3SystemException();
            }

        }

        /// <summary>
        /// フォームの文字列の言語を変更します。
        /// </summary>
        /// <returns>なし</returns>
        protected virtual void ChangeCulture()
        {
            // A temporary table supplies the control texts and is disposed at the end of the
            // block. FontSizeAdjustment applies the table's font name to this form's controls
            // before any text is set.
            using (Message mes = Message.CreateStringTable(this))
            {
                // フォント変更
                FontSizeAdjustment.ChangeFontInControl(this, mes.GetFontName());
                // フォーム
                this.Text = mes.GetString(StringID.IDS_PROGRAM_EXECUTE_ORDER_TITLE);

                // ボタン
                buttonOK.Text = mes.GetString(StringID.IDS_PROGRAM_EXECUTE_ORDER_OK);
                buttonCancel.Text = mes.GetString(StringID.IDS_PROGRAM_EXECUTE_ORDER_CANCEL);
                buttonMoveUp.Text = mes.GetString(StringID.IDS_PROGRAM_EXECUTE_ORDER_MOVE_UP);
                buttonMoveDown.Text = mes.GetString(StringID.IDS_PROGRAM_EXECUTE_ORDER_MOVE_DOWN);
                buttonResetOrder.Text = mes.GetString(StringID.IDS_PROGRAM_EXECUTE_ORDER_RESET_ORDER);
                buttonMoveSpecify.Text = mes.GetString(StringID.IDS_PROGRAM_EXECUTE_ORDER_SPECIFY_DESTINATION);

                //データグリッドビュー
                dgvProgramExecuteOrder.Columns[0].HeaderCell.Value = mes.GetString(StringID.IDS_PROGRAM_EXECUTE_ORDER_COL_NO);
                // Headers are set by position, so column 1, the icon column, gets no header text.
                dgvProgramExecuteOrder.Columns[2].HeaderCell.Value = mes.GetString(StringID.IDS_PROGRAM_EXECUTE_ORDER_COL_PROGRAM_NAME);
                dgvProgramExecuteOrder.Columns[3].HeaderCell.Value = mes.GetString(StringID.IDS_PROGRAM_EXECUTE_ORDER_COL_PROPERTY_TITLE);

                //ラベルとグループボックス
                groupExplanation.Text = mes.GetString(StringID.IDS_PROGRAM_EXECUTE_ORDER_LABEL_EXPLANATION);
                // Leading spaces keep the group box caption clear of the question icon drawn over
                // its left end.
                groupExplanation.Text = groupExplanation.Text.Insert(0, "               ");
                labelTitle.Text = mes.GetString(StringID.IDS_PROGRAM_EXECUTE_ORDER_LABEL_TITLE);
                labelOrder.Text = mes.GetString(StringID.IDS_PROGRAM_EXECUTE_ORDER_LABEL_PROGRAM_NAME);
                labelExplanation.Text = mes.GetString(StringID.IDS_PROGRAM_EXECUTE_ORDER_LABEL_EXPLANATION_CONTENT);

                // FormClosing shows m_confirmClosingMessage and the reset button shows
                // m_confirmResetOrder, both with m_messageBoxTitle as the caption.
                m_confirmClosingMessage = mes.GetString(StringID.IDS_PROGRAM_EXECUTE_ORDER_CLOSED_MESSAGE);
                m_changeProgramFileMessage = mes.GetString(StringID.IDS_PROGRAM_EXECUTE_ORDER_CHANGE_FILE_MESSAGE);
                m_confirmResetOrder = mes.GetString(StringID.IDS_PROGRAM_EXECUTE_ORDER_INITIALIZE_ORDER_MESSAGE);

                // The caption comes from the long-lived m_stringTable rather than from mes, with
                // the id cast to GXW3StringID for the common application name.
                m_messageBoxTitle = m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME);

            }
        }

        /// <summary>ダイアログ読み込み時の処理</summary>
        protected virtual void ProgramExecuteOrderDlg_Load(object sender, EventArgs e)
        {
            try
            {
                dgvProgramExecuteOrder.RowTemplate.HeaderCell.Style.Font = new System.Drawing.Font(dgvProgramExecuteOrder.Font, System.Drawing.FontStyle.Bold);
                // Without this, setting DataSource would make the grid add its own columns for all
                // five table columns, one of them for the POU object. The designer columns are
                // matched instead through the DataPropertyName values set below.
                dgvProgramExecuteOrder.AutoGenerateColumns = false;

                dgvProgramExecuteOrder.Columns[0].DataPropertyName = DATATABLE_COLUMN_ORDER;
                dgvProgramExecuteOrder.Columns[1].DataPropertyName = DATATABLE_COLUMN_ICON;
                dgvProgramExecuteOrder.Columns[2].DataPropertyName = DATATABLE_COLUMN_NAME;
                dgvProgramExecuteOrder.Columns[3].DataPropertyName = DATATABLE_COLUMN_PROPERTY_TITLE;
                // The tooltip must exist before LocalSetMainFileListForComboBox runs, because that
                // method sets its text to the selected file's name; LocalChangeSelectedProgramFile
                // updates the text on each switch.
                m_toolTipCmbMainFile = new ToolTip();

                //コンボボックスにプログラムファイルをセットします。
                LocalSetMainFileListForComboBox();

                //説明アイコン
                Bitmap bitmap = new Bitmap(pictureBoxQuestion.Width, pictureBoxQuestion.Height);
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    System.Reflection.Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();
                    // The resource name is built from this.GetType().Namespace but read from the
                    // executing assembly, so a derived form in another namespace looks up a
                    // different name in this assembly.
                    String nameSpaceName = this.GetType().Namespace + "._Image.";
                    // The explanation icon is drawn once into a bitmap sized to the picture box;
                    // Dispose releases that bitmap.
                    g.DrawIcon(new System.Drawing.Icon(assembly.GetManifestResourceStream(nameSpaceName + @"Explanation.ico")), 0, 0);
                }
                pictureBoxQuestion.Image = bitmap;

                // The table is bound to the grid only when a file is selected; if the file has no
                // stored order, the grid is bound to an empty table.
                if (m_programFile != null)
                {
                    ExecuteOrderStorage currentDataGroup = null;
                    // LocalSetMainFileListForComboBox sets m_programFile, which stays null only
                    // when no program file was found; in that case the grid gets no data source at
                    // all.
                    if (m_executeOrderDictionary.TryGetValue(m_programFile, out currentDataGroup))
                    {
                        LocalCreateDataSourceTable(currentDataGroup.CurrentExecuteOrders);
                    }
                    dgvProgramExecuteOrder.DataSource = m_dt;
                }
            }
            catch (OutOfMemoryException)
            {
                throw new Gxw3SystemException();
            }
        }

        /// <summary>ダイアログが閉じられそうな時の処理</summary>
        protected virtual void ProgramExecuteOrderDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The current file's pending flag has not yet been copied into the dictionary, so it
            // is checked separately before the stored flags of the other files.
            bool isChanged = (m_modifiedData.HasFlag(ModifiedData.ORDER_MODIFIED) || m_modifiedData.HasFlag(ModifiedData.ORDER_INITIALIZED));
            if (!isChanged)
            {
                foreach (KeyValuePair<IProgramFile, ExecuteOrderStorage> data in m_executeOrderDictionary)
                {
                    if (data.Value.CurrentOrderFlag != ModifiedData.NO_MODIFIED)
                    {
                        isChanged = true;
                        break;
                    }
                }
            }

            // Yes closes the dialog and discards the changes. The prompt comes up for Cancel, for
            // the title-bar close and for a Close call. It does not come up after OK, because the
            // commit clears m_modifiedData and the flag of each file it writes.
            if (isChanged)
            {
                // Button2 (No) is the default, so pressing Enter keeps the dialog open instead of
                // discarding changes.
                if (DialogResult.No ==
                    MessageBox.Show(m_confirmClosingMessage, m_messageBoxTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2))
                {
                    // Cancelling the close leaves the table, the dictionary and every POU as they
                    // were, so the user can go on editing or press OK.
                    e.Cancel = true;
                    return;
                }

                // The dialog writes POU orders only in LocalUpdateProgramExecuteOrder. Closing
                // without OK still restores each changed file's saved original orders to its POUs.
                foreach (KeyValuePair<IProgramFile, ExecuteOrderStorage> data in m_executeOrderDictionary)
                {
                    if (data.Value.CurrentOrderFlag != ModifiedData.NO_MODIFIED)
                    {
                        foreach (OriginalExecuteOrder order in data.Value.OriginalExecuteOrders)
                        {
                            // Moves only reorder table rows and lists, so this writes back each
                            // POU's order as read at load or at the last OK.
                            order.PrgPou.ProgramExecuteOrder = order.OriginalOrder;
                        }
                    }
                }
            }
        }

        /// <summary>移動先直接指定の処理</summary>
        protected virtual void buttonMoveSpecify_Click(object sender, EventArgs e)
        {
            try
            {
                int showIndex = 0;
                if (0 < dgvProgramExecuteOrder.SelectedRows.Count)
                {
                    // SelectedRows is not in display order, so the smaller of its first and last
                    // entries is taken as the top row; -1 is passed when nothing is selected.
                    showIndex = Math.Min(dgvProgramExecuteOrder.SelectedRows[0].Index, dgvProgramExecuteOrder.SelectedRows[dgvProgramExecuteOrder.SelectedRows.Count - 1].Index);
                }
                else
                {
                    showIndex = -1;
                }

                //データテーブルに保持しているデータから表示順に並んでいるプログラムリストを作成
                var poulist = new List<ICompilableData>();
                foreach (DataRow dr in m_dt.Rows)
                {
                    // The list is built in the table's current row order, so the sub-dialog's
                    // indices refer directly to m_dt rows.
                    poulist.Add(dr[DATACOL_PRGPOU] as ICompilableData);
                }
                // The sub-dialog gets the string table and the POU list in table order, and the
                // using block disposes it after its move indices have been read.
                using (SpecifyDestinationDlg dispDlg = new SpecifyDestinationDlg())
                {
                    using (Message message = Message.CreateStringTable(this))
                    {
                        {
                            //少なくとも2つ以上のポジションに並んでいないため、このダイアログを表示できない
                            if (!dispDlg.Initialize(message, poulist, showIndex))
                            {
                                return;
                            }

                            if (DialogResult.OK == dispDlg.ShowDialog())
                            {
                                //移動範囲（移動前のソース）
                                int moveFromFrontIndex = dispDlg.MoveFromFrontIndex;
                                int moveFromEndIndex = dispDlg.MoveFromEndIndex;
                                int moveToIndex = dispDlg.MoveToIndex;

                                //移動前と移動後が同じだったらなにもしない
                                if ((0 == moveToIndex) && (0 == moveFromFrontIndex))
                                {
                                    return;
                                } 

                                List<int> sourceRows = new List<int>();
                                //移動する対象一覧
                                for (int index = moveFromFrontIndex; index <= moveFromEndIndex; index++)
                                {
                                    // Example: a front index of 1 and an end index of 2 give
                                    // sourceRows 1, 2.
                                    sourceRows.Add(index);
                                }

                                //移動方向
                                bool isDownRow = (moveFromFrontIndex < moveToIndex);
                                // Example: with rows a..f at 0..5, moving rows 1..2 down to 5
                                // lowers the target to 4. Each pass removes row 1 and inserts it
                                // at 4, which gives a,d,e,b,c,f, so b and c land just before f,
                                // the row that was at 5. Without the decrement they would end up
                                // after f.
                                if (isDownRow)
                                {
                                    //移動方向によって移動先を調整する
                                    moveToIndex--;
                                }

                                //選択行を移動先に移動
                                LocalMoveDataValue(sourceRows, isDownRow, moveToIndex);

                                //移動後のカレントセル
                                int selectStart = 0;
                                int selectEnd = 0;
                                // Only one row is reselected after a specified move: the row just
                                // below the moved block when going down, the row just above it
                                // when going up.
                                if (isDownRow)
                                {
                                    // In the example above this is index 3, which now holds b, the
                                    // first moved row.
                                    selectStart = sourceRows[sourceRows.Count - 1] + 1;
                                    selectEnd = selectStart;
                                }
                                else
                                {
                                    // Example: moving rows 3..4 (d, e) of a..f up to 1 gives
                                    // a,d,e,b,c,f, and index 2, which holds e, is selected.
                                    selectStart = sourceRows[0] - 1;
                                    selectEnd = selectStart;
                                }

                                //移動後の挙動をセットする
                                LocalAfterMoveDisplayUpdate(selectStart, selectEnd);
                            }
                        }
                    }
                }
            }
            catch (OutOfMemoryException)
            {
                throw new Gxw3SystemException();
            }
        }

        /// <summary>1つ上に移動の処理</summary>
        protected virtual void buttonMoveUp_Click(object sender, EventArgs e)
        {
            // Nothing happens when no row is selected.
            if (0 >= this.dgvProgramExecuteOrder.SelectedRows.Count)
            {
                return;
            }

            // The list is in ascending order, so its first entry is the top of the selection; that
            // entry is compared with 0, and LocalMoveDataValue takes the rows from the top down.
            List<int> sourceRows = LocalGetSelectedRowIndex();

            //選択行の一番上が０ならなにもせず抜ける
            if (0 >= sourceRows[0])
            {
                return;
            }

            //移動先行
            int selectStart = sourceRows[0] - 1;
            // Example: selecting rows 3 and 4 gives selectStart 2 and selectEnd 3, so each row
            // goes up by one and the pair stays selected.
            int selectEnd = selectStart;
            if (1 < sourceRows.Count)
            {
                // A block of N rows moving up by one occupies selectStart to selectStart + N - 1
                // afterwards.
                selectEnd = selectStart + sourceRows.Count - 1;
            }
            // A selection with gaps is gathered into one block: with rows 1 and 4 of a..e
            // selected, b goes to 0 and e to 1, giving b,e,a,c,d with rows 0 and 1 selected.
            LocalMoveDataValue(sourceRows, false, selectStart);

            //移動後の挙動をセットする
            LocalAfterMoveDisplayUpdate(selectStart, selectEnd);
        }

        /// <summary>1つ下に移動の処理</summary>
        protected virtual void buttonMoveDown_Click(object sender, EventArgs e)
        {
            if (0 >= this.dgvProgramExecuteOrder.SelectedRows.Count)
            {
                return;
            }

            // The list is in ascending order, so its last entry is the bottom of the selection,
            // which the check below compares with the last grid row.
            List<int> selectRowIndexs = LocalGetSelectedRowIndex();

            //選択行の階層の一番下（最も大きな行インデックス）がデータの一番下と同じならなにもせず抜ける
            if (selectRowIndexs[selectRowIndexs.Count - 1] >= this.dgvProgramExecuteOrder.Rows.Count - 1)
            {
                return;
            }

            //移動先行
            int selectStart = selectRowIndexs[selectRowIndexs.Count - 1] + 1;
            int selectEnd = selectStart;
            if (1 < selectRowIndexs.Count)
            {
                selectStart = selectRowIndexs[0] + 1;
                selectEnd = selectStart + selectRowIndexs.Count - 1;
            }
            // The target is the row just past the bottom of the selection; since the source row is
            // removed first, each reinsertion puts a row back directly below the rest of the
            // block.
            LocalMoveDataValue(selectRowIndexs, true, selectRowIndexs[selectRowIndexs.Count - 1] + 1);

            //移動後の挙動をセットする
            LocalAfterMoveDisplayUpdate(selectStart, selectEnd);
        }

        /// <summary>実行順初期化</summary>
        protected virtual void buttonResetOrder_Click(object sender, EventArgs e)
        {
            // With an empty grid there is nothing to reorder, and no prompt is shown.
            if (this.dgvProgramExecuteOrder.Rows.Count == 0)
            {
                return;
            }

            if (DialogResult.No ==
                MessageBox.Show(m_confirmResetOrder, m_messageBoxTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2))
            {
                return;
            }

            try
            {
                // The pending flag is set before the rows are rebuilt; the POUs keep their own
                // orders until OK.
                m_modifiedData = ModifiedData.ORDER_MODIFIED;
                buttonOK.Enabled = true;

                List<IPrgPou> prgPouList = new List<IPrgPou>();
                // The POUs are collected in the current table order, but the sort below decides
                // the final order, so earlier moves on this file are overwritten.
                foreach (DataRow dr in m_dt.Rows)
                {
                    IPrgPou prgPou = dr[DATACOL_PRGPOU] as IPrgPou;
                    if (null == prgPou)
                    {
                        // A row without an IPrgPou is reported through this exception, which the
                        // catch below turns into Gxw3SystemException.
                        throw new OutOfMemoryException();
                    }
                    prgPouList.Add(prgPou);
                }

                // Reset sorts by name, ignoring case, in the current culture, then renumbers from
                // 1; the result is recorded as ORDER_MODIFIED, not ORDER_INITIALIZED.
                prgPouList.Sort(
                    delegate(IPrgPou prgPouA, IPrgPou prgPouB)
                    {
                        return String.Compare(prgPouA.Name, prgPouB.Name, true, GXW3CultureInfo.CurrentCulture);
                    } );

                // LocalCreateDataSourceTable shows the POUs' stored orders unless every one is
                // unset, so the renumbering that follows is what makes the column read 1..N in
                // name order. Example: names b, A, c with stored orders 1, 2, 3 become rows A, b,
                // c showing 2, 1, 3, which the renumbering turns into 1, 2, 3.
                LocalCreateDataSourceTable(prgPouList);

                LocalUpdateDataGridExcuteOrder();
            }
            catch (OutOfMemoryException)
            {
                throw new Gxw3SystemException();
            }
        }

        /// <summary>OKボタン</summary>
        protected virtual void buttonOK_Click(object sender, EventArgs e)
        {
            this.LocalUpdateProgramExecuteOrder();
            // After OK commits the changes the flag is cleared, so the FormClosing handler
            // triggered by Close sees nothing pending and does not ask for confirmation.
            m_modifiedData = ModifiedData.NO_MODIFIED;
            buttonOK.Enabled = false;
            // This is the result DoModal's ShowDialog returns to the caller.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>表示対象となるプログラムファイル変更</summary>
        private void cmbMainFile_SelectedIndexChanged(object sender, EventArgs e)
        {
            // While the drop-down is open, SelectedIndexChanged fires for each item the user
            // passes over. The switch waits until DropDownClosed so the table is rebuilt only
            // once, for the item that was finally chosen.
            if (!m_isDropDownListVisible)
            {
                // While the list is closed, a change made with the keyboard or by code, such as
                // the SelectedValue assignment during loading, switches the file at once.
                this.LocalChangeSelectedProgramFile();
            }
        }

        private void cmbMainFile_DropDown(object sender, EventArgs e)
        {
            // Cleared again in DropDownClosed; while it is set, SelectedIndexChanged does not
            // switch files.
            m_isDropDownListVisible = true;
        }

        /// <summary>
        /// コンボボックスのリストがすべて閉じたとき（Escキーが押されたときも含む）に発火する
        /// </summary>
        private void cmbMainFile_DropDownClosed(object sender, EventArgs e)
        {
            m_isDropDownListVisible = false;
            // This also runs when the list closes with the selection unchanged or with Esc;
            // LocalChangeSelectedProgramFile does nothing when the selected file is already the
            // current one.
            this.LocalChangeSelectedProgramFile();
        }

        /// <summary>マウスダウン（行選択状態の解除）</summary>
        protected virtual void dgvProgramExecuteOrder_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Only the left button is handled here; right clicks are handled in CellMouseDown.
                if (e.Button != MouseButtons.Left) return;
                // A SizeWE cursor means a column edge is being dragged, so the click is not
                // treated as a selection.
                if (dgvProgramExecuteOrder.Cursor == Cursors.SizeWE) return;

                //クリックしてるセルを特定
                DataGridView.HitTestInfo hitTestInfo = this.dgvProgramExecuteOrder.HitTest(e.X, e.Y);

                // Ctrl+click on a row deselects only that row; clearing CurrentCell stops the grid
                // from keeping the current cell highlighted on the row just deselected.
                if (Control.ModifierKeys == Keys.Control && hitTestInfo.RowIndex >= 0)
                {
                    //Ctrlクリックで選択行解除
                    this.dgvProgramExecuteOrder.Rows[hitTestInfo.RowIndex].Selected = false;

                    //現在選択セルが見えなくっちゃう問題対策（セルから抜ける）
                    this.dgvProgramExecuteOrder.CurrentCell = null;
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>マウスムーブ</summary>
        void dgvProgramExecuteOrder_MouseMove(object sender, MouseEventArgs e)
        {
        }

        /// <summary>ドラッグオーバー</summary>
        void dgvProgramExecuteOrder_DragOver(object sender, DragEventArgs e)
        {
        }

        /// <summary>ドラッグリーブ</summary>
        void dgvProgramExecuteOrder_DragLeave(object sender, EventArgs e)
        {
        }

        /// <summary>ドラッグドロップ</summary>
        void dgvProgramExecuteOrder_DragDrop(object sender, DragEventArgs e)
        {
        }

        /// <summary>行描画後</summary>
        void dgvProgramExecuteOrder_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
        }

        /// <summary>セルのマウスダウンイベント</summary>
        protected virtual void dgvProgramExecuteOrder_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Only the right button is handled, so left clicks keep the grid's own selection
            // behaviour.
            if (e.Button != MouseButtons.Right)
            {
                return;
            }

            //右クリックしたセルのみを選択状態にする。
            if ((e.ColumnIndex >= 0) && (e.RowIndex >= 0))
            {
                // A click on a header has a negative index and changes nothing; a right click on a
                // data cell replaces the whole selection with that cell.
                DataGridViewCell dgvCell = dgvProgramExecuteOrder[e.ColumnIndex, e.RowIndex];
                dgvProgramExecuteOrder.ClearSelection();
                dgvCell.Selected = true;
            }
        }

        /// <summary>コントロールで使用されるツールチップが必要です。 </summary>
        void dgvProgramExecuteOrder_CellToolTipTextNeeded(object sender, DataGridViewCellToolTipTextNeededEventArgs e)
        {
            // Only data rows in the name column get a tooltip, which shows the POU's full name.
            // The grid row index is used on m_dt directly; this works because the columns cannot
            // be sorted and the rows are bound in table order.
            if (DATACOL_NAME == e.ColumnIndex && e.RowIndex >= 0)
            {
                IPrgPou data = m_dt.Rows[e.RowIndex][DATACOL_PRGPOU] as IPrgPou;
                if (null == data)
                {
                    return;
                }

                e.ToolTipText = data.Name;
            }
        }

        /// <summary>セル描画</summary>
        void dgvProgramExecuteOrder_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            //アイコンのセルは境界線を表示しない
            if (1 == e.ColumnIndex)
            {
                // The icon cell has no right border line, so no line separates it from the program
                // name next to it.
                e.AdvancedBorderStyle.Right = DataGridViewAdvancedCellBorderStyle.None;
            }
        }

        /// <summary>表示対象となるプログラムPOUリストを取得するメソッド</summary>
        private List<IPrgPou> LocalGetDisplayDataGridList(List<ulong> prgPouIdList)
        {
            try
            {
                // The returned list keeps the order of prgPouIdList, the link order from the
                // controller. An id whose element is not an IPrgPou gives a null entry, which
                // LocalSetMainFileListForComboBox reports through Gxw3SystemException.
                List<IPrgPou> prgPouList = new List<IPrgPou>();

                using (EntityProvider provider = new EntityProvider())
                {
                    foreach (ulong id in prgPouIdList)
                    {
                        IElement element = provider.FindElement(id);
                        prgPouList.Add(element as IPrgPou);
                    }
                }
                return prgPouList;
            }
            catch (OutOfMemoryException)
            {
                throw new Gxw3SystemException();
            }
        }

        /// <summary>データテーブル生成、データグリッドビューセット</summary>
        private void LocalCreateDataSourceTable(List<IPrgPou> prgPouList)
        {
            // Clear removes the rows but keeps the five columns added by Initialize, so the grid
            // stays bound to the same table.
            m_dt.Clear();

            bool allZeroFlag = false;
            // The all-zero test counts only non-null entries, so one null POU makes the counts
            // differ and the stored orders are shown as they are. When every order is unset, rows
            // are numbered 1, 2, 3 ... in list order because 0 is the unset value.
            if (prgPouList.FindAll(p => p != null && p.ProgramExecuteOrder == UNSET_EXECUTE_ORDER).Count == prgPouList.Count)
            {
                allZeroFlag = true;
            }

            // Numbering starts at 1 since 0 is reserved for an unset execution order.
            int indexCount = UNSET_EXECUTE_ORDER + 1;

            foreach (IPrgPou prgPou in prgPouList)
            {
                DataRow prgPouRow = m_dt.NewRow();
                if (allZeroFlag)
                {
                    prgPouRow[DATATABLE_COLUMN_ORDER] = indexCount++;
                }
                else
                {
                    // Example: stored orders 2, 0, 1 are shown as they are; only a list whose
                    // orders are all unset is shown as 1, 2, 3.
                    prgPouRow[DATATABLE_COLUMN_ORDER] = prgPou.ProgramExecuteOrder;
                }

                System.Drawing.Icon icon = null;
                bool isSafetyPrgPou = false;

                // The icon depends on both the language and whether the POU is a safety program; a
                // language not listed here gets the not-supported icon.
                if (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.SafetyPrgPou == prgPou.Type)
                {
                    isSafetyPrgPou = true;
                }

                switch (prgPou.LangType)
                {
                    case POU_LANG_TYPE.LD:
                        if (isSafetyPrgPou)
                        {
                            icon = Resources.IconSafetyLadder;
                        }
                        else
                        {
                            icon = Resources.IconLadder;
                        }
                        break;
                    case POU_LANG_TYPE.ST:
                        if (isSafetyPrgPou)
                        {
                            icon = Resources.IconSafetyST;
                        }
                        else
                        {
                            icon = Resources.IconST;
                        }
                        break;
                    case POU_LANG_TYPE.FBD:
                        if (isSafetyPrgPou)
                        {
                            icon = Resources.IconSafetyFBD;
                        }
                        else
                        {
                            icon = Resources.IconFBD;
                        }
                        break;
                    default:
                        icon = Resources.IconNotSupported;
                        break;
                }
                // Each row gets its own bitmap, drawn from the icon resource chosen above.
                prgPouRow[DATACOL_ICON] = SetPouColumnData(icon);

                // Name and Title are copied into the cells when the table is built; the tooltip
                // reads the name from the POU instead of from this cell.
                prgPouRow[DATACOL_NAME] = prgPou.Name;

                prgPouRow[DATACOL_PROPERTY_TITLE] = prgPou.Title;
                prgPouRow[DATACOL_PRGPOU] = prgPou;

                m_dt.Rows.Add(prgPouRow);
            }
        }


        /// <summary>行入替処理</summary>
        /// <param name="sourceRows">移動対象</param>
        /// <param name="isDownRow">下方向か</param>
        /// <param name="targetRow">移動先</param>
        protected void LocalMoveDataValue(List<int> sourceRows, bool isDownRow, int targetRow)
        {
            //両方向に行を移動 手順
            int count = 0;
            // Moving down removes the first selected row each pass: after it is taken out, the
            // next selected row slides into the same index, so count stays at sourceRows[0] and
            // every block row is taken from there and inserted at the fixed targetRow. Example:
            // rows 2..4 moved down to 5 take row 2 three times and insert each at 5.
            for (int index = 0; index < sourceRows.Count; index++)
            {
                if (isDownRow)
                {
                    if (0 == index)
                    {
                        count = sourceRows[index];

                    }
                }
                else
                {
                    // Moving up, each row is removed below the target and inserted above it, so
                    // the rows still to move keep their indices and sourceRows[index] can be used
                    // as it is. Example: rows 3..4 (d, e) of a..f moved up to 1: d goes from 3 to
                    // 1, then e, still at 4, goes to 2, which gives a,d,e,b,c,f.
                    count = sourceRows[index];
                }
                // Each call removes one table row and inserts it again, and the grid follows
                // through its binding. The current cell is then put on the target row, keeping the
                // current column or using the order column; LocalAfterMoveDisplayUpdate replaces
                // the selection afterwards.
                LocalMoveDataValueSingleLine(count, targetRow);

                //移動したデータ行を選択しておく
                dgvProgramExecuteOrder.CurrentCell =
                    dgvProgramExecuteOrder[(null != dgvProgramExecuteOrder.CurrentCell) ? dgvProgramExecuteOrder.CurrentCell.ColumnIndex : DATACOL_ORDER,
                    targetRow];

                //移動先行を一つ下にずらす
                if (!isDownRow)
                {
                    // When moving up, advancing the target keeps the moved rows in their order.
                    // When moving down, the target stays fixed: each removal above it shifts the
                    // rows already inserted up by one, so the next row is inserted below them.
                    ++targetRow;
                }
            }

            // Any move marks the current file as changed and enables OK; the flag is copied into
            // the per-file storage only when the file is switched or OK is pressed.
            m_modifiedData = ModifiedData.ORDER_MODIFIED;
            buttonOK.Enabled = true;
        }

        /// <summary>行入替処理（１行単位の移動）</summary>
        private void LocalMoveDataValueSingleLine(int sourceRow, int targetRow)
        {
            // NewRow returns a detached row with the table's schema, and it is added only after
            // the source row has been removed, so the table does not hold both copies at once.
            DataRow temp = m_dt.NewRow();
            // The copy must be taken before RemoveAt, because removing the row detaches it and its
            // values can no longer be read; ItemArray copies the cell values into a new detached
            // row.
            temp.ItemArray = m_dt.Rows[sourceRow].ItemArray;

            m_dt.Rows.RemoveAt(sourceRow);
            // targetRow is an index in the table after the removal, so it may equal Rows.Count
            // (insert at the end); only a larger index falls back to Add, so an out-of-range
            // target appends instead of throwing.
            if (targetRow <= m_dt.Rows.Count)
            {
                m_dt.Rows.InsertAt(temp, targetRow);
            }
            else
            {
                m_dt.Rows.Add(temp);
            }
        }

        /// <summary>第1列表示の更新</summary>
        protected virtual void LocalUpdateDataGridExcuteOrder()
        {
            int firstIndex = 0;
            // With no rows this is -1, and the loop does nothing.
            int lastIndex = dgvProgramExecuteOrder.RowCount - 1;
            // Rows are renumbered from 1 in display order after every move or reset. Example: with
            // three rows the order column becomes 1, 2, 3. The loop bound is taken from the grid's
            // row count, which has to match m_dt's row count.
            int counter = firstIndex + 1;//0は未設定実行順を意味する
            for (int i = 0; i <= lastIndex; i++)
            {
                // Column 0 is the order column, as DATACOL_ORDER says; only the table changes
                // here, and the POUs keep their orders until OK.
                m_dt.Rows[firstIndex + i][0] = counter + i;
            }
        }

        /// <summary>行列入替後の処理（選択行移動、行表示更新）</summary>
        protected void LocalAfterMoveDisplayUpdate(int selectStart, int selectEnd)
        {
            //行表示更新
            LocalUpdateDataGridExcuteOrder();

            //行選択 移動先の行を選択状態にしておく
            dgvProgramExecuteOrder.ClearSelection();
            // selectStart and selectEnd must be existing grid rows; when selectStart is greater
            // than selectEnd, nothing is selected.
            for (int index = selectStart; index <= selectEnd; index++)
            {
                dgvProgramExecuteOrder.Rows[index].Selected = true;
            }
        }

        /// <summary>選択状態の行（データグリッドビュー基準の）インデックスを取得</summary>
        private List<int> LocalGetSelectedRowIndex()
        {
            try
            {
                // The list is empty when nothing is selected; callers check SelectedRows.Count
                // first, so they can read its first entry.
                List<int> result = new List<int>();

                if (0 < dgvProgramExecuteOrder.SelectedRows.Count)
                {
                    foreach (DataGridViewRow row in dgvProgramExecuteOrder.SelectedRows)
                    {
                        result.Add(row.Index);
                        // Sorting after each add keeps the list in ascending row order, which the
                        // move routines depend on to tell the top and bottom of the selection
                        // apart.
                        result.Sort();
                    }
                }

                return result;
            }
            catch (OutOfMemoryException)
            {
                throw new Gxw3SystemException();
            }
        }

        /// <summary> 指定条件でアイコンビットマップ生成 </summary>
        protected virtual Bitmap SetPouColumnData(Icon setIcon)
        {
            try
            {
                if (setIcon == null)
                {
                    // A null icon is reported through this exception, which the catch below turns
                    // into Gxw3SystemException.
                    throw new OutOfMemoryException();
                }
                // The cell bitmap is 20 pixels wide and one row high, with the icon drawn 1 pixel
                // in; MakeTransparent then makes the white background see-through.
                Bitmap columnData = new Bitmap(20, SINGLE_LINE_HEIGHT);
                using (Graphics graphics = Graphics.FromImage(columnData))
                {
                    graphics.Clear(Color.White);
                    // The icon keeps its own size, so any part beyond 19 by 17 pixels falls
                    // outside the 20 by 18 bitmap and is cut off.
                    graphics.DrawIcon(setIcon, new Rectangle(1, 1, setIcon.Width, setIcon.Height));
                    columnData.MakeTransparent();
                }
                // The returned bitmap goes to the caller, which stores it in the table row.
                return columnData;
            }
            catch (OutOfMemoryException)
            {
                throw new Gxw3SystemException();
            }
        }

        /// <summary>コンボボックスにプログラムファイルをセットします。</summary>
        protected virtual void LocalSetMainFileListForComboBox()
        {
            try
            {
                using (EntityProvider provider = new EntityProvider())
                {
                    // Sort ids of the listed tree-view categories, taken in category order and,
                    // within each category, in that category's own order.
                    List<ulong> allSortIdList = LocalGetTreeViewProgramFileIDs();
                    // The files behind those ids, with SFC files and scan process-program files
                    // left out.
                    IElement[] programFileArray = LocalGetProjectProgramFiles(allSortIdList);
                    // Brings the tree-ordered list into line with the program files that are
                    // present in the project.
                    this.LocalCheckProgramFiles(provider, ref programFileArray);
                    if (programFileArray == null)
                    {
                        throw new OutOfMemoryException();
                    }
                    
                    if (programFileArray.Length == 0)
                    {
                        // With no file, the combo box stays unbound and m_programFile stays null.
                        // Load then binds nothing to the grid, and OK stays disabled from
                        // Initialize, so Cancel is the only way out.
                        cmbMainFile.Enabled = false;
                        buttonMoveUp.Enabled = false;
                        buttonMoveDown.Enabled = false;
                        buttonMoveSpecify.Enabled = false;
                        buttonResetOrder.Enabled = false;
                        return;
                    }
                    
                    //項目名とリスト値を保管するリストデータ
                    List<ComboDataElement> elementList = new List<ComboDataElement>();

                    foreach (IElement element in programFileArray)
                    {
                        // Elements that are not an IProgramFile are skipped and get neither a
                        // combo entry nor a dictionary entry.
                        IProgramFile programFile = element as IProgramFile;
                        if (programFile != null)
                        {
                            // m_programFiles keeps the combo order, and OK commits the files in
                            // that order.
                            m_programFiles.Add(programFile);

                            elementList.Add(new ComboDataElement(element.Name, programFile));
                            List<ulong> prgPouIdList = new List<ulong>();
                            // Files for which the controller returns false get no dictionary
                            // entry; they still appear in the combo box, but the move buttons stay
                            // disabled for them.
                            if (m_converterController.GetLinkOrderPouArray((programFile).Id, ref prgPouIdList))
                            {
                                List<IPrgPou> prgPouList = new List<IPrgPou>();
                                prgPouList = LocalGetDisplayDataGridList(prgPouIdList);

                                // 退避用データの作成
                                List<OriginalExecuteOrder> originalOrderList = new List<OriginalExecuteOrder>();
                                foreach (IPrgPou prgPou in prgPouList)
                                {
                                    if (null == prgPou)
                                    {
                                        throw new OutOfMemoryException();
                                    }
                                    
                                    // The orders read here are the values that closing without OK
                                    // puts back.
                                    originalOrderList.Add(new OriginalExecuteOrder() { PrgPou = prgPou, OriginalOrder = prgPou.ProgramExecuteOrder });
                                }

                                // Dictionary.Add throws ArgumentException if the same file object
                                // appears twice in programFileArray; the catch of this method
                                // handles only OutOfMemoryException.
                                m_executeOrderDictionary.Add(programFile,
                                                             new ExecuteOrderStorage() { OriginalExecuteOrders = originalOrderList, CurrentExecuteOrders = prgPouList, CurrentOrderFlag = ModifiedData.NO_MODIFIED });
                            }
                        }
                    }

                    // If binding raises selection events before ValueMember is set, SelectedValue
                    // is the ComboDataElement itself. That is not an IProgramFile, so
                    // LocalChangeSelectedProgramFile does nothing.
                    cmbMainFile.DataSource = elementList;
                    cmbMainFile.DisplayMember = "DisplayName";
                    cmbMainFile.ValueMember = "ValueData";
                    // A non-zero ElementID selects that file at startup; otherwise the first file
                    // in tree view order is used. Lookup failure is reported through
                    // Gxw3SystemException.
                    if ( ElementID != NO_ID )
                    {
                        // An id that does not refer to a program file gives null here, and the
                        // check below turns that into Gxw3SystemException.
                        m_programFile = provider.FindElement( ElementID ) as IProgramFile;
                    }
                    else
                    {
                        m_programFile = programFileArray[0] as IProgramFile;
                    }
                    if (null == m_programFile)
                    {
                        throw new OutOfMemoryException();
                    }
                    // m_programFile is assigned first, so any SelectedIndexChanged raised by this
                    // line finds the same file and does nothing; Load fills the grid afterwards.
                    cmbMainFile.SelectedValue = m_programFile;
                    m_toolTipCmbMainFile.SetToolTip(cmbMainFile, m_programFile.Name);

                    ExecuteOrderStorage orderStorage = null;
                    // If the initial file has no dictionary entry, the four buttons keep their
                    // current enabled state.
                    if (m_executeOrderDictionary.TryGetValue(m_programFile, out orderStorage))
                    {
                        // The move and reset buttons are enabled only when the initial file has at
                        // least one POU.
                        bool isEnabled = (0 < orderStorage.CurrentExecuteOrders.Count) ? true : false;
                        buttonMoveUp.Enabled = isEnabled;
                        buttonMoveDown.Enabled = isEnabled;
                        buttonMoveSpecify.Enabled = isEnabled;
                        buttonResetOrder.Enabled = isEnabled;
                    }
                }
            }
            catch (OutOfMemoryException)
            {
                throw new Gxw3SystemException();
            }
        }

        /// <summary>表示対象プログラムファイル一覧をTreeViewの順番にチェックする</summary>
        /// <param name="provider">チェック用のEntityProvider</param>
        /// <param name="programFileArray">表示対象プログラムファイル一覧</param>
        private void LocalCheckProgramFiles(EntityProvider provider, ref IElement[] programFileArray)
        {
            try
            {
                if (null == programFileArray)
                {
                    throw new OutOfMemoryException();
                }

                IElement[] allProgramFiles = null;

                // The project's program files and safety program files; either lookup may return
                // null.
                IElement[] programFileArrayAll = provider.FindElements(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.ProgramFile);
                IElement[] safetyProgramFileArrayAll = provider.FindElements(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.SafetyProgramFile);

                //プログラムファイル一覧と安全プログラムファイル一覧を結合
                if (programFileArrayAll != null && safetyProgramFileArrayAll != null)
                {
                    // Program files come first and safety program files after them, and that order
                    // is kept for the files added at the end below.
                    allProgramFiles = new IElement[programFileArrayAll.Length + safetyProgramFileArrayAll.Length];
                    Array.Copy(programFileArrayAll, allProgramFiles, programFileArrayAll.Length);
                    Array.Copy(safetyProgramFileArrayAll, 0, allProgramFiles, programFileArrayAll.Length, safetyProgramFileArrayAll.Length);
                }
                else if (programFileArrayAll != null)
                {
                    allProgramFiles = programFileArrayAll;
                }
                else if (safetyProgramFileArrayAll != null)
                {
                    allProgramFiles = safetyProgramFileArrayAll;
                }

                if (allProgramFiles == null)
                {
                    // With neither list found, the file list is emptied and the dialog disables
                    // its controls.
                    programFileArray = new IElement[0];
                    return;
                }

                //SFCを含むプログラムファイル一覧
                List<IElement> existProgramFiles = new List<IElement>();
                foreach (IElement element in allProgramFiles)
                {
                    IProgramFile programFile = element as IProgramFile;
                    // An element of the wrong type is reported through this exception and comes
                    // out as Gxw3SystemException.
                    if (programFile == null)
                    {
                        throw new OutOfMemoryException();
                    }

                    if (programFile.HasSfcBlock())
                    {
                        existProgramFiles.Add(element);
                    }
                }

                //表示対象プログラムファイル一覧からSFCを含むプログラムを排除した一覧
                List<IElement> expectProgramFileElements = new List<IElement>();
                expectProgramFileElements.AddRange(allProgramFiles);
                foreach (IElement element in existProgramFiles)
                {
                    expectProgramFileElements.Remove(element);
                }
                // The expected set is every project file that has no SFC block and is not a scan
                // process program. Example: with P1, P2 and an SFC file S1 in the project, the
                // expected count is 2, so a tree-ordered list of two files is returned unchanged.
                List<IElement> expectProgramFileElementsWithoutProgramFiles = this.RemoveProcessProgramFiles(expectProgramFileElements);

                // When the count matches the full list of files without SFC or process-program
                // files, the tree-ordered list is taken as complete. Otherwise files no longer in
                // the project are removed and missing files are added at the end.
                if (programFileArray.Length == expectProgramFileElementsWithoutProgramFiles.Count)
                {
                    return;
                }

                //調整対象の現在有効なプログラムファイル一覧
                List<IElement> expectProgramFiles = new List<IElement>();
                expectProgramFiles.AddRange(programFileArray);

                //削除対象のプログラムファイル一覧
                List<IElement> removeProgramFiles = new List<IElement>();

                //追加対象のプログラムファイル一覧
                List<IElement> addProgramFiles = new List<IElement>();
                foreach (IElement element in programFileArray)
                {
                    // Files no longer present in the project are dropped from the tree-ordered
                    // list.
                    if (-1 == Array.IndexOf(allProgramFiles, element))
                    {
                        removeProgramFiles.Add(element);
                    }
                }

                foreach (IElement element in allProgramFiles)
                {
                    // Project files missing from the tree view list are added after it in project
                    // order; these may include SFC files, which are not filtered out again here.
                    if (null == expectProgramFiles.Find(p => element == p))
                    {
                        addProgramFiles.Add(element);
                    }
                }

                foreach (IElement element in removeProgramFiles)
                {
                    expectProgramFiles.Remove(element);
                }

                foreach (IElement element in addProgramFiles)
                {
                    expectProgramFiles.Add(element);
                }

                // The result holds the remaining tree-ordered files first, then the added files in
                // project order.
                programFileArray = expectProgramFiles.ToArray();
            }
            catch (OutOfMemoryException)
            {
                throw new Gxw3SystemException();
            }
        }

        /// <summary>データグリッドビューとツリービューで使用しているプログラムファイルが対象となるソートキーリストを取得</summary>
        /// <returns>対象となるソートキーリスト</returns>
        private List<ulong> LocalGetTreeViewProgramFileIDs()
        {
            try
            {
                List<ulong> allSortIdList = new List<ulong>();

                using (EntityProvider provider = new EntityProvider())
                {
                    // The order of m_treeViewCategories sets the combo order: initial, scan,
                    // fixed-scan, event and standby programs, then programs of no execution type.
                    foreach ( uint category in m_treeViewCategories )
                    {
                        IElement[] elementArray = provider.FindElements( category );
                        if (elementArray == null || elementArray.Length == 0)
                        {
                            continue;
                        }

                        // Only the first element of each category is read for its sort ID list;
                        // empty categories are skipped.
                        ITreeViewCategory treeViewCategory = elementArray[0] as ITreeViewCategory;
                        if (null == treeViewCategory)
                        {
                            throw new OutOfMemoryException();
                        }

                        List<ulong> sortIdList = treeViewCategory.GetSortIdList();
                        // The ids are appended, so the ids of one category stay together in the
                        // result.
                        allSortIdList.AddRange(sortIdList.ToArray());
                    }
                }
                return allSortIdList;
            }
            catch (OutOfMemoryException)
            {
                throw new Gxw3SystemException();
            }
        }

        /// <summary>プロジェクトに実装されているプログラムファイル一覧を、ソートキー順に取得</summary>
        /// <param name="allSortIdList">条件に合うプログラムのソートキーリスト</param>
        /// <returns>プログラムファイル一覧の配列</returns>
        private IElement[] LocalGetProjectProgramFiles(List<ulong> allSortIdList)
        {
            try
            {
                List<IElement> programFileArray = new List<IElement>();
                using (EntityProvider provider = new EntityProvider())
                {
                    IRoot projectRoot = provider.FindRoot("Project");
                    // Without a project root, the method returns an empty array.
                    if (projectRoot is IRoot)
                    {
                        IProjectAndTreeViewBridge projectAndTreeViewBridge = projectRoot.FindFirstDescendant(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.Types.ProjectAndTreeViewBridge) as IProjectAndTreeViewBridge;

                        foreach (ulong sortId in allSortIdList)
                        {
                            // The bridge is checked inside the loop, so an empty id list returns
                            // an empty array even when no bridge exists.
                            if (null == projectAndTreeViewBridge)
                            {
                                throw new OutOfMemoryException();
                            }
                            
                            //ソートキーからプロジェクトのElemntIDを取得
                            ulong projectElementId = projectAndTreeViewBridge.GetProjectElementId(sortId);

                            //IDによるElement取得
                            IElement element = provider.FindElement(projectElementId);

                            IProgramFile programFile = element as IProgramFile;
                            if (null == programFile)
                            {
                                // A sort id that does not lead to a program file is reported
                                // through this exception and comes out as Gxw3SystemException.
                                throw new OutOfMemoryException();
                            }

                            //SFCを含まないプログラムファイル
                            if (!programFile.HasSfcBlock())
                            {
                                programFileArray.Add(element);
                            }
                        }
                    }
                }
                // SFC files are dropped in the loop and process-program files here, so the combo
                // box lists only files without SFC and not run as scan process programs.
                return RemoveProcessProgramFiles(programFileArray).ToArray();
            }
            catch (OutOfMemoryException)
            {
                throw new Gxw3SystemException();
            }
        }

        /// <summary>プロジェクトに実装されているプログラムファイルから処理プログラムファイルを除外する</summary>
        /// <param name="programFileElements">プロジェクトに実装されているプログラムファイル</param>
        /// <returns>処理プログラムファイルを除外したプログラムファイル一覧</returns>
        protected virtual List<IElement> RemoveProcessProgramFiles(List<IElement> programFileElements)
        {
            List<IElement> programFileElementsWithoutProcProgram = new List<IElement>();
            // A null input gives an empty list, not null.
            if (programFileElements == null)
            {
                return programFileElementsWithoutProcProgram;
            }

            using (EntityProvider provider = new EntityProvider())
            {
                // The CPU program setting is looked up once for all files; GetExeType then reads
                // each file's execution type by the file's name.
                IParameterCpuProgramSetting programSetting = provider.FindFirstElement(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.ParameterCpuProgramSetting, "Project") as IParameterCpuProgramSetting;
                foreach (IElement programFileElement in programFileElements)
                {
                    IProgramFile programFile = programFileElement as IProgramFile;

                    // A file is left out only when it uses the process extension and is set to
                    // Scan execution; any other exec type keeps it.
                    if (programFile.UseProcessEx)
                    {
                        int execType = 0;
                        programSetting.GetExeType(out execType, programFile.Name);
                        if (ExecuteType.Scan == execType)
                        {
                            continue;
                        }
                    }
                    programFileElementsWithoutProcProgram.Add(programFileElement);
                }
            }

            return programFileElementsWithoutProcProgram;
        }

        /// <summary>プロジェクトのプログラム実行順の更新</summary>
        private void LocalUpdateProgramExecuteOrder()
        {
            try
            {
                // The table for the file on screen has to be written back to the dictionary first;
                // otherwise its edits would be left out of the commit.
                LocalUpdateSelectedProgramFileOrder();

                // Files are committed in combo order, and files without a dictionary entry are
                // skipped.
                foreach (IProgramFile programFile in m_programFiles)
                {
                    ExecuteOrderStorage cacheDataGroup = null;
                    if (m_executeOrderDictionary.TryGetValue(programFile, out cacheDataGroup))
                    {
                        if (ModifiedData.NO_MODIFIED == cacheDataGroup.CurrentOrderFlag)
                        {
                            // Files that have no pending change keep their POU orders and flags as
                            // they are.
                            continue;
                        }

                        List<OriginalExecuteOrder> newOrderStorage = new List<OriginalExecuteOrder>();
                        // ORDER_MODIFIED assigns 1..N in list order. Only POUs whose number
                        // actually changes are marked unsaved and not compiled.
                        if (ModifiedData.ORDER_MODIFIED == cacheDataGroup.CurrentOrderFlag)
                        {
                            // Example: a current list x, y, z holding orders 2, 1, 3 becomes 1, 2,
                            // 3. x and y are marked unsaved and not compiled, while z keeps order
                            // 3 and its flags.
                            int indexCount = UNSET_EXECUTE_ORDER + 1;

                            foreach (IPrgPou prgPou in cacheDataGroup.CurrentExecuteOrders)
                            {
                                if (prgPou.ProgramExecuteOrder != indexCount)
                                {
                                    prgPou.UnsavedStateFlag = true;
                                    prgPou.CompiledFlag = false;
                                }

                                prgPou.ProgramExecuteOrder = indexCount;
                                newOrderStorage.Add(new OriginalExecuteOrder() { PrgPou = prgPou, OriginalOrder = indexCount });
                                ++indexCount;
                            }
                        }
                        else if (ModifiedData.ORDER_INITIALIZED == cacheDataGroup.CurrentOrderFlag)
                        {
                            // Every POU is set to the unset value 0, and a POU is marked unsaved
                            // and not compiled only if it had a number before.
                            foreach (IPrgPou prgPou in cacheDataGroup.CurrentExecuteOrders)
                            {
                                if (prgPou.ProgramExecuteOrder != UNSET_EXECUTE_ORDER)
                                {
                                    prgPou.UnsavedStateFlag = true;
                                    prgPou.CompiledFlag = false;
                                }
                                prgPou.ProgramExecuteOrder = UNSET_EXECUTE_ORDER;
                                newOrderStorage.Add(new OriginalExecuteOrder() { PrgPou = prgPou, OriginalOrder = UNSET_EXECUTE_ORDER });
                            }
                        }
                        // The entry is replaced, not edited, so the list that CurrentExecuteOrders
                        // points to is shared with the new storage.
                        m_executeOrderDictionary[programFile] = null;
                        // The new originals equal the committed orders, so a later cancel restores
                        // these values and not the ones from before the commit.
                        m_executeOrderDictionary[programFile] = new ExecuteOrderStorage() { OriginalExecuteOrders = newOrderStorage, CurrentExecuteOrders = cacheDataGroup.CurrentExecuteOrders, CurrentOrderFlag = ModifiedData.NO_MODIFIED };
                        // The program file is marked unsaved and not compiled whenever any of its
                        // POU orders were committed, even if no single number changed.
                        programFile.UnsavedStateFlag = true;
                        programFile.CompiledFlag = false;
                        // The file's modified date is set to the UTC time of the commit.
                        programFile.SelfModifiedDate = DateTime.UtcNow;
                    }
                }
            }
            catch (OutOfMemoryException)
            {
                throw new Gxw3SystemException();
            }
        }

        /// <summary>操作対象のプログラムファイルの実行順を退避する</summary>
        private void LocalUpdateSelectedProgramFileOrder()
        {
            try
            {
                // Nothing is stored when the current file has no pending change, so its stored
                // flag keeps its earlier value.
                if (ModifiedData.NO_MODIFIED != m_modifiedData)
                {
                    ExecuteOrderStorage cacheDataGroup = null;
                    // Without a dictionary entry for the current file, the table's edits are not
                    // stored anywhere.
                    if (m_executeOrderDictionary.TryGetValue(m_programFile, out cacheDataGroup))
                    {
                        List<IPrgPou> programList = new List<IPrgPou>();
                        foreach (DataRow dr in m_dt.Rows)
                        {
                            // The table row order is the new execution order for this file, and it
                            // replaces CurrentExecuteOrders; the original orders are carried over
                            // unchanged so a cancel can still restore them.
                            programList.Add(dr[DATACOL_PRGPOU] as IPrgPou);
                        }
                        m_executeOrderDictionary[m_programFile] = null;
                        m_executeOrderDictionary[m_programFile] = new ExecuteOrderStorage() { OriginalExecuteOrders = cacheDataGroup.OriginalExecuteOrders, CurrentExecuteOrders = programList, CurrentOrderFlag = m_modifiedData };
                    }
                }
            }
            catch (OutOfMemoryException)
            {
                throw new Gxw3SystemException();
            }
        }

        private void LocalChangeSelectedProgramFile()
        {
            // The file chosen in the combo box; this is null while the binding has no ValueMember
            // or nothing is selected.
            IProgramFile nextProgramFile = cmbMainFile.SelectedValue as IProgramFile;

            if (null != nextProgramFile && nextProgramFile != m_programFile)
            {
                // The edits of the file being left must be saved before the table is rebuilt for
                // the next file, because m_dt holds only one file at a time.
                LocalUpdateSelectedProgramFileOrder();
                // The tooltip follows the file being switched to.
                m_toolTipCmbMainFile.SetToolTip(cmbMainFile, nextProgramFile.Name);

                ExecuteOrderStorage nextData = null;
                if (m_executeOrderDictionary.TryGetValue(nextProgramFile, out nextData))
                {
                    LocalCreateDataSourceTable(nextData.CurrentExecuteOrders);
                    // The next file's pending flag is restored, so changes made before switching
                    // away still count as unsaved. If the file has no stored entry, the table and
                    // flag keep the previous file's data.
                    m_modifiedData = nextData.CurrentOrderFlag;
                }

                // m_programFile is updated even when the next file has no dictionary entry.
                m_programFile = nextProgramFile;

                bool isEnabled = false;
                // The buttons are enabled only when the next file has a stored list with at least
                // one POU.
                if (null != nextData && 0 < nextData.CurrentExecuteOrders.Count)
                {
                    isEnabled = true;
                }
                buttonMoveUp.Enabled = isEnabled;
                buttonMoveDown.Enabled = isEnabled;
                buttonMoveSpecify.Enabled = isEnabled;
                buttonResetOrder.Enabled = isEnabled;
            }
        }


        /// <summary>"使用されているリソースをすべてクリーンアップ"</summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false。 </param>
        protected override void Dispose(bool disposing)
        {
            // The explanation image is released only in this branch, together with components;
            // DoModal's base.Dispose() arrives here with disposing set to true.
            if (disposing && (components != null))
            {
                components.Dispose();

                //ピクチャボックスの画像を破棄
                if (pictureBoxQuestion.Image != null)
                {
                    pictureBoxQuestion.Image.Dispose();
                    pictureBoxQuestion.Image = null;
                }
            }
            // The base class disposes the form's child controls, the grid among them.
            base.Dispose(disposing);
        }


        /// <summary>
        /// デザイナ サポートに必要な設定です。
        /// </summary>
        protected virtual void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ProgramExecuteOrderDlg));
            DataGridViewCellStyle dataGridViewCellStyle20 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle21 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle22 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle23 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle24 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle25 = new DataGridViewCellStyle();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.labelTitle = new System.Windows.Forms.Label();
            this.buttonMoveUp = new System.Windows.Forms.Button();
            this.buttonMoveDown = new System.Windows.Forms.Button();
            this.groupExplanation = new System.Windows.Forms.GroupBox();
            this.labelExplanation = new System.Windows.Forms.Label();
            this.pictureBoxQuestion = new System.Windows.Forms.PictureBox();
            this.dgvProgramExecuteOrder = new System.Windows.Forms.DataGridView();
            this.buttonResetOrder = new System.Windows.Forms.Button();
            this.cmbMainFile = new System.Windows.Forms.ComboBox();
            this.labelOrder = new System.Windows.Forms.Label();
            this.labelBoarder = new System.Windows.Forms.Label();
            this.buttonMoveSpecify = new System.Windows.Forms.Button();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnOrder = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnIcon = new System.Windows.Forms.DataGridViewImageColumn();
            this.ColumnProgramName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnPropertyTitle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupExplanation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxQuestion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProgramExecuteOrder)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // labelTitle
            // 
            resources.ApplyResources(this.labelTitle, "labelTitle");
            this.labelTitle.Name = "labelTitle";
            // 
            // buttonMoveUp
            // 
            resources.ApplyResources(this.buttonMoveUp, "buttonMoveUp");
            this.buttonMoveUp.Name = "buttonMoveUp";
            this.buttonMoveUp.UseVisualStyleBackColor = true;
            this.buttonMoveUp.Click += new System.EventHandler(this.buttonMoveUp_Click);
            // 
            // buttonMoveDown
            // 
            resources.ApplyResources(this.buttonMoveDown, "buttonMoveDown");
            this.buttonMoveDown.Name = "buttonMoveDown";
            this.buttonMoveDown.UseVisualStyleBackColor = true;
            this.buttonMoveDown.Click += new System.EventHandler(this.buttonMoveDown_Click);
            // 
            // groupExplanation
            // 
            resources.ApplyResources(this.groupExplanation, "groupExplanation");
            this.groupExplanation.Controls.Add(this.labelExplanation);
            this.groupExplanation.Name = "groupExplanation";
            this.groupExplanation.TabStop = false;
            // 
            // labelExplanation
            // 
            resources.ApplyResources(this.labelExplanation, "labelExplanation");
            this.labelExplanation.Name = "labelExplanation";
            // 
            // pictureBoxQuestion
            // 
            resources.ApplyResources(this.pictureBoxQuestion, "pictureBoxQuestion");
            this.pictureBoxQuestion.Name = "pictureBoxQuestion";
            this.pictureBoxQuestion.TabStop = false;
            // 
            // dgvProgramExecuteOrder
            // 
            this.dgvProgramExecuteOrder.AllowDrop = true;
            this.dgvProgramExecuteOrder.AllowUserToAddRows = false;
            this.dgvProgramExecuteOrder.AllowUserToDeleteRows = false;
            this.dgvProgramExecuteOrder.AllowUserToResizeRows = false;
            resources.ApplyResources(this.dgvProgramExecuteOrder, "dgvProgramExecuteOrder");
            this.dgvProgramExecuteOrder.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.dgvProgramExecuteOrder.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvProgramExecuteOrder.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnOrder,
            this.ColumnIcon,
            this.ColumnProgramName,
            this.ColumnPropertyTitle});
            this.dgvProgramExecuteOrder.EnableHeadersVisualStyles = false;
            this.dgvProgramExecuteOrder.Name = "dgvProgramExecuteOrder";
            this.dgvProgramExecuteOrder.RowHeadersVisible = false;
            this.dgvProgramExecuteOrder.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvProgramExecuteOrder.RowTemplate.Height = SINGLE_LINE_HEIGHT;
            this.dgvProgramExecuteOrder.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvProgramExecuteOrder.StandardTab = true;
            this.dgvProgramExecuteOrder.VirtualMode = true;
            this.dgvProgramExecuteOrder.CellMouseDown += new DataGridViewCellMouseEventHandler(this.dgvProgramExecuteOrder_CellMouseDown);
            this.dgvProgramExecuteOrder.CellPainting += new DataGridViewCellPaintingEventHandler(this.dgvProgramExecuteOrder_CellPainting);
            this.dgvProgramExecuteOrder.CellToolTipTextNeeded += new DataGridViewCellToolTipTextNeededEventHandler(this.dgvProgramExecuteOrder_CellToolTipTextNeeded);
            this.dgvProgramExecuteOrder.RowPostPaint += new DataGridViewRowPostPaintEventHandler(this.dgvProgramExecuteOrder_RowPostPaint);
            this.dgvProgramExecuteOrder.DragDrop += new DragEventHandler(this.dgvProgramExecuteOrder_DragDrop);
            this.dgvProgramExecuteOrder.DragOver += new DragEventHandler(this.dgvProgramExecuteOrder_DragOver);
            this.dgvProgramExecuteOrder.DragLeave += new EventHandler(this.dgvProgramExecuteOrder_DragLeave);
            this.dgvProgramExecuteOrder.MouseDown += new MouseEventHandler(this.dgvProgramExecuteOrder_MouseDown);
            this.dgvProgramExecuteOrder.MouseMove += new System.Windows.Forms.MouseEventHandler(this.dgvProgramExecuteOrder_MouseMove);
            // 
            // buttonResetOrder
            // 
            resources.ApplyResources(this.buttonResetOrder, "buttonResetOrder");
            this.buttonResetOrder.Name = "buttonResetOrder";
            this.buttonResetOrder.UseVisualStyleBackColor = true;
            this.buttonResetOrder.Click += new System.EventHandler(this.buttonResetOrder_Click);
            // 
            // cmbMainFile
            // 
            this.cmbMainFile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMainFile.FormattingEnabled = true;
            resources.ApplyResources(this.cmbMainFile, "cmbMainFile");
            this.cmbMainFile.Name = "cmbMainFile";
            this.cmbMainFile.DropDown += new System.EventHandler(this.cmbMainFile_DropDown);
            this.cmbMainFile.SelectedIndexChanged += new System.EventHandler(this.cmbMainFile_SelectedIndexChanged);
            this.cmbMainFile.DropDownClosed += new System.EventHandler(this.cmbMainFile_DropDownClosed);
            // 
            // labelOrder
            // 
            resources.ApplyResources(this.labelOrder, "labelOrder");
            this.labelOrder.Name = "labelOrder";
            // 
            // labelBoarder
            // 
            resources.ApplyResources(this.labelBoarder, "labelBoarder");
            this.labelBoarder.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelBoarder.Name = "labelBoarder";
            // 
            // buttonMoveSpecify
            // 
            resources.ApplyResources(this.buttonMoveSpecify, "buttonMoveSpecify");
            this.buttonMoveSpecify.Name = "buttonMoveSpecify";
            this.buttonMoveSpecify.UseVisualStyleBackColor = true;
            this.buttonMoveSpecify.Click += new System.EventHandler(this.buttonMoveSpecify_Click);
            // 
            // dataGridViewTextBoxColumn1
            // 
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle20.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle20.SelectionForeColor = System.Drawing.Color.Black;
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle20;
            this.dataGridViewTextBoxColumn1.Frozen = true;
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle21.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle21.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle21;
            resources.ApplyResources(this.dataGridViewTextBoxColumn2, "dataGridViewTextBoxColumn2");
            this.dataGridViewTextBoxColumn2.MaxInputLength = 32;
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColumnOrder
            // 
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle22.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(232)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle22.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(232)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle22.SelectionForeColor = System.Drawing.Color.Black;
            this.ColumnOrder.DefaultCellStyle = dataGridViewCellStyle22;
            this.ColumnOrder.Frozen = true;
            resources.ApplyResources(this.ColumnOrder, "ColumnOrder");
            this.ColumnOrder.Name = "ColumnOrder";
            this.ColumnOrder.ReadOnly = true;
            this.ColumnOrder.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColumnIcon
            // 
            this.ColumnIcon.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle23.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle23.SelectionForeColor = System.Drawing.Color.Black;
            this.ColumnIcon.DefaultCellStyle = dataGridViewCellStyle23;
            resources.ApplyResources(this.ColumnIcon, "ColumnIcon");
            this.ColumnIcon.Name = "ColumnIcon";
            this.ColumnIcon.ReadOnly = true;
            this.ColumnIcon.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // ColumnProgramName
            // 
            dataGridViewCellStyle24.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle24.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle24.SelectionForeColor = System.Drawing.Color.Black;
            this.ColumnProgramName.DefaultCellStyle = dataGridViewCellStyle24;
            resources.ApplyResources(this.ColumnProgramName, "ColumnProgramName");
            this.ColumnProgramName.Name = "ColumnProgramName";
            this.ColumnProgramName.ReadOnly = true;
            this.ColumnProgramName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColumnProgramName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColumnPropertyTitle
            // 
            this.ColumnPropertyTitle.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle25.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle25.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle25.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ColumnPropertyTitle.DefaultCellStyle = dataGridViewCellStyle25;
            resources.ApplyResources(this.ColumnPropertyTitle, "ColumnPropertyTitle");
            this.ColumnPropertyTitle.MaxInputLength = 32;
            this.ColumnPropertyTitle.Name = "ColumnPropertyTitle";
            this.ColumnPropertyTitle.ReadOnly = true;
            this.ColumnPropertyTitle.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColumnPropertyTitle.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ProgramExecuteOrderDlg
            // 
            this.AcceptButton = this.buttonCancel;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.pictureBoxQuestion);
            this.Controls.Add(this.labelBoarder);
            this.Controls.Add(this.labelOrder);
            this.Controls.Add(this.buttonMoveDown);
            this.Controls.Add(this.cmbMainFile);
            this.Controls.Add(this.buttonMoveUp);
            this.Controls.Add(this.groupExplanation);
            this.Controls.Add(this.dgvProgramExecuteOrder);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonMoveSpecify);
            this.Controls.Add(this.buttonResetOrder);
            this.Controls.Add(this.buttonOK);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProgramExecuteOrderDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ProgramExecuteOrderDlg_FormClosing);
            this.Load += new System.EventHandler(this.ProgramExecuteOrderDlg_Load);
            this.groupExplanation.ResumeLayout(false);
            this.groupExplanation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxQuestion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProgramExecuteOrder)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    };
}
