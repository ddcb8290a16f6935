/*
 * Builds a DataGridView for the module station list with four non-sortable text columns for slot,
 * unit name, occupied slot count and device name, each bound by DataPropertyName to the matching
 * property of the module station binding adapter. Column widths come from a fixed value or from
 * measured text in the grid's font, and device name input is capped at DEVICENAME_MAX characters.
 * TerminateForProtocol disposes the four columns and clears their fields.
 */
using System.Drawing;
using System.Windows.Forms;
using Mileria.SOLNORIA.Common;
using Mileria.SOLNORIA.Protocol.EIP.Properties;

namespace Mileria.SOLNORIA.Protocol.EIP
{
    /// <summary>
    /// モジュール局一覧のDataGridView
    /// </summary>
    public class MILALIAModuleStationList : SOLNORIAStationList
    {
        #region メンバ変数

        /// <summary>
        /// スロット番号カラム
        /// </summary>
        private DataGridViewTextBoxColumn m_ColumnSlotNo;
        /// <summary>
        /// ユニット名カラム
        /// </summary>
        private DataGridViewTextBoxColumn m_ColumnUnitName;
        /// <summary>
        /// 占有スロット数カラム
        /// </summary>
        private DataGridViewTextBoxColumn m_ColumnOccupiedSlot;
        /// <summary>
        /// カスタムデバイス名カラム
        /// </summary>
        private DataGridViewTextBoxColumn m_ColumnDeviceName;

        #endregion

        #region プロパティ
        /// <summary>
        /// カスタムデバイス名の最大文字列<br />
        /// プロジェクト切り出し機能タスク
        /// </summary>
        public static readonly int DEVICENAME_MAX = 32;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ部
        /// </summary>
        public MILALIAModuleStationList()
        {
            InitializeComponent();

            #region カラム作成
            // スロット
            m_ColumnSlotNo = new DataGridViewTextBoxColumn();
            // The bound names come from MILALIAModuleStationColumnConstant and must match the
            // adapter's property names, otherwise the cells of that column stay empty.
            m_ColumnUnitName = new DataGridViewTextBoxColumn();
            m_ColumnOccupiedSlot = new DataGridViewTextBoxColumn();
            m_ColumnDeviceName = new DataGridViewTextBoxColumn();
            
            //スロット番号カラムのセルスタイル設定
            DataGridViewCellStyle cellStyleSlotNo = new DataGridViewCellStyle();
            cellStyleSlotNo.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // スロット番号
            m_ColumnSlotNo.DataPropertyName = MILALIAModuleStationColumnConstant.SLOT_DATAPROPERTYNAME;
            m_ColumnSlotNo.HeaderText = Resources.MODULE_COLUMN_TEXT_SLOT;
            // The slot column gets a fixed 75-pixel width and centered text, while the other
            // widths are measured from the font.
            m_ColumnSlotNo.Width = 75;
            m_ColumnSlotNo.MinimumWidth = 2;
            m_ColumnSlotNo.DefaultCellStyle = cellStyleSlotNo;

            // ユニット名
            m_ColumnUnitName.DataPropertyName = MILALIAModuleStationColumnConstant.UNITNAME_DATAPROPERTYNAME;
            m_ColumnUnitName.HeaderText = Resources.MODULE_COLUMN_TEXT_UNITNAME;
            // ユニット名はテキストの範囲内で指定した長さに表示列幅を設定
            Size cTextSize = TextRenderer.MeasureText(new string('W', 18), this.Font);
            // The width fits eighteen 'W' characters in the grid's font plus one pixel; it is
            // measured once here, so a later font change does not resize it.
            m_ColumnUnitName.Width = cTextSize.Width + 1;
            m_ColumnUnitName.MinimumWidth = 2;

            // 占有スロット数
            m_ColumnOccupiedSlot.DataPropertyName = MILALIAModuleStationColumnConstant.OCCUPIEDSLOT_DATAPROPERTYNAME;
            m_ColumnOccupiedSlot.HeaderText = Resources.MODULE_COLUMN_TEXT_OCCUPIEDSLOT;
            // The occupied slot and device name columns measure full-width 'Ｗ' characters (10 and
            // 14 of them), which are wider than the ASCII ones, padded by 1 and 4 pixels.
            cTextSize = TextRenderer.MeasureText(new string('Ｗ', 10), this.Font);
            m_ColumnOccupiedSlot.Width = cTextSize.Width + 1;
            m_ColumnOccupiedSlot.MinimumWidth = 2;

            // デバイス名
            m_ColumnDeviceName.DataPropertyName = MILALIAModuleStationColumnConstant.CUSTOMDEVICENAME_DATAPROPERTYNAME;
            m_ColumnDeviceName.HeaderText = Resources.MODULE_COLUMN_TEXT_CUSTOMDEVICENAME;
            cTextSize = TextRenderer.MeasureText(new string('Ｗ', 14), this.Font);
            m_ColumnDeviceName.Width = cTextSize.Width + 4;
            m_ColumnDeviceName.MinimumWidth = 2;
            // Caps typing in the device name cell at 32 characters; neither the adapter nor the
            // station data checks the length itself.
            m_ColumnDeviceName.MaxInputLength = MILALIAModuleStationList.DEVICENAME_MAX;

            // 改行表示のセルスタイルを設定する
            DataGridViewCellStyle cellWrapModeCellStyle = new DataGridViewCellStyle();
            // Wrapping lets long device names break onto several lines in the cell instead of
            // being cut off.
            cellWrapModeCellStyle.WrapMode = DataGridViewTriState.True;
            m_ColumnDeviceName.DefaultCellStyle = cellWrapModeCellStyle;

            //入力不可でnullを表示しない為のスタイル設定
            cellWrapModeCellStyle.DataSourceNullValue = "";

            // カラムに作成したColumnを追加します。
            this.Columns.AddRange(new DataGridViewColumn[]
				{ m_ColumnSlotNo,
                  m_ColumnUnitName,
                  m_ColumnOccupiedSlot,
                  m_ColumnDeviceName
				});



            foreach (DataGridViewColumn objCol in this.Columns)
            {
                // Every column in the grid at this point is made non-sortable, so clicking a
                // header never reorders rows away from their bound order.
                objCol.SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            // 列ヘッダーの表示方法をセット
            this.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            #endregion

            #region 本体
            // Without this the grid would add its own columns for the bound adapter's public
            // properties when a data source is set; the Browsable(false) attributes on the adapter
            // only affect that automatic generation.
            AutoGenerateColumns = false;

            //DataGridView の再描画を Windows に任せると、ちらつく場合が有るので
            //以下のようにして、再描画は Winodws に任せないように設定します。
            DoubleBuffered = true;
            #endregion
        }
        #endregion

        #region メソッド

        #region Initialize / Terminate

        /// <summary>
        /// 各プロトコル別の初期化を行う
        /// </summary>
        /// <returns>
        /// 戻り値は下記の通りです。<br />
        /// 0x00000000 : 処理成功<br />
        /// 上記以外   : 異常終了<br />
        /// </returns>
        protected override uint InitializeForProtocol()
        {
            // No protocol-specific setup is needed; the columns are already built in the
            // constructor.
            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// 各プロトコル別の終了処理を行なう
        /// </summary>
        protected override void TerminateForProtocol()
        {
            //スロット番号カラム
            m_ColumnSlotNo.Dispose();
            //ユニット名カラム
            m_ColumnUnitName.Dispose();
            //占有スロット数
            m_ColumnOccupiedSlot.Dispose();
            //カスタムデバイス名
            m_ColumnDeviceName.Dispose();


            // After this the column fields are null, so termination must run only once.
            m_ColumnSlotNo = null;
            m_ColumnUnitName = null;
            m_ColumnOccupiedSlot = null;
            m_ColumnDeviceName = null;
        }

        #endregion

        #endregion

        #region 初期化

        /// <summary>
        /// コンポーネント デザイナ サポートに必要なメソッドです。
        /// コードエディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // MILALIAModuleStationList
            // 
            this.Name = "MILALIAModuleStationList";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
