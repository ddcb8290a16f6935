/*
 * Shows a modal grid of instruction results for one selected program, lets the user type a new
 * operand for each editable row, then checks and bulk-replaces those operands in the ladder
 * bodies. Initialize fills the combo box from GetDataNames, then UpdateTCValue runs the controller
 * search and SetGridData rebuilds the grid. The OK handler gates on CheckTCModifiedValueExists,
 * IsCurrentDatanameReadOnly, a confirmation box and CheckModifiedTCValueByExternalChecker before
 * DoReplaceTCValue splits the rows by ladder body and hands each range to DoReplaceTCValueSub.
 * m_PouIdListList is indexed by the combo box index, and m_TCDataList is indexed by grid row, so
 * the two pairs must stay aligned. Initialize must run after construction and before the dialog is
 * used, and DeleteDataList after it closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Mileria.GXW3.Controller.SymbolPos.Managed.Search;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Symbols;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Utility.Managed;
using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.Utility.Managed.Storage.Base;
using Mileria.GXW3.Utility.Managed.Storage.StringTable;
using Mileria.GXW3.Utility.Managed.Translator.Lang;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Dialog.Program.TCEdit.Managed
{
    /// <summary>
    /// TC一括編集用エディタ
    /// </summary>
    public partial class TCEditDlg : Form
    {
        #region private 変数宣言
        /// <summary>
        /// Mirrors the online-conversion check box through checkBox1_CheckedChanged and is read
        /// through ConvOnLineChecked to choose the confirmation text on OK; the constructor resets
        /// it to false.
        /// </summary>
        private bool m_convOnline;

        /// <summary>
        /// Supplies every localized string, the program list, the search, the device, keyword and
        /// instruction checks, CPU type and jump used by the dialog.
        /// </summary>
        private TCEditController m_TCControl;

        // プログラム名リスト(DropDownListに渡す)
        private List<String> m_DataNames;

        // ドロップダウンメニュー選択値
        private int m_iCmbSelectIndex;

        /// <summary>
        /// One inner list per combo box entry, in the same order as the items, so
        /// m_PouIdListList[SelectedIndex] is the current program; element [0] of each inner list
        /// alone supplies the name, language type, secKey, compiled, safety flag, check mode and
        /// localLabelID used for the whole entry.
        /// </summary>
        private List<List<TCEditController.PouNameInfo>> m_PouIdListList;

        // TC抽出リストからデータをセットするための配列
        private List<TCEditController.SearchResult> m_TCDataList;

        // GridView列番号用定数
        private const int TCM_COLUMN = 3;
        /// <summary>
        /// These indices must match the order in which SetGridData adds the columns (0, 1, 2, 3);
        /// CellPainting and GridView1CellSetter also hard-code the range 0 to 3 and treat column 0
        /// as the position column.
        /// </summary>
        private const int POS_COLUMN = 0;
        private const int TCO_COLUMN = 2;
        private const int DEVLBL_COLUMN = 1;
        /// <summary>
        /// Default widths apply only to the first grid build; once m_doneInitializing is true,
        /// SetGridData carries over whatever widths the user has dragged.
        /// </summary>
        private const int TCM_COLUMN_WIDTH = 150;
        private const int POS_COLUMN_WIDTH = 140;
        private const int TCO_COLUMN_WIDTH = 158;
        private const int DEVLBL_COLUMN_WIDTH = 142;
        /// <summary>
        /// Limit for each segment of an entered label after RemoveDigit strips a prefix;
        /// IsLabelNameLength compares against it and the error message text is formatted with it.
        /// </summary>
        private const int MAX_LABELNAME_LENGTH = 256;
        /// <summary>
        /// 2^31 = 2147483648, one more than int.MaxValue; it is only formatted into the error
        /// message, while CheckArrayNo itself enforces the limit through int.TryParse.
        /// </summary>
        private const Int64 MAX_ARRAY_INDEX_NUM = 2147483648;   //2^31
        /// <summary>
        /// UpdateTCValue treats a search result of exactly MAX_ROWS + 1 = 20481 entries as the
        /// overflow signal, shows a message and removes index 20480, so at most 20480 rows are
        /// displayed.
        /// </summary>
        public const int MAX_ROWS = 20480;

        // ページスクロール行数
        private const int SCROLL_ROWS_PER_PAGE = 7;

        //全選択下フラグ
        private Boolean m_TCCellAllSelect = false;

        //初期化終了フラグ
        private bool m_doneInitializing = false;
        #endregion

        #region public variable

        /// <summary>
        /// オンラインチェック有無を取得する
        /// </summary>
        public bool ConvOnLineChecked
        {
            get
            {
                return m_convOnline;
            }
        }

        #endregion

        #region data members

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label m_LabelBoarder;
        private System.Windows.Forms.Label m_LBL_SELECTDATA;
        private System.Windows.Forms.ComboBox m_CMB_DATANAME;
        private System.Windows.Forms.Button m_OKButton;
        private System.Windows.Forms.Button m_CancelButton;
        private System.Windows.Forms.CheckBox m_CHK_CNVONLINE;
        private System.Windows.Forms.Label m_LBL_DATANAME;
        private Mileria.GXW3.Dialog.Program.TCEdit.Managed.DataGridViewForTCEdit m_DGV;
        private System.Windows.Forms.GroupBox m_GRP_INFO;
        private System.Windows.Forms.PictureBox m_PICINFO;
        private System.Windows.Forms.Label m_LBL_INFO;
        private System.Windows.Forms.Label m_LBL_DESC;

        // ツールチップ
        private ToolTip m_toolTip = new ToolTip();

        #endregion

        /// <summary>
        /// TCEditDlgクラスのコンストラクタ
        /// </summary>
        /// <param name="cont">TC一括編集コントローラー</param>
        public TCEditDlg(TCEditController cont)
        {
            // The controller is stored before InitializeComponent wires the handlers, but no data
            // is loaded until Initialize is called, so handlers that read the lists must not run
            // before that.
            m_TCControl = cont;
            InitializeComponent();

            // The online flag starts false to match the unchecked box; the next line uses
            // reflection to switch on the grid's non-public DoubleBuffered property so large row
            // counts repaint with less flicker.
            m_convOnline = false;
            // リストのダブルバッファリング有効
            typeof (DataGridView).GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(m_DGV, true, null);
        }

        /// <summary>
        /// Load時に呼ばれる実データセットメソッド
        /// </summary>
        /// <returns success>true:成功 false:失敗</returns>
        public bool Initialize()
        {
            // Stays false unless the program names were obtained, the symbol database wait
            // succeeded and the grid was filled.
            bool success = false;

            //ダイアログ共通初期処理
            Text                    = m_TCControl.GetString( GXW3StringID.IDS_TCED_DLGTITLE );
            m_LBL_SELECTDATA.Text   = m_TCControl.GetString( GXW3StringID.IDS_TCED_LBLSELECTDATA );
            m_LBL_DATANAME.Text     = m_TCControl.GetString( GXW3StringID.IDS_TCED_LBLDATANAME );
            m_CHK_CNVONLINE.Text    = m_TCControl.GetString( GXW3StringID.IDS_TCED_CHKCNVONLINE );
            m_LBL_DESC.Text         = m_TCControl.GetString( GXW3StringID.IDS_TCED_LBLDESC );
            // The two info strings are joined with a newline; m_LBL_INFO has AutoSize off and a
            // fixed 580x40 size, so both lines are laid out inside the group box.
            m_LBL_INFO.Text         = m_TCControl.GetString( GXW3StringID.IDS_TCED_LBLINFO ) + "\n"
                                    + m_TCControl.GetString( GXW3StringID.IDS_TCED_LBLINFO2 );
            m_OKButton.Text         = m_TCControl.GetString( GXW3StringID.IDS_TCED_OKBUTTON );
            m_CancelButton.Text     = m_TCControl.GetString( GXW3StringID.IDS_TCED_CANCELBUTTON );

            //ビットマップを用意しICON情報を描く
            var canvas = new Bitmap(m_PICINFO.Width, m_PICINFO.Height);
            // The icon is drawn once onto a bitmap the size of the picture box and the bitmap is
            // kept as the box's image; the Graphics object is disposed immediately after drawing.
            Graphics g = Graphics.FromImage(canvas);
            Assembly asm = Assembly.GetExecutingAssembly();
            String strIconResourceName = "Mileria.GXW3.Dialog.Program.TCEdit.Impl._Image.Explanation.ico";
            g.DrawIcon(new Icon(asm.GetManifestResourceStream(strIconResourceName)), 0, 0);
            g.Dispose();

            //Pictureboxに関連付ける
            m_PICINFO.Image = canvas;

            //プログラム名取得
            List<String> strSeekList = GetDataNames();

            //データ取得が失敗なら処理を抜ける
            if (strSeekList != null)
            {
                //プログラム名をドロップダウンメニューにセット

                // コンボボックスのアイテム追加
                foreach (String cmbItem in strSeekList)
                {
                    // Items are added in the same order as m_PouIdListList, which is what lets one
                    // SelectedIndex address the combo box, m_DataNames and m_PouIdListList
                    // together.
                    m_CMB_DATANAME.Items.Add(cmbItem);
                }

                // コンボボックスの選択項目を復元
                // SymbolPos指定がある場合、コンボボックスで指定ラダーを選択する
                String strInitialPouName    = m_TCControl.GetInitialSelectPouName( );
                // Defaults to the first entry; an empty initial name keeps 0, and a name
                // FindStringExact cannot match returns -1, which is also reset to 0. For example,
                // an initial name equal to the third item yields index 2.
                int    iCBIndex             = 0;
                if ( "" != strInitialPouName )
                {
                    iCBIndex = m_CMB_DATANAME.FindStringExact( strInitialPouName );
                    if ( iCBIndex < 0 )
                    {
                        iCBIndex = 0;
                    }
                }
                // Setting SelectedIndex in code does not raise SelectionChangeCommitted, so the
                // grid is loaded explicitly below; m_iCmbSelectIndex records the index so the
                // commit handler can tell later user choices apart from this one.
                m_CMB_DATANAME.SelectedIndex    = iCBIndex;
                m_iCmbSelectIndex               = iCBIndex;

                //シンボルデータベースの構築待合せ
                if (!WaitForSymbolDbBuild())
                    return false;

                //PGツリーからProgramNameを取得し
                //それに基づいてデータベースからデータを取得
                //データからリスト情報をセットする
                using (Progress prog = new Progress(EPROGRESSTYPE.SMPLEMSG, m_TCControl.GetString( GXW3StringID.IDS_TCED_PROGRESS_UPDATING )))
                {
                    // The Progress object stays alive for the whole search and grid fill and is
                    // disposed by the using block when the update returns.
                    UpdateTCValue();
                }
            
                // If the symbol database wait fails, the method returns false before this point
                // and m_doneInitializing is never set, so SetGridData keeps using default column
                // widths on later builds.
                success = true;
            }

            // 初期化完了フラグON
            m_doneInitializing = true;

            return success;
        }

        /// <summary>
        /// FormClosed時に呼ばれる表示データ削除メソッド
        /// </summary>
        public void DeleteDataList()
        {
            // Layout is suspended while rows and columns are cleared; the grid reference is
            // dropped afterwards, so nothing later in the dialog may use m_DGV.
            m_DGV.SuspendLayout();
            //ダイアログ終了前にイベントを解除する
            try
            {
                // Every handler wired in InitializeComponent is removed before the lists are
                // released, so events such as CellPainting, which reads m_TCDataList.Count, cannot
                // fire against nulled data; the empty catch lets the rest of the cleanup proceed
                // even if removal throws.
                m_CMB_DATANAME.SelectionChangeCommitted -=
                    new System.EventHandler(this.m_CMB_DATANAME_SelectionChangeCommitted);
                m_DGV.CellDoubleClick -= new System.Windows.Forms.DataGridViewCellEventHandler(this.m_DGV_CellDoubleClick);
                m_DGV.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.m_DGV_KeyDown);
                m_DGV.CellPainting -= new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.m_DGV_CellPainting);
                m_DGV.CellMouseClick -= new DataGridViewCellMouseEventHandler(this.m_DGV_CellMouseClick);
                m_OKButton.Click -= new System.EventHandler(this.OnActionButtonClicked);
                m_CancelButton.Click -= new System.EventHandler(this.m_CancelButton_Click);
                m_CHK_CNVONLINE.CheckedChanged -= new System.EventHandler(this.checkBox1_CheckedChanged);
                this.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
                m_DGV.CellEndEdit -= new DataGridViewCellEventHandler(this.m_DGV_CellEndEdit);
            }
            catch
            {
            }

            //リストの削除
            if (m_DGV != null)
            {
                m_DGV.Rows.Clear();
                m_DGV.Columns.Clear();
                m_DGV = null;
            }
            if (m_TCDataList != null)
            {
                // Each SearchResult's references are cleared before the list is emptied and
                // released.
                for (int i=0; i < m_TCDataList.Count; ++i)
                {
                    m_TCDataList[i].step            = null;
                    m_TCDataList[i].Pos             = null;
                    m_TCDataList[i].Inst            = null;
                    m_TCDataList[i].Arg1            = null;
                    m_TCDataList[i].Arg2            = null;
                }
                m_TCDataList.RemoveRange(0, m_TCDataList.Count);
                m_TCDataList = null;
            }

            // Each inner list is emptied before the outer list is emptied and released, the same
            // pattern GetDataNames uses before a reload.
            if (m_PouIdListList != null)
            {
                for (int i = 0; i < m_PouIdListList.Count; ++i)
                {
                    m_PouIdListList[i].RemoveRange(0, m_PouIdListList[i].Count);
                }
                m_PouIdListList.RemoveRange(0, m_PouIdListList.Count);
                m_PouIdListList = null;
            }

            if (m_DataNames != null)
            {
                m_DataNames.Clear();
                m_DataNames = null;
            }
            
            // The tool tip is disposed and nulled, so UpdateTCValue, which sets a tool tip, must
            // not run after this call.
            m_toolTip.Dispose();
            m_toolTip = null;
        }

        /// <summary>
        /// Cancelボタンイベント処理
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void m_CancelButton_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it; the button's own DialogResult is
            // also Cancel, so either route gives the same result.
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// CheckBoxのOnline一括変換イベント処理
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            // Kept in step with the box, including when SetGridData unchecks it programmatically.
            m_convOnline = m_CHK_CNVONLINE.Checked;
        }

        /// <summary>
        /// Load時に呼ばれるイベント処理
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void TCEditDlg_Load(object sender, EventArgs e)
        {
            // 何も実装をしない
        }

        /// <summary>
        /// キー押下イベント処理
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void OnKeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so the form sees keys before the focused control. Escape cancels
            // and closes; Alt+D moves focus to the program combo box. Marking the key handled
            // stops the focused control from also acting on it.
            Keys key = e.KeyData;
            switch (key)
            {
                //ウインドウ閉じる
                case Keys.Escape:
                    e.Handled = true;
                    DialogResult = DialogResult.Cancel;
                    Close();
                    break;

                case Keys.Alt | Keys.D:
                    m_CMB_DATANAME.Focus();
                    e.Handled = true;
                    break;

                default:
                    break;
            }

            return;
        }

        /// <summary>
        /// プログラム名のドロップダウンメニュー選択変更時に呼ばれるイベント処理
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        /// <remarks>
        /// カーソル移動時はうごかないように設定
        /// </remarks>
        private void m_CMB_DATANAME_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Runs only for selection changes the user commits. Re-searching only when the index
            // differs avoids reloading when the same program is picked again; the stored index is
            // updated after the reload so it always matches the displayed grid.
            int iSelectIndex = m_CMB_DATANAME.SelectedIndex;

            if (m_iCmbSelectIndex != iSelectIndex)
            {
                using (Progress prog = new Progress(EPROGRESSTYPE.SMPLEMSG, m_TCControl.GetString( GXW3StringID.IDS_TCED_PROGRESS_UPDATING )))
                {
                    UpdateTCValue();
                }
                m_iCmbSelectIndex = iSelectIndex;
            }

            // 初期化完了後のみフォーカスを移す
            if (true == m_doneInitializing)
            {
                // Focus returns to the combo box after the progress display, but only once
                // Initialize has finished.
                m_CMB_DATANAME.Focus();
            }
        }

        /// <summary>
        /// プログラム名リストを取得する
        /// </summary>
        /// <returns>プログラム名リスト</returns>
        private List<String> GetDataNames()
        {
            //前回のリストが存在していたら事前にクリアしとく
            if (m_PouIdListList != null)
            {
                // The old inner lists and the outer list are emptied and released before the
                // controller supplies a new one through the out parameter.
                for (int i = 0; i < m_PouIdListList.Count; ++i)
                {
                    m_PouIdListList[i].RemoveRange(0, m_PouIdListList[i].Count);
                }
                m_PouIdListList.RemoveRange(0, m_PouIdListList.Count);
                m_PouIdListList = null;
            }

            // The controller assigns a fresh list of program entries to m_PouIdListList through
            // the out parameter.
            m_TCControl.GetLdBodyIdList(out m_PouIdListList);

            if (m_DataNames == null)
            {
                m_DataNames = new List<String>();
            }
            // The same m_DataNames instance is reused and cleared, and that instance is returned,
            // so the caller iterates the field itself.
            m_DataNames.Clear();

            // 各プログラムの先頭要素の名称をリストに追加
            foreach (List<TCEditController.PouNameInfo> pouInfoList in m_PouIdListList)
            {
                // Reads element [0] of each entry, so each inner list must contain at least one
                // element; that element's pouName labels the whole entry in the combo box.
                TCEditController.PouNameInfo headInfo = pouInfoList[0];
                m_DataNames.Add(headInfo.pouName);
            }

            return m_DataNames;
        }

        /// <summary>
        /// プログラム名のドロップダウンメニューが何かしら更新された時に呼ばれるメソッド
        /// </summary>
        private void UpdateTCValue()
        {
            //TCリストが存在していたら事前にクリアしとく
            if (m_TCDataList != null)
            {
                // The previous result list is released; every path below assigns a new non-null
                // list before SetGridData reads its Count.
                m_TCDataList.Clear();
                m_TCDataList = null;
            }
          
            //データベースよりデータを取得
            int iSelectIndex = m_CMB_DATANAME.SelectedIndex;
            // The language type of the first element is used for the search over all bodies of the
            // entry.
            POU_LANG_TYPE pouType = m_PouIdListList[iSelectIndex][0].pouLangType;
            // When the first element's secKey is true, no search is run and an empty list is
            // shown, which leaves the grid empty and disables OK and the online check box in
            // SetGridData.
            if( m_PouIdListList[iSelectIndex][0].secKey == false )
            {
                // Builds one (ldID, localLabelID, pouID) tuple per element, skipping any element
                // where any of the three ids is 0. For example, elements (5,7,9) and (0,7,9)
                // produce one tuple.
                List<Tuple<ulong,ulong,ulong>> bodyIds  = new List<Tuple<ulong,ulong,ulong>>();
                foreach (TCEditController.PouNameInfo nameInfo in m_PouIdListList[iSelectIndex])
                {
                    if( nameInfo.ldID != 0 && nameInfo.localLabelID != 0 && nameInfo.pouID != 0 )
                    {
                        bodyIds.Add( new Tuple<ulong,ulong,ulong>( nameInfo.ldID, nameInfo.localLabelID, nameInfo.pouID ) );
                    }
                }
                // SearchAll receives the pin name "OUT" and an empty regular expression string.
                string strPinName   = "OUT";
                string strPinRegExp = "";
                // ロジックとは別スレッド起動にした関係で、取得はリターンコードで。
                // （リターンコードに処理失敗を含める）
                if(0 < bodyIds.Count)
                {
                    // SearchAll assigns m_TCDataList through the out parameter; an entry with no
                    // usable id triples gets an empty list without calling the search.
                    m_TCControl.SearchAll(out m_TCDataList, strPinName, strPinRegExp, bodyIds, pouType);
                }
                else
                {
                    m_TCDataList = new List<TCEditController.SearchResult>();
                }
                // Only a count of exactly 20481 (MAX_ROWS + 1) triggers the message;
                // RemoveAt(MAX_ROWS) drops the element at index 20480, leaving 20480 rows.
                if (20481 == m_TCDataList.Count)
                {
                    MessageBox.Show( m_TCControl.GetString( GXW3StringID.IDS_TCED_MESSAGE_SEARCHERROR ),
                                     m_TCControl.GetString( GXW3StringID.IDS_COMMON_APPNAME ), 
                                     MessageBoxButtons.OK, 
                                     MessageBoxIcon.Asterisk, 
                                     MessageBoxDefaultButton.Button1 );
                    m_TCDataList.RemoveAt(MAX_ROWS);
                }
            }
            else
            {
                // Both branches leave m_TCDataList non-null, so the grid build, painting and OK
                // checks can read it.
                m_TCDataList = new List<TCEditController.SearchResult>();
            }
            //GridViewCreate
            SetGridData(m_TCDataList);

            //SetTooltipTexts
            m_toolTip.SetToolTip( m_CMB_DATANAME, m_DataNames[ iSelectIndex ] );
        }
        /// <summary>
        /// TC抽出リストがダブルクリック時、該当箇所へジャンプするメソッド
        /// </summary>
        /// <param name="y">GridViewの行位置(int)</param>
        private void OnDblClickTCRow(int y)
        {
            // ジャンプ処理
            try
            {
                // y is used directly as an index into m_TCDataList, which relies on grid rows
                // staying in list order; any exception from a bad index or from Jump is swallowed
                // and nothing happens.
                String strPos = this.m_TCDataList[y].Pos;
                this.m_TCControl.Jump(strPos);
            }
            catch
            {
                // 何も処理をしない
            }
        }

        /// <summary>
        /// 「OK」ボタンが押された時に呼ばれるイベント処理
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void OnActionButtonClicked(object sender, EventArgs e)
        {
            // 変更メッセージボックスのリターン用判定
            bool bMsgBoxCheck = false;

            //一括変換変更の有無をチェックしメッセージ表示内容を変える
            string msg = "";
            // Replacement is considered only when a result list exists and at least one editable
            // row has input; CheckTCModifiedValueExists shows its own message when there is none.
            if (m_TCDataList != null && CheckTCModifiedValueExists())
            {
                // If any ladder of the selected program is read-only, a message is shown and
                // bMsgBoxCheck stays false, so the dialog remains open without replacing.
                if( IsCurrentDatanameReadOnly() )
                {
                    MessageBox.Show( m_TCControl.GetString( GXW3StringID.IDS_TCED_MESSAGE_READONLY ),
                                     m_TCControl.GetString( GXW3StringID.IDS_COMMON_APPNAME ), 
                                     MessageBoxButtons.OK, 
                                     MessageBoxIcon.Asterisk, 
                                     MessageBoxDefaultButton.Button1 );
                    bMsgBoxCheck = false;
                }
                else
                {
                    //OKボタン押した場合
                    if (!ConvOnLineChecked)
                    {
                        // The confirmation text depends on whether the online conversion box is
                        // checked.
                        msg = m_TCControl.GetString( GXW3StringID.IDS_TCED_MESSAGE_CHG_TCNAME );
                    }
                    else
                    {
                        msg = m_TCControl.GetString( GXW3StringID.IDS_TCED_MESSAGE_CHG_TCNAME_ONLINE );
                    }
                    
                    // The box defaults to Button2 (No), so pressing Enter on it declines the
                    // replacement.
                    DialogResult resDialog = DialogResult.Yes;
                    resDialog = MessageBox.Show(msg,
                                                m_TCControl.GetString( GXW3StringID.IDS_COMMON_APPNAME ),
                                                MessageBoxButtons.YesNo,
                                                MessageBoxIcon.Exclamation,
                                                MessageBoxDefaultButton.Button2);
                    if(resDialog == DialogResult.No)
                    {
                        bMsgBoxCheck = false;
                    }
                    else
                    {
                        // The checker returns true when it found an error and has already shown a
                        // message; only a clean check leads to the replacement, whose result
                        // decides whether the dialog closes.
                        if (!CheckModifiedTCValueByExternalChecker())
                        {
                            using (Progress prog = new Progress(EPROGRESSTYPE.SMPLEMSG, m_TCControl.GetString( GXW3StringID.IDS_TCED_PROGRESS_REPLACING )))
                            {
                                bMsgBoxCheck = DoReplaceTCValue();
                            }
                        }
                    }
                }
            }
            // The OK button's own DialogResult is applied before this handler runs; assigning None
            // here overrides it and keeps the dialog open after a refusal, a check error or a
            // failed replacement.
            DialogResult = bMsgBoxCheck ? DialogResult.OK : DialogResult.None;
        }

        /// <summary>
        /// 「OK」ボタンが押された時
        /// 変更候補の中に変更値がセットされているものが１つ以上あるか否か調査する
        /// </summary>
        /// <returns bModify>true:変更用リストに変更値がセットされている行がある false:１つも無い</returns>
        private bool CheckTCModifiedValueExists()
        {
            // Grid rows are created one per m_TCDataList entry, so iRow walks the grid in parallel
            // with the list. Read-only rows hold an error text, so they are excluded by the
            // ReadOnly test rather than by being empty.
            int iRow = 0;
            int iModifyCnt = 0;
            foreach (TCEditController.SearchResult TCData in m_TCDataList)
            {
                string modTCStr = m_DGV.Rows[iRow].Cells[TCM_COLUMN].Value.ToString();
                if (!m_DGV.Rows[iRow].Cells[TCM_COLUMN].ReadOnly && String.Empty != modTCStr)
                {
                   //GridView上での入力有でチェック
                   ++iModifyCnt;
                }
                ++iRow;
            }
            // With no counted rows the user is told nothing was entered, and false keeps the OK
            // handler from going further.
            if (0 >= iModifyCnt)
            {
                MessageBox.Show( m_TCControl.GetString( GXW3StringID.IDS_TCED_MESSAGE_TCVALUE_NOT_MODIFIED ),
                                m_TCControl.GetString( GXW3StringID.IDS_COMMON_APPNAME ), 
                                MessageBoxButtons.OK, 
                                MessageBoxIcon.Asterisk, 
                                MessageBoxDefaultButton.Button1 );
                // 変更候補無し
                return false;
            }

            // 変更候補あり
            return true;
        }
        /// <summary>
        /// 変更処理中の外部チェックに対して入力された変更候補をチェックする
        /// </summary>
        /// <returns bError>true:エラーあり false:エラーなし</returns>
        private bool CheckModifiedTCValueByExternalChecker()
        {
            // Returns true as soon as one row fails: the matching message is shown and the loop
            // breaks, so later rows are not checked.
            bool bError             = false;
            int iSel                = m_CMB_DATANAME.SelectedIndex;
            EntityAdapterFactory factory = new EntityAdapterFactory();
            // The label database is built from the header id of the first element's localLabelID,
            // and the translator uses it to turn entered text into a Variable.
            EntityLabelDatabase entLabelDB = new EntityLabelDatabase(factory.GetHeaderId(m_PouIdListList[iSel][0].localLabelID), factory, "Project");
            UserStringToVariableTranslator stringTranslator             = 
                 new UserStringToVariableTranslator(entLabelDB);
            
            // The safety flag and CPU type feed both the device range check and the instruction
            // check for every row.
            bool bSafetyFlug        = this.m_PouIdListList[iSel][0].bSafetyFlag;
            int iCpuType            = m_TCControl.GetCpuType();
            
            for(int ii = 0; ii < this.m_DGV.Rows.Count; ++ii)
            {
                bool bReadOnly              = this.m_DGV.Rows[ii].Cells[TCM_COLUMN].ReadOnly;
                string modTCStr             = this.m_DGV.Rows[ii].Cells[TCM_COLUMN].Value.ToString();
                // Inst and Arg1 are the row's original instruction and first operand; they are
                // used to build the check code below.
                string hijoTCStr            = this.m_TCDataList[ii].Inst;
                string hijoTCItemStr        = this.m_TCDataList[ii].Arg1;

                if (!bReadOnly && String.Empty != modTCStr)
                {
                    // Only the local copy is trimmed; the cell keeps the raw text, and
                    // ReplaceDirect trims it again. Checks run in this order: segment length,
                    // translation plus subscript range, device range or keyword, then the whole
                    // instruction.
                    modTCStr = modTCStr.Trim();

                    //label length
                    if (!IsLabelNameLength(modTCStr))
                    {
                        //長さエラー表示
                        MessageBox.Show(
                            String.Format(m_TCControl.GetString(GXW3StringID.IDS_TCED_MESSAGE_TCVS_LENGTH), MAX_LABELNAME_LENGTH, MAX_ARRAY_INDEX_NUM),
                            m_TCControl.GetString( GXW3StringID.IDS_COMMON_APPNAME ),
                            MessageBoxButtons.OK, 
                            MessageBoxIcon.Asterisk, 
                            MessageBoxDefaultButton.Button1 );
                        bError = true;
                        break;
                    }

                    // A null result means the entered text could not be translated into a
                    // variable.
                    Variable intermediateV      = stringTranslator.Translate(modTCStr);

                    // 中間言語変換に失敗した場合はabort
                    // 配列番号チェック
                    if (intermediateV == null || !CheckArrayNo(modTCStr))
                    {
                        // The same length message, formatted with both limits, is shown for
                        // translation failures, subscript overflow, keyword failures and
                        // instruction failures.
                        MessageBox.Show(
                            String.Format(m_TCControl.GetString(GXW3StringID.IDS_TCED_MESSAGE_TCVS_LENGTH), MAX_LABELNAME_LENGTH, MAX_ARRAY_INDEX_NUM),
                            m_TCControl.GetString( GXW3StringID.IDS_COMMON_APPNAME ),
                            MessageBoxButtons.OK, 
                            MessageBoxIcon.Asterisk, 
                            MessageBoxDefaultButton.Button1 );
                        bError = true;
                        break;
                    }

                    //変更欄（変更後）のデータに対してチェッカーを呼ぶ
                    string strArg1      = "";
                    // A device, a block variable or a modified variable built on one is converted
                    // by the controller into a check string, range-checked for the CPU and safety
                    // flag, and that converted string becomes the new operand in the check code.
                    if( IsDeviceforCheck(intermediateV) )
                    {
                        // 変数型
                        modTCStr   = m_TCControl.VariableToDeviceCheckString(intermediateV, entLabelDB);

                        if(false == m_TCControl.IsDeviceInRange(modTCStr, iCpuType, bSafetyFlug))
                        {
                            MessageBox.Show(m_TCControl.GetString( GXW3StringID.IDS_TCED_MESSAGE_TCVALUE_RANGE_OVER ),
                                            m_TCControl.GetString( GXW3StringID.IDS_COMMON_APPNAME ), 
                                            MessageBoxButtons.OK, 
                                            MessageBoxIcon.Asterisk, 
                                            MessageBoxDefaultButton.Button1 );
                            bError = true;
                            break;
                        }
                        strArg1 = modTCStr;
                    }
                    else
                    {
                        // For non-device input the head segment before the first '.' is taken and
                        // cut at its first '[', then checked as a keyword. For example, "ABC[2].X"
                        // gives "ABC[2]" and then "ABC". After the checks, the non-device text is
                        // prefixed with a single quote for the check code.
                        String[] subVarNames    = modTCStr.Split('.');
                        if (null != subVarNames && 0 < subVarNames.Length)
                        {
                            String strHeadVar   = subVarNames[0];
                            int iSubscriptIndex = strHeadVar.IndexOf('[');
                            if (-1 != iSubscriptIndex )
                            {
                                // '[' を検出した場合、'['より前をキーワード名として取得する
                                strHeadVar = strHeadVar.Substring(0, iSubscriptIndex);
                            }

                            if(false == m_TCControl.CheckKeyWord(strHeadVar, iCpuType))
                            {
                                MessageBox.Show(
                                     String.Format(m_TCControl.GetString(GXW3StringID.IDS_TCED_MESSAGE_TCVS_LENGTH), MAX_LABELNAME_LENGTH, MAX_ARRAY_INDEX_NUM),
                                     m_TCControl.GetString( GXW3StringID.IDS_COMMON_APPNAME ),
                                     MessageBoxButtons.OK, 
                                     MessageBoxIcon.Asterisk, 
                                     MessageBoxDefaultButton.Button1 );
                                bError = true;
                                break;
                            }
                        }
                        if (bError)
                        {
                            break;
                        }

                        // 変数型以外（リテラル等）
                        strArg1 = "\'" + modTCStr; 
                    }

                    // The row's original Arg1 is translated too; a device keeps its text, anything
                    // else gets a single-quote prefix.
                    Variable hijoVItem      = stringTranslator.Translate(hijoTCItemStr);

                    string strArg2          = "";
                    if (IsDeviceforCheck(hijoVItem))
                    {
                        strArg2				= hijoTCItemStr;
                    }
                    else
                    {
                        strArg2				= "\'" + hijoTCItemStr;
                    }

                    // The check code is instruction, original operand, new operand, separated by
                    // spaces. For example, Inst "I", an original Arg1 "D1" that translates to a
                    // device and a non-device input "5" give "I D1 '5".
                    string strChkCode       = hijoTCStr + " " + strArg2 + " " + strArg1;

                    // The check function mode, like the safety flag, comes from the first element
                    // of the selected entry.
                    if (false == m_TCControl.InstructionCheck(
                        strChkCode, 
                        iCpuType, 
                        bSafetyFlug, 
                        this.m_PouIdListList[iSel][0].iCheckFunctionMode))
                    {
                        MessageBox.Show(
                             String.Format(m_TCControl.GetString(GXW3StringID.IDS_TCED_MESSAGE_TCVS_LENGTH), MAX_LABELNAME_LENGTH, MAX_ARRAY_INDEX_NUM),
                             m_TCControl.GetString( GXW3StringID.IDS_COMMON_APPNAME ),
                             MessageBoxButtons.OK, 
                             MessageBoxIcon.Asterisk, 
                             MessageBoxDefaultButton.Button1 );
                        bError = true;
                        break;
                    }
                }
            }

            // Runs after the loop on every exit, including the early breaks.
            m_TCControl.VariableToStringInstanceDelete();

            return bError;
        }

        /// <summary>
        /// 変更文字列に配列番号としてintの範囲を超える値があるか否かをチェック
        /// </summary>
        /// <param name="modTCStr">変更文字列</param>
        /// <returns bode>true:配列番号として無効値なし false:配列番号として無効値あり</returns>
        private bool CheckArrayNo(String modTCStr )
        {
            // Splits the text on '.', and in each segment takes the part between the first '[' and
            // the last ']' with the brackets removed, then checks each comma-separated subscript.
            // A subscript that parses as Int64 but not as int fails, for example "A[2147483648]";
            // text that is not a number, such as "A[i]", passes.
            bool bOK                    = true;

            // 入力文字列を.で分割し、配列分繰り返す
            string[] strSplitWord       = modTCStr.Split('.');
            for (int ii = 0; ii < strSplitWord.Length; ++ii)
            {
                // []で囲まれた配列番号を取得し[]を取り除く
                int iStartPos           = strSplitWord[ii].IndexOf("[");
                int iStopPos            = strSplitWord[ii].LastIndexOf("]");
                if (-1 != iStartPos && -1 != iStopPos)
                {
                    String strSubWord   = strSplitWord[ii].Substring(iStartPos, iStopPos - iStartPos + 1).Replace("[", string.Empty).Replace("]", string.Empty);

                    if (-1 == strSubWord.IndexOf(','))
                    {
                        Int64 sLongVal;
                        if (Int64.TryParse(strSubWord, out sLongVal))
                        {
                            // Int64で変換できてもintでオーバーフローしている数値は変換に失敗する（falseになる）ためうまくいったかを調べる
                            int sVal;
                            // Int64.TryParse succeeding while int.TryParse fails means the value
                            // lies outside the int range, so the method returns false at once.
                            bOK = int.TryParse(strSubWord, out sVal);
                            if (!bOK)
                            {
                                return bOK;
                            }
                        }
                        else
                        {
                            bOK = true;
                        }
                    }
                    else
                    {
                        // 多次元配列の添字の場合 [1,2] など
                        string[] subScriptArray = strSubWord.Split(',');
                        // Multi-dimensional subscripts such as "[1,2]" are checked one by one; the
                        // first value outside the int range returns false.
                        for (int jj = 0; jj < subScriptArray.Length; ++jj)
                        {
                            Int64 sLongVal;
                            if (Int64.TryParse(subScriptArray[jj], out sLongVal))
                            {
                                int sVal;
                                bOK = int.TryParse(subScriptArray[jj], out sVal);
                                if (!bOK)
                                {
                                    return bOK;
                                }
                            }
                            else
                            {
                                bOK = true;
                            }
                        }
                    }

                    if (!bOK)
                    {
                        return bOK;
                    }
                }
            }

            return bOK;
        }

        /// <summary>
        /// 選択中のプログラムに読出し専用のラダーが含まれるか否かをチェックする
        /// </summary>
        /// <returns>true:読出し専用のラダーがある false:無い</returns>
        private bool IsCurrentDatanameReadOnly( )
        {
            // Every element with a nonzero ldID is looked up and its mode tested; one body in
            // either read-only mode makes the result true, and elements with ldID 0 are skipped.
            bool bReadOnly  = false;
            // The provider is disposed once all bodies have been checked.
            using (EntityProvider provider = new EntityProvider())
            {
                for (int ii = 0; ii < m_PouIdListList[m_CMB_DATANAME.SelectedIndex].Count; ++ii)
                {
                    ulong ldId              = m_PouIdListList[m_CMB_DATANAME.SelectedIndex][ii].ldID;
                    if (0 == ldId)
                    {
                        continue;
                    }
                    LD_MODE_TYPE ldMode     = ((provider.FindElement(ldId)) as ILdBody).Mode;
                    if(ldMode == LD_MODE_TYPE.LD_READONLYMODE || ldMode == LD_MODE_TYPE.LD_READONLYMODE_FOR_SYSTEM)
                    {
                        bReadOnly           = true;
                    }
                }
            }
            return bReadOnly;
        }
        /// <summary>
        /// 表の中身が変更用リストに変更値が入力されている時に変更を実行する
        /// </summary>
        /// <returns true:変更</returns>
        /// <returns false:Abort変更せず終了</returns>
        private bool DoReplaceTCValue()
        {
            // Returns the result of the last range processed; it stays false when no row had
            // input, because then no range is built.
            bool success = false;

            //一括変換
            List<TCDataList2LdBodyId> repTgList = new List<TCDataList2LdBodyId>();
            List<FirstLastIndexPair> rangeList = new List<FirstLastIndexPair>();
            // Collects editable rows with input in grid order, pairing each with its ladder body
            // id, its grid row index and its search result.
            for (int ii = 0; ii < m_DGV.Rows.Count; ++ii)
            {
                bool bReadOnly = m_DGV.Rows[ii].Cells[TCM_COLUMN].ReadOnly;
                string modTCStr = m_DGV.Rows[ii].Cells[TCM_COLUMN].Value.ToString();

                // 編集不可の行と未入力の行を除いてデータを抜き出す
                // 抜き取ったデータをもとにリプレース実施
                if (!bReadOnly && String.Empty != modTCStr)
                {
                    ulong ulLdBodyId        = m_TCDataList[ii].step.LdBodyId;
                    repTgList.Add(new TCDataList2LdBodyId(ulLdBodyId, ii, m_TCDataList[ii]));
                }
            }

            // Groups consecutive collected entries that share a body id into inclusive index
            // ranges over repTgList, not over grid rows. For example, body ids [A, A, B, A] give
            // ranges (0,1), (2,2) and (3,3).
            if (0 != repTgList.Count)
            {
                if (1 == repTgList.Count)
                {
                    rangeList.Add(new FirstLastIndexPair(0, 0 ));
                }
                else
                {
                    rangeList.Add(new FirstLastIndexPair( (int)0, (int)0 ));
                    for (int ii = 1; ii < repTgList.Count; ++ii)
                    {
                        // ラダー番号が変動しているデータ箇所を分割する
                        if (repTgList[ii - 1].m_ulLdBodyId != repTgList[ii].m_ulLdBodyId)
                        {
                            // 分割前の範囲の終点
                            rangeList[rangeList.Count - 1].m_iLast  = ii - 1;

                            // 分割後の範囲の始点
                            rangeList.Add(new FirstLastIndexPair(ii, ii));
                        }
                    }
                    // Closes the last open range at the final collected index.
                    rangeList[rangeList.Count - 1].m_iLast          = repTgList.Count - 1;
                }
            }

            // 一つのラダー単位と考えて置換対象を出す
            foreach (FirstLastIndexPair pair in rangeList)
            {
                // Stops at the first range that fails; ranges processed before it keep their
                // replacements.
                success = DoReplaceTCValueSub(repTgList, pair);
                if (!success)
                {
                    // 処理失敗
                    break;
                }
            }

            // Search result references are cleared and both lists are released before returning.
            if (repTgList != null)
            {
                for (int ii = 0; ii < repTgList.Count; ++ii)
                {
                    repTgList[ii].m_SearchResult = null;
                }
                repTgList.RemoveRange(0, repTgList.Count);
                repTgList = null;
            }

            if (rangeList != null)
            {
                rangeList.Clear();
                rangeList = null;
            }

            return success;
        }

        /// <summary>
        /// リプレース用データをもとに、引数で指定された範囲の一括変換を行う
        /// </summary>
        /// <param name="repTgList">抽出リストのクラス</param>
        /// <param name="range">対象範囲</param>
        private bool DoReplaceTCValueSub(List<TCDataList2LdBodyId> repTgList, FirstLastIndexPair range )
        {
            bool success = false;
            
            using (EntityProvider provider = new EntityProvider())
            {
                // ラダー単位では最初に見つかったpos要素は不変
                ulong ulLdBodyId                                = repTgList[range.m_iFirst].m_ulLdBodyId;
                // One ladder body is looked up per range, since every entry in the range shares
                // the first entry's body id.
                ILdBody ldBody                                  = (provider.FindElement(ulLdBodyId)) as ILdBody;

                // The range is translated from repTgList indices to grid row indices; grid rows
                // between them may include read-only or empty rows, which the middle loop below
                // filters out again.
                int iFirstGridIndex                             = repTgList[range.m_iFirst].m_iGridRow;
                int iLastGridIndex                              = repTgList[range.m_iLast].m_iGridRow;

                // The search engine is resolved from the element id of the range's first search
                // result and reused for every row in the range.
                ulong ulResult4ElementID                        = repTgList[range.m_iFirst ].m_SearchResult.S4eid;

                // SymbolDB参照用に生成したIndexableインターフェース
                IIndexable iFindedElement                       = FindIndexable(ulResult4ElementID);
                // Returning here happens before the event transaction is begun, so no transaction
                // is left open.
                if (null == iFindedElement)
                {
                    // この場合、プログラムにおかしいところがあるのでAbort
                    // ユーザーダイアログは変更済みのものが存在しない時に呼ばれるので
                    // データ取得時のタイムラグで消された場合のみ有り得る
                    // ProjectViewの操作を介さないケースなので、現認不可
                    return success;
                }

                // Iindexableからエンジンを取得する
                IStringSearchEngine searchEngine                = GetSearchEngine(iFindedElement);
                if(null == searchEngine )
                {
                    // この場合、プログラムにおかしいところがあるのでAbort
                    // ユーザーダイアログは変更済みのものが存在しない時に呼ばれるので
                    // EntityからSymbolを検索できない場合のみ有り得る
                    // 参照しているファイル関連の操作を介さないケースなので、現認不可
                    return success;
                }

                // 置き換え開始
                ldBody.GetLadderStorage().BeginEventTransaction();

                // Replace ゆえSearchはfalseだが引数要
                IResultRecord resultR                           = new SearchResultRecord();

                // bisOpen is passed by reference through every ReplaceDirect call for one range;
                // the first and last flags mark the first and final call, and a single-row range
                // passes both as true.
                bool bisOpen                                    = false;
                if (iFirstGridIndex == iLastGridIndex)
                {
                    // 行が１つの時
                    String modTCStr                             = m_DGV.Rows[iFirstGridIndex].Cells[TCM_COLUMN].Value.ToString();
                    success                                     = ReplaceDirect(iFirstGridIndex, modTCStr, true, true, searchEngine, resultR, ref bisOpen);
                }
                else
                {
                    // 行が複数になるとき
                    String modTCStr                             = m_DGV.Rows[iFirstGridIndex].Cells[TCM_COLUMN].Value.ToString();

                    // Firstだけは特殊操作
                    success                                     = ReplaceDirect(iFirstGridIndex, modTCStr, true, false, searchEngine, resultR, ref bisOpen);
                    // The middle rows are replaced only if the first row succeeded, and any
                    // failure stops the loop.
                    if (success)
                    {
                        // FirstとLastの間は同じ操作
                        for (int ii = iFirstGridIndex + 1; ii < iLastGridIndex; ++ii)
                        {
                            bool bReadOnly                      = m_DGV.Rows[ii].Cells[TCM_COLUMN].ReadOnly;
                            modTCStr                            = m_DGV.Rows[ii].Cells[TCM_COLUMN].Value.ToString();

                            if (!bReadOnly && String.Empty != modTCStr)
                            {
                                success                         = ReplaceDirect(ii, modTCStr, false, false, searchEngine, resultR, ref bisOpen);
                                if (!success)
                                {
                                    // 置換に失敗したらそこで終了
                                    break;
                                }
                            }
                        }
                        // The last row is attempted only when every earlier call in the range
                        // succeeded.
                        if (success)
                        {
                            // Lastは特殊操作
                            modTCStr                            = m_DGV.Rows[iLastGridIndex].Cells[TCM_COLUMN].Value.ToString();
                            success                             = ReplaceDirect(iLastGridIndex, modTCStr, false, true, searchEngine, resultR, ref bisOpen);
                        }
                    }
                }

                // On failure the record's ErrorDescription from the failing call is appended to
                // the message. Either way the transaction is ended afterwards and the body is
                // marked not compiled, gets a new modified date and is flagged unsaved.
                if (!success)
                {
                    // 置き換え実施エラーを表示する
                    MessageBox.Show(m_TCControl.GetString(GXW3StringID.IDS_TCED_MESSAGE_REPLACEERROR) + '\n' + resultR.ErrorDescription,
                                    m_TCControl.GetString( GXW3StringID.IDS_COMMON_APPNAME ),
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Asterisk,
                                    MessageBoxDefaultButton.Button1 );
                }

                // 置き換え実施
                ldBody.GetLadderStorage().EndEventTransaction();

                // フラグ立てて終了
                ldBody.CompiledFlag         = false;
                ldBody.UpdateModifiedDate();
                ldBody.UnsavedStateFlag     = true;

                return success;
            }
        }


        /// <summary>
        /// 一括置き換えを行う
        /// </summary>
        /// <param name="ii">GridViewのインデックス</param>
        /// <param name="modTCStr">入力された置換後の文字列</param>
        /// <param name="first">bool 変数　ラダー群の最初か否か</param>
        /// <param name="last">bool 変数　ラダー群の最後か否か</param>
        /// <param name="iSearchEngine">検索エンジン</param>
        /// <param name="result">検索結果保存用の変数</param>
        /// <param name="bisOpen">置換処理のオープン状態</param>
        /// <returns>true 置換実施結果 OK</returns>
        /// <returns>false　置換実施結果 NG</returns>
        private bool ReplaceDirect(int ii, string modTCStr, bool first, bool last, IStringSearchEngine iSearchEngine, IResultRecord result, ref bool bisOpen)
        {

            // エラー情報をクリア
            result.ErrorDescription = string.Empty;


            // リプレース元の引数リストを作成
            List<string> hitArgs = result.HitArgs;
            // The row's original Arg1 and Arg2 are appended to the record's hit argument list
            // before the call.
            hitArgs.Add(m_TCDataList[ii].Arg1);
            hitArgs.Add(m_TCDataList[ii].Arg2);

            // リプレース情報を保存
            result.RawReplaceWith     = string.Empty;                    // リテラル置き換え
            result.RawSearchFor       = string.Empty;                    // リテラルサーチ
            // RecordType is set to 0 before every call; a non-zero value after BlockReplace is how
            // this method detects failure.
            result.RecordType         = 0;                               // 正常(エラーが発生した場合は0以外が設定される)
            // SearchFor and ReplaceWith are both the original instruction, so the instruction
            // itself is kept and only the operand changes through lsOpStr.
            result.ReplaceWith        = m_TCDataList[ii].Inst;           // 置き換え
            result.SearchFor          = m_TCDataList[ii].Inst;           // サーチ文字列
            result.SearchForElementId = m_TCDataList[ii].S4eid;          //elementID
            result.SymbolPosition     = m_TCDataList[ii].Pos;            //選択シンボル
            // Target is "Inst Arg1 Arg2" separated by single spaces.
            result.Target             = string.Format("{0} {1} {2}",
                                                      m_TCDataList[ii].Inst,
                                                      m_TCDataList[ii].Arg1,
                                                      m_TCDataList[ii].Arg2);

            // チェックコード文字列
            List<string> stOp3Str = new List<string>();
            // stOp3Str holds the original operands and lsOpStr the replacement operands: the first
            // operand is kept and the second is the trimmed input. For example, Arg1 "A", Arg2 "B"
            // and input " C " give ["A","B"] and ["A","C"].
            stOp3Str.Add(m_TCDataList[ii].Arg1);
            stOp3Str.Add(m_TCDataList[ii].Arg2);

            List<string> lsOpStr = new List<string>();
            lsOpStr.Add(m_TCDataList[ii].Arg1);  //　ST置き換え
            modTCStr = modTCStr.Trim();
            lsOpStr.Add(modTCStr);               //　入力値

            // SearchTypeは通常検索

            string SearchType = string.Empty;

            // Replace処理

            iSearchEngine.BlockReplace(ref result, stOp3Str, lsOpStr, SearchType, first, last, ref bisOpen);

            // A non-zero RecordType from the engine makes the call fail, which stops the rest of
            // the range in DoReplaceTCValueSub.
            if (result.RecordType != 0)
            {
                return false;
            }

            return true;
        }
        #region searchengine関連のメソッド

        /// <summary>
        /// エレメントIDからIndexable型のエレメントを取得する。
        /// </summary>
        /// <param name="ElementId">検索するノードのエレメントID</param>
        /// <returns>検索結果、見つからなかった場合はnull</returns>
        private IIndexable FindIndexable( ulong ElementId )
        {
            // The provider is disposed after the lookup; the result is null when the element is
            // not found or is not IIndexable.
            using (EntityProvider provider = new EntityProvider())
            {
                return provider.FindElement(ElementId) as IIndexable;
            }
        }

        /// <summary>
        /// ProjectDataから検索エンジンを取得する。
        /// </summary>
        /// <param name="projectData">検索対象へのパスの取得を試みるノード</param>
        /// <returns>検索結果</returns>
        /// <remarks>見つからなかった場合は<c>null</c>を返す。</remarks>
        private IStringSearchEngine GetSearchEngine( IProjectData projectData )
        {
            // An element with a null or empty search engine key yields null, which makes
            // DoReplaceTCValueSub abort.
            var searchEngineKey = projectData.SearchEngineKey;
            if( string.IsNullOrEmpty( searchEngineKey ) == true )
            {
                return null;
            }

            IStringSearchEngineGenerator generator;
            // The generator is provided by the service provider under the element's key.
            new ServiceProvider().ProvideService<IStringSearchEngineGenerator>(out generator, searchEngineKey);

            var searchEngine = generator.Generate();
            // The engine is set to search downward, case-insensitive, without whole-word matching
            // and without ignoring comments.
            if( searchEngine != null )
            {
                searchEngine.SearchDirection = SearchDirections.Down;
                searchEngine.CaseSensitive = false;
                searchEngine.WordSearch = false;
                searchEngine.IgnoreComment = false;
            }

            return searchEngine;
        }
        #endregion
        /// <summary>
        /// GridViewの動的生成,セットを行う
        /// </summary>
        /// <param name="searchList">生成データ</param>
        private bool SetGridData(List<TCEditController.SearchResult> searchList)
        {
            // The columns and rows are rebuilt from scratch on every call. Widths start from the
            // constants, but after initialization the current widths are read first, so a column
            // the user widened to 200 keeps that width when another program is selected.
            m_DGV.SuspendLayout();
            int posWidth = POS_COLUMN_WIDTH;
            int devlblWidth = DEVLBL_COLUMN_WIDTH;
            int tcoWidth = TCO_COLUMN_WIDTH;
            int tcmWidth = TCM_COLUMN_WIDTH;
            if (m_doneInitializing)
            {
                posWidth = m_DGV.Columns[0].Width;
                devlblWidth = m_DGV.Columns[1].Width;
                tcoWidth = m_DGV.Columns[2].Width;
                tcmWidth = m_DGV.Columns[3].Width;
            }
            m_DGV.Rows.Clear();
            m_DGV.Columns.Clear();

            //表示項目設定
            m_DGV.AllowUserToResizeColumns = true;
            m_DGV.AllowUserToResizeRows = false;
            m_DGV.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            m_DGV.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            m_DGV.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;
            m_DGV.AllowUserToAddRows = false;
            m_DGV.RowHeadersVisible = false;
            m_DGV.ColumnHeadersVisible = true;
            m_DGV.DefaultCellStyle.BackColor = Color.LightGray;

            //列定義
            m_DGV.Columns.Add(POS_COLUMN.ToString(), m_TCControl.GetString(GXW3StringID.IDS_TCED_TC_COL_POS));
            m_DGV.Columns.Add(DEVLBL_COLUMN.ToString(), m_TCControl.GetString(GXW3StringID.IDS_TCED_TC_COL_DEVLBL));
            m_DGV.Columns.Add(TCO_COLUMN.ToString(), m_TCControl.GetString(GXW3StringID.IDS_TCED_COL_TCOC));
            m_DGV.Columns.Add(TCM_COLUMN.ToString(), m_TCControl.GetString(GXW3StringID.IDS_TCED_TC_COL_TCCM));

            m_DGV.Columns[POS_COLUMN].Width = posWidth;
            m_DGV.Columns[DEVLBL_COLUMN].Width = devlblWidth;
            m_DGV.Columns[TCO_COLUMN].Width = tcoWidth;
            m_DGV.Columns[TCM_COLUMN].Width = tcmWidth;

            // A plain text box template is used for the input column.
            DataGridViewTextBoxCell tcTemplate = new DataGridViewTextBoxCell();
            m_DGV.Columns[TCM_COLUMN].CellTemplate = tcTemplate;

            foreach (DataGridViewColumn column in m_DGV.Columns)
            {
                // Sorting is disabled so grid row n always corresponds to m_TCDataList[n], which
                // every handler and the replacement code rely on.
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            m_DGV.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            //PGが未コンパイルの場合オンラインチェック不可
            int iSel = m_CMB_DATANAME.SelectedIndex;
            // The compiled flag of the first element decides below whether online conversion can
            // be offered.
            Boolean bCompiled = m_PouIdListList[iSel][0].compiled;
            m_DGV.RowsDefaultCellStyle.BackColor = Color.LightGray;
            m_DGV.RowsDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            if (0 < searchList.Count)
            {
                // Rows are added empty in one call, and the current cell is placed on the first
                // row's input cell.
                m_DGV.Rows.Add(searchList.Count);
                m_DGV.CurrentCell = m_DGV.Rows[0].Cells[TCM_COLUMN];
            }
            else
            {
                m_DGV.Select();
            }
            int iRow = 0;
            foreach (TCEditController.SearchResult TCData in searchList)
            {
                // The position column starts empty; GridView1CellSetter fills it with the step
                // string on demand, from CellPainting or before a copy or cut of the whole grid.
                m_DGV.Rows[iRow].Cells[POS_COLUMN].Value = "";
                m_DGV.Rows[iRow].Cells[POS_COLUMN].Style.Alignment = DataGridViewContentAlignment.MiddleRight;

                // Arg1 fills column 1 and Arg2 column 2, each as both value and tool tip.
                m_DGV.Rows[iRow].Cells[DEVLBL_COLUMN].Value = m_DGV.Rows[iRow].Cells[DEVLBL_COLUMN].ToolTipText = TCData.Arg1;

                m_DGV.Rows[iRow].Cells[TCO_COLUMN].Value = m_DGV.Rows[iRow].Cells[TCO_COLUMN].ToolTipText = TCData.Arg2;

                // 二重コイルチェック済みの行のみ編集可
                if (TCData.DupCoilChecked)
                {
                    // Only rows whose DupCoilChecked is true are editable, and they start with an
                    // empty string so Value.ToString() never sees null.
                    m_DGV.Rows[iRow].Cells[TCM_COLUMN].Value = "";
                    m_DGV.Rows[iRow].Cells[TCM_COLUMN].ReadOnly = false;
                    // Addition binds tighter than &, so this tests the low bit of iRow + 1: rows
                    // 0, 2 and 4 are white and rows 1, 3 and 5 are tinted.
                    if (1 == (1 & iRow + 1))
                    {
                        // 白
                        m_DGV.Rows[iRow].Cells[TCM_COLUMN].Style.BackColor = Color.FromArgb(255, 255, 255);
                    }
                    else                                     
                    {
                        // 淡色
                        m_DGV.Rows[iRow].Cells[TCM_COLUMN].Style.BackColor = Color.FromArgb(227, 234, 255);
                    }
                }
                else
                {
                    //「出力二重コイル」（IDS_TCED_TC_ANYERROR）を表示する
                    m_DGV.Rows[iRow].Cells[TCM_COLUMN].Value = m_DGV.Rows[iRow].Cells[TCM_COLUMN].ToolTipText = m_TCControl.GetString( GXW3StringID.IDS_TCED_TC_ANYERROR );
                    //リードオンリーを設定する
                    m_DGV.Rows[iRow].Cells[TCM_COLUMN].ReadOnly = true;
                }
                ++iRow;
            }
            // The position and both operand columns are read-only for the whole column; only the
            // input column's cells vary per row.
            m_DGV.Columns[POS_COLUMN].ReadOnly = true;
            m_DGV.Columns[DEVLBL_COLUMN].ReadOnly = true;
            m_DGV.Columns[TCO_COLUMN].ReadOnly = true;

            //モード等によるチェックボックスおよびOKの有効/無効は表の中身の生成順の都合上
            // 生成時ではなくて表の生成後に設定を行う

            if (!bCompiled || m_DGV.RowCount == 0)
            {
                // Unchecking raises CheckedChanged, so m_convOnline also becomes false when the
                // program is not compiled or has no rows.
                m_CHK_CNVONLINE.Checked = false;
                m_CHK_CNVONLINE.Enabled = false;
            }
            else
            {
                m_CHK_CNVONLINE.Enabled = true;
            }

            // OK is disabled for an empty grid, for example after a secKey entry or an empty
            // search.
            if (m_DGV.RowCount == 0)
            {
                m_OKButton.Enabled = false;
            }
            else
            {
                m_OKButton.Enabled = true;
            }
            
            m_DGV.ResumeLayout();

            return true;
        }

        /// <summary>
        /// Datagridviewのダブルクリックイベント処理
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void m_DGV_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // 何も処理をしない
        }

        /// <summary>
        /// Datagridviewのキー押下イベント処理
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void m_DGV_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete clears input cells, Tab and Shift+Tab move focus out of the grid, and PageUp
            // and PageDown use the custom scroll. Ctrl+A only sets the select-all flag and Ctrl+C
            // is not marked handled. Cursor keys, paging and a mouse click clear the flag.
            Keys key = e.KeyData;
            switch (key)
            {
                // 削除
                case Keys.Delete:
                    e.Handled = true;
                    OnDeleteTCCell();
                    break;

                // 次のコントロールへ
                case Keys.Tab:
                    e.Handled = true;
                    OnTabOderTCCell(true);
                    break;

                // 前のコントロールへ
                case Keys.Shift | Keys.Tab:
                    e.Handled = true;
                    OnTabOderTCCell(false);
                    break;

                // Scrolling is done only when rows exist, since the scroll methods read
                // CurrentCell and FirstDisplayedCell; the select-all flag is cleared either way.
                case Keys.PageDown:
                    if (0 < m_DGV.Rows.Count)
                    {
                        OnDGVPageDownScroll();
                        e.Handled = true;
                    }
                    m_TCCellAllSelect = false;
                    break;

                case Keys.PageUp:
                    if (0 < m_DGV.Rows.Count)
                    {
                        OnDGVPageUpScroll();
                        e.Handled = true;
                    }
                    m_TCCellAllSelect = false;
                    break;

                // カーソル移動時は全選択解除
                case Keys.Left:
                case Keys.Up:
                case Keys.Right:
                case Keys.Down:
                    m_TCCellAllSelect = false;
                    break;

                // Paste is handled entirely here, so only editable input cells can be changed from
                // the clipboard.
                case Keys.Control | Keys.V:
                    e.Handled = true;
                    OnPasteTCCell();
                    break;

                case Keys.Control | Keys.C:
                    OnCopyTCCell();
                    break;

                case Keys.Control | Keys.X:
                    e.Handled = true;
                    OnCutTCCell();
                    break;

                case Keys.Control | Keys.A:
                    m_TCCellAllSelect = true;
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Datagridviewのページダウン入力時スクロール処理
        /// </summary>
        private void OnDGVPageDownScroll()
        {
            //現在カーソル位置保持
            int iCol = m_DGV.CurrentCell.ColumnIndex;

            //残り行数７行以上
            if (SCROLL_ROWS_PER_PAGE + 7 < m_DGV.Rows.Count - m_DGV.FirstDisplayedCell.RowIndex)
            {
                // Applies when more than 14 rows (SCROLL_ROWS_PER_PAGE + 7) remain from the top
                // visible row. For example, with 50 rows and row 10 on top, 40 remain, so row 17
                // becomes the top and the cursor moves to row 17 in the same column.
                int iRow = m_DGV.FirstDisplayedCell.RowIndex + SCROLL_ROWS_PER_PAGE;
                m_DGV.FirstDisplayedCell = m_DGV[0, iRow];

                //カーソル制御
                m_DGV.CurrentCell = m_DGV[iCol, iRow];
            }
            //残り行数７行以下
            else
            {
                //７行目を一番上に表示する
                int iRow = m_DGV.Rows.Count - SCROLL_ROWS_PER_PAGE;
                // Near the end the last 7 rows are shown and the cursor goes to the last row. For
                // example, with 20 rows the top becomes row 13 and the cursor row 19; with fewer
                // than 7 rows the top is clamped to row 0.
                if (0 > iRow)
                {
                    iRow = 0;
                }
                m_DGV.FirstDisplayedCell = m_DGV[0, iRow];

                //カーソル制御
                m_DGV.CurrentCell = m_DGV[iCol, m_DGV.Rows.Count - 1];
            }
        }

        /// <summary>
        /// Datagridviewのページアップ入力時スクロール処理
        /// </summary>
        private void OnDGVPageUpScroll()
        {
            //現在カーソル位置保持
            int iCol = m_DGV.CurrentCell.ColumnIndex;

            //一番上の行の移動先に７行以上あるか
            if (7 < m_DGV.FirstDisplayedCell.RowIndex + 1)
            {
                // Applies when the top visible row index is at least 7. For example, top row 10
                // moves to row 3 with the cursor on row 3; top row 5 falls through to the branch
                // that jumps to row 0.
                int iRow = m_DGV.FirstDisplayedCell.RowIndex - SCROLL_ROWS_PER_PAGE;
                m_DGV.FirstDisplayedCell = m_DGV[0, iRow];

                //カーソル制御
                m_DGV.CurrentCell = m_DGV[iCol, iRow];
            }
            //残り行数７行以下
            else
            {
                m_DGV.FirstDisplayedCell = m_DGV[0, 0];

                //カーソル制御
                m_DGV.CurrentCell = m_DGV[iCol, 0];
            }
        }

        /// <summary>
        /// Datagridviewの　tcm選択時Delete input end
        /// </summary>
        private void OnDeleteTCCell()
        {
            if (m_TCDataList != null)
            {
                // With several cells selected, every editable cell in the input column is cleared
                // and other columns are ignored; a single selected cell is cleared only when it is
                // not in edit mode.
                int selCnt = m_DGV.SelectedCells.Count;
                if (1 < selCnt)
                {
                    for (int ii = 0; ii < selCnt; ++ii)
                    {
                        int iCol = m_DGV.SelectedCells[ii].ColumnIndex;
                        bool bReadOnly = m_DGV.SelectedCells[ii].ReadOnly;

                        if (TCM_COLUMN == iCol && !bReadOnly)
                        {
                            m_DGV.SelectedCells[ii].Value = "";
                        }
                    }
                }
                else if (1 == selCnt)
                {
                    int iCol = m_DGV.SelectedCells[0].ColumnIndex;
                    bool bReadOnly = m_DGV.SelectedCells[0].ReadOnly;
                    bool bIsInEditMode = m_DGV.SelectedCells[0].IsInEditMode;

                    if (TCM_COLUMN == iCol && !bReadOnly && !bIsInEditMode)
                    {
                        m_DGV.SelectedCells[0].Value = "";
                    }
                }
            }
        }

        /// <summary>
        /// Datagridviewの　ctrl+V　押下入力時処理
        /// </summary>
        private void OnPasteTCCell()
        {
            // Clipboard text is pasted as a block starting at the current cell: "\r\n" is replaced
            // first and any remaining '\r' afterwards, so "a\r\nb" becomes two lines, not three.
            if (m_DGV.CurrentCell != null)
            {
                // テーブルの最大値格納
                int RowCnt  = m_DGV.RowCount;
                int ColCnt  = m_DGV.ColumnCount;

                // 指定しているカーソル可能セルのインデックス取得
                int iRow    = m_DGV.CurrentCell.RowIndex;
                int iCol    = m_DGV.CurrentCell.ColumnIndex;

                // クリップボードから入力された値を取得
                string strData = Clipboard.GetText();

                // クリップボードから取得できなかった場合終了
                if (!String.IsNullOrEmpty(strData))
                {
                    // クリップボードに入った\rを\nに置換
                    strData     = strData.Replace("\r\n", "\n");
                    strData     = strData.Replace('\r', '\n');

                    // 行(\n)で分割
                    string[] splitdata  = strData.Split('\n');
                    int RowSplitCnt     = splitdata.Length;

                    int i               = 0;

                    using (Progress prog = new Progress(EPROGRESSTYPE.SMPLEMSG, m_TCControl.GetString( GXW3StringID.IDS_TCED_PROGRESS_PASTING )))
                    {
                        // データ設定
                        for (; RowCnt > iRow && RowSplitCnt > i; ++iRow, ++i)
                        {
                            // Each line is split on tabs and written across the columns from the
                            // current column, stopping at the table edge. Read-only cells and
                            // cells outside the input column are skipped but still use up a
                            // clipboard field. For example, "x\ty" pasted at column 2 puts only
                            // "y" into column 3.
                            string[] splitclips = splitdata[i].Split('\t');
                            int ColSplitCnt = splitclips.Length;

                            for (int dColSplitCnt = 0, dj = iCol; ColCnt > dj && ColSplitCnt > dColSplitCnt; ++dj, ++dColSplitCnt)
                            {
                                // リードオンリーではないか判定
                                int iRowCol = m_DGV.Rows[iRow].Cells[dj].ColumnIndex;
                                bool bReadOnly = m_DGV.Rows[iRow].Cells[dj].ReadOnly;
                                if (TCM_COLUMN == iRowCol && !bReadOnly)
                                {
                                    //GridViewにデータセット
                                    m_DGV.Rows[iRow].Cells[dj].Value = splitclips[dColSplitCnt];
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Datagridviewの　全選択時処理
        /// </summary>
        private void OnCopyTCCell()
        {
            // Only after Ctrl+A are the empty position cells filled first, so a copy of the whole
            // grid carries the step strings instead of blanks.
            if(m_TCDataList != null && m_TCCellAllSelect == true)
            {
               GetAllPosCellValue();
            }
        }

        /// <summary>
        /// Datagridviewの　全選択時処理
        /// </summary>
        private void GetAllPosCellValue()
        {
            using (Progress prog = new Progress(EPROGRESSTYPE.SMPLEMSG, m_TCControl.GetString( GXW3StringID.IDS_TCED_PROGRESS_COPYING )))
            {
                int iMax = m_DGV.Rows.Count;
                for (int ii = 0; iMax > ii; ++ii)
                {
                    //空欄ならばステップ位置を設定する
                    string tmpPos = m_DGV.Rows[ii].Cells[POS_COLUMN].Value.ToString();
                    if (String.Empty == tmpPos)
                    {
                        // Fills each position cell that is still empty, rows already painted
                        // having been filled by CellPainting.
                        GridView1CellSetter(POS_COLUMN, ii);
                    }
                }
            }
        }

        /// <summary>
        /// Datagridviewの　ctrl+x 押下入力時処理
        /// </summary>
        private void OnCutTCCell()
        {
            // After Ctrl+A the position cells are filled first, then the selection is copied to
            // the clipboard, and only the editable input cells of the selection are cleared.
            if(m_TCDataList != null)
            {
                //全選択時Pos列設定
                if (m_TCCellAllSelect == true)
                {
                    GetAllPosCellValue();
                }

                //コピー
                Clipboard.SetDataObject(m_DGV.GetClipboardContent());

                //削除
                OnDeleteTCCell();
            }
        }

        /// <summary>
        /// Datagridviewのタブ入力時の処理
        /// </summary>
        /// <param name="bOrderFlag">OrderFlag true</param>
        private void OnTabOderTCCell(bool bOrderFlag )
        {
            // Forward moves to the online check box if enabled, else OK if enabled, else Cancel;
            // backward always moves to the program combo box.
            if (bOrderFlag)
            {
                if(m_CHK_CNVONLINE.Enabled == true)
                {
                    m_CHK_CNVONLINE.Focus();
                }
                else if(m_OKButton.Enabled == true)
                {
                    m_OKButton.Focus();
                }
                else
                {
                    m_CancelButton.Focus(); 
                }
            }
            else
            {
                m_CMB_DATANAME.Focus();
            }
        }
        /// <summary>
        /// GridViewの書き換えタイミング　カーソルが動いたとき、スクロールされた時、ウィンドウが変わったとき
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void m_DGV_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Header cells (index -1) and cells outside columns 0 to 3 or the result range are
            // ignored. For a painted cell in row 10, rows 10 to 14 of the same column are passed
            // to the setter, which changes only column 0.
            int x = e.ColumnIndex;
            int y = e.RowIndex;

            if (0 > x || x > 3 || 0 > y || y > m_TCDataList.Count - 1)
            {
                return;
            }

            for (int ii = y; ii < m_TCDataList.Count && ii < y + 5; ++ii)
            {
                GridView1CellSetter(x, ii);
            }
        }

        /// <summary>
        /// GridViewの書き換え
        /// </summary>
        /// <param name="cellX">GridViewのインデックスX</param>
        /// <param name="cellY">GridViewのインデックスY</param>
        private void GridView1CellSetter(int cellX, int cellY)
        {
            // Applies the same bounds as CellPainting and skips cells whose value is null.
            if (0 > cellX || cellX > 3 || 0 > cellY || cellY > m_TCDataList.Count - 1)
            {
                return;
            }

            if (null == this.m_DGV.Rows[cellY].Cells[cellX].Value)
            {
                return;
            }

            DataGridViewRow cLineRow = this.m_DGV.Rows[cellY];
            if (cellX == 0)
            {
                // Pos列は読み取り専用なので、空欄かどうかだけを見る
                String strTgValue = cLineRow.Cells[POS_COLUMN].Value.ToString();

                // 空欄ならステップ位置の文字列に書きかえる
                if (String.Empty == strTgValue)
                {
                    // Once a position cell holds the step string it is no longer empty, so later
                    // paints skip the GetStepString call for that row.
                    string strText              = m_TCDataList[cellY].step.GetStepString();
                    cLineRow.Cells[POS_COLUMN].Value    = strText;

                    // ToolTip
                    cLineRow.Cells[POS_COLUMN].ToolTipText = strText;
                }
            }
        }

        /// <summary>
        /// Datagridviewの　マウスクリック時　全選択解除
        /// </summary>
        private void m_DGV_CellMouseClick(object sender, EventArgs e)
        {
            // Any mouse click on a cell ends the select-all state used by copy and cut.
            m_TCCellAllSelect = false;
        }

        /// <summary>
        /// GridViewの編集終了イベント処理
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void m_DGV_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            int iCell       = e.ColumnIndex;
            int iRow        = e.RowIndex;

            // The OK path calls Value.ToString() on every input cell, so a null left after an edit
            // is replaced with an empty string to keep those calls valid.
            if (m_DGV.Rows[iRow].Cells[iCell].Value == null)
            {
                m_DGV.Rows[iRow].Cells[iCell].Value = "";
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
                if (m_PICINFO.Image != null)
                {
                    m_PICINFO.Image.Dispose();
                    m_PICINFO.Image = null;
                }
            }
            base.Dispose(disposing);
        }

        #region コントロールの初期化

        /// <summary>
        /// Builds the controls and wires the handlers; DeleteDataList removes each handler one by
        /// one, so a handler added here also needs a matching removal there. KeyPreview lets the
        /// form's OnKeyDown see keys first, and the OK button's DialogResult is overridden by
        /// OnActionButtonClicked.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_LabelBoarder         = new System.Windows.Forms.Label();
            this.m_LBL_SELECTDATA       = new System.Windows.Forms.Label();
            this.m_CMB_DATANAME         = new System.Windows.Forms.ComboBox();
            this.m_OKButton             = new System.Windows.Forms.Button();
            this.m_CancelButton         = new System.Windows.Forms.Button();
            this.m_CHK_CNVONLINE        = new System.Windows.Forms.CheckBox();
            this.m_LBL_DATANAME         = new System.Windows.Forms.Label();
            this.m_DGV                  = new Mileria.GXW3.Dialog.Program.TCEdit.Managed.DataGridViewForTCEdit();
            this.m_GRP_INFO             = new System.Windows.Forms.GroupBox();
            this.m_LBL_DESC             = new System.Windows.Forms.Label();
            this.m_LBL_INFO             = new System.Windows.Forms.Label();
            this.m_PICINFO              = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.m_DGV)).BeginInit();
            this.m_GRP_INFO.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_PICINFO)).BeginInit();
            this.SuspendLayout();
            // 
            // m_LabelBoarder
            // 
            this.m_LabelBoarder.BorderStyle             = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_LabelBoarder.Location                = new System.Drawing.Point(16, 38);
            this.m_LabelBoarder.Name                    = "m_LabelBoarder";
            this.m_LabelBoarder.Size                    = new System.Drawing.Size(610, 5);
            this.m_LabelBoarder.TabIndex                = 0;
            this.m_LabelBoarder.TabStop                 = false;
            // 
            // m_LBL_SELECTDATA
            // 
            this.m_LBL_SELECTDATA.AutoSize              = true;
            this.m_LBL_SELECTDATA.Location              = new System.Drawing.Point(14, 13);
            this.m_LBL_SELECTDATA.Name                  = "m_LBL_SELECTDATA";
            this.m_LBL_SELECTDATA.Size                  = new System.Drawing.Size(31, 14);
            this.m_LBL_SELECTDATA.TabIndex              = 5;
            this.m_LBL_SELECTDATA.TabStop               = false;
            this.m_LBL_SELECTDATA.Text                  = "label";
            // 
            // m_CMB_DATANAME
            // 
            this.m_CMB_DATANAME.DropDownStyle           = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_CMB_DATANAME.DropDownWidth           = 200;
            this.m_CMB_DATANAME.FormattingEnabled       = true;
            this.m_CMB_DATANAME.Location                = new System.Drawing.Point(107, 53);
            this.m_CMB_DATANAME.Margin                  = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.m_CMB_DATANAME.Name                    = "m_CMB_DATANAME";
            this.m_CMB_DATANAME.Size                    = new System.Drawing.Size(375, 22);
            this.m_CMB_DATANAME.TabIndex                = 4;
            this.m_CMB_DATANAME.TabStop                 = true;
            this.m_CMB_DATANAME.SelectionChangeCommitted += new System.EventHandler(this.m_CMB_DATANAME_SelectionChangeCommitted);
            // 
            // m_OKButton
            // 
            this.m_OKButton.DialogResult                = System.Windows.Forms.DialogResult.OK;
            this.m_OKButton.Location                    = new System.Drawing.Point(361, 419);
            this.m_OKButton.Name                        = "m_OKButton";
            this.m_OKButton.Size                        = new System.Drawing.Size(121, 25);
            this.m_OKButton.TabIndex                    = 2;
            this.m_OKButton.TabStop                     = true;
            this.m_OKButton.Text                        = "button1";
            this.m_OKButton.UseVisualStyleBackColor     = true;
            this.m_OKButton.Click += new System.EventHandler(this.OnActionButtonClicked);
            // 
            // m_CancelButton
            // 
            this.m_CancelButton.DialogResult            = System.Windows.Forms.DialogResult.Cancel;
            this.m_CancelButton.Location                = new System.Drawing.Point(510, 419);
            this.m_CancelButton.Name                    = "m_CancelButton";
            this.m_CancelButton.Size                    = new System.Drawing.Size(121, 25);
            this.m_CancelButton.TabIndex                = 3;
            this.m_CancelButton.TabStop                 = true;
            this.m_CancelButton.Text                    = "button2";
            this.m_CancelButton.UseVisualStyleBackColor = true;
            this.m_CancelButton.Click += new System.EventHandler(this.m_CancelButton_Click);
            // 
            // m_CHK_CNVONLINE
            // 
            this.m_CHK_CNVONLINE.AutoSize               = true;
            this.m_CHK_CNVONLINE.Location               = new System.Drawing.Point(16, 276);
            this.m_CHK_CNVONLINE.Name                   = "m_CHK_CNVONLINE";
            this.m_CHK_CNVONLINE.Size                   = new System.Drawing.Size(85, 18);
            this.m_CHK_CNVONLINE.TabIndex               = 1;
            this.m_CHK_CNVONLINE.TabStop                = true;
            this.m_CHK_CNVONLINE.Text                   = "checkBox1";
            this.m_CHK_CNVONLINE.UseVisualStyleBackColor = true;
            this.m_CHK_CNVONLINE.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // m_LBL_DATANAME
            // 
            this.m_LBL_DATANAME.AutoSize                = true;
            this.m_LBL_DATANAME.Location                = new System.Drawing.Point(12, 56);
            this.m_LBL_DATANAME.Name                    = "m_LBL_DATANAME";
            this.m_LBL_DATANAME.Size                    = new System.Drawing.Size(31, 14);
            this.m_LBL_DATANAME.TabIndex                = 7;
            this.m_LBL_DATANAME.TabStop                 = false;
            this.m_LBL_DATANAME.Text                    = "label";
            // 
            // m_DGV
            // 
            this.m_DGV.ColumnHeadersHeightSizeMode      = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_DGV.Location                         = new System.Drawing.Point(16, 89);
            this.m_DGV.Name                             = "m_DGV";
            this.m_DGV.RowTemplate.Height               = 22;
            this.m_DGV.Size                             = new System.Drawing.Size(630, 179);
            this.m_DGV.AllowUserToDeleteRows            = false;
            this.m_DGV.SelectionMode                    = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.m_DGV.TabIndex                         = 0;
            this.m_DGV.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            this.m_DGV.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_DGV_CellDoubleClick);
            this.m_DGV.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_DGV_KeyDown);
            this.m_DGV.TabStop                          = true;
            this.m_DGV.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.m_DGV_CellPainting);
            this.m_DGV.CellMouseClick += new DataGridViewCellMouseEventHandler(this.m_DGV_CellMouseClick);
            this.m_DGV.CellEndEdit += new DataGridViewCellEventHandler(this.m_DGV_CellEndEdit);
            
            // 
            // m_GRP_INFO
            // 
            this.m_GRP_INFO.Controls.Add(this.m_LBL_DESC);
            this.m_GRP_INFO.Controls.Add(this.m_LBL_INFO);
            this.m_GRP_INFO.Location                    = new System.Drawing.Point(36, 324);
            this.m_GRP_INFO.Name                        = "m_GRP_INFO";
            this.m_GRP_INFO.Size                        = new System.Drawing.Size(606, 78);
            this.m_GRP_INFO.TabIndex                    = 8;
            this.m_GRP_INFO.TabStop                     = false;
            this.m_GRP_INFO.Text                        = "                ";
            // 
            // m_LBL_DESC
            // 
            this.m_LBL_DESC.AutoSize                    = true;
            this.m_LBL_DESC.Location                    = new System.Drawing.Point(69, 0);
            this.m_LBL_DESC.Name                        = "m_LBL_DESC";
            this.m_LBL_DESC.Size                        = new System.Drawing.Size(38, 14);
            this.m_LBL_DESC.TabIndex                    = 9;
            this.m_LBL_DESC.TabStop                     = false;
            this.m_LBL_DESC.Text                        = "label1";
            this.m_LBL_INFO.AutoSize                    = false;
            this.m_LBL_INFO.Location                    = new System.Drawing.Point(13, 29);
            this.m_LBL_INFO.Name                        = "m_LBL_INFO";
            this.m_LBL_INFO.Size                        = new System.Drawing.Size(580, 40);
            this.m_LBL_INFO.TabIndex                    = 10;
            this.m_LBL_INFO.TabStop                     = false;
            this.m_LBL_INFO.Text                        = "label1";
            // 
            // m_PICINFO
            // 
            this.m_PICINFO.Location                     = new System.Drawing.Point(38, 306);
            this.m_PICINFO.Name                         = "m_PICINFO";
            this.m_PICINFO.Size                         = new System.Drawing.Size(48, 46);
            this.m_PICINFO.TabIndex                     = 11;
            this.m_PICINFO.TabStop                      = false;
            // 
            // TCEditDlg
            // 
            this.AcceptButton                           = this.m_OKButton;
            this.AutoScaleDimensions                    = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode                          = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize                             = new System.Drawing.Size(659, 457);
            this.Controls.Add(this.m_LabelBoarder);
            this.Controls.Add(this.m_PICINFO);
            this.Controls.Add(this.m_GRP_INFO);
            this.Controls.Add(this.m_DGV);
            this.Controls.Add(this.m_LBL_DATANAME);
            this.Controls.Add(this.m_CHK_CNVONLINE);
            this.Controls.Add(this.m_CancelButton);
            this.Controls.Add(this.m_OKButton);
            this.Controls.Add(this.m_CMB_DATANAME);
            this.Controls.Add(this.m_LBL_SELECTDATA);
            this.FormBorderStyle                        = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview                             = true;
            this.MaximizeBox                            = false;
            this.MinimizeBox                            = false;
            this.Name                                   = "TCEditDlg";
            this.ShowIcon                               = false;
            this.ShowInTaskbar                          = false;
            this.StartPosition                          = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text                                   = "title";
            this.Load += new System.EventHandler(this.TCEditDlg_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.m_DGV)).EndInit();
            this.m_GRP_INFO.ResumeLayout(false);
            this.m_GRP_INFO.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_PICINFO)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// 置き換えを行うために必要なプログラムメモリーへのパスを持つクラス
        /// </summary>
        class TCDataList2LdBodyId
        {
            /// <summary>
            /// Consecutive entries with the same body id are grouped into one range; m_iGridRow is
            /// the shared index into the grid and m_TCDataList, and m_SearchResult is cleared once
            /// the replacement finishes.
            /// </summary>
            public ulong    m_ulLdBodyId;
            public int      m_iGridRow;
            public TCEditController.SearchResult m_SearchResult;
            public TCDataList2LdBodyId(ulong ulLdBodyId, int iGridIndex , TCEditController.SearchResult searchResult)
            {
                m_ulLdBodyId    = ulLdBodyId;
                m_iGridRow      = iGridIndex;
                m_SearchResult  = searchResult;
            }
        }

        /// <summary>
        /// 置き換え範囲の先頭と末尾のインデックスを保持するクラス
        /// </summary>
        class FirstLastIndexPair
        {
            /// <summary>
            /// Both ends index repTgList and are inclusive, so (2,2) is a range with one entry.
            /// </summary>
            public int m_iFirst;
            public int m_iLast;

            public FirstLastIndexPair(int iFirst, int iLast )
            {
                m_iFirst   = iFirst;
                m_iLast    = iLast;
            }
        }

        #region フィルタ関連
        /// <summary>
        /// チェックする変数がデバイスだった場合trueを返す
        /// </summary>
        /// <param name="vari">変数型インスタンス</param>
        /// <returns></returns>
        private bool IsDeviceforCheck(Variable vari)
        {
            // A null argument matches none of the type tests and returns false; a ModifiedVariable
            // counts as a device only if its chain of Base values ends in an AbstractDevice or
            // BlockVariable.
            if (vari is AbstractDevice)
                return true;
            else if (vari is BlockVariable)
                return true;
            else if (vari is ModifiedVariable)
            {
                ModifiedVariable checkVari = vari as ModifiedVariable;
                return IsAbstractDeviceforCheck(checkVari);
            }
            else
                return false;
        }

        /// <summary>
        /// チェックする変数がデバイスだったらtrueを返す
        /// </summary>
        /// <param name="modifiedVariable">変数型インスタンス</param>
        /// <returns></returns>
        private bool IsAbstractDeviceforCheck(ModifiedVariable modifiedVariable)
        {
            // Unwraps nested ModifiedVariable bases recursively. For example, a modified variable
            // wrapping a modified variable wrapping an AbstractDevice returns true, while one
            // whose innermost base is any other type returns false.
            bool bIsDevice = false;

            if (modifiedVariable != null)
            {
                if (modifiedVariable.Base is AbstractDevice)
                {
                    bIsDevice = true;
                }
                else if (modifiedVariable.Base is BlockVariable)
                {
                    bIsDevice = true;
                }
                else if(modifiedVariable.Base is ModifiedVariable)
                {
                    bIsDevice = IsAbstractDeviceforCheck(modifiedVariable.Base as ModifiedVariable);
                }
            }
            return bIsDevice;
        }

        /// <summary>
        /// ラベル名称の長さチェックを行うメソッド
        /// 
        /// 渡された文字列を '[' ']' '.' で区切った部分にドメイン接頭子が
        /// 付与されていればそれを除去し、残りの文字列長が256
        /// 以下であれば受け付ける
        /// 
        /// </summary>
        /// <param name="target">渡された文字列</param>
        /// <returns></returns>
        private bool IsLabelNameLength(String target)
        {
            // Every piece between '[', ']' and '.' separators must be at most 256 characters after
            // RemoveDigit. For example, "K4ABC" counts as 3 characters, and the empty piece that
            // "A[1]" produces counts as 0; any exception makes the result false.
            bool blengthOk = true;
            try
            {
                Int64 iLength = MAX_LABELNAME_LENGTH;

                // 区切った部分ごとにループを行えばよい。
                char[] splitChar    = { '[', ']', '.' };
                string[] strSplitWord = target.Split(splitChar);
                foreach (String sWord in strSplitWord)
                {
                    string strProcessWord = RemoveDigit(sWord);
                    if (iLength < strProcessWord.Length)
                    {
                        blengthOk = false;
                        break;
                    }
                }
            }
            catch
            {
                blengthOk = false;
            }
            return blengthOk;
        }

        /// <summary>
        /// 文字列の先頭が K(k) と 1～8 の数字の場合、その２文字を文字列から除去する。
        /// </summary>
        /// <param name="target">文字列</param>
        /// <returns>結果</returns>
        public String RemoveDigit(String target)
        {
            // 先頭文字がKで2文字目が1～8の場合、ドメインIDを消した値で比較を行う
            if (2 <= target.Length &&
                    -1 != target.Substring(0, 1).IndexOfAny(new char[] { 'K', 'k' }) &&
                    -1 != target.Substring(1, 1).IndexOfAny(new char[] { '1', '2', '3', '4', '5', '6', '7', '8' }))
            {
                // Only a first character K or k followed by a digit 1 to 8 is removed: "K3X"
                // becomes "X", "K9X" is left unchanged and "k1" becomes empty; strings shorter
                // than two characters are returned as they are.
                target  = target.Remove(0, 2);
            }
            return target;
        }
        #endregion
    }
}
