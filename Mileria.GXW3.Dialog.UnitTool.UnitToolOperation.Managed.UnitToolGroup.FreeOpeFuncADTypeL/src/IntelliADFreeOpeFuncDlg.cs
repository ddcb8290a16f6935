/*
 * Windows Forms dialog for editing two free-operation expressions (records 1 and 2) and the
 * decimal-point setting of each result, all held in an IntelliADFreeOpeFuncDataMng instance that
 * the form reads from and writes to. The constructor builds the string table, the font and the
 * controls. Initialize must then create the data manager before the form is shown, because the
 * Load handler OnInitDialog and every button handler dereference it. The buttons move expressions
 * between the manager and the unit's parameter area (with an optional flash save), the device area
 * through DevMemSelectDlg, or a UTF-16 .fxs file, and most paths end in RedrawDispData, which
 * copies manager state back into the controls. m_bChange records unsaved edits: combo and
 * expression changes set it, a successful file write clears it, and FormClosing offers to save
 * while it is true.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.ServiceBus.Managed;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.FreeOpeFuncADTypeL
{
    /// <summary>
    /// コントロールパネルフリー演算機能ダイアログ
    /// </summary>
    /// <remarks>
    /// コントロールパネルのフリー演算機能の表示/更新を行います。
    /// </remarks>
    public class IntelliADFreeOpeFuncDlg : Form
    {
        //private:
        /// <summary>処理成功</summary>
        private const uint SUCCESS = 0;
        /// <summary>フラグ無効</summary>
        private const bool FALSE = false;
        /// <summary>フラグ有効</summary>
        private const bool TRUE = true;

        /// <summary>管理リソースクラスのポインタ</summary>
        private StringTable m_stringTable = null;
        /// <summary>フリー演算機能データ管理クラスのポインタ</summary>
        private IntelliADFreeOpeFuncDataMng m_clsFreeOpeDM = null;
        /// <summary>フリー演算機能更新フラグ</summary>
        private bool m_bChange = false;

        /// <summary>
        /// ダイアログのテキストリソースを取得
        /// </summary>
        /// <param name="s">テキストリソース</param>
        /// <returns>ダイアログの文字列</returns>
        public string _T(string s){ return s; }

        /// <summary>
        /// IntelliADFreeOpeFuncDlg
        /// </summary>
        /// <remarks>
        /// 本クラスのコンストラクタです。
        /// </remarks>
        public IntelliADFreeOpeFuncDlg()
        {
            // The string table is created first because the font name and culture it returns are
            // applied to the form before InitializeComponent creates the child controls, which
            // then take the form's font unless they set their own.
            m_stringTable = StringTable.CreateStringTable(this);

            FontSizeAdjustment.ChangeFontName(this, m_stringTable.GetFontName());
            // For the ko-KR and zh-TW cultures the font is rebuilt at 8 points, keeping the name
            // just set by ChangeFontName and the existing style, GDI character set and vertical
            // flag; other cultures keep the designer size.
            if (m_stringTable.GetCulture() == "ko-KR" || 
                m_stringTable.GetCulture() == "zh-TW")
            {
                int NEW_FONTSIZE = 8;
                this.Font = new Font(this.Font.Name,NEW_FONTSIZE,
                    this.Font.Style, GraphicsUnit.Point, this.Font.GdiCharSet, this.Font.GdiVerticalFont);
            }

            // Runs after the font is settled; it also attaches OnInitDialog to Load and the
            // closing prompt to FormClosing, so none of those handlers can run before this call.
            InitializeComponent();
        }

        /// <summary>
        /// リソースの解放
        /// </summary>
        /// <param name="disposing">マネージリソース解放フラグ</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is released only on an explicit Dispose, following the usual
            // Form pattern.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // The string table and the data manager are released whenever they exist, independent
            // of the disposing flag; m_clsFreeOpeDM is still null here if Initialize was never
            // called.
            if (m_stringTable != null)
            {
                m_stringTable.Dispose();
            }

            if (m_clsFreeOpeDM != null)
            {
                // データ管理クラスリソース解放
                m_clsFreeOpeDM.Dispose();
            }

            // The base Form is disposed last, after the members this class created itself.
            base.Dispose(disposing);
        }

        #region "初期化処理"

        /// <summary>
        /// Initialize
        /// </summary>
        /// <returns>処理結果取得</returns>
        /// <remarks>
        /// 本メソッドは初期化処理を行います。
        /// </remarks>
        public bool Initialize()
        {
            // データ管理クラスのポインタ
            m_clsFreeOpeDM = new IntelliADFreeOpeFuncDataMng();

            // The manager's own Initialize result is passed straight to the caller; the form
            // itself does not check it, and calling this again replaces the reference held in
            // m_clsFreeOpeDM.
            return m_clsFreeOpeDM.Initialize();
        }

        #endregion

        #region "ダイアログメッセージハンドラ"

        /// <summary>
        /// OnInitDialog
        /// </summary>
        /// <param name="sender">参照を作成しているオブジェクト</param>
        /// <param name="e">イベントデータ</param>
        /// <remarks>
        /// ダイアログ生成時のメッセージハンドラです。
        /// </remarks>
        public void OnInitDialog(object sender, System.EventArgs e)
        {
            // ダイアログオブジェクト
            this.Text = m_stringTable.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)1000000); //ダイアログ
            // Captions for both result groups, the three operation sections and the close button
            // come from the string table; the two expression labels are blanked here and filled by
            // RedrawDispData at the end of this handler.
            grpInteliFreeOpeResult.Text = m_stringTable.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)1000001); //演算結果1
            stInteliFreeOpeResult.Text = _T("");
            stInteliFreeOpeDecimalPoint.Text = m_stringTable.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)1000003); //小数点位置
            btnInteliFreeOpeMakeOpe.Text = m_stringTable.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)1000004); //演算式作成
            grpInteliFreeOpeResult2.Text = m_stringTable.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)1000005); //演算結果2
            stInteliFreeOpeResult2.Text = _T("");
            stInteliFreeOpeDecimalPoint2.Text = m_stringTable.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)1000007); //小数点位置
            btnInteliFreeOpeMakeOpe2.Text = m_stringTable.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)1000008); //演算式作成
            stInteliFreeOpeUnitGroup.Text = m_stringTable.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)1000009); //基板への操作
            stInteliFreeOpeUnit.Text = m_stringTable.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)1000010); //パラメータエリアの演算式を操作します。
            btnInteliFreeOpeUnitRead.Text = m_stringTable.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)1000011); //読み込み
            btnInteliFreeOpeUnitWrite.Text = m_stringTable.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)1000012); //書き込み
            stInteliFreeOpeDeviceGroup.Text = m_stringTable.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)1000013); //デバイスエリアとの入出力
            stInteliFreeOpeDevice.Text = m_stringTable.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)1000014);//パラメータエリアの演算式をデバイスエリアに書き込みます。※レジスタD3072～D5071に書き込んだ演算式はパラメータエリアに保存できませんのでご注意ください。
            btnInteliFreeOpeDeviceRead.Text = m_stringTable.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)1000015); //読み込み
            btnInteliFreeOpeDeviceWrite.Text = m_stringTable.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)1000016); //書き込み
            stInteliFreeOpeFileGroup.Text = m_stringTable.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)1000017); //ファイルへの入出力
            stInteliFreeOpeFile.Text = m_stringTable.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)1000018); //作成した演算式をファイルに読み書きします。
            btnInteliFreeOpeFileRead.Text = m_stringTable.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)1000019); //読み込み
            btnInteliFreeOpeFileWrite.Text = m_stringTable.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)1000020); //書き込み
            btnClose.Text = m_stringTable.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)1000021); //閉じる

            // Buf is reused for each decimal-point caption so both combo boxes get the same text
            // in the same order.
            string Buf = _T("");
            // 小数点位置
            cmbInteliFreeOpeDecimalPoint.Items.Clear();
            // Both lists are cleared and rebuilt with five entries; the item index is the value
            // stored by SetResultDecPoint and read back by GetResultDecPoint, so the entry order
            // must stay integer first, then one to four decimal places. Example: picking the third
            // entry stores 2.
            cmbInteliFreeOpeDecimalPoint2.Items.Clear();
            //演算結果1
            Buf = m_stringTable.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)2000248); //整数
            cmbInteliFreeOpeDecimalPoint.Items.Add(Buf);
            cmbInteliFreeOpeDecimalPoint2.Items.Add(Buf);
            Buf = m_stringTable.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)2000249); //小数第1位
            cmbInteliFreeOpeDecimalPoint.Items.Add(Buf);
            cmbInteliFreeOpeDecimalPoint2.Items.Add(Buf);
            Buf = m_stringTable.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)2000250); //小数第2位
            cmbInteliFreeOpeDecimalPoint.Items.Add(Buf);
            cmbInteliFreeOpeDecimalPoint2.Items.Add(Buf);
            Buf = m_stringTable.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)2000251); //小数第3位
            cmbInteliFreeOpeDecimalPoint.Items.Add(Buf);
            cmbInteliFreeOpeDecimalPoint2.Items.Add(Buf);
            Buf = m_stringTable.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)2000252); //小数第4位
            cmbInteliFreeOpeDecimalPoint.Items.Add(Buf);
            cmbInteliFreeOpeDecimalPoint2.Items.Add(Buf);

            // ダイアログデータの再表示
            RedrawDispData();

            // Runs last, over the form's direct child controls, so it sees the final captions set
            // above and the data just shown by RedrawDispData.
            IntelliTextRenderCtrl.ChgTextRender(this.Controls);
        }

        #endregion

        #region "ダイアログオペレーションハンドラ"

        /// <summary>
        /// OnCbnSelchangeFreeOpeCmbDecimalPoint
        /// </summary>
        /// <param name="sender">参照を作成しているオブジェクト</param>
        /// <param name="e">イベントデータ</param>
        /// <remarks>
        /// コンボボックスの値変更時のハンドラです。
        /// </remarks>
        private void OnCbnSelchangeFreeOpeCmbDecimalPoint(object sender, System.EventArgs e)
        {
            // 演算結果1
            int Select = 0;
            // With DropDownList style the index is 0..4 once a value is shown; it is passed on
            // unchanged after narrowing to Int16.
            Select = cmbInteliFreeOpeDecimalPoint.SelectedIndex;

            // Record 1 is the first result; the manager is updated at once rather than on close,
            // which is why the edit flag is set straight after.
            m_clsFreeOpeDM.SetResultDecPoint(1, (Int16)Select);

            //フリー演算機能更新フラグ=有効
            m_bChange = true;
        }

        /// <summary>
        /// OnCbnSelchangeFreeOpeCmbDecimalPoint2
        /// </summary>
        /// <param name="sender">参照を作成しているオブジェクト</param>
        /// <param name="e">イベントデータ</param>
        /// <remarks>
        /// コンボボックスの値変更時のハンドラです。
        /// </remarks>
        private void OnCbnSelchangeFreeOpeCmbDecimalPoint2(object sender, System.EventArgs e)
        {
            // 演算結果2
            int Select = 0;
            // Same as the first combo box but for record 2; RedrawDispData detaches this handler
            // while it sets the index, so only user selections reach here.
            Select = cmbInteliFreeOpeDecimalPoint2.SelectedIndex;

            m_clsFreeOpeDM.SetResultDecPoint(2, (Int16)Select);

            //フリー演算機能更新フラグ=有効
            m_bChange = true;
        }

        /// <summary>
        /// OnBnClickedFreeOpeBtnMakeOpe1
        /// </summary>
        /// <param name="sender">参照を作成しているオブジェクト</param>
        /// <param name="e">イベントデータ</param>
        /// <remarks>
        /// 演算式作成ボタン1押下時のハンドラです。
        /// </remarks>
        private void OnBnClickedFreeOpeBtnMakeOpe1(object sender, System.EventArgs e)
        {
            // 演算番号1
            int RecordNo = 1;

            // 演算式データ
            IntelliADFreeOpeFuncDataMng.ST_FREE_OPE_TOTAL_DATA stFreeOpeInputTotalData = new IntelliADFreeOpeFuncDataMng.ST_FREE_OPE_TOTAL_DATA();

            //演算式データ取得
            m_clsFreeOpeDM.GetExpressionData(
                RecordNo,
                ref stFreeOpeInputTotalData);

            // The current record is read from the manager first so the input dialog opens with it;
            // only after OK is the edited data pulled back by ref and stored, so Cancel leaves
            // both the manager and m_bChange untouched. RedrawDispData runs in both cases, inside
            // the using block while the input dialog is not yet disposed.
            using (IntelliADFreeOpeFuncInputDlg objFuncInputDlg = new IntelliADFreeOpeFuncInputDlg(
                RecordNo,
                stFreeOpeInputTotalData))
            {
                //フリー演算機能入力ダイアログ表示処理
                if (DialogResult.OK == objFuncInputDlg.ShowDialog())
                {
                    // フリー演算入力ダイアログからデータ取得
                    objFuncInputDlg.GetInputTotalData(ref stFreeOpeInputTotalData);

                    //演算式の登録
                    m_clsFreeOpeDM.SetExpressionData(
                        RecordNo, 
                        stFreeOpeInputTotalData);
                    //フリー演算機能更新フラグ=有効
                    m_bChange = true;
                }
                // ダイアログデータの再表示
                RedrawDispData();
            }
        }

        /// <summary>
        /// OnBnClickedFreeOpeBtnMakeOpe2
        /// </summary>
        /// <param name="sender">参照を作成しているオブジェクト</param>
        /// <param name="e">イベントデータ</param>
        /// <remarks>
        /// 演算式作成ボタン2押下時のハンドラです。
        /// </remarks>
        private void OnBnClickedFreeOpeBtnMakeOpe2(object sender, System.EventArgs e)
        {
            // 演算番号2
            int RecordNo = 2;

            // 演算式データ
            IntelliADFreeOpeFuncDataMng.ST_FREE_OPE_TOTAL_DATA stFreeOpeInputTotalData = new IntelliADFreeOpeFuncDataMng.ST_FREE_OPE_TOTAL_DATA();

            //演算式データ取得
            m_clsFreeOpeDM.GetExpressionData(
                RecordNo,
                ref stFreeOpeInputTotalData);

            // Same flow as the first expression button with RecordNo 2; the two handlers differ
            // only in that number.
            using (IntelliADFreeOpeFuncInputDlg objFuncInputDlg = new IntelliADFreeOpeFuncInputDlg(
                RecordNo,
                stFreeOpeInputTotalData))
            {
                //フリー演算機能入力ダイアログ表示処理
                if (DialogResult.OK == objFuncInputDlg.ShowDialog())
                {
                    // フリー演算入力ダイアログからデータ取得
                    objFuncInputDlg.GetInputTotalData(ref stFreeOpeInputTotalData);

                    //演算式の登録
                    m_clsFreeOpeDM.SetExpressionData(
                        RecordNo, 
                        stFreeOpeInputTotalData);
                    //フリー演算機能更新フラグ=有効
                    m_bChange = true;
                }

                // ダイアログデータの再表示
                RedrawDispData();
            }
        }

        /// <summary>
        /// OnBnClickedFreeOpeBtnUnitRead
        /// </summary>
        /// <param name="sender">参照を作成しているオブジェクト</param>
        /// <param name="e">イベントデータ</param>
        /// <remarks>
        /// パラメータエリアからの読み込みボタン押下時のハンドラです。
        /// </remarks>
        private void OnBnClickedFreeOpeBtnUnitRead(object sender, System.EventArgs e)
        {
            //更新アドレス開始位置　(全て)
            ushort usStartAddress = 0xFFFF;
            //更新サイズ
            ushort usUpdateSize = 0;
            //フリー演算数格納先
            ushort usOpeNum = 0;

            // パラメータエリアからのフリ－演算機能の読み込み
            m_clsFreeOpeDM.ImportExportFreeOpeExpressionToUnit(
                false,
                ref usStartAddress,
                ref usUpdateSize, 
                ref usOpeNum);
            // ダイアログデータの再表示
            RedrawDispData();
        }

        /// <summary>
        /// OnBnClickedFreeOpeBtnUnitWrite
        /// </summary>
        /// <param name="sender">参照を作成しているオブジェクト</param>
        /// <param name="e">イベントデータ</param>
        /// <remarks>
        /// パラメータエリアへの書き込みボタン押下時のハンドラです。
        /// </remarks>
        private void OnBnClickedFreeOpeBtnUnitWrite(object sender, System.EventArgs e)
        {
            //更新アドレス開始位置　(全て)
            ushort usStartAddress = 0xFFFF;
            //更新サイズ
            ushort usUpdateSize = 0;
            //フリー演算数格納先
            ushort usOpeNum = 0;

            // データを作成した演算式をパラメータエリアへ書き込み、
            // フラッシュメモリへ保存の確認メッセージを表示
            if(m_clsFreeOpeDM.ImportExportFreeOpeExpressionToUnit(
                true,
                ref usStartAddress,
                ref usUpdateSize, 
                ref usOpeNum))
            {
                // 結果表示
                DialogResult nRetCode = DialogResult.None;
                // Reached only when the parameter-area write returns true; that call also filled
                // usStartAddress and usUpdateSize through ref, and those values are what the flash
                // save below uses. Button2 makes No the default, so pressing Enter does not start
                // the flash save.
                nRetCode = MessageBox.Show(
                    m_stringTable.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)2000260),
                    m_stringTable.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)StringID.IDS_COMMON_APPNAME), 
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Warning, 
                    MessageBoxDefaultButton.Button2);

                // Answering No ends the handler with the data written to the parameter area but
                // not saved to flash, and without any further message.
                if(nRetCode == DialogResult.Yes)
                {
                    // Flash save of the range reported by the parameter-area write; the failure
                    // and completion messages never both appear because of the return below.
                    if(!m_clsFreeOpeDM.ExportFreeOpeExpressionToUnitFlash(
                        usStartAddress, 
                        usUpdateSize))
                    {
                        // 表示文字列
                        MessageBox.Show(
                            m_stringTable.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)2000263), 	//フラッシュメモリへの保存に失敗しました。
                            m_stringTable.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)StringID.IDS_COMMON_APPNAME), 
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
                        return;
                    }

                    // 結果表示
                    MessageBox.Show(
                        m_stringTable.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)2000264),  	//フラッシュメモリへの保存が完了しました。
                        m_stringTable.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)StringID.IDS_COMMON_APPNAME), 
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// OnBnClickedFreeOpeBtnDeviceRead
        /// </summary>
        /// <param name="sender">参照を作成しているオブジェクト</param>
        /// <param name="e">イベントデータ</param>
        /// <remarks>
        /// デバイスエリアからのフリ－演算機能の読み込みメッセージハン
        /// ドラです。
        /// </remarks>
        private void OnBnClickedFreeOpeBtnDeviceRead(object sender, System.EventArgs e)
        {
            // The first argument selects read mode (true here, false in the write handler), and
            // the dialog gets the shared data manager, so ReadDevice works on the same data the
            // form displays. Cancel returns before the cursor is changed.
            using (DevMemSelectDlg objSelectDlg = new DevMemSelectDlg(true, m_clsFreeOpeDM))
            {
                // 保存対象機種選択ダイアログ表示
                if(DialogResult.OK != objSelectDlg.ShowDialog())
                {
                    return;
                }

                // ポインタの変更
                Cursor.Current = Cursors.WaitCursor;

                // デバイスの読み込み
                uint ulRetCode = objSelectDlg.ReadDevice();

                // Any non-zero code counts as failure; the handler then returns inside the using
                // block, so the dialog is disposed and RedrawDispData is skipped, leaving the
                // displayed expressions as they were.
                if(ulRetCode != SUCCESS)
                {
                    // 表示文字列
                    MessageBox.Show(
                        m_stringTable.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)2000262), 	//演算式が未作成です。
                        m_stringTable.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)StringID.IDS_COMMON_APPNAME), 
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
                    return;
                }
            }

            //フリー演算式の再読込終了
            Cursor.Current = Cursors.Default;
            
            // ダイアログデータの再表示
            RedrawDispData();
        }

        /// <summary>
        /// OnBnClickedFreeOpeBtnDeviceWrite
        /// </summary>
        /// <param name="sender">参照を作成しているオブジェクト</param>
        /// <param name="e">イベントデータ</param>
        /// <remarks>
        /// デバイスエリアへのフリー演算機能の書き込みハンドラです。
        /// </remarks>
        private void OnBnClickedFreeOpeBtnDeviceWrite(object sender, System.EventArgs e)
        {
            // Write mode of the same selection dialog; as with reading, cancelling returns with
            // nothing written and no message.
            using (DevMemSelectDlg objSelectDlg = new DevMemSelectDlg(false, m_clsFreeOpeDM))
            {
                // 保存対象機種選択ダイアログ表示
                if(DialogResult.OK != objSelectDlg.ShowDialog())
                {
                    return;
                }

                // ポインタの変更
                Cursor.Current = Cursors.WaitCursor;

                // デバイスへの書き込み
                uint ulRetCode = objSelectDlg.WriteDevice();
                
                // Any non-zero code counts as failure; the cursor is restored before returning,
                // and the success message below is not shown.
                if(ulRetCode != SUCCESS)
                {
                    // 表示文字列
                    MessageBox.Show(
                        m_stringTable.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)2030308), 	//演算式の保存に失敗しました。
                        m_stringTable.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)StringID.IDS_COMMON_APPNAME), 
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information);

                    // Restored here because this path returns before the reset at the end of the
                    // handler.
                    Cursor.Current = Cursors.Default;
                    return;
                }
            }
            
            // 表示文字列
            MessageBox.Show(
                m_stringTable.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)2030303), 	//演算式の保存が完了しました。
                m_stringTable.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)StringID.IDS_COMMON_APPNAME), 
                MessageBoxButtons.OK,
                MessageBoxIcon.Information);

            // The selection dialog was already disposed when the using block ended, so the success
            // message and the cursor reset follow it.
            Cursor.Current = Cursors.Default;

            return;    
        }

        /// <summary>
        /// OnBnClickedFreeOpeBtnFileRead
        /// </summary>
        /// <param name="sender">参照を作成しているオブジェクト</param>
        /// <param name="e">イベントデータ</param>
        /// <remarks>
        /// フリー演算機能のファイル読み込みハンドラです。
        /// </remarks>
        private void OnBnClickedFreeOpeBtnFileRead(object sender, System.EventArgs e)
        {
            // ファイル名
            _T("");

            // ファイルの拡張子
            string szDefExt = _T("");

            // ファイルの種類
            string szType = _T("");

            // ファイルの種類(拡張子)、(拡張子)を取得する
            szDefExt = m_stringTable.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)2000253); 	//.fxs:ファイルの拡張子
            // Both strings are used as-is by the file dialog; the type string becomes Filter,
            // which must follow the Filter syntax or setting it throws ArgumentException.
            szType = m_stringTable.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)2000254); 	//フリー演算ファイル (*.fxs):*.fxsの種類

            using (OpenFileDialog objOpenFile = new OpenFileDialog())
            {
                objOpenFile.ShowReadOnly = false;
                objOpenFile.RestoreDirectory = true;
                // CheckFileExists means OK is returned only for an existing file; opening it can
                // still fail, for example when it is locked, which the catch below reports.
                objOpenFile.CheckFileExists = true;
                objOpenFile.DefaultExt = szDefExt;
                objOpenFile.Filter = szType;

                // ファイルオープンダイアログ表示
                FileStream objFileStream = null;
                // Declared outside the if so the using statement below can assign it, while
                // objFileStream is held separately until the reader takes it over.
                StreamReader objStreamReader = null;

                // If the user cancels, nothing is read but RedrawDispData below still runs.
                if(DialogResult.OK == objOpenFile.ShowDialog())
                {
                    // Open Create 読み込みモード
                    try
                    {
                        // FileMode.Open with read access only, so a read-only file can still be
                        // loaded.
                        objFileStream = new FileStream(
                            objOpenFile.FileName,
                            FileMode.Open,
                            FileAccess.Read);
                    }
                    catch(System.Exception)
                    {
                        // 表示文字列
                        MessageBox.Show(
                            m_stringTable.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)2000266), 	//ファイルの読み込みに失敗しました。
                            m_stringTable.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)StringID.IDS_COMMON_APPNAME), 
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
                        // An open failure returns before the redraw; nothing has been imported at
                        // this point.
                        return;
                    }
                    // The file is decoded as UTF-16 little-endian, matching the writer in
                    // OnBnClickedFreeOpeBtnFileWrite; this StreamReader constructor still honours
                    // a byte-order mark if one is present. The reader owns the stream from here
                    // and closes it when the using block ends.
                    using (objStreamReader = new StreamReader(
                        objFileStream,
                        new UnicodeEncoding(false, false)))
                    {
                        //fileのIteratorがStreamに引き継がれたため、
                        //fileのIteratorをnull参照代入する
                        objFileStream = null;

                        // A false result and an exception are reported with different messages,
                        // and both return before RedrawDispData.
                        try
                        {
                            //演算式ファイル(*.fxs)読み込み
                            if(!m_clsFreeOpeDM.ImportFreeOpeExpressionToFile(objStreamReader))
                            {
                                // 表示文字列
                                MessageBox.Show(
                                    m_stringTable.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)2000262), 	// "演算式が未作成です。"
                                    m_stringTable.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)StringID.IDS_COMMON_APPNAME), 
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Information);
                                return;
                            }
                        }
                        catch(System.Exception)
                        {
                            // 表示文字列
                            MessageBox.Show(
                                m_stringTable.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)2000266), 	//ファイルの読み込みに失敗しました。
                                m_stringTable.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)StringID.IDS_COMMON_APPNAME), 
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
                            return;
                        }
                    }
                }
                // ダイアログデータの再表示
                RedrawDispData();
            }
            return;
        }

        /// <summary>
        /// OnBnClickedFreeOpeBtnFileWrite
        /// </summary>
        /// <param name="sender">参照を作成しているオブジェクト</param>
        /// <param name="e">イベントデータ</param>
        /// <remarks>
        /// フリー演算機能のファイル書き込みハンドラです。
        /// </remarks>
        private void OnBnClickedFreeOpeBtnFileWrite(object sender, System.EventArgs e)
        {
            // ファイル名のデフォルト書式
            string szDefExt = _T("");

            // ファイルの種類
            string szType = _T("");

            // The save dialog gets a title from the string table; the open dialog in the read
            // handler keeps its default title.
            string szTitle = _T("");

            // ファイルの種類(拡張子)、(拡張子)を取得する
            szTitle = m_stringTable.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)2000281); 	//演算式の保存
            szDefExt = m_stringTable.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)2000253); 	//.fxs:ファイルの拡張子
            // Extension and filter come from the same string IDs as the read handler, so both
            // dialogs offer the same file type.
            szType = m_stringTable.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)2000254); 	//フリー演算ファイル (*.fxs):*.fxsの種類

            using (SaveFileDialog objSaveFile = new SaveFileDialog())
            {
                objSaveFile.RestoreDirectory = true;
                objSaveFile.CheckPathExists = true;
                // OverwritePrompt asks before an existing file is chosen; after that
                // FileMode.Create truncates it, so its old contents are gone even if the export
                // below throws.
                objSaveFile.OverwritePrompt = true;
                objSaveFile.DefaultExt = szDefExt;
                objSaveFile.Filter = szType;
                objSaveFile.Title = szTitle;

                // ファイル保存ダイアログ表示
                FileStream objFileStream = null;
                StreamWriter objStreamWriter = null;

                // Cancelling the save dialog writes nothing and leaves m_bChange as it was; when
                // called from FormClosing, the closing that triggered it then continues.
                if(DialogResult.OK == objSaveFile.ShowDialog())
                {
                    // This outer try catches failures creating the file or the writer, including
                    // errors raised when the writer is flushed and closed at the end of the using
                    // block; the inner catch handles the export itself and does not rethrow, so
                    // one message is shown per failure.
                    try
                    {
                        // 指定したファイル名
                        string szFilename = objSaveFile.FileName;

                        // Open Create 書き込みモード
                        objFileStream = new FileStream(
                            szFilename, 
                            FileMode.Create, 
                            FileAccess.Write);
                        // Encoded as UTF-16 little-endian without a byte-order mark, the format
                        // the read handler decodes.
                        using (objStreamWriter = new StreamWriter(
                            objFileStream, 
                            new UnicodeEncoding(false,false)))
                        {
                            //fileのIteratorがStreamに引き継がれたため、
                            //fileのIteratorをnull参照代入する
                            objFileStream = null;

                            // m_bChange is cleared only when the export returns without throwing;
                            // on an exception it stays true so the closing prompt still appears.
                            try
                            {
                                //演算式ファイル(*.fxs)書き込み
                                m_clsFreeOpeDM.ExportFreeOpeExpressionToFile(objStreamWriter);
                                //フリー演算機能更新フラグ=無効
                                m_bChange = false;
                            }
                            catch(System.Exception)
                            {
                                // 表示文字列
                                MessageBox.Show(
                                    m_stringTable.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)2000265), 	//ファイルの書き込みに失敗しました。
                                    m_stringTable.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)StringID.IDS_COMMON_APPNAME), 
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Information);
                            }
                        }
                    }
                    catch(System.Exception)
                    {
                        // 表示文字列
                        MessageBox.Show(
                            m_stringTable.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)2000265), 	//ファイルの書き込みに失敗しました。
                            m_stringTable.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)StringID.IDS_COMMON_APPNAME), 
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
                        return;
                    }
                }
            }
            return;
        }

        #endregion

        #region "画面再描画後の処理"

        /// <summary>
        /// IntelliADFreeOpeFuncDlg_FormClosing
        /// </summary>
        /// <param name="sender">参照を作成しているオブジェクト</param>
        /// <param name="e">イベントデータ</param>
        /// <remarks>
        /// 演算式ファイルの保存を確認するダイアログがclosingメッセージの
        /// ハンドラです。
        /// </remarks>
        private void IntelliADFreeOpeFuncDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            // フリー演算機能更新フラグ=有効の場合
            if(m_bChange)
            {
                // 画面の終了時に確認ダイアログを表示
                DialogResult nRetCode = DialogResult.None;
                // Shown only while m_bChange is true. Yes runs the file-write handler
                // synchronously and the form then closes; No closes without saving; Cancel sets
                // e.Cancel and keeps the form open. btnClose, Enter and Esc all close through this
                // event, since btnClose carries DialogResult.Cancel and is both the Accept and
                // Cancel button.
                nRetCode = MessageBox.Show(
                    m_stringTable.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)2000258), 	//演算式を変更しました。\\r\\nファイルに保存しますか？
                    m_stringTable.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)StringID.IDS_COMMON_APPNAME), 
                    MessageBoxButtons.YesNoCancel,
                    MessageBoxIcon.Warning);

                // YES
                if(nRetCode == DialogResult.Yes)
                {
                    // 演算式ファイルに保存の処理(自メッセージを使用)を行う
                    OnBnClickedFreeOpeBtnFileWrite(sender, e);
                }

                // Cancel
                if(nRetCode == DialogResult.Cancel)
                {
                    // 画面を終了せずに編集モードに戻る
                    e.Cancel = true;
                }
            }
        }
        
        /// <summary>
        /// RedrawDispData
        /// </summary>
        /// <remarks>
        /// ダイアログ情報を再表示します。
        /// </remarks>
        private void RedrawDispData()
        {
            //演算式取得
            stInteliFreeOpeResult.Text = m_clsFreeOpeDM.GetExpressionStringData(1);
            // Each expression label shows whatever string the manager returns for that record,
            // including its text for an empty record, which the comparison below relies on.
            stInteliFreeOpeResult2.Text = m_clsFreeOpeDM.GetExpressionStringData(2);

            // 小数点位置
            cmbInteliFreeOpeDecimalPoint.SelectedIndexChanged -= 
                new EventHandler(OnCbnSelchangeFreeOpeCmbDecimalPoint);
            // The handlers are detached before SelectedIndex is set from the manager, so loading
            // stored values does not write them back or set m_bChange; they are attached again
            // afterwards, leaving exactly one subscription each, as InitializeComponent added
            // them.
            cmbInteliFreeOpeDecimalPoint2.SelectedIndexChanged -= 
                new EventHandler(OnCbnSelchangeFreeOpeCmbDecimalPoint2);

            // The stored value must be in -1..4 for the five items added in OnInitDialog, or the
            // SelectedIndex setter throws ArgumentOutOfRangeException.
            cmbInteliFreeOpeDecimalPoint.SelectedIndex = 
                m_clsFreeOpeDM.GetResultDecPoint(1);
            cmbInteliFreeOpeDecimalPoint2.SelectedIndex = 
                m_clsFreeOpeDM.GetResultDecPoint(2);

            cmbInteliFreeOpeDecimalPoint.SelectedIndexChanged += 
                new EventHandler(OnCbnSelchangeFreeOpeCmbDecimalPoint);
            cmbInteliFreeOpeDecimalPoint2.SelectedIndexChanged += 
                new EventHandler(OnCbnSelchangeFreeOpeCmbDecimalPoint2);

            string Buf = _T("");
            // The three write buttons stay enabled while at least one record differs from the
            // no-expression text and are disabled only when both match. Example: record 1 holds an
            // expression and record 2 is empty, so the first comparison is true and all three are
            // enabled.
            Buf = m_stringTable.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)2000255); 	//フリー演算なし
            // 演算結果１,２が設定されているか？
            if(Buf != m_clsFreeOpeDM.GetExpressionStringData(1) ||
                Buf != m_clsFreeOpeDM.GetExpressionStringData(2))
            {
                // 操作の許可
                btnInteliFreeOpeUnitWrite.Enabled = true;
                btnInteliFreeOpeDeviceWrite.Enabled = true;
                btnInteliFreeOpeFileWrite.Enabled = true;
            }
            else
            {
                // 操作の抑止
                btnInteliFreeOpeUnitWrite.Enabled = false;
                btnInteliFreeOpeDeviceWrite.Enabled = false;
                btnInteliFreeOpeFileWrite.Enabled = false;
            }

            // The hardware-info service is looked up on every redraw through a new
            // ServiceProvider, and its answer is applied after the button states above.
            IHWInfoProvider iHWInfoProvider;
            new ServiceProvider().ProvideService<IHWInfoProvider>(out iHWInfoProvider);
            int iRetInfo = iHWInfoProvider.GetSupportInfo(1, 11500);
            // A result of 2 disables both device-area buttons, overriding the enable given to the
            // device write button above, so this check has to stay after that block; the
            // parameter-area and file buttons are not affected.
            if (2 == iRetInfo)
            {
                // スタンドアローンユニットの場合
                // 操作の抑止
                btnInteliFreeOpeDeviceWrite.Enabled = false;
                btnInteliFreeOpeDeviceRead.Enabled = false;
            }
        }
        #endregion
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox grpInteliFreeOpeResult;
        private System.Windows.Forms.Button btnInteliFreeOpeMakeOpe;
        /// <summary>
        /// Decimal-point combo box for record 1; its SelectedIndexChanged handler is attached in
        /// InitializeComponent and detached and reattached by RedrawDispData around each
        /// programmatic selection.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbInteliFreeOpeDecimalPoint;
        private System.Windows.Forms.Label stInteliFreeOpeDecimalPoint;
        private System.Windows.Forms.GroupBox grpInteliFreeOpeResult2;
        private System.Windows.Forms.Button btnInteliFreeOpeMakeOpe2;
        private System.Windows.Forms.ComboBox cmbInteliFreeOpeDecimalPoint2;
        private System.Windows.Forms.Label stInteliFreeOpeDecimalPoint2;
        private System.Windows.Forms.Label stInteliFreeOpeUnitGroup;
        /// <summary>
        /// One-pixel-high bordered label used as a section separator; label9, label12 and label14
        /// are laid out the same way for the device section, the file section and the bottom edge,
        /// and none of them gets a string-table caption.
        /// </summary>
        private System.Windows.Forms.Label stInteliFreeOpeUnitLine;
        private System.Windows.Forms.Label stInteliFreeOpeUnit;
        /// <summary>
        /// Parameter-area read button; its handler calls the same import/export method as the write
        /// button with false for reading, then redraws, and the address, size and count it gets
        /// back are not used afterwards.
        /// </summary>
        private System.Windows.Forms.Button btnInteliFreeOpeUnitRead;
        private System.Windows.Forms.Button btnInteliFreeOpeUnitWrite;
        private System.Windows.Forms.Button btnInteliFreeOpeDeviceRead;
        private System.Windows.Forms.Button btnInteliFreeOpeDeviceWrite;
        private System.Windows.Forms.Label stInteliFreeOpeDevice;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label stInteliFreeOpeDeviceGroup;
        private System.Windows.Forms.Button btnInteliFreeOpeFileRead;
        private System.Windows.Forms.Button btnInteliFreeOpeFileWrite;
        private System.Windows.Forms.Label stInteliFreeOpeFile;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label stInteliFreeOpeFileGroup;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Button btnClose;
        /// <summary>
        /// The two expression labels, blanked while OnInitDialog sets captions and filled by
        /// RedrawDispData on every refresh.
        /// </summary>
        private System.Windows.Forms.Label stInteliFreeOpeResult;
        private System.Windows.Forms.Label stInteliFreeOpeResult2;

        /// <summary>
        /// 必要なメソッドです。コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.grpInteliFreeOpeResult = new System.Windows.Forms.GroupBox();
            this.stInteliFreeOpeResult = new System.Windows.Forms.Label();
            this.btnInteliFreeOpeMakeOpe = new System.Windows.Forms.Button();
            this.cmbInteliFreeOpeDecimalPoint = new System.Windows.Forms.ComboBox();
            this.stInteliFreeOpeDecimalPoint = new System.Windows.Forms.Label();
            this.grpInteliFreeOpeResult2 = new System.Windows.Forms.GroupBox();
            this.stInteliFreeOpeResult2 = new System.Windows.Forms.Label();
            this.btnInteliFreeOpeMakeOpe2 = new System.Windows.Forms.Button();
            this.cmbInteliFreeOpeDecimalPoint2 = new System.Windows.Forms.ComboBox();
            this.stInteliFreeOpeDecimalPoint2 = new System.Windows.Forms.Label();
            this.stInteliFreeOpeUnitGroup = new System.Windows.Forms.Label();
            this.stInteliFreeOpeUnitLine = new System.Windows.Forms.Label();
            this.stInteliFreeOpeUnit = new System.Windows.Forms.Label();
            this.btnInteliFreeOpeUnitRead = new System.Windows.Forms.Button();
            this.btnInteliFreeOpeUnitWrite = new System.Windows.Forms.Button();
            this.btnInteliFreeOpeDeviceRead = new System.Windows.Forms.Button();
            this.btnInteliFreeOpeDeviceWrite = new System.Windows.Forms.Button();
            this.stInteliFreeOpeDevice = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.stInteliFreeOpeDeviceGroup = new System.Windows.Forms.Label();
            this.btnInteliFreeOpeFileRead = new System.Windows.Forms.Button();
            this.btnInteliFreeOpeFileWrite = new System.Windows.Forms.Button();
            this.stInteliFreeOpeFile = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.stInteliFreeOpeFileGroup = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.grpInteliFreeOpeResult.SuspendLayout();
            this.grpInteliFreeOpeResult2.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpInteliFreeOpeResult
            // 
            this.grpInteliFreeOpeResult.Controls.Add(this.stInteliFreeOpeResult);
            this.grpInteliFreeOpeResult.Controls.Add(this.btnInteliFreeOpeMakeOpe);
            this.grpInteliFreeOpeResult.Controls.Add(this.cmbInteliFreeOpeDecimalPoint);
            this.grpInteliFreeOpeResult.Controls.Add(this.stInteliFreeOpeDecimalPoint);
            this.grpInteliFreeOpeResult.Location = new System.Drawing.Point(12, 12);
            this.grpInteliFreeOpeResult.Name = "grpInteliFreeOpeResult";
            this.grpInteliFreeOpeResult.Size = new System.Drawing.Size(715, 77);
            this.grpInteliFreeOpeResult.TabIndex = 0;
            this.grpInteliFreeOpeResult.TabStop = false;
            this.grpInteliFreeOpeResult.Text = "groupBox1";
            // 
            // stInteliFreeOpeResult
            // 
            this.stInteliFreeOpeResult.AutoSize = true;
            this.stInteliFreeOpeResult.Location = new System.Drawing.Point(23, 23);
            this.stInteliFreeOpeResult.Name = "stInteliFreeOpeResult";
            this.stInteliFreeOpeResult.Size = new System.Drawing.Size(35, 12);
            this.stInteliFreeOpeResult.TabIndex = 0;
            this.stInteliFreeOpeResult.Text = "label1";
            // 
            // btnInteliFreeOpeMakeOpe
            // 
            this.btnInteliFreeOpeMakeOpe.Location = new System.Drawing.Point(538, 41);
            this.btnInteliFreeOpeMakeOpe.Name = "btnInteliFreeOpeMakeOpe";
            this.btnInteliFreeOpeMakeOpe.Size = new System.Drawing.Size(165, 25);
            this.btnInteliFreeOpeMakeOpe.TabIndex = 3;
            this.btnInteliFreeOpeMakeOpe.Text = "button1";
            this.btnInteliFreeOpeMakeOpe.UseVisualStyleBackColor = true;
            this.btnInteliFreeOpeMakeOpe.Click += new System.EventHandler(this.OnBnClickedFreeOpeBtnMakeOpe1);
            // 
            // cmbInteliFreeOpeDecimalPoint
            // 
            this.cmbInteliFreeOpeDecimalPoint.FormattingEnabled = true;
            this.cmbInteliFreeOpeDecimalPoint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInteliFreeOpeDecimalPoint.ItemHeight = 12;
            this.cmbInteliFreeOpeDecimalPoint.Location = new System.Drawing.Point(450, 43);
            this.cmbInteliFreeOpeDecimalPoint.Name = "cmbInteliFreeOpeDecimalPoint";
            this.cmbInteliFreeOpeDecimalPoint.Size = new System.Drawing.Size(80, 20);
            this.cmbInteliFreeOpeDecimalPoint.TabIndex = 2;
            this.cmbInteliFreeOpeDecimalPoint.SelectedIndexChanged += new System.EventHandler(this.OnCbnSelchangeFreeOpeCmbDecimalPoint);
            // 
            // stInteliFreeOpeDecimalPoint
            // 
            this.stInteliFreeOpeDecimalPoint.Location = new System.Drawing.Point(29, 43);
            this.stInteliFreeOpeDecimalPoint.Name = "stInteliFreeOpeDecimalPoint";
            this.stInteliFreeOpeDecimalPoint.Size = new System.Drawing.Size(415, 23);
            this.stInteliFreeOpeDecimalPoint.TabIndex = 1;
            this.stInteliFreeOpeDecimalPoint.Text = "label2";
            this.stInteliFreeOpeDecimalPoint.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // grpInteliFreeOpeResult2
            // 
            this.grpInteliFreeOpeResult2.Controls.Add(this.stInteliFreeOpeResult2);
            this.grpInteliFreeOpeResult2.Controls.Add(this.btnInteliFreeOpeMakeOpe2);
            this.grpInteliFreeOpeResult2.Controls.Add(this.cmbInteliFreeOpeDecimalPoint2);
            this.grpInteliFreeOpeResult2.Controls.Add(this.stInteliFreeOpeDecimalPoint2);
            this.grpInteliFreeOpeResult2.Location = new System.Drawing.Point(12, 96);
            this.grpInteliFreeOpeResult2.Name = "grpInteliFreeOpeResult2";
            this.grpInteliFreeOpeResult2.Size = new System.Drawing.Size(715, 74);
            this.grpInteliFreeOpeResult2.TabIndex = 1;
            this.grpInteliFreeOpeResult2.TabStop = false;
            this.grpInteliFreeOpeResult2.Text = "groupBox2";
            // 
            // stInteliFreeOpeResult2
            // 
            this.stInteliFreeOpeResult2.AutoSize = true;
            this.stInteliFreeOpeResult2.Location = new System.Drawing.Point(23, 21);
            this.stInteliFreeOpeResult2.Name = "stInteliFreeOpeResult2";
            this.stInteliFreeOpeResult2.Size = new System.Drawing.Size(35, 12);
            this.stInteliFreeOpeResult2.TabIndex = 0;
            this.stInteliFreeOpeResult2.Text = "label3";
            // 
            // btnInteliFreeOpeMakeOpe2
            // 
            this.btnInteliFreeOpeMakeOpe2.Location = new System.Drawing.Point(538, 39);
            this.btnInteliFreeOpeMakeOpe2.Name = "btnInteliFreeOpeMakeOpe2";
            this.btnInteliFreeOpeMakeOpe2.Size = new System.Drawing.Size(165, 25);
            this.btnInteliFreeOpeMakeOpe2.TabIndex = 3;
            this.btnInteliFreeOpeMakeOpe2.Text = "button2";
            this.btnInteliFreeOpeMakeOpe2.UseVisualStyleBackColor = true;
            this.btnInteliFreeOpeMakeOpe2.Click += new System.EventHandler(this.OnBnClickedFreeOpeBtnMakeOpe2);
            // 
            // cmbInteliFreeOpeDecimalPoint2
            // 
            this.cmbInteliFreeOpeDecimalPoint2.FormattingEnabled = true;
            this.cmbInteliFreeOpeDecimalPoint2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInteliFreeOpeDecimalPoint2.Location = new System.Drawing.Point(450, 41);
            this.cmbInteliFreeOpeDecimalPoint2.Name = "cmbInteliFreeOpeDecimalPoint2";
            this.cmbInteliFreeOpeDecimalPoint2.Size = new System.Drawing.Size(80, 20);
            this.cmbInteliFreeOpeDecimalPoint2.TabIndex = 2;
            this.cmbInteliFreeOpeDecimalPoint2.SelectedIndexChanged += new System.EventHandler(this.OnCbnSelchangeFreeOpeCmbDecimalPoint2);
            // 
            // stInteliFreeOpeDecimalPoint2
            // 
            this.stInteliFreeOpeDecimalPoint2.Location = new System.Drawing.Point(29, 40);
            this.stInteliFreeOpeDecimalPoint2.Name = "stInteliFreeOpeDecimalPoint2";
            this.stInteliFreeOpeDecimalPoint2.Size = new System.Drawing.Size(415, 23);
            this.stInteliFreeOpeDecimalPoint2.TabIndex = 1;
            this.stInteliFreeOpeDecimalPoint2.Text = "label4";
            this.stInteliFreeOpeDecimalPoint2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // stInteliFreeOpeUnitGroup
            // 
            this.stInteliFreeOpeUnitGroup.AutoSize = true;
            this.stInteliFreeOpeUnitGroup.Location = new System.Drawing.Point(16, 179);
            this.stInteliFreeOpeUnitGroup.Name = "stInteliFreeOpeUnitGroup";
            this.stInteliFreeOpeUnitGroup.Size = new System.Drawing.Size(35, 12);
            this.stInteliFreeOpeUnitGroup.TabIndex = 2;
            this.stInteliFreeOpeUnitGroup.Text = "label5";
            // 
            // stInteliFreeOpeUnitLine
            // 
            this.stInteliFreeOpeUnitLine.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.stInteliFreeOpeUnitLine.Location = new System.Drawing.Point(190, 184);
            this.stInteliFreeOpeUnitLine.Name = "stInteliFreeOpeUnitLine";
            this.stInteliFreeOpeUnitLine.Size = new System.Drawing.Size(538, 1);
            this.stInteliFreeOpeUnitLine.TabIndex = 3;
            this.stInteliFreeOpeUnitLine.Text = "label6";
            // 
            // stInteliFreeOpeUnit
            // 
            this.stInteliFreeOpeUnit.Location = new System.Drawing.Point(35, 196);
            this.stInteliFreeOpeUnit.Name = "stInteliFreeOpeUnit";
            this.stInteliFreeOpeUnit.Size = new System.Drawing.Size(339, 29);
            this.stInteliFreeOpeUnit.TabIndex = 4;
            this.stInteliFreeOpeUnit.Text = "label6";
            this.stInteliFreeOpeUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnInteliFreeOpeUnitRead
            // 
            this.btnInteliFreeOpeUnitRead.Location = new System.Drawing.Point(380, 198);
            this.btnInteliFreeOpeUnitRead.Name = "btnInteliFreeOpeUnitRead";
            this.btnInteliFreeOpeUnitRead.Size = new System.Drawing.Size(165, 25);
            this.btnInteliFreeOpeUnitRead.TabIndex = 5;
            this.btnInteliFreeOpeUnitRead.Text = "button3";
            this.btnInteliFreeOpeUnitRead.UseVisualStyleBackColor = true;
            this.btnInteliFreeOpeUnitRead.Click += new System.EventHandler(this.OnBnClickedFreeOpeBtnUnitRead);
            // 
            // btnInteliFreeOpeUnitWrite
            // 
            this.btnInteliFreeOpeUnitWrite.Location = new System.Drawing.Point(550, 198);
            this.btnInteliFreeOpeUnitWrite.Name = "btnInteliFreeOpeUnitWrite";
            this.btnInteliFreeOpeUnitWrite.Size = new System.Drawing.Size(165, 25);
            this.btnInteliFreeOpeUnitWrite.TabIndex = 6;
            this.btnInteliFreeOpeUnitWrite.Text = "button4";
            this.btnInteliFreeOpeUnitWrite.UseVisualStyleBackColor = true;
            this.btnInteliFreeOpeUnitWrite.Click += new System.EventHandler(this.OnBnClickedFreeOpeBtnUnitWrite);
            // 
            // btnInteliFreeOpeDeviceRead
            // 
            this.btnInteliFreeOpeDeviceRead.Location = new System.Drawing.Point(380, 252);
            this.btnInteliFreeOpeDeviceRead.Name = "btnInteliFreeOpeDeviceRead";
            this.btnInteliFreeOpeDeviceRead.Size = new System.Drawing.Size(165, 25);
            this.btnInteliFreeOpeDeviceRead.TabIndex = 10;
            this.btnInteliFreeOpeDeviceRead.Text = "button5";
            this.btnInteliFreeOpeDeviceRead.UseVisualStyleBackColor = true;
            this.btnInteliFreeOpeDeviceRead.Click += new System.EventHandler(this.OnBnClickedFreeOpeBtnDeviceRead);
            // 
            // btnInteliFreeOpeDeviceWrite
            // 
            this.btnInteliFreeOpeDeviceWrite.Location = new System.Drawing.Point(550, 252);
            this.btnInteliFreeOpeDeviceWrite.Name = "btnInteliFreeOpeDeviceWrite";
            this.btnInteliFreeOpeDeviceWrite.Size = new System.Drawing.Size(165, 25);
            this.btnInteliFreeOpeDeviceWrite.TabIndex = 11;
            this.btnInteliFreeOpeDeviceWrite.Text = "button6";
            this.btnInteliFreeOpeDeviceWrite.UseVisualStyleBackColor = true;
            this.btnInteliFreeOpeDeviceWrite.Click += new System.EventHandler(this.OnBnClickedFreeOpeBtnDeviceWrite);
            // 
            // stInteliFreeOpeDevice
            // 
            this.stInteliFreeOpeDevice.Location = new System.Drawing.Point(35, 242);
            this.stInteliFreeOpeDevice.Name = "stInteliFreeOpeDevice";
            this.stInteliFreeOpeDevice.Size = new System.Drawing.Size(339, 44);
            this.stInteliFreeOpeDevice.TabIndex = 9;
            this.stInteliFreeOpeDevice.Text = "label8";
            this.stInteliFreeOpeDevice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label9
            // 
            this.label9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label9.Location = new System.Drawing.Point(190, 234);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(538, 1);
            this.label9.TabIndex = 8;
            this.label9.Text = "label9";
            // 
            // stInteliFreeOpeDeviceGroup
            // 
            this.stInteliFreeOpeDeviceGroup.AutoSize = true;
            this.stInteliFreeOpeDeviceGroup.Location = new System.Drawing.Point(16, 227);
            this.stInteliFreeOpeDeviceGroup.Name = "stInteliFreeOpeDeviceGroup";
            this.stInteliFreeOpeDeviceGroup.Size = new System.Drawing.Size(35, 12);
            this.stInteliFreeOpeDeviceGroup.TabIndex = 7;
            this.stInteliFreeOpeDeviceGroup.Text = "label7";
            // 
            // btnInteliFreeOpeFileRead
            // 
            this.btnInteliFreeOpeFileRead.Location = new System.Drawing.Point(380, 308);
            this.btnInteliFreeOpeFileRead.Name = "btnInteliFreeOpeFileRead";
            this.btnInteliFreeOpeFileRead.Size = new System.Drawing.Size(165, 25);
            this.btnInteliFreeOpeFileRead.TabIndex = 15;
            this.btnInteliFreeOpeFileRead.Text = "button7";
            this.btnInteliFreeOpeFileRead.UseVisualStyleBackColor = true;
            this.btnInteliFreeOpeFileRead.Click += new System.EventHandler(this.OnBnClickedFreeOpeBtnFileRead);
            // 
            // btnInteliFreeOpeFileWrite
            // 
            this.btnInteliFreeOpeFileWrite.Location = new System.Drawing.Point(550, 308);
            this.btnInteliFreeOpeFileWrite.Name = "btnInteliFreeOpeFileWrite";
            this.btnInteliFreeOpeFileWrite.Size = new System.Drawing.Size(165, 25);
            this.btnInteliFreeOpeFileWrite.TabIndex = 16;
            this.btnInteliFreeOpeFileWrite.Text = "button8";
            this.btnInteliFreeOpeFileWrite.UseVisualStyleBackColor = true;
            this.btnInteliFreeOpeFileWrite.Click += new System.EventHandler(this.OnBnClickedFreeOpeBtnFileWrite);
            // 
            // stInteliFreeOpeFile
            // 
            this.stInteliFreeOpeFile.Location = new System.Drawing.Point(35, 307);
            this.stInteliFreeOpeFile.Name = "stInteliFreeOpeFile";
            this.stInteliFreeOpeFile.Size = new System.Drawing.Size(339, 29);
            this.stInteliFreeOpeFile.TabIndex = 14;
            this.stInteliFreeOpeFile.Text = "label10";
            this.stInteliFreeOpeFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label12
            // 
            this.label12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label12.Location = new System.Drawing.Point(190, 292);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(538, 1);
            this.label12.TabIndex = 13;
            this.label12.Text = "label12";
            // 
            // stInteliFreeOpeFileGroup
            // 
            this.stInteliFreeOpeFileGroup.AutoSize = true;
            this.stInteliFreeOpeFileGroup.Location = new System.Drawing.Point(16, 286);
            this.stInteliFreeOpeFileGroup.Name = "stInteliFreeOpeFileGroup";
            this.stInteliFreeOpeFileGroup.Size = new System.Drawing.Size(35, 12);
            this.stInteliFreeOpeFileGroup.TabIndex = 12;
            this.stInteliFreeOpeFileGroup.Text = "label9";
            // 
            // label14
            // 
            this.label14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label14.Location = new System.Drawing.Point(12, 347);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(716, 1);
            this.label14.TabIndex = 17;
            this.label14.Text = "label14";
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(550, 362);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(165, 25);
            this.btnClose.TabIndex = 18;
            this.btnClose.Text = "button9";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // IntelliADFreeOpeFuncDlg
            // 
            this.AcceptButton = this.btnClose;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(741, 400);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.btnInteliFreeOpeFileRead);
            this.Controls.Add(this.btnInteliFreeOpeFileWrite);
            this.Controls.Add(this.stInteliFreeOpeFile);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.stInteliFreeOpeFileGroup);
            this.Controls.Add(this.btnInteliFreeOpeDeviceRead);
            this.Controls.Add(this.btnInteliFreeOpeDeviceWrite);
            this.Controls.Add(this.stInteliFreeOpeDevice);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.stInteliFreeOpeDeviceGroup);
            this.Controls.Add(this.btnInteliFreeOpeUnitWrite);
            this.Controls.Add(this.btnInteliFreeOpeUnitRead);
            this.Controls.Add(this.stInteliFreeOpeUnit);
            this.Controls.Add(this.stInteliFreeOpeUnitLine);
            this.Controls.Add(this.stInteliFreeOpeUnitGroup);
            this.Controls.Add(this.grpInteliFreeOpeResult2);
            this.Controls.Add(this.grpInteliFreeOpeResult);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.IntelliADFreeOpeFuncDlg_FormClosing);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "IntelliADFreeOpeFuncDlg";
            this.Text = "IntelliADFreeOpeFuncDlg";
            this.Load += new System.EventHandler(this.OnInitDialog);
            this.grpInteliFreeOpeResult.ResumeLayout(false);
            this.grpInteliFreeOpeResult.PerformLayout();
            this.grpInteliFreeOpeResult2.ResumeLayout(false);
            this.grpInteliFreeOpeResult2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        }
    }
}
