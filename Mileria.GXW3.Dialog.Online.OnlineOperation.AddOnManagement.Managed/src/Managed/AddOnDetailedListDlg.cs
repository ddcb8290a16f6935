/*
 * Shows a read-only grid of add-on rows fetched from an IAddOnManagementModel and lets the user
 * export them to a CSV file through that model. Initialize must be called after construction and
 * before the form is shown, because Load, the export handler and the resource setup all read
 * m_stringTable and m_AddOnManagementModel. Load binds m_addonList to the grid, sets the column
 * headers and fills the list, and Shown fills it again. m_finishedLoad stays false until the first
 * fill, and both buttons ignore clicks until then. Column 0 is painted as a dark-gray checkbox,
 * and the form disposes itself when closing begins.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.AddOnManagement.Managed
{
    /// <summary>
    /// AddOn詳細リスト ダイアログクラス
    /// </summary>
    public partial class AddOnDetailedListDlg : Form
    {
        /// <summary>
        /// AddOn管理ビジネスロジッククラスのインスタンス
        /// </summary>
        protected IAddOnManagementModel m_AddOnManagementModel;

        /// <summary>
        /// 文字列テーブルクラスのインスタンス
        /// </summary>
        protected Mileria.GXW3.Resource.StringTable.Managed.StringTable m_stringTable;

        /// <summary>
        /// 画面初期化完了フラグ
        /// </summary>
        protected bool m_finishedLoad;

        /// <summary>
        /// AddOn情報の一覧
        /// </summary>
        protected BindingList<DetailedAddonRow> m_addonList = new BindingList<DetailedAddonRow>();

        /// <summary>
        /// Constructor
        /// </summary>
        public AddOnDetailedListDlg()
        {
            // Only builds the controls; the string table and model stay null until Initialize
            // runs.
            InitializeComponent();
        }

        #region Public Members
        /// <summary>
        /// AddOn詳細リスト ダイアログの初期化処理を行います。
        /// ダイアログ生成後にAddOn管理モデルのインスタンスとともに呼び出して下さい。
        /// </summary>
        /// <param name="model">AddOn管理ビジネスロジッククラスのインスタンス</param>
        public virtual void Initialize(IAddOnManagementModel model)
        {
            // The string table has to exist before SetDialogResource runs, because every text and
            // the font come from it.
            m_stringTable = Mileria.GXW3.Resource.StringTable.Managed.StringTable.CreateStringTable<AddOnDetailedListDlg>(this);
            m_AddOnManagementModel = model;
            // Resources are applied here rather than in Load, so the captions and font are already
            // set before the form first lays itself out.
            SetDialogResource();
        }
        #endregion // Public Members
        #region Control Events
        /// <summary>
        /// ダイアログのリソース設定処理
        /// </summary>
        protected virtual void SetDialogResource()
        {
            string strFontName = m_stringTable.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_FONT_NAME);
            // float.Parse reads the size string using the current culture and throws
            // FormatException if it is not a number, which propagates out of Initialize.
            float fFontSize = float.Parse(m_stringTable.GetString(StringID.IDS_DIALOG_FONT_SIZE));

            // Form.Font is an ambient property, so child controls that set no font of their own
            // take this one.
            this.Font = new Font(strFontName, fFontSize);
            m_dialogTextlabel.Text = m_stringTable.GetString(StringID.IDS_DLG_AOMANAGE_DETAIL_DLGTEXT);
            m_exportButton.Text = m_stringTable.GetString(StringID.IDS_DLG_AOMANAGE_DETAIL_EXPORT);
            m_closeButton.Text = m_stringTable.GetString(StringID.IDS_DLG_AOMANAGE_DETAIL_CLOSE);
            this.Text = m_stringTable.GetString(StringID.IDS_DLG_AOMANAGE_DETAIL_WINDOWTITLE);
            // With AddExtension set, the default extension from the filter is added when the user
            // types a name without one.
            m_saveFileDialog.AddExtension = true;
            m_saveFileDialog.Title = m_stringTable.GetString(StringID.IDS_DLG_AOMANAGE_BASE_SAVEFILE_TITLE);
            // The default name is set only once; the export handler clears it after a failure, so
            // the next save dialog opens with an empty name.
            m_saveFileDialog.FileName = m_stringTable.GetString(StringID.IDS_DLG_AOMANAGE_BASE_SAVEFILE_DEFAULT_NAME);
            m_saveFileDialog.Filter = m_stringTable.GetString(StringID.IDS_DLG_AOMANAGE_BASE_SAVEFILE_FILTER);
        }

        /// <summary>
        /// 一覧のヘッダ設定処理
        /// </summary>
        protected virtual void SetColHeader()
        {

            m_dataGridView.Columns[0].HeaderText = m_stringTable.GetString(StringID.IDS_DLG_AOMANAGE_DETAIL_VALID);
            m_dataGridView.Columns[0].Width = int.Parse(m_stringTable.GetString(StringID.IDS_DLG_AOMANAGE_DETAIL_GRIDWIDTH_VALID));
            m_dataGridView.Columns[0].ReadOnly = true;

            m_dataGridView.Columns[1].HeaderText = m_stringTable.GetString(StringID.IDS_DLG_AOMANAGE_DETAIL_NAME);
            m_dataGridView.Columns[1].Width = int.Parse(m_stringTable.GetString(StringID.IDS_DLG_AOMANAGE_DETAIL_GRIDWIDTH_NAME));
            m_dataGridView.Columns[1].ReadOnly = true;

            m_dataGridView.Columns[2].HeaderText = m_stringTable.GetString(StringID.IDS_DLG_AOMANAGE_DETAIL_TARGET);
            m_dataGridView.Columns[2].Width = int.Parse(m_stringTable.GetString(StringID.IDS_DLG_AOMANAGE_DETAIL_GRIDWIDTH_TARGET));
            m_dataGridView.Columns[2].ReadOnly = true;

            m_dataGridView.Columns[3].HeaderText = m_stringTable.GetString(StringID.IDS_DLG_AOMANAGE_DETAIL_VERSION);
            m_dataGridView.Columns[3].Width = int.Parse(m_stringTable.GetString(StringID.IDS_DLG_AOMANAGE_DETAIL_GRIDWIDTH_VERSION));
            m_dataGridView.Columns[3].ReadOnly = true;

            m_dataGridView.Columns[4].HeaderText = m_stringTable.GetString(StringID.IDS_DLG_AOMANAGE_DETAIL_ESSENTIAL);
            m_dataGridView.Columns[4].Width = int.Parse(m_stringTable.GetString(StringID.IDS_DLG_AOMANAGE_DETAIL_GRIDWIDTH_ESSENTIAL));
            m_dataGridView.Columns[4].ReadOnly = true;

            m_dataGridView.Columns[5].HeaderText = m_stringTable.GetString(StringID.IDS_DLG_AOMANAGE_DETAIL_EXCLUSIVE);
            m_dataGridView.Columns[5].Width = int.Parse(m_stringTable.GetString(StringID.IDS_DLG_AOMANAGE_DETAIL_GRIDWIDTH_EXCLUSIVE));
            m_dataGridView.Columns[5].ReadOnly = true;

            m_dataGridView.Columns[6].HeaderText = m_stringTable.GetString(StringID.IDS_DLG_AOMANAGE_DETAIL_EXPLANATION);
            m_dataGridView.Columns[6].Width = int.Parse(m_stringTable.GetString(StringID.IDS_DLG_AOMANAGE_DETAIL_GRIDWIDTH_EXPLANATION));
            m_dataGridView.Columns[6].ReadOnly = true;
        }

        /// <summary>
        /// 画面表示を更新
        /// </summary>
        protected virtual void RefreshDisplay()
        {
            // Clearing before adding replaces the contents instead of appending, so the second
            // call from Shown leaves no duplicate rows. BindingList raises ListChanged, which
            // makes the bound grid refresh.
            m_addonList.Clear();
            foreach (DetailedAddonRow detailedRow in m_AddOnManagementModel.GetDetailedAddonList())
            {
                m_addonList.Add(detailedRow);
            }
        }
        #endregion // Events
        #region　Buttons Events
        /// <summary>
        /// ダイアログのロード時イベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生呼び出し側</param>
        /// <param name="e">イベント発生補足情報</param>
        protected void AddOnDetailedListDlg_Load(object sender, EventArgs e)
        {
            // In the designer no model or string table exists, so binding and filling are skipped.
            if (DesignMode) { return; }

            // Binding comes before SetColHeader because the columns it indexes only exist after
            // binding.
            m_dataGridView.DataSource = m_addonList;
            SetColHeader();
            RefreshDisplay();

            // Set only after the first fill, so button clicks that arrive earlier are ignored.
            m_finishedLoad = true;
        }
        /// <summary>
        /// ダイアログのShownイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生呼び出し側</param>
        /// <param name="e">イベント発生補足情報</param>
        protected void AddOnDetailedListDlg_Shown(object sender, EventArgs e)
        {
            // Shown fires after Load, so the model is queried a second time and the grid reflects
            // its state at the moment the form appears.
            RefreshDisplay();
            m_finishedLoad = true;
        }

        /// <summary>
        /// Closeボタンのクリックイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生呼び出し側</param>
        /// <param name="e">イベント発生補足情報</param>
        protected void m_closeButton_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, which disposes the form.
            if (! m_finishedLoad) { return; }

            this.Close();
        }

        /// <summary>
        /// Exportボタンのクリックイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生呼び出し側</param>
        /// <param name="e">イベント発生補足情報</param>
        protected void m_exportButton_Click(object sender, EventArgs e)
        {
            if (!m_finishedLoad) { return; }

            // One try block covers the save dialog, the length check and the CSV write, so an
            // exception from any of them ends in the catch below.
            try
            {
                // CSVファイル出力先を開く
                if (DialogResult.OK == m_saveFileDialog.ShowDialog())
                {
                    // 保存ファイルパスを取得
                    string filePath = m_saveFileDialog.FileName;

                    // フルパスが256文字より長い場合、メッセージ表示
                    if (256 < filePath.Length )
                    {
                        // Anything longer than 256 characters is rejected, so a 257-character path
                        // is refused while one of exactly 256 passes. The name is cleared so the
                        // too-long path is not offered again.
                        m_saveFileDialog.FileName = string.Empty;

                        MessageBox.Show(m_stringTable.GetString(StringID.IDS_MESSAGEBOX_AOMANAGE_EXPORT_FILE_PATH_TOO_LONG),
                                    m_stringTable.GetString(StringID.IDS_MESSAGEBOX_TITLE),
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Asterisk);

                        // Returning here means CreateCSVFile is never called for a path that was
                        // rejected.
                        return;
                    }

                    // CSVファイルを作成
                    if (m_AddOnManagementModel.CreateCSVFile(filePath))
                    {
                        // 正常にファイルを作成した場合、メッセージ表示
                        MessageBox.Show(m_stringTable.GetString(StringID.IDS_MESSAGEBOX_AOMANAGE_EXPORT_FILE_FINISH),
                                    m_stringTable.GetString(StringID.IDS_MESSAGEBOX_TITLE),
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        // ファイル出力に成功しなかった場合、メッセージ表示
                        MessageBox.Show(m_stringTable.GetString(StringID.IDS_MESSAGEBOX_AOMANAGE_EXPORT_FILE_ERR),
                                    m_stringTable.GetString(StringID.IDS_MESSAGEBOX_TITLE),
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Asterisk);
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Every exception is caught and not rethrown. PathTooLongException gets the same
                // message as the length check above, and any other exception gets the generic
                // export error message.
                m_saveFileDialog.FileName = string.Empty;
                if (ex is PathTooLongException)
                {
                    // 256文字を超えるファイル・フォルダ名は作成不可
                    MessageBox.Show(m_stringTable.GetString(StringID.IDS_MESSAGEBOX_AOMANAGE_EXPORT_FILE_PATH_TOO_LONG),
                                  m_stringTable.GetString(StringID.IDS_MESSAGEBOX_TITLE),
                                  MessageBoxButtons.OK,
                                  MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show(m_stringTable.GetString(StringID.IDS_MESSAGEBOX_AOMANAGE_EXPORT_FILE_ERR),
                                  m_stringTable.GetString(StringID.IDS_MESSAGEBOX_TITLE),
                                  MessageBoxButtons.OK,
                                  MessageBoxIcon.Asterisk);
                }
            }
        }
        #endregion // Buttons Events

        /// <summary>
        /// DataGridView.CellPaintimngのイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生呼び出し側</param>
        /// <param name="e">イベント発生補足情報</param>
        private void m_dataGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Only column 0 is custom-drawn; other cells keep the default painting because Handled
            // stays false for them.
            if (e.ColumnIndex != 0)
            {
                return;
            }

            // The header row reports a RowIndex of -1, so headers are skipped.
            if (0 > e.RowIndex)
            {
                return;
            }

            bool isSelected = (e.State & DataGridViewElementStates.Selected) == DataGridViewElementStates.Selected;
            // Only the background is painted, using selection colors when the cell is selected;
            // the default content is suppressed later through Handled.
            e.PaintBackground(e.ClipBounds, isSelected);

            ColorMap newImageColorMap = new ColorMap();
            newImageColorMap.OldColor = Color.Black;
            // Black pixels of the drawn checkbox are remapped to dark gray when the image is
            // copied to the cell.
            newImageColorMap.NewColor = Color.DarkGray;

            // Draws the checkbox into a 16x16 off-screen bitmap so the remap table below can
            // recolor it. The bitmap is disposed once it has been drawn.
            Bitmap Image = new Bitmap(16, 16, e.Graphics);
            using(Graphics g = Graphics.FromImage(Image))
            {
                // The cast requires the formatted value of column 0 to be a bool; any other type
                // throws InvalidCastException during painting.
                ButtonState buttonState = ((bool)e.FormattedValue) ? ButtonState.Checked : ButtonState.Normal;
                ControlPaint.DrawCheckBox(g, 0, 0, Image.Width, Image.Height, buttonState);
            }

            ImageAttributes imageAttrib = new ImageAttributes();
            imageAttrib.SetRemapTable(new ColorMap[] { newImageColorMap });

            // Centres the 16x16 box in the cell: for a cell at X 10 with width 40, x is 10 + 20 -
            // 8 = 22, so the box spans 22 to 38.
            int x = e.CellBounds.X + e.CellBounds.Width / 2 - 8;
            int y = e.CellBounds.Y + e.CellBounds.Height / 2 - 8;
            e.Graphics.DrawImage(Image, new Rectangle(x, y, 16, 16), 0, 0, 16, 16, GraphicsUnit.Pixel, imageAttrib);
            // Both GDI+ objects are released right after the single draw, since they are created
            // anew for each painted cell.
            imageAttrib.Dispose();
            Image.Dispose();
            // Marking the event handled stops the grid from drawing its own content over the
            // checkbox.
            e.Handled = true;

        }

        /// <summary>
        /// ダイアログ閉じるイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生呼び出し側</param>
        /// <param name="e">イベント発生補足情報</param>
        private void AddOnDetailedListDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Disposal runs when closing begins. Dispose(bool) sets m_disposed, so a later Dispose
            // call does not dispose components a second time, although it still calls
            // base.Dispose.
            Dispose();
        }
    }
}
