/*
 * Shows one item's detail history in four read-only grids. The upper pair lists file comparison
 * results for the sequence program and for the parameter/comment data, and the lower pair lists
 * safety mode transition records for the same two kinds. The caller builds the form, calls
 * Initialize with the controller, then calls SetDisplayData with the history lists. The controller
 * supplies every display string and the font, and it also handles closing: both the close button
 * and Escape call its PushButtonClose with this dialog's display ID, and the form never closes
 * itself. OnShown and the four Leave handlers clear each grid's current cell, so a grid without
 * focus shows no highlighted row.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SafetyModeChg;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.SafetyDataCheck.Managed
{
    public partial class SafetyPrjHistDtlDlg : Form
    {
        /// <summary>
        /// Assigned only in Initialize. SetDisplayData, OnClose and OnKeyDown all dereference it,
        /// so Initialize must run before data is set or the user can press Escape or the close
        /// button.
        /// </summary>
        private SafetyDataCheck.Managed.SafetyDataChkCtrl m_cSafetyDataCheckCtl;
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SafetyPrjHistDtlDlg()
        {
            // This must come first, because the controls that the following lines attach handlers
            // to are created inside InitializeComponent.
            InitializeComponent();
            m_btnClose.Click += new EventHandler(OnClose);
            this.Shown += new EventHandler(OnShown);
            // The form does not set KeyPreview, so a grid that has focus receives key presses
            // itself. Hooking the form and each of the four grids lets Escape reach OnKeyDown
            // wherever the focus is.
            this.KeyDown += new KeyEventHandler(OnKeyDown);
            // One handler is shared by all four grids; it only checks the key code, so it does not
            // matter which grid raised the event.
            m_dataGridViewFileSeq.KeyDown += new KeyEventHandler(OnKeyDown);
            m_dataGridViewFilePrj.KeyDown += new KeyEventHandler(OnKeyDown);
            m_dataGridViewSafetyPrj.KeyDown += new KeyEventHandler(OnKeyDown);
            m_dataGridViewSafetySeq.KeyDown += new KeyEventHandler(OnKeyDown);

            // Each grid gets its own Leave handler, and each handler clears only that grid's
            // current cell.
            m_dataGridViewFileSeq.Leave += new EventHandler(dataGridViewFileSeq_Leave);
            m_dataGridViewFilePrj.Leave += new EventHandler(dataGridViewFilePrj_Leave);
            m_dataGridViewSafetyPrj.Leave += new EventHandler(dataGridViewSafetyPrj_Leave);
            m_dataGridViewSafetySeq.Leave += new EventHandler(dataGridViewSafetySeq_Leave);
        }
        /// <summary>
        /// 初期化
        /// </summary>
        /// <returns>初期化結果</returns>
        public bool Initialize(SafetyDataCheck.Managed.SafetyDataChkCtrl cSafetyDataCheckCtl)
        {
            // The controller is stored before any string lookup below, since every label and
            // header text comes from its GetString.
            m_cSafetyDataCheckCtl = cSafetyDataCheckCtl;

            // コントロール色
            m_dataGridViewFilePrj.DefaultCellStyle.SelectionBackColor = ColorType.aqua;
            // Sets only the selection colour of data cells; the header style from the designer
            // keeps the system highlight.
            m_dataGridViewFileSeq.DefaultCellStyle.SelectionBackColor = ColorType.aqua;
            m_dataGridViewSafetyPrj.DefaultCellStyle.SelectionBackColor = ColorType.aqua;
            m_dataGridViewSafetySeq.DefaultCellStyle.SelectionBackColor = ColorType.aqua;

            // コントロール文字列
            m_btnClose.Text = m_cSafetyDataCheckCtl.GetString(GXW3StringID.GXW3000015); // 閉じる
            m_LabelFileSeq.Text = m_cSafetyDataCheckCtl.GetString(GXW3StringID.GXW3003002); // 実機シーケンスプログラム
            m_LabelFilePrj.Text = m_cSafetyDataCheckCtl.GetString(GXW3StringID.GXW3003003); // 実機パラメータ＆デバイスコメント
            // The first column's header stays blank because every cell in it already carries a
            // label prefix followed by a row number.
            m_ItemNameFileSeq.HeaderText = "";
            // The two comparison-result headers use different string IDs (GXW3003004 here and
            // GXW3003005 for the parameter grid), while the other column headers share IDs between
            // the two grids.
            m_CompResultSeq.HeaderText = m_cSafetyDataCheckCtl.GetString(GXW3StringID.GXW3003004); // 照合結果
            m_FileIdFileSeq.HeaderText = m_cSafetyDataCheckCtl.GetString(GXW3StringID.GXW3001008); // ファイルID
            m_IdFileSeq.HeaderText = m_cSafetyDataCheckCtl.GetString(GXW3StringID.GXW3001009); // ID
            m_WriteDateFileSeq.HeaderText = m_cSafetyDataCheckCtl.GetString(GXW3StringID.GXW3001010); // 書込み日時
            m_WriteUserFileSeq.HeaderText = m_cSafetyDataCheckCtl.GetString(GXW3StringID.GXW3001011); // 書込みユーザ名
            m_ItemNameFilePrj.HeaderText = "";
            m_CompResultFilePrj.HeaderText = m_cSafetyDataCheckCtl.GetString(GXW3StringID.GXW3003005); // 照合結果
            m_FileIdFilePrj.HeaderText = m_cSafetyDataCheckCtl.GetString(GXW3StringID.GXW3001008); // ファイルID
            m_IdFilePrj.HeaderText = m_cSafetyDataCheckCtl.GetString(GXW3StringID.GXW3001009); // ID
            m_WriteDateFilePrj.HeaderText = m_cSafetyDataCheckCtl.GetString(GXW3StringID.GXW3001010); // 書込み日時
            m_WriteUserFilePrj.HeaderText = m_cSafetyDataCheckCtl.GetString(GXW3StringID.GXW3001011); // 書込みユーザ名
            m_SafetyModeGroup.Text = m_cSafetyDataCheckCtl.GetString(GXW3StringID.GXW3001003); // 安全モード移行履歴
            m_LabelSafetySeq.Text = m_cSafetyDataCheckCtl.GetString(GXW3StringID.GXW3003002); // 実機シーケンスプログラム
            m_LabelSafetyPrj.Text = m_cSafetyDataCheckCtl.GetString(GXW3StringID.GXW3003003); // 実機パラメータ＆デバイスコメント
            m_ItemNameSafetySeq.HeaderText = "";
            m_TransDateSafetySeq.HeaderText = m_cSafetyDataCheckCtl.GetString(GXW3StringID.GXW3001012); // 移行日時
            m_TransUserSafetySeq.HeaderText = m_cSafetyDataCheckCtl.GetString(GXW3StringID.GXW3001013); // 移行ユーザ名
            m_ItemNameSafetyPrj.HeaderText = "";
            m_TransDateSafetyPrj.HeaderText = m_cSafetyDataCheckCtl.GetString(GXW3StringID.GXW3001012); // 移行日時
            m_TransUserSafetyPrj.HeaderText = m_cSafetyDataCheckCtl.GetString(GXW3StringID.GXW3001013); // 移行ユーザ名

            // フォントの設定(ＭＳ ゴシックで作られているフォームを選択フォントに変更する)
            m_cSafetyDataCheckCtl.SetFont(this);

            // Initialize always returns true; nothing above reports a failure through the return
            // value.
            return true;
        }
        /// <summary>
        /// 照合成功情報全件分の表示データをコントロールに設定する。
        /// </summary>
        /// <param name="DetailHistoryList">詳細履歴情報</param>
        /// <param name="SafetyModeHistoryList">安全モード移行履歴</param>
        public void SetDisplayData(List<ST_DETAILHISTORY_INFO> DetailHistoryList, List<ST_SAFETYMODEHISTORY_INFO> SafetyModeHistoryList)
        {
            // All four grids are cleared first, so calling SetDisplayData again replaces the rows
            // instead of appending to them.
            m_dataGridViewFileSeq.Rows.Clear();
            m_dataGridViewFilePrj.Rows.Clear();
            m_dataGridViewSafetySeq.Rows.Clear();
            m_dataGridViewSafetyPrj.Rows.Clear();

            /* 詳細履歴 */
            if (DetailHistoryList.Count > 0)
            {
                //バージョン履歴
                this.Text = String.Format(m_cSafetyDataCheckCtl.GetString(GXW3StringID.GXW3003001), DetailHistoryList[0].szItemName);
                //バージョン
                m_fileDetailGroup.Text = String.Format(m_cSafetyDataCheckCtl.GetString(GXW3StringID.GXW3001002), DetailHistoryList[0].szItemName);
            }

            // The row counter starts at 1 and is reset before each grid is filled. For example,
            // three entries produce the labels prefix+"1", prefix+"2" and prefix+"3".
            int iNum = 1;   // No

            // 詳細履歴情報は1件のみ
            if (DetailHistoryList.Count > 0)
            {
                // Only the first entry of each list is read, and any further entries are ignored.
                // If a list is empty, its grids stay empty, and for the detail list the window and
                // group titles keep their designer text.
                ST_DETAILHISTORY_INFO stBuf = DetailHistoryList[0];
                List<ST_DETAILHISTORY_DATA> stDetailData;

                // 実機シーケンスプログラム
                stDetailData = stBuf.stCPUHistoryList;
                // Each row is built from six values in the designer's column order: label, result
                // text, szFileCRC (shown under the file ID column), szID (under the ID column),
                // write date and write user.
                for (int iLoopCnt = 0; iLoopCnt < stDetailData.Count; iLoopCnt++)
                {
                    // szCompRslt is overwritten on this local value, and the rewritten text is
                    // what the result cell displays.
                    ST_DETAILHISTORY_DATA temp = stDetailData[iLoopCnt];

                    // ファイルIDを文字列表示する
                    string szID = temp.iFileID.ToString();

                    // コメント表示用の文字列にする
                    switch (temp.szCompRslt)
                    {
                        // A result code of "0" is shown as a single fixed string, with no code in
                        // it.
                        case "0":       // 一致
                            temp.szCompRslt = m_cSafetyDataCheckCtl.GetString(GXW3StringID.GXW3003007);
                            break;

                        // Codes "1" to "5" all use the same format string GXW3003006, with the raw
                        // code passed in as the argument. For example, "3" is formatted into that
                        // template, so the code stays visible in the message.
                        case "1":       // コメント不一致
                            temp.szCompRslt = String.Format(m_cSafetyDataCheckCtl.GetString(GXW3StringID.GXW3003006), temp.szCompRslt);
                            break;

                        case "2":       // 照合先にファイルがない
                            temp.szCompRslt = String.Format(m_cSafetyDataCheckCtl.GetString(GXW3StringID.GXW3003006), temp.szCompRslt);
                            break;

                        case "3":       // 照合元にファイルがない
                            temp.szCompRslt = String.Format(m_cSafetyDataCheckCtl.GetString(GXW3StringID.GXW3003006), temp.szCompRslt);
                            break;

                        case "4":       // 一部ブロックが一致
                            temp.szCompRslt = String.Format(m_cSafetyDataCheckCtl.GetString(GXW3StringID.GXW3003006), temp.szCompRslt);
                            break;

                        case "5":       // 不一致
                            temp.szCompRslt = String.Format(m_cSafetyDataCheckCtl.GetString(GXW3StringID.GXW3003006), temp.szCompRslt);
                            break;

                        // Any other value, including null, falls through to here. The raw
                        // szCompRslt is left as it is, and the ID cell is shown empty instead of
                        // the numeric iFileID.
                        default:        // エラー
                            szID = "";
                            break;
                    }

                    // 最終照合情報セット
                    m_dataGridViewFileSeq.Rows.Add(new object[]{String.Format(m_cSafetyDataCheckCtl.GetString(GXW3StringID.GXW3000031) + iNum.ToString()),
                                                                temp.szCompRslt,
                                                                temp.szFileCRC,
                                                                szID,
                                                                temp.szWriteDate,
                                                                temp.szWriteUser});

                    // The counter advances once per added row, so the numbers follow the list
                    // order without gaps.
                    iNum++;
                }

                // Numbering restarts so that the parameter grid also begins at 1.
                iNum = 1;

                // 実機パラメータ＆デバイスコメント
                stDetailData = stBuf.stPRJHistoryList;
                // Same result-code mapping and row layout as the sequence-program loop above, but
                // written to the parameter grid.
                for (int iLoopCnt = 0; iLoopCnt < stDetailData.Count; iLoopCnt++)
                {
                    ST_DETAILHISTORY_DATA temp = stDetailData[iLoopCnt];

                    // ファイルIDを文字列表示する
                    string szID = temp.iFileID.ToString();

                    // コメント表示用の文字列にする
                    switch (temp.szCompRslt)
                    {
                        case "0":       // 一致
                            temp.szCompRslt = m_cSafetyDataCheckCtl.GetString(GXW3StringID.GXW3003007);
                            break;

                        case "1":       // コメント不一致
                            temp.szCompRslt = String.Format(m_cSafetyDataCheckCtl.GetString(GXW3StringID.GXW3003006), temp.szCompRslt);
                            break;

                        case "2":       // 照合先にファイルがない
                            temp.szCompRslt = String.Format(m_cSafetyDataCheckCtl.GetString(GXW3StringID.GXW3003006), temp.szCompRslt);
                            break;

                        case "3":       // 照合元にファイルがない
                            temp.szCompRslt = String.Format(m_cSafetyDataCheckCtl.GetString(GXW3StringID.GXW3003006), temp.szCompRslt);
                            break;

                        case "4":       // 一部ブロックが一致
                            temp.szCompRslt = String.Format(m_cSafetyDataCheckCtl.GetString(GXW3StringID.GXW3003006), temp.szCompRslt);
                            break;

                        case "5":       // 不一致
                            temp.szCompRslt = String.Format(m_cSafetyDataCheckCtl.GetString(GXW3StringID.GXW3003006), temp.szCompRslt);
                            break;

                        default:        // エラー
                            szID = "";
                            break;
                    }

                    // 最終照合情報セット
                    m_dataGridViewFilePrj.Rows.Add(new object[]{String.Format(m_cSafetyDataCheckCtl.GetString(GXW3StringID.GXW3000031) + iNum.ToString()),
                                                                temp.szCompRslt,
                                                                temp.szFileCRC,
                                                                szID,
                                                                temp.szWriteDate,
                                                                temp.szWriteUser});

                    iNum++;
                }
            }

            /* 安全モード移行履歴 */
            // 実機シーケンスプログラム
            if (SafetyModeHistoryList.Count > 0)
            {
                // Again only the first list entry is read. These rows have three columns (label,
                // change date, change user), and no result-code mapping applies to them.
                iNum = 1;

                // The CPU-side records fill the sequence-program safety grid, one row per record,
                // in list order.
                foreach (ST_SAFETYMODEHISTORY_DATA temp in SafetyModeHistoryList[0].stCPUHistoryList)
                {
                    // The label is the same prefix string joined with the counter. String.Format
                    // is called with a single argument here, so it only processes that
                    // concatenated text.
                    m_dataGridViewSafetySeq.Rows.Add(new object[]{String.Format(m_cSafetyDataCheckCtl.GetString(GXW3StringID.GXW3000031) + iNum.ToString()),
                                                                    temp.szSafetyChangeDate,
                                                                    temp.szSafetyChangeUser});

                    iNum++;
                }

                // Numbering restarts for the parameter safety grid.
                iNum = 1;

                // 実機パラメータ＆デバイスコメント
                foreach (ST_SAFETYMODEHISTORY_DATA temp in SafetyModeHistoryList[0].stPRJHistoryList)
                {
                    // The PRJ-side records fill the parameter safety grid, using the same
                    // three-column layout.
                    m_dataGridViewSafetyPrj.Rows.Add(new object[]{String.Format(m_cSafetyDataCheckCtl.GetString(GXW3StringID.GXW3000031) + iNum.ToString()),
                                                                    temp.szSafetyChangeDate,
                                                                    temp.szSafetyChangeUser});

                    iNum++;
                }
            }
        }
        /// <summary>
        /// 閉じるボタンクリック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnClose(object sender, EventArgs e)
        {
            // Escキーと同じ動作をさせる。
            m_cSafetyDataCheckCtl.PushButtonClose(SafetyDataCheck.Managed.DisplayID.DISPID_SafetyProjectHistoryDetailDialog);
        }
        /// <summary>
        /// ダイアログ表示直後処理
        /// </summary>
        /// <param name="sender"></param> 
        /// <param name="e"></param>
        private void OnShown(object sender, EventArgs e)
        {
            // フォーカス設定
            m_dataGridViewFileSeq.CurrentCell = null;
            // Clearing CurrentCell after the dialog is shown removes the cell the grid selected
            // when it was filled, so no grid shows a highlighted row until the user clicks or tabs
            // into it.
            m_dataGridViewFilePrj.CurrentCell = null;
            m_dataGridViewSafetyPrj.CurrentCell = null;
            m_dataGridViewSafetySeq.CurrentCell = null;
        }
        /// <summary>
        /// キーダウンイベント
        /// </summary>
        private void OnKeyDown(object sender, KeyEventArgs e)
        {
            // Escキーが押された場合、ダイアログを閉じる。
            if (Keys.Escape == e.KeyCode)
            {
                // Escキーが押された場合、ダイアログを閉じる。
                m_cSafetyDataCheckCtl.PushButtonClose(SafetyDataCheck.Managed.DisplayID.DISPID_SafetyProjectHistoryDetailDialog);
            }
        }
        /// <summary>
        /// フォーカス離脱時の選択解除（実機パラメータ＆デバイスコメント）
        /// </summary>
        private void dataGridViewFilePrj_Leave(object sender, EventArgs e)
        {
            // If the grid already has no current cell there is nothing to clear, so the assignment
            // is skipped.
            if (m_dataGridViewFilePrj.CurrentCell == null)
            {
                return;
            }
            // Removing the current cell when focus moves elsewhere means only the grid being used
            // shows a highlighted row.
            m_dataGridViewFilePrj.CurrentCell = null;
        }
        /// <summary>
        /// フォーカス離脱時の選択解除（実機シーケンスプログラム）
        /// </summary>
        private void dataGridViewFileSeq_Leave(object sender, EventArgs e)
        {
            // Same guard as in the parameter file grid handler.
            if (m_dataGridViewFileSeq.CurrentCell == null)
            {
                return;
            }
            // Clears the highlight when focus leaves the sequence-program file grid.
            m_dataGridViewFileSeq.CurrentCell = null;
        }
        /// <summary>
        /// フォーカス離脱時の選択解除（実機パラメータ＆デバイスコメント）
        /// </summary>
        private void dataGridViewSafetyPrj_Leave(object sender, EventArgs e)
        {
            // Same guard, applied to the parameter safety grid.
            if (m_dataGridViewSafetyPrj.CurrentCell == null)
            {
                return;
            }
            // Clears the highlight when focus leaves the parameter safety grid.
            m_dataGridViewSafetyPrj.CurrentCell = null;
        }
        /// <summary>
        /// フォーカス離脱時の選択解除（実機シーケンスプログラム）
        /// </summary>
        private void dataGridViewSafetySeq_Leave(object sender, EventArgs e)
        {
            // Same guard, applied to the sequence safety grid.
            if (m_dataGridViewSafetySeq.CurrentCell == null)
            {
                return;
            }
            // Clears the highlight when focus leaves the sequence safety grid.
            m_dataGridViewSafetySeq.CurrentCell = null;
        }
    }
}
