/*
 * Editor display options with their starting values. Each instance builds its own monitor option
 * object. The label line count can only be written through LabelLines. It is read back through
 * GetLabelLines, which honors the stored count only for the DISP_BOTH display type. Properties not
 * set in the constructor keep their type defaults: SymbolColorInRect_forBitMon starts as
 * Color.Empty, and LabelNameDisplayValue starts at its enum default.
 */
using System.Drawing;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using Option = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.Model
{
    /// <summary>
    /// [クラス説明]
    /// ラダーオプションデータ
    /// 
    /// [リリース番号]
    /// 0.1
    /// </summary>
    internal class LDEditorOpitonData
    {
        // ラベルの行数
        private int m_labelLines;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal LDEditorOpitonData()
        {
            this.IsDeviceVisible = true;
            this.IsDeviceCommentVisible = true;
            this.DeviceCommentLines = 4;
            this.DeviceCommentNumberOfRow = 4;
            // The field is written directly because LabelLines has only a setter.
            m_labelLines = 2;
            // A new object per instance means changes to one option set's monitor settings do not
            // affect another's.
            this.MonitorOption = new LDEditorMonitorOptionData();
            // The comment display count starts at 1024.
            this.ShowDeviceCommmentNum = 1024;
            this.HLineHeight = 0;
            this.HLineHeightInFold = 0;
            this.IsDisplayGrid = true;
            this.IsEnableEditIcon = true;
            this.IsLadderTextExportStepNo = true;
            this.IsAutoScaleFontSize = false;
            this.IsLeftRightNotSync = false;
            this.ColorInvert_forBitMon = false;
            this.OnOff_forBitMon = false;
            // RectangleF.Empty is the zero rectangle at origin 0,0 with width and height 0.
            this.RectSize_Position_forBitMon = System.Drawing.RectangleF.Empty;
        }

        /// <summary>
        /// デバイスコメントの表示フラグ
        /// </summary>
        internal bool IsDeviceVisible { get; set; }

        /// <summary>
        /// ラベルの表示フラグ
        /// </summary>
        internal bool IsDeviceCommentVisible { get; set; }

        /// <summary>
        /// デバイス名.コメントの行数
        /// </summary>
        internal int DeviceCommentLines { get; set; }

        /// <summary>
        /// デバイスコメントの表示行数
        /// </summary>
        internal int DeviceCommentNumberOfRow { get; set; }

        /// <summary>
        /// ラダーテキストファイルにステップ番号を出力するかどうか
        /// </summary>
        internal bool IsLadderTextExportStepNo { get; set; }

        /// <summary>
        /// モニタオプション
        /// </summary>
        internal LDEditorMonitorOptionData MonitorOption { get; set; }

        /// <summary>
        /// ラダーグリッド表示フラグ
        /// </summary>
        internal bool IsDisplayGrid { get; set; }

        /// <summary>
        /// ラベル行数（ローカル変数設定で使用する、インスタンス以外の行数）
        /// </summary>
        internal int LabelLines
        {
            set
            {
                // The value is stored without checks; zero or a negative number is returned as is
                // for DISP_BOTH.
                m_labelLines = value;
            }
        }

        /// <summary>
        /// LDプロジェクトの設定値に応じたラベルラインを返す
        /// </summary>
        /// <param name="dispLabelType">
        /// ラベル表示設定(自動アサインファイル 「labelDisplayType」ノード)
        /// DISP_COMMENT : 1
        /// DISP_SYMBOL  : 2
        /// DISP_BOTH    : 3
        /// </param>
        /// <returns>表示設定に従ったラベル行数</returns>
        internal int GetLabelLines( Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DEV_LBL_DISP_TYPE dispLabelType)
        {
            // Example: with the default count of 2, DISP_BOTH returns 2, while DEVNAME_COMMENT or
            // any other type returns 1.
            if ( Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DEV_LBL_DISP_TYPE.DISP_BOTH == dispLabelType)
            {
                return m_labelLines;
            }

            // Every display type other than DISP_BOTH uses a single label line.
            return 1;
        }

        /// <summary>
        /// コメント表示数
        /// </summary>
        internal int ShowDeviceCommmentNum { get; set; }

        /// <summary>
        /// OR回路の折り返し行高さ
        /// </summary>
        internal int HLineHeight { get; set; }

        /// <summary>
        /// 畳み込み中のOR回路の折り返し行高さ
        /// </summary>
        internal int HLineHeightInFold { get; set; }

        /// <summary>
        /// 編集用アイコンの表示可能／不可状態取得表示
        /// </summary>
        internal bool IsEnableEditIcon { get; set; }

        /// <summary>
        /// フォントサイズ自動調整の設定取得表示
        /// </summary>
        internal bool IsAutoScaleFontSize { get; set; }

        /// <summary>
        /// 左右非同期設定
        /// </summary>
        internal bool IsLeftRightNotSync { get; set; }

        /// <summary>
        /// 色反転の有無
        /// </summary>
        internal bool ColorInvert_forBitMon { get; set; }

        /// <summary>
        /// ON/OFF状態
        /// </summary>
        internal bool OnOff_forBitMon { get; set; }

        /// <summary>
        /// 矩形内に表示する記号の色
        /// </summary>
        internal Color SymbolColorInRect_forBitMon { get; set; }

        /// <summary>
        /// 矩形サイズ・位置情報
        /// </summary>
        internal RectangleF RectSize_Position_forBitMon { get; set; }

        /// <summary>
        /// 変数名の表示・非表示(ユーザ設定未設定:False)
        /// </summary>
        internal Option.LabelNameDisplay_Value LabelNameDisplayValue { get; set; }


    }
}
