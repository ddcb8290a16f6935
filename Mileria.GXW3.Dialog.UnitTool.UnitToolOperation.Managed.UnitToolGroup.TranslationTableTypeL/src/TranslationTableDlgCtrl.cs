/*
 * Keeps a set of translation tables and moves them between an in-memory list, CSV files, WDT files
 * and device memory. Tables are numbered from 1, so table n sits at list index n - 1. Initialize
 * must run first: it builds the per-table list, the thumbnail bitmaps with their Graphics, the
 * string table and the id-to-text maps that every other method reads. CSV import, device import,
 * delete and point edits set the changed flag, while WDT import and export clear it, and CanClose
 * reads it to offer a save before closing. Failure codes from the CSV, WDT and device helpers pass
 * through GetErrStr to ShowMessage.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System;
using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TranslationTableTypeL
{
    /// <summary>
    /// 波形変換テーブルダイアログ制御クラスです.
    /// </summary>
    public class TranslationTableDlgCtrl : IDisposable
    {
        /// <summary>波形情報配列</summary>
        private List<Bitmap> m_graphBitmapList;
        /// <summary>グラフ描画用OFF画面</summary>
        private List<Graphics> m_drawToBitmapList;
        /// <summary>波形変換テーブルマップ</summary>
        private Dictionary<int, string> m_translationTableIdList;
        /// <summary>カウント種別マップ</summary>
        private Dictionary<int, string> m_translationTableRangeIdList;
        /// <summary>波形未設定文字列</summary>
        private string m_nonDataStr;
        /// <summary>波型情報配列</summary>
        private List<TranslationTableCommon.TranslationTableInfEx> m_waveInfoList;
        /// <summary>波形変換テーブルCSV操作管理クラス</summary>
        private TranslationTableCsvData m_manageCsv;
        /// <summary>波形変換テーブルWDT操作管理クラス</summary>
        private TranslationTableWdtData m_manageWdt;
        /// <summary>ユニットタイプ</summary>
        private int m_unitCode;
        /// <summary>ユニットサブタイプ</summary>
        private int m_unitCoreCode;
        /// <summary>文字リソース抽象化クラス</summary>
        private Mileria.GXW3.Resource.StringTable.Managed.StringTable m_stringTable;
        /// <summary>波形データ変更状態</summary>
        bool m_dataChange;
        /// <summary>グラフ描画用</summary>
        private Bitmap m_graphBitmap;
        /// <summary>拡大ドラッグ開始時のグラフ</summary>
        private Bitmap m_graphWhenDragStart;
        /// <summary>グラフ描画用ビットマップ</summary>
        private Bitmap m_graphPictBox;

        /// <summary>波形変換テーブル数</summary>
        private readonly int WAVE_PT_MAX = TranslationTableCommon.WF_PTNO_MAX;
        /// <summary>キャンバスサイズ指定(横幅:860)</summary>
        private readonly int GRAPH_CANVAS_WIDTH = 860;
        /// <summary>キャンバスサイズ指定(縦幅:250)</summary>
        private readonly int GRAPH_CANVAS_HEIGHT = 250;

        #region コンストラクタ

        /// <summary>
        /// コンストラクタです.
        /// </summary>
        public TranslationTableDlgCtrl()
        {
        }

        #endregion

        #region IDisposable Support

        /// <summary>
        /// アプリケーション定義のリソースの解放処理を行ないます。
        /// </summary>
        /// <param name="disposing">マネージリソースの解放を示す値</param>
        protected virtual void Dispose(bool disposing)
        {
            // Each field is null-checked because Dispose may run when Initialize never ran or
            // stopped before creating it.
            if (m_graphBitmapList != null)
            {
                foreach (Bitmap bmap in m_graphBitmapList)
                {
                    if (bmap != null)
                    {
                        bmap.Dispose();
                    }
                }
                // Clearing drops the disposed bitmaps, so the list no longer holds references to
                // them.
                m_graphBitmapList.Clear();
            }

            if (m_drawToBitmapList != null)
            {
                // Each Graphics was created by Initialize from the bitmap at the same index in
                // m_graphBitmapList.
                foreach (Graphics graphics in m_drawToBitmapList)
                {
                    if (graphics != null)
                    {
                        graphics.Dispose();
                    }
                }
                m_drawToBitmapList.Clear();
            }

            // The string table comes from StringTable.CreateStringTable in Initialize, so this
            // class owns it and releases it here. Setting the field to null keeps a second Dispose
            // from releasing it again.
            if (m_stringTable != null)
            {
                m_stringTable.Dispose();
                m_stringTable = null;
            }

            // These three canvases are shared with every point-edit dialog that ShowPtDialog
            // opens, so they must outlive those dialogs. They are released only here or in
            // ReleaseResource.
            if (m_graphBitmap != null)
            {
                m_graphBitmap.Dispose();
                m_graphBitmap = null;
            }

            if (m_graphWhenDragStart != null)
            {
                m_graphWhenDragStart.Dispose();
                m_graphWhenDragStart = null;
            }

            if (m_graphPictBox != null)
            {
                m_graphPictBox.Dispose();
                m_graphPictBox = null;
            }
        }

        #region IDisposable Support の追加コード

        /// <summary>
        /// アプリケーション定義のリソースの解放処理を行ないます。
        /// </summary>
        public void Dispose()
        {
            // このコードを変更しないでください。クリーンアップ コードを上の Dispose(bool disposing) に記述します。
            Dispose(true);
            // Dispose(true) has already released everything, so the runtime is told it need not
            // finalize this object.
            GC.SuppressFinalize(this);
        }

        #endregion

        #endregion

        #region パブリック関数

        /// <summary>
        /// リソースを初期化します.
        /// </summary>
        /// <returns>true...成功 / false...失敗</returns>
        public bool Initialize()
        {
            // グラフ描画用ビットマップ作成
            m_graphBitmap = new Bitmap(GRAPH_CANVAS_WIDTH * 10, GRAPH_CANVAS_HEIGHT * 10);
            // m_graphBitmap, made just above, is ten times the 860 by 250 view in each direction,
            // giving 8600 by 2500 pixels. This copy has the same size, and both are handed to the
            // point-edit dialog in ShowPtDialog.
            m_graphWhenDragStart = new Bitmap(m_graphBitmap);
            // The view-sized 860 by 250 bitmap is the third canvas passed to that dialog.
            m_graphPictBox = new Bitmap(GRAPH_CANVAS_WIDTH, GRAPH_CANVAS_HEIGHT);
            // On a false return none of the lists, maps or string table below exist, and the other
            // methods would meet null fields.
            if ((null == m_graphBitmap) || (null == m_graphWhenDragStart) || (null == m_graphPictBox))
            {
                return false;
            }

            // Unit codes start at zero and are replaced only by a successful WDT import.
            // ExportWFData writes whatever values are held here.
            m_unitCode = 0;
            m_unitCoreCode = 0;
            // A freshly initialized set counts as saved, so CanClose asks nothing until an import,
            // delete or point edit sets this flag.
            m_dataChange = false;

            // Every message method and every id-to-text map below reads its strings through this
            // instance.
            m_stringTable = Mileria.GXW3.Resource.StringTable.Managed.StringTable.CreateStringTable(this);

            // 波形操作管理クラスインスタンス生成(CSV)
            m_manageCsv = new TranslationTableCsvData();

            // 波形操作管理クラスインスタンス生成(WDT)
            m_manageWdt = new TranslationTableWdtData();

            // グラフ描画用配列
            m_graphBitmapList = new List<Bitmap>();
            // Both lists stay index-aligned with m_waveInfoList: index i holds the thumbnail, its
            // Graphics and the data for table number i + 1.
            m_drawToBitmapList = new List<Graphics>();

            // 波形情報配列
            m_waveInfoList = new List<TranslationTableCommon.TranslationTableInfEx>();

            // 波形変換テーブル数分保持させる
            for (int i = 0; i < WAVE_PT_MAX; i++)
            {
                // Each table gets a 150 by 50 thumbnail. GetGraphics hands out the Graphics made
                // from it, so drawing through that object paints this bitmap.
                m_graphBitmapList.Add(new Bitmap(150, 50));
                m_drawToBitmapList.Add(Graphics.FromImage(m_graphBitmapList[i]));

                // ポイント配置情報初期化
                TranslationTableCommon.TranslationTableInfEx wTableInfo = new TranslationTableCommon.TranslationTableInfEx();
                // The point list is created empty rather than left unset, so code that reads or
                // clears the points of a starting entry finds a list. The rest of the entry keeps
                // its defaults.
                wTableInfo.graphPoint.wavePointAry = new List<TranslationTableCommon.WavePoint>();
                m_waveInfoList.Add(wTableInfo);
            }

            // 変換波形種別
            m_translationTableIdList = new Dictionary<int, string>();
            // Keys 0 to 2 are the translationTableId values that GetPatternStr can turn into text
            // for row 3.
            m_translationTableIdList.Add(0, m_stringTable.GetString(GXW3StringID.DLG_TRANSLATIONTABLE_TYPE_PLANE));
            m_translationTableIdList.Add(1, m_stringTable.GetString(GXW3StringID.DLG_TRANSLATIONTABLE_TYPE_SOUTH));
            m_translationTableIdList.Add(2, m_stringTable.GetString(GXW3StringID.DLG_TRANSLATIONTABLE_TYPE_NORTH));

            // カウント種別
            m_translationTableRangeIdList = new Dictionary<int, string>();
            // Range keys run 0 to 5 and then jump to 10 and 11. GetPatternStr looks up
            // translationTableRangeId here for row 4, so only these eight values have display
            // text.
            m_translationTableRangeIdList.Add(0, m_stringTable.GetString(GXW3StringID.DLG_TRANSLATIONTABLE_RANGE_32));
            m_translationTableRangeIdList.Add(1, m_stringTable.GetString(GXW3StringID.DLG_TRANSLATIONTABLE_RANGE_128));
            m_translationTableRangeIdList.Add(2, m_stringTable.GetString(GXW3StringID.DLG_TRANSLATIONTABLE_RANGE_256));
            m_translationTableRangeIdList.Add(3, m_stringTable.GetString(GXW3StringID.DLG_TRANSLATIONTABLE_RANGE_512));
            m_translationTableRangeIdList.Add(4, m_stringTable.GetString(GXW3StringID.DLG_TRANSLATIONTABLE_RANGE_1024));
            m_translationTableRangeIdList.Add(5, m_stringTable.GetString(GXW3StringID.DLG_TRANSLATIONTABLE_RANGE_2048));
            m_translationTableRangeIdList.Add(10, m_stringTable.GetString(GXW3StringID.DLG_TRANSLATIONTABLE_RANGE_10000));
            m_translationTableRangeIdList.Add(11, m_stringTable.GetString(GXW3StringID.DLG_TRANSLATIONTABLE_RANGE_20000));

            // 波形未設定
            m_nonDataStr = m_stringTable.GetString(GXW3StringID.NODATA_WF_059);

            // Every list, map and the string table now exist. The other public methods rely on
            // this and do not check these fields for null.
            return true;
        }

        /// <summary>
        /// CSV形式の波形変換テーブル情報をファイル選択ダイアログから取込みます。
        /// ※CsvDataクラスは1pt毎に処理するのでここで波形NO分回します。
        /// </summary>
        /// <param name="translationTableNo">波形番号</param>
        /// <returns>DialogResult列挙値</returns>
        public DialogResult ImportCsv(int translationTableNo)
        {
            // Holds the chosen path after the dialog is disposed, because the import itself runs
            // after the using block ends.
            string fullPathBefore = string.Empty;

            // ファイル選択ダイアログ呼出し
            using (TranslationTableFileSelectDlg tableFileSelectDlg = new TranslationTableFileSelectDlg(TranslationTableFileSelectDlg.DialogMode.ReadCsv))
            {
                // ファイル選択ダイアログ呼出し
                DialogResult selectDialogResult = tableFileSelectDlg.ShowDialog();
                // Cancelling the file selection, or answering anything but Yes to the
                // confirmation, reports Cancel and leaves the stored table untouched.
                if (DialogResult.OK != selectDialogResult)
                {
                    return DialogResult.Cancel;
                }

                // 取込み確認メッセージの表示
                selectDialogResult = ShowConfirmMessage(
                    GXW3StringID.CONFFIRM_TARNSLATIONTABLE_FILE_READ,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                if (DialogResult.Yes != selectDialogResult)
                {
                    return DialogResult.Cancel;
                }

                // 処理中時のカーソル表示
                Cursor.Current = Cursors.WaitCursor;

                // ファイル選択ダイアログからファイルパスを取得
                fullPathBefore = tableFileSelectDlg.GetFullPath();
            }

            // 保持する波形構造体
            TranslationTableCommon.TranslationTableInfEx waveData = new TranslationTableCommon.TranslationTableInfEx();

            // 波形番号をセットしておかないとファイルインポート処理の中で書き変えられなくて上書きされるので
            waveData.translationTableInfo.translationTableNo = translationTableNo;

            // ファイル取込み処理呼出し
            uint retCode = m_manageCsv.ImportFileToCSVData(fullPathBefore, ref waveData);

            // エラー時にはエラー表示して処理して終了
            if (TranslationTableCommon.SUCCESS != retCode)
            {
                // エラーコードによる文字列を取得し、エラー表示
                ShowMessage(GetErrStr(retCode));
                // The wait cursor set inside the dialog block must be reset on this early return
                // too, since the reset further down is never reached.
                Cursor.Current = Cursors.Default;
                return DialogResult.Cancel;
            }

            // 波形情報格納
            m_waveInfoList[translationTableNo - 1] = waveData;

            // 処理中時のカーソルを解除
            Cursor.Current = Cursors.Default;
            // A CSV import marks the set as unsaved, so CanClose will offer to save it as a WDT
            // file.
            m_dataChange = true;

            return DialogResult.OK;
        }

        /// <summary>
        /// 波形変換テーブル情報をCSVファイルに出力します.
        /// </summary>
        /// <param name="translationTableNo">波形変換テーブル番号</param>
        /// <returns>DialogResult列挙値</returns>
        public DialogResult ExportCsv(int translationTableNo)
        {
            // ファイル選択ダイアログ呼出し
            using (TranslationTableFileSelectDlg tableFileSelectDlg = new TranslationTableFileSelectDlg(TranslationTableFileSelectDlg.DialogMode.WriteCsv))
            {
                // The overwrite mode and the path are both read inside the using block, because
                // the dialog is disposed when the block ends. The CSV helper receives the whole
                // list plus the table number to write.
                DialogResult retDialogResult = tableFileSelectDlg.ShowDialog();
                if (DialogResult.OK != retDialogResult)
                {
                    return DialogResult.Cancel;
                }

                // 処理中時のカーソル表示
                Cursor.Current = Cursors.WaitCursor;

                // ファイル上書き選択モードを取得
                bool overWriteMode = tableFileSelectDlg.GetOverWriteMode();

                // ファイル選択ダイアログよりファイルパスを取得
                string fullWritePath = tableFileSelectDlg.GetFullPath();

                // ファイル出力処理呼出し
                uint retCode = m_manageCsv.ExportFileToCSVData(fullWritePath, overWriteMode, m_waveInfoList, translationTableNo);

                // エラーが発生したら表示して終了
                if (TranslationTableCommon.SUCCESS != retCode)
                {
                    // エラーコードによる文字列を取得し、エラー表示
                    ShowMessage(GetErrStr(retCode));
                }
                else
                {
                    // 完了メッセージの表示
                    ShowMessage(GXW3StringID.CONFFIRM_TARNSLATIONTABLE_FILE_WRITE, tableFileSelectDlg.GetFileName());
                }
            }

            // 処理中時のカーソルを解除
            Cursor.Current = Cursors.Default;

            // This line is reached after either the error message or the completion message; only
            // cancelling the file dialog yields Cancel. CSV export leaves m_dataChange as it was,
            // since only WDT export counts as saving.
            return DialogResult.OK;
        }

        /// <summary>
        /// 装置から波形変換テーブルを読込みます.
        /// </summary>
        /// <param name="translationTableNo">波形変換テーブル番号(1～10)</param>
        /// <returns>DialogResult列挙値</returns>
        public DialogResult ImportDevMem(int translationTableNo)
        {
            // The first argument true selects reading. The dialog receives the whole list and the
            // 1-based table number.
            using (TranslationTableDevMemDlg devMemDlg = new TranslationTableDevMemDlg(true, m_waveInfoList, translationTableNo))
            {
                // 取込みダイアログを開く
                DialogResult tableDevMemDlgResult = devMemDlg.ShowDialog();
                if (DialogResult.OK != tableDevMemDlgResult)
                {
                    return DialogResult.Cancel;
                }

                // 処理中時のカーソル表示
                Cursor.Current = Cursors.WaitCursor;

                // A fresh entry receives the device data, so a failed read leaves the stored table
                // unchanged.
                TranslationTableCommon.TranslationTableInfEx waveData = new TranslationTableCommon.TranslationTableInfEx();
                // 波形番号をセットしておかないと装置インポートで使うので
                waveData.translationTableInfo.translationTableNo = translationTableNo;

                // 装置読込み
                uint retcode = devMemDlg.ReadDevice(ref waveData);
                if (TranslationTableCommon.SUCCESS != retcode)
                {
                    // エラー種別による文字列を取得し、エラー表示
                    ShowMessage(GetErrStr(retcode));
                    // The wait cursor is reset on this early return as well, since the later reset
                    // is skipped.
                    Cursor.Current = Cursors.Default;
                    return DialogResult.Cancel;
                }

                // 波形情報格納
                m_waveInfoList[translationTableNo - 1] = waveData;
            }

            // 取込みダイアログを閉じる

            // 処理中時のカーソルを解除
            Cursor.Current = Cursors.Default;
            // A device read counts as an unsaved change, just like a CSV import.
            m_dataChange = true;

            return DialogResult.OK;
        }

        /// <summary>
        /// 装置に波形変換テーブルを書込みます.
        /// </summary>
        /// <param name="translationTableNo">波形変換テーブル番号（1～10）</param>
        /// <returns>DialogResult列挙値</returns>
        public DialogResult ExportDevMem(int translationTableNo)
        {
            // The first argument false selects writing. WriteDevice takes no arguments, so it
            // works from the list and table number given to this constructor.
            using (TranslationTableDevMemDlg devMemDlg = new TranslationTableDevMemDlg(false, m_waveInfoList, translationTableNo))
            {
                // 書込みダイアログを開く
                DialogResult tableDevMemDlgResult = devMemDlg.ShowDialog();
                if (DialogResult.OK != tableDevMemDlgResult)
                {
                    return DialogResult.Cancel;
                }

                // 処理中時のカーソル表示
                Cursor.Current = Cursors.WaitCursor;

                // 装置書込み
                uint retcode = devMemDlg.WriteDevice();
                if (TranslationTableCommon.SUCCESS != retcode)
                {
                    // エラー種別による文字列を取得し、エラー表示
                    ShowMessage(GetErrStr(retcode));
                    // The wait cursor is reset on this early return as well.
                    Cursor.Current = Cursors.Default;
                    return DialogResult.Cancel;
                }
            }

            // 完了メッセージの表示
            ShowMessage(GXW3StringID.CONFFIRM_TARNSLATIONTABLE_DEVICE_CREATE);

            // 処理中時のカーソルを解除
            Cursor.Current = Cursors.Default;
            // Writing to the device does not clear m_dataChange; only WDT import and export do.
            return DialogResult.OK;
        }

        /// <summary>
        /// WDT形式の波形変換テーブル情報をファイル選択ダイアログから取込みます.
        /// </summary>
        /// <returns>DialogResult列挙値</returns>
        public DialogResult ImportWFData()
        {
            // Like ImportCsv, this keeps the path beyond the dialog's using block.
            string fullPathBefore = string.Empty;

            // ファイル選択ダイアログ呼出し
            using (TranslationTableFileSelectDlg tableFileSelectDlg = new TranslationTableFileSelectDlg(TranslationTableFileSelectDlg.DialogMode.ReadWfData))
            {
                // ファイル選択ダイアログ呼出し
                DialogResult selectDialogResult = tableFileSelectDlg.ShowDialog();
                if (DialogResult.OK != selectDialogResult)
                {
                    return DialogResult.Cancel;
                }

                // 取込み確認メッセージの表示
                selectDialogResult = ShowConfirmMessage(
                    GXW3StringID.CONFFIRM_PT_FILE_READ,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                if (DialogResult.Yes != selectDialogResult)
                {
                    return DialogResult.Cancel;
                }

                // 処理中時のカーソル表示
                Cursor.Current = Cursors.WaitCursor;

                // ファイル選択ダイアログからファイルパスを取得
                fullPathBefore = tableFileSelectDlg.GetFullPath();
            }

            // ファイル取込み処理呼出し
            int unitCode = 0;
            int unitCoreCode = 0;
            // The helper fills a new list, so on failure the current tables and unit codes stay as
            // they were.
            List<TranslationTableCommon.TranslationTableInfEx> waveInformationList = new List<TranslationTableCommon.TranslationTableInfEx>();
            // Besides the tables, the file yields the two unit codes. They are kept so
            // ExportWFData can write them back.
            uint retCode = m_manageWdt.ImportFileToWFData(fullPathBefore, ref waveInformationList, ref unitCode, ref unitCoreCode);

            // エラー時にはエラー表示して処理して終了
            if (TranslationTableCommon.SUCCESS != retCode)
            {
                // エラーコードによる文字列を取得し、エラー表示
                ShowMessage(GetErrStr(retCode));
                Cursor.Current = Cursors.Default;
                return DialogResult.Cancel;
            }

            // 波形情報格納
            m_waveInfoList = waveInformationList;
            // The list built by the helper replaces the whole set. The count checks in
            // GetWaveInfoData, GetPatternStr and ShowPtDialog guard lookups against the length of
            // whichever list is held.
            m_unitCode = unitCode;
            m_unitCoreCode = unitCoreCode;

            // 処理中時のカーソルを解除
            Cursor.Current = Cursors.Default;
            // The held data now matches a file on disk, so closing needs no save prompt.
            m_dataChange = false;

            return DialogResult.OK;
        }

        /// <summary>
        /// 波形変換テーブル情報をWDTファイルに出力します.
        /// </summary>
        /// <returns>DialogResult列挙値</returns>
        public DialogResult ExportWFData()
        {
            // ファイル選択ダイアログ呼出し
            using (TranslationTableFileSelectDlg tableFileSelectDlg = new TranslationTableFileSelectDlg(TranslationTableFileSelectDlg.DialogMode.WriteWfData))
            {
                // As in ExportCsv, the overwrite mode and path are read before the dialog is
                // disposed.
                DialogResult retDialogResult = tableFileSelectDlg.ShowDialog();
                if (DialogResult.OK != retDialogResult)
                {
                    return DialogResult.Cancel;
                }

                // 処理中時のカーソル表示
                Cursor.Current = Cursors.WaitCursor;

                // ファイル上書き選択モードを取得
                bool overWriteMode = tableFileSelectDlg.GetOverWriteMode();

                // ファイル選択ダイアログよりファイルパスを取得
                string fullWritePath = tableFileSelectDlg.GetFullPath();

                // 未設定の文字列・配列を空で初期化
                for (int x = 0; x < m_waveInfoList.Count; x++)
                {
                    // Each entry is copied out, patched and written back below, so the change
                    // reaches the list even if the element type is a value type.
                    TranslationTableCommon.TranslationTableInfEx t = m_waveInfoList[x];

                    // A null name, comment or stroke list becomes an empty value, so the WDT
                    // writer receives no nulls.
                    if (t.translationTableInfo.translationTableName == null)
                    {
                        t.translationTableInfo.translationTableName = "";
                    }
                    if (t.translationTableInfo.translationTableComment == null)
                    {
                        t.translationTableInfo.translationTableComment = "";
                    }
                    if (t.strokePositionAry == null)
                    {
                        t.strokePositionAry = new List<TranslationTableCommon.WaveStroke>();
                    }
                    m_waveInfoList[x] = t;
                }

                // ファイル出力処理呼出し
                uint retCode = m_manageWdt.ExportFileToWFData(fullWritePath, overWriteMode, m_waveInfoList, m_unitCode, m_unitCoreCode);

                // エラーが発生したら表示して終了
                if (TranslationTableCommon.SUCCESS != retCode)
                {
                    // エラーコードによる文字列を取得し、エラー表示
                    ShowMessage(GetErrStr(retCode));
                    // The wait cursor is reset on this early return, and m_dataChange stays set so
                    // the data still counts as unsaved.
                    Cursor.Current = Cursors.Default;
                    return DialogResult.Cancel;
                }
                else
                {
                    // 完了メッセージの表示
                    ShowMessage(GXW3StringID.CONFFIRM_PT_FILE_WRITE, tableFileSelectDlg.GetFileName());
                }
            }

            // 処理中時のカーソルを解除
            Cursor.Current = Cursors.Default;
            // A successful write counts as saving, which is what CanClose relies on after it calls
            // this method.
            m_dataChange = false;
            return DialogResult.OK;
        }

        /// <summary>
        /// 波形情報を返します.
        /// </summary>
        /// <param name="colNo">波形変換テーブル番号</param>
        /// <param name="waveInfEx">波形情報</param>
        public void GetWaveInfoData(int colNo, ref TranslationTableCommon.TranslationTableInfEx waveInfEx)
        {
            // colNo is 1-based, so table 1 is index 0. A number past the end of the list leaves
            // the caller's entry as passed but sets its data size to 0, so it reads as unset.
            if (colNo <= m_waveInfoList.Count)
            {
                waveInfEx = m_waveInfoList[colNo - 1];
            }
            else
            {
                waveInfEx.translationTableInfo.translationTableDataSize = 0;
            }
        }

        /// <summary>
        /// パターン情報を返します.
        /// </summary>
        /// <param name="rowNo">行番号</param>
        /// <param name="colNo">列番号</param>
        /// <returns>パターン文字列</returns>
        public string GetPatternStr(int rowNo, int colNo)
        {
            // colNo is 1-based, so colNo 3 reads index 2. Rows 2 to 5 give the name, type text,
            // range text and comment.
            int wavePtNo = colNo - 1;
            // This text is kept for an unset table, a column past the list end, or any row other
            // than 2 to 5.
            string ptStr = m_nonDataStr;

            // 設定有無チェック
            if ((wavePtNo < m_waveInfoList.Count) &&
                (0 != m_waveInfoList[wavePtNo].translationTableInfo.translationTableDataSize))
            {
                switch (rowNo)
                {
                    case 2: 
                        ptStr = m_waveInfoList[wavePtNo].translationTableInfo.translationTableName; 
                        break;
                    case 3: 
                        // The type id is turned into text through the map built in Initialize.
                        ptStr = m_translationTableIdList[m_waveInfoList[wavePtNo].translationTableInfo.translationTableId]; 
                        break;
                    case 4: 
                        // For example, a set table with range id 10 at row 4 returns the text
                        // stored under key 10 in Initialize.
                        ptStr = m_translationTableRangeIdList[m_waveInfoList[wavePtNo].translationTableInfo.translationTableRangeId]; 
                        break;
                    case 5: 
                        ptStr = m_waveInfoList[wavePtNo].translationTableInfo.translationTableComment; 
                        break;
                    default: 
                        break;
                }
            }

            // 結果返し
            return ptStr;
        }

        /// <summary>
        /// グラフ描画用ビットマップを返します.
        /// </summary>
        /// <param name="colNo">波形変換テーブル番号</param>
        /// <returns>グラフ描画用ビットマップ</returns>
        public Bitmap GetGraphBitmap(int colNo)
        {
            // colNo is 1-based. The bitmap stays owned by this class and is released in Dispose or
            // ReleaseResource, so callers must not dispose it.
            return m_graphBitmapList[colNo - 1];
        }

        /// <summary>
        /// グラフ描画用Graphicsを返します.
        /// </summary>
        /// <param name="colNo">波形変換テーブル番号</param>
        /// <returns>Graphics</returns>
        public Graphics GetGraphics(int colNo)
        {
            // Drawing through this Graphics changes the bitmap that GetGraphBitmap returns for the
            // same colNo.
            return m_drawToBitmapList[colNo - 1];
        }

        /// <summary>
        /// 未設定WF番号かどうかをチェックします.
        /// </summary>
        /// <param name="translationTableNo">波形変換テーブル番号</param>
        /// <returns>true...未設定 / false...設定済み</returns>
        public bool IsNonSettingWFNo(int translationTableNo)
        {
            // Numbers outside 1 to 10 count as unset without looking at the list. Inside that
            // range a data size of 0 also counts as unset, including the size 0 that
            // GetWaveInfoData reports past the list end.
            bool IsNon = true;

            // 波形変換テーブル番号をチェック
            if ((1 <= translationTableNo) && (10 >= translationTableNo))
            {
                // 波形情報を取得
                TranslationTableCommon.TranslationTableInfEx waveInfo = new TranslationTableCommon.TranslationTableInfEx();
                GetWaveInfoData(translationTableNo, ref waveInfo);
                if (0 != waveInfo.translationTableInfo.translationTableDataSize)
                {
                    IsNon = false;
                }
            }

            return IsNon;
        }

        /// <summary>
        /// 確認用メッセージ表示処理です.
        /// </summary>
        /// <param name="resourceId">リソースID</param>
        /// <param name="dispButton">表示ボタン</param>
        /// <param name="dispIcon">表示アイコン</param>
        /// <returns>DialogResult列挙値</returns>
        public DialogResult ShowConfirmMessage(GXW3StringID resourceId, MessageBoxButtons dispButton, MessageBoxIcon dispIcon)
        {
            // アプリケーション名を取得
            String applicationName = m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME);

            // メッセージを文字列リソースから取得
            String message = m_stringTable.GetString(resourceId);

            // メッセージを表示する。YesNoCancel時はYesデフォルト、他はNoがデフォルト
            MessageBoxDefaultButton defaultButton = MessageBoxDefaultButton.Button2;
            // CanClose is the caller that passes YesNoCancel, so pressing Enter on the close
            // prompt chooses to save.
            if (MessageBoxButtons.YesNoCancel == dispButton)
            {
                defaultButton = MessageBoxDefaultButton.Button1;
            }

            return MessageBox.Show(message, applicationName, dispButton, dispIcon, defaultButton);
        }

        /// <summary>
        /// 確認用メッセージ表示処理です.
        /// </summary>
        /// <param name="resourceId">リソースID</param>
        /// <param name="dispButton">表示ボタン</param>
        /// <param name="defaultButton">デフォルトボタン</param>
        /// <param name="addArgument">追加引数</param>
        /// <returns>DialogResult列挙値</returns>
        public DialogResult ShowConfirmMessage(GXW3StringID resourceId, MessageBoxButtons dispButton, MessageBoxDefaultButton defaultButton, string addArgument)
        {
            // アプリケーション名を取得
            String applicationName = m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME);

            // メッセージを文字列リソースから取得
            String message = string.Format(NumberFormat.DefaultInfo, m_stringTable.GetString(resourceId), addArgument);

            // メッセージを表示
            return MessageBox.Show(message, applicationName, dispButton, MessageBoxIcon.Warning, defaultButton);
        }

        /// <summary>
        /// 標準メッセージ表示処理です.
        /// </summary>
        /// <param name="messageStr">メッセージ文字列</param>
        public void ShowMessage(string messageStr)
        {
            // アプリケーション名を取得
            String applicationName = m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME);

            // メッセージを表示
            MessageBox.Show(messageStr, applicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// 標準メッセージ表示処理です.
        /// </summary>
        /// <param name="resourceId">リソースID</param>
        public void ShowMessage(GXW3StringID resourceId)
        {
            // アプリケーション名を取得
            String applicationName = m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME);

            // メッセージを文字列リソースから取得
            String message = m_stringTable.GetString(resourceId);

            // メッセージを表示
            MessageBox.Show(message, applicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// 標準メッセージ表示処理です.
        /// </summary>
        /// <param name="resourceId">リソースID</param>
        /// <param name="addArgument">追加引数</param>
        public void ShowMessage(GXW3StringID resourceId, string addArgument)
        {
            // アプリケーション名を取得
            String applicationName = m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME);

            // メッセージを文字列リソースから取得
            String message = string.Format(NumberFormat.DefaultInfo, m_stringTable.GetString(resourceId), addArgument);

            // メッセージを表示
            MessageBox.Show(message, applicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// 終了処理
        /// </summary>
        /// <returns>true...成功 / false...失敗</returns>
        public bool CanClose()
        {
            // 保存していない場合確認メッセージ表示
            if (m_dataChange == true)
            {
                // Asked only when something has changed since the last WDT import or export, or
                // since Initialize.
                DialogResult cResult = ShowConfirmMessage(
                    GXW3StringID.CONFFIRM_TARNSLATIONTABLE_CLOSE,
                    MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
                // Cancel keeps the dialog open and No closes without saving. Yes, or any other
                // answer, runs the WDT export, and the dialog closes only if that export returns
                // OK. A cancelled file dialog or a write error therefore keeps it open.
                switch (cResult)
                {
                    case DialogResult.Cancel:
                        return false;
                    case DialogResult.No:
                        return true;
                    default:
                        {
                            cResult = ExportWFData();
                            if (DialogResult.OK == cResult)
                            {
                                return true;
                            }
                            else
                            {
                                return false;
                            }
                        }
                }
            }

            // Nothing is unsaved, so the dialog may close without asking.
            return true;
        }

        /// <summary>
        /// 波形情報削除処理.
        /// </summary>
        /// <param name="wfPtNo">波形情報番号</param>
        /// <returns>true...成功 / false...失敗</returns>
        public bool DeleteWfPt(int wfPtNo)
        {
            // 波形番号範囲チェック
            if ((1 > wfPtNo) || (WAVE_PT_MAX < wfPtNo))
            {
                // Numbers outside 1 to WAVE_PT_MAX are refused before the list is touched.
                return false;
            }

            // 選択位置情報を取得
            TranslationTableCommon.TranslationTableInfEx selectWaveInfoEx = new TranslationTableCommon.TranslationTableInfEx();
            // An unset table returns false without asking, the same result as a refused number or
            // a No answer.
            GetWaveInfoData(wfPtNo, ref selectWaveInfoEx);

            // 未設定のところの削除はしない
            if (selectWaveInfoEx.translationTableInfo.translationTableDataSize == 0)
            {
                return false;
            }

            // 確認メッセージの表示
            DialogResult retResult = ShowConfirmMessage(
                GXW3StringID.CONFFIRM_TARNSLATIONTABLE_DELETE, 
                MessageBoxButtons.YesNo, 
                MessageBoxDefaultButton.Button2, 
                wfPtNo.ToString(NumberFormat.DefaultInfo));
            if (retResult != DialogResult.Yes)
            {
                return false;
            }

            // 対象の波形情報を消す。ポイントはサイズそのままに初期化するだけ。
            selectWaveInfoEx.translationTableInfo.translationTableDataSize = 0;
            // Only the size, name, comment and points are reset; the type, range and table number
            // stay. The data size of 0 is what makes GetPatternStr and IsNonSettingWFNo treat the
            // table as unset.
            selectWaveInfoEx.translationTableInfo.translationTableName = "";
            selectWaveInfoEx.translationTableInfo.translationTableComment = "";
            // The point list the entry refers to is emptied, then the patched copy is written back
            // to the list.
            selectWaveInfoEx.graphPoint.wavePointAry.Clear();
            m_waveInfoList[wfPtNo - 1] = selectWaveInfoEx;


            // A deletion counts as an unsaved change.
            m_dataChange = true;

            return true;
        }

        /// <summary>
        /// ポイント編集ダイアログを表示します.
        /// </summary>
        /// <param name="colNo">列ヘッダー番号(波形番号)</param>
        /// <returns>true...成功 / false...失敗</returns>
        public bool ShowPtDialog(int colNo)
        {
            // wfPtNo is the 0-based index for the clicked column.
            int wfPtNo = colNo - 1;
            // 同じ番号の波形情報が存在しない場合はデフォルトの箱情報を作成して追加する。データ数を0にしておくと未設定扱い。
            if ((m_waveInfoList.Count <= wfPtNo) && (wfPtNo >= m_waveInfoList.Count))
            {
                TranslationTableCommon.TranslationTableInfEx defaultTWaveInfoEx = new TranslationTableCommon.TranslationTableInfEx();
                defaultTWaveInfoEx.translationTableInfo.translationTableDataSize = 0;

                // The same default entry is appended until the index exists. For example, with 10
                // entries and colNo 12, wfPtNo is 11 and two entries are added, at indexes 10 and
                // 11.
                while (wfPtNo >= m_waveInfoList.Count)
                {
                    m_waveInfoList.Add(defaultTWaveInfoEx);
                }
            }

            // クリックされた列の波形情報番号をセットしておく。0始まりではないので注意。
            TranslationTableCommon.TranslationTableInfEx wfInfoEx = m_waveInfoList[wfPtNo];
            // The number is written back to the list right away, so it stays there even if the
            // dialog is cancelled.
            wfInfoEx.translationTableInfo.translationTableNo = colNo;
            m_waveInfoList[wfPtNo] = wfInfoEx;

            // 波形ポイント入力ダイアログのインスタンスを生成
            using (TranslationTablePtDlg tableDlg = new TranslationTablePtDlg(
                        m_waveInfoList[wfPtNo],
                        m_graphBitmap,
                        m_graphWhenDragStart,
                        m_graphPictBox))
            {
                // 波形ポイント入力ダイアログを開く
                DialogResult wavePtDlgResult = tableDlg.ShowDialog();

                // OK（確定）ボタンの場合は、更新
                if (DialogResult.OK == wavePtDlgResult)
                {
                    // 更新
                    m_waveInfoList[wfPtNo] = tableDlg.GetWaveData();

                    // Only an OK result replaces the entry and marks the set as changed. Any other
                    // result leaves the list as it was, apart from the number set above and any
                    // padding entries.
                    m_dataChange = true;
                    return true;
                }
            }

            return false;
        }


        /// <summary>
        /// 保持リソースを開放します.
        /// </summary>
        public void ReleaseResource()
        {
            // グラフ描画用ビットマップ解放
            if (null != m_graphBitmap)
            {
                // The three canvases are created together in Initialize, so checking one covers
                // all three.
                m_graphBitmap.Dispose();
                m_graphWhenDragStart.Dispose();
                m_graphPictBox.Dispose();
            }

            // Only the thumbnail bitmaps are released here. Their Graphics objects, the string
            // table and the lists themselves are left for Dispose.
            for (int i = 0; i < m_graphBitmapList.Count; i++)
            {
                // グラフ描画用ビットマップ解放
                m_graphBitmapList[i].Dispose();
            }
        }

        #endregion

        #region プライベート関数

        /// <summary>
        /// エラーコードから文字列を取得します.
        /// </summary>
        /// <param name="errCode">エラーコード</param>
        /// <returns>エラー文字列</returns>
        private string GetErrStr(uint errCode)
        {
            // Codes not listed below map to this empty string, which ShowMessage then shows as a
            // message with no text.
            string errStr = "";

            // エラーコードから文字列リソースを取得する(該当しないコードは空文字)
            switch (errCode)
            {
                // Each case pairs a return code from the CSV, WDT or device helpers with a string
                // resource. The same table serves all import and export paths.
                case 0x00FFFF05u:
                    {
                        errStr = m_stringTable.GetString(GXW3StringID.ERR_TARNSLATIONTABLE_FILE_FORMAT);
                        break;
                    }
                case 0x00FFFF06u:
                    {
                        errStr = m_stringTable.GetString(GXW3StringID.ERR_TARNSLATIONTABLE_FILE_INVALID);
                        break;
                    }
                case 0x00FFFF08u:
                    {
                        errStr = m_stringTable.GetString(GXW3StringID.ERR_TARNSLATIONTABLE_NEW_FILE);
                        break;
                    }
                case 0x00FFFF09u:
                    {
                        errStr = m_stringTable.GetString(GXW3StringID.ERR_TARNSLATIONTABLE_UNKNOWN_ERROR);
                        break;
                    }
                case 0x00FFFF10u:
                    {
                        errStr = m_stringTable.GetString(GXW3StringID.ERR_PT_POINT_INVALID);
                        break;
                    }
                case 0x00FFFF19u:
                    {
                        errStr = m_stringTable.GetString(GXW3StringID.PORTACCESSOR_0103);
                        break;
                    }
                case 0x00FFFF20u:
                    {
                        errStr = m_stringTable.GetString(GXW3StringID.ERR_PT_MEM_INVALID);
                        break;
                    }
                case 0x00FFFF25u:
                    {
                        errStr = m_stringTable.GetString(GXW3StringID.PORTACCESSOR_0101);
                        break;
                    }
                default:
                    {
                        break;
                    }
            }

            return errStr;
        }

        #endregion
    }
}
