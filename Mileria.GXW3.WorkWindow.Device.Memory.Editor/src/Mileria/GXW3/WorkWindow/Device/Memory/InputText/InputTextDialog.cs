/*
 * Shows the text form of device memory, starting at the memory pane's current cell, in a one-line
 * text box that the user can edit and write back. InitializeSetting must run before the form is
 * shown: it reads one line's worth of words through the offline data adapter, fills the box
 * through TextBoxSetting and decides whether the Read button stays enabled. Each Read click
 * appends text from the rows that follow, one character per click for a memory column or a whole
 * row per click for a string column. CacheNextLineString moves the pane position and replaces
 * m_memoryData as it goes. OK or Enter converts the box's text back to words and writes them at
 * the device number captured at start.
 */
namespace Mileria.GXW3.WorkWindow.Device.Memory.InputText
{
    #region using

    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Text;
    using System.Windows.Forms;
    using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
    using Mileria.GXW3.Standard.Managed;
    using Mileria.GXW3.WorkWindow.Device.Memory.Editor;
    using Mileria.GXW3.Resource.StringTable.Managed;
    using Mileria.GXW3.Resource.Common;


    #endregion

    /// <summary>
    /// テキストを入力するためのダイアログクラス
    /// </summary>
    public partial class InputTextDialog : System.Windows.Forms.Form
    {
        private Mileria.GXW3.WorkWindow.Device.Memory.Editor.CellDeviceDataConverter m_Converter;
        private Mileria.GXW3.WorkWindow.Device.Memory.Editor.OfflineDataAdapter m_dataAdapter;
        private Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceMemoryData m_memoryData;
        /// <summary>
        /// Device number of the first cell, captured before reading replaces m_memoryData, so the
        /// write starts where the dialog opened.
        /// </summary>
        private ulong m_devNo;
        private MemoryPaneControl m_activePane;
        /// <summary>
        /// Pane row and column being read; CacheNextLineString advances the row and resets the
        /// column to 1.
        /// </summary>
        private int m_Row;
        private int m_Col;
        private int m_LineCount;
        /// <summary>
        /// Text still to append. Null means no line is cached yet, so the current data is used; ""
        /// means a line was used up, so the next row is read.
        /// </summary>
        private string m_LineString;
        /// <summary>
        /// Set when the two renderings of the last cached line differ; once set, no further row is
        /// read.
        /// </summary>
        private bool m_bHasControlChar;
        /// <summary>
        /// Byte count of the first text shown for a string column, or 0 for a memory column; it is
        /// passed to the converter on write.
        /// </summary>
        private int m_MinimumMemorySize;

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public InputTextDialog()
        {
            // Set before InitializeComponent so that closing the form any way other than OK
            // reports Cancel.
            this.DialogResult = DialogResult.Cancel;
            InitializeComponent();
        }
        
        /// <summary>
        /// ダイアログに表示するテキストを設定する
        /// </summary>
        /// <param name="dataAdapter">オフラインデータアダプタ</param>
        /// <param name="memoryData">デバイスメモリデータ</param>
        /// <param name="deviceInfo">デバイス情報</param>
        /// <param name="active">メモリペインコントロール</param>
        public void InitializeSetting(OfflineDataAdapter dataAdapter, DeviceMemoryData memoryData, DeviceInfo deviceInfo, MemoryPaneControl active)
        {
            m_dataAdapter = dataAdapter;
            FontSizeAdjustment.ChangeFontInControl(this, m_dataAdapter.GetFontName());

            m_memoryData = memoryData;
            // Saved separately because m_memoryData is later replaced by data for other rows.
            m_devNo = memoryData.Device.NoSet.DevNo;
            m_Converter = active.Converter;
            m_activePane = active;
            m_Row = m_activePane.GetCurrentRow();
            m_Col = m_activePane.GetCurrentCol();
            m_LineCount = (m_Col -1 )* m_Converter.Mapper.CellWords + 1;

            //ダイアログの表示形式で表示する
            m_memoryData.MemSize = (uint)(m_Converter.Mapper.LineWords + 1);
            m_memoryData.MemData = new List<ushort>((int)m_memoryData.MemSize);

            m_dataAdapter.GetValue(m_memoryData);
            // IsbuttonValid can also show a message box, so it runs during setup, before the form
            // is visible.
            if (!IsbuttonValid())
            {
                this.buttonRead.Enabled = false;
            }
            TextBoxSetting();

            //デバイス名プロパティ
            this.Text = m_dataAdapter.GetString(GXW3StringID.IDS_OPERATION_INPUTTEXT_EDIT_ADVANCED);

            // OKボタン
            this.buttonOK.Text = m_dataAdapter.GetString(StringID.IDS_COMMON_BUTTON_OK);

            // CANCELボタン
            this.buttonCancel.Text = m_dataAdapter.GetString(StringID.IDS_COMMON_BUTTON_CANCEL);
            
            // 次の行へボタン
            this.buttonRead.Text = m_dataAdapter.GetString(GXW3StringID.IDS_OPERATION_INPUTTEXT_NEXT_ROW);
        }

        /// <summary>
        /// テキストボックスのテキストを設定する
        /// </summary>
        public void TextBoxSetting()
        {
            // For a memory column the box starts empty and the text comes only from Read clicks.
            if (m_activePane.IsMemoryCol == false)
            {
                string text = m_Converter.MemoryDataToText(m_memoryData, false);
                string readtext = m_Converter.MemoryDataToText(m_memoryData, true);
                DialogBox.Text = readtext;

                // If the two renderings of the first line differ, reading further rows is blocked
                // from the start.
                if (text != readtext)
                {
                    this.buttonRead.Enabled = false;
                }

                DialogBox.SelectAll();
                // An empty, non-null value makes the first CacheNextLineString move to the next
                // row instead of reusing this line, which is already shown.
                m_LineString = "";
                m_MinimumMemorySize = m_Converter.GetByteCount(readtext);
            }
            else
            {
                m_MinimumMemorySize = 0;
            }
        }

        /// <summary>
        /// OKボタンの有効・無効を判定し有効・無効を設定する
        /// </summary>
        /// <returns>結果（true or false）</returns>
        private bool IsbuttonValid()
        {
            //表示タイプが有効か
            if (ReadValidDisplayType() == false && m_activePane.IsMemoryCol == true)
            {
                // Bit display types in a memory column have no text to read.
                return false;
            }

            string text = m_Converter.MemoryDataToText(m_memoryData, true);
            if (text.Length == 0)
            {
                // For a string column with empty text, the message is shown only when some word at
                // index 1 to LineWords - 1 is nonzero; index 0 is not checked.
                if (m_activePane.IsMemoryCol == false && this.CheckClearLine() == false)
                {
                    MessageBox.Show(m_dataAdapter.GetString(GXW3StringID.IDS_OPERATION_INPUTTEXT_EMPTY_ERROR),
                        m_dataAdapter.GetString(StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Asterisk
                    );
                }
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// ＯＫボタンが押されたときの処理
        /// </summary>
        /// <param name="sender">送信元 オブジェクト</param>
        /// <param name="e">イベント・データ</param>
        private void buttonOK_Click(object sender, System.EventArgs e)
        {
            TextToMemoryData();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// ＣＡＮＣＥＬボタンが押されたときの処理
        /// </summary>
        /// <param name="sender">送信元 オブジェクト</param>
        /// <param name="e">イベント・データ</param>
        private void buttonCancel_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
        
        /// <summary>
        /// 次の行へボタンが押されたときの処理
        /// </summary>
        /// <param name="sender">送信元 オブジェクト</param>
        /// <param name="e">イベント・データ</param>
        private void buttonRead_Click(object sender, EventArgs e)
        {
            // For a string column showing a bit display type, the button disables itself and reads
            // nothing.
            if (!this.ReadValidDisplayType() && !this.m_activePane.IsMemoryCol)
            {
                this.buttonRead.Enabled = false;
                return;
            }

            bool bRead = false;

            if (m_activePane.IsMemoryCol)
            {
                bRead = ReadMemoryCell();
            }
            else
            {
                bRead = ReadStringCell();
            }

            // Once the end is reached, the whole text is selected so it can be replaced, and the
            // button stays disabled.
            if (!bRead)
            {
                DialogBox.SelectAll();
                this.buttonRead.Enabled = false;
            }
        }

        /// <summary>
        /// 一行のメモリ値をテキスト文字列で返す。
        /// 一文字ずつ切り取っていき、すべて切り取ったら次の行のテキストを取得する。
        /// </summary>
        /// <returns> テキストの最後まで到達したらfalseを返す </returns>
        private bool ReadMemoryCell()
        {
            //文字列をから文字列なら、次の行にあるテキストを抽出し、文字列に格納する。
            if ((String.IsNullOrEmpty(m_LineString)))
            {
                // The first call, with m_LineString null, caches the already loaded current line;
                // later calls move to the next row. A line with differing renderings stops the
                // reading once it has been used up.
                if (m_bHasControlChar || !CacheNextLineString())           
                {
                    return false;
                }            
            }

            // Appends one character per click; for example, a cached "AB" takes two clicks and
            // then leaves "".
            DialogBox.Text += m_LineString[0].ToString();
            ScrollToBottom();
            m_LineString = m_LineString.Substring(1);
            return true;

        }

        /// <summary>
        /// 一行のメモリ値をテキスト文字列で返す
        /// </summary>
        /// <returns> テキストの最後まで到達したらfalseを返す </returns>
        private bool ReadStringCell()
        {
            // A string column appends a whole row per click; the check runs before caching, so a
            // row with differing renderings is still appended, and the click after it fails.
            if (m_bHasControlChar || !CacheNextLineString())
            {
               return false;
            }

            DialogBox.Text += m_LineString;
            ScrollToBottom();
            return true;
        }

        /// <summary>
        /// 次の行をキャッシュする
        /// </summary>
        /// <returns>キャッシュできたらtrue、キャッシュできなかったらfalse</returns>
        private bool CacheNextLineString()
        {
            // When m_LineString is non-null, a line was already used, so the next row is loaded
            // starting at column 1.
            if (m_LineString != null)
            {
                m_Col = 1;
                m_LineCount = 1;

                // Stops at the pane's last row without changing m_Row.
                if (m_Row >= m_activePane.GetRowCount())
                {
                    return false;
                }

                ++m_Row;

                m_memoryData = m_activePane.CreateMemoryData(m_Row, m_Col);
                // Uses the same LineWords + 1 size as the first read.
                m_memoryData.MemSize = (uint)(m_Converter.Mapper.LineWords + 1);
                
                m_dataAdapter.GetValue(m_memoryData);
            }

            m_LineString = m_Converter.MemoryDataToText(this.m_memoryData, true);
            // The true and false renderings are compared; any difference sets the flag checked
            // before the next row is read.
            m_bHasControlChar = m_Converter.MemoryDataToText(m_memoryData, false) != m_LineString;
            // An empty row ends reading just as the last row does.
            return !string.IsNullOrEmpty(m_LineString);
        }

        /// <summary>
        /// 表示タイプが有効かを取得する
        /// </summary>
        /// <returns>結果（true or false）</returns>
        private bool ReadValidDisplayType()
        {
            bool bvalid = true;
            // Single-bit, bits and bit-word display types are treated as having no text form.
            if ((m_Converter.Mapper.DisplayType.DispType == DisplayTypeData.DispTypeSingleBit) ||
                (m_Converter.Mapper.DisplayType.DispType == DisplayTypeData.DispTypeBits) ||
                (m_Converter.Mapper.DisplayType.DispType == DisplayTypeData.DispTypeBitWord))
            {
                bvalid = false;
            }
            return bvalid;
        }
        
        /// <summary>
        /// キーが押されたときの処理
        /// </summary>
        /// <param name="sender">送信元 オブジェクト</param>
        /// <param name="e">イベント・データ</param>
        private void InputTextDialog_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter commits like OK. When the form is shown with ShowDialog, setting DialogResult
            // closes it, so no Close call is needed.
            if (e.KeyCode == Keys.Return)
            {
                TextToMemoryData();
                this.DialogResult = DialogResult.OK;
            }
        }


        /// <summary>
        /// 入力したテキストをメモリ値に変換、設定する
        /// </summary>
        private void TextToMemoryData()
        {
            if (m_activePane.IsMemoryCol == true)
            {
                // Drops the line-sized MemSize left from reading, so it is not carried into the
                // conversion for a memory column.
                m_memoryData.MemSize = 0;
            }

            // Writes only when the conversion succeeds and yields at least one word; otherwise
            // nothing is stored.
            if (m_Converter.TextToMemoryData(DialogBox.Text.ToString(), m_MinimumMemorySize, m_memoryData, m_dataAdapter) && 0 < m_memoryData.MemData.Count)
            {
                // Restores the starting device number, because m_memoryData may by now describe a
                // later row; the bit number is kept from the current data.
                m_memoryData.Device.NoSet = new DeviceNoSet(m_devNo, m_memoryData.Device.NoSet.BitNo);
                (m_Converter.Mapper as OfflineCellDeviceMapper).LimitToInitialRange(m_memoryData);
                m_dataAdapter.SetValue(m_memoryData, SetValueType.InputText, true);
            }
        }

        /// <summary>
        /// 行をクリアするかどうかをチェックする
        /// </summary>
        /// <returns>クリアするかどうか（true or false）</returns>
        private bool CheckClearLine()
        {
            // Walks from index LineWords - 1 down to 1 and returns false at the first nonzero
            // word; true means those words are all zero.
            for (int i = m_Converter.Mapper.LineWords - 1; i > 0; i--)
            {
                if (m_memoryData.MemData[i] != 0)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 追加されたテキストの末尾にスクロール
        /// </summary>
        private void ScrollToBottom()
        {
            // Puts the caret after the last character so that ScrollToCaret shows the newly
            // appended text.
            DialogBox.Select(DialogBox.Text.Length, 0);
            DialogBox.ScrollToCaret();
        }
    }
}
