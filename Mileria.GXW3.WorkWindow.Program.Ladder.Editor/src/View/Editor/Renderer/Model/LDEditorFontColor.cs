using System.Drawing;


namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.Model
{
    /// <summary>
    /// [クラス説明]
    /// 任意フォント色クラス
    /// 
    /// [リリース番号]
    /// 0.1
    /// </summary>
    public class LDEditorFontColor
    {
        /// <summary>
        /// Backing field for StringFontSize. The property stores and returns it unchanged, with no
        /// range check.
        /// </summary>
        private float m_fontSize;

        /// <summary>
        /// エラー背景色の行
        /// </summary>
        internal int Error_BackColor_Row;

        /// <summary>
        /// エラー背景色の列
        /// </summary>
        internal int Error_BackColor_Col;

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public LDEditorFontColor()
        {
            // Defaults for the on-screen editor. MonitorColor, ErrorCellBackColor,
            // CompileErrorColor, DeviceTestColor and CursorCellBackColor are not set here, so they
            // stay Color.Empty until something assigns them.
            LineColor = Color.Black;
            LineWidth = 1;
            DeviceColor = Color.Black;
            // Takes the name and size from the Windows Forms default control font, so the starting
            // text follows the system font rather than a fixed face.
            StringFontName = System.Windows.Forms.Control.DefaultFont.Name;
            StringFontSize = System.Windows.Forms.Control.DefaultFont.Size;
            StringFontStyle = FontStyle.Regular;
            LocalLabelColor = Color.DeepPink;
            GlobalLabelColor = Color.DeepPink;
            // The three label kinds start with the same colour, so they look alike until the user
            // separates them.
            SafetyCommonGvlColor = Color.DeepPink;
            InsertModeColor = Color.Pink;
            OverWriteMode = Color.Black;
            LocalDeviceCommentColor = Color.Green;
            GlobalDeviceCommentColor = Color.Green;
            StatementColor = Color.Green;
            // StatementBackColor works as a pair with StatementColor. The navigation-window pair
            // below is kept apart so the two views can differ.
            StatementBackColor = Color.FromArgb(204, 255, 204);
            StatementColor_NaviWindow = Color.Black;
            StatementBackColor_NaviWindow = Color.FromArgb(160, 255, 255);
            RoundLineColor = Color.Green;
            ShadowLineColor = Color.LightGray;
            FoldBackColor = Color.White;
            FoldTextColor = Color.Black;
            // This fill is used for cells that are not yet compiled. It should stay distinct from
            // NormalBackColor, or untranslated cells cannot be told apart from compiled ones.
            UnCompileBackColor = Color.Gray;
            NormalBackColor = Color.White;
            OutLineBackColor = Color.White;
            IconBackColor = Color.White;
            // Highlight colour for the selected block. The print and comparison subclasses
            // override it with Transparent.
            CurrentBlockBackColor = Color.FromArgb(173, 216, 230);
            JumpCellBackColor = Color.White;
            // Background for cells marked as temporary NOP. In DrawBackColor this fill wins over
            // the uncompiled and normal fills.
            NopTemporaryBackColor = Color.LightGreen;
            RuledLineColor = Color.FromArgb(200,200,200);

            // Each area colour comes as an Up/Btm pair: the top and bottom ends of a vertical
            // gradient. Argument areas use a single flat colour.
            InstEreaColorUp = Color.White;
            InstEreaColorBtm = Color.Gray;
            FBTitleEreaColorUp = Color.White;
            FBTitleEreaColorBtm = Color.Gray;
            FBArgEreaColor = Color.White;
            FUNTitleEreaColorUp = Color.White;
            FUNTitleEreaColorBtm = Color.Gray;
            FUNArgEreaColor = Color.White;
            // Used to mark function or function-block calls that are undefined.
            FBFUNUndefineColor = Color.FromArgb(255, 153, 153);
        }

        /// <summary>
        /// 影線の色
        /// </summary>
        internal Color ShadowLineColor { get; set; }

        /// <summary>
        /// 線の色
        /// </summary>
        internal Color LineColor { get; set; }

        /// <summary>
        /// 線の太さ
        /// </summary>
        internal int LineWidth { get; set; }

        /// <summary>
        /// 文字フォント
        /// </summary>
        internal string StringFontName { get; set; }


        /// <summary>
        /// 文字サイズ
        /// </summary>
        internal float StringFontSize
        {
            // Same value as the m_fontSize field, with nothing added on get or set.
            get
            {
                return m_fontSize;
            }
            set
            {
                m_fontSize = value;
            }
        }

        /// <summary>
        /// 文字スタイル
        /// </summary>
        internal FontStyle StringFontStyle { get; set; }

        /// <summary>
        /// ローカルラベルの色
        /// </summary>
        internal Color LocalLabelColor { get; set; }

        /// <summary>
        /// グローバルラベルの色
        /// </summary>
        internal Color GlobalLabelColor { get; set; }

        /// <summary>
        /// GVLラベルの色
        /// </summary>
        internal Color SafetyCommonGvlColor { get; set; }

        /// <summary>
        /// DEVの色
        /// </summary>
        internal Color DeviceColor { get; set; }

        /// <summary>
        /// ステートメントの色
        /// </summary>
        internal Color StatementColor { get; set; }

        /// <summary>
        /// ステートメントの背景色
        /// </summary>
        internal Color StatementBackColor { get; set; }

        /// <summary>
        /// ステートメントの色（ナビゲーションウィンドウに表示する）
        /// </summary>
        internal Color StatementColor_NaviWindow { get; set; }

        /// <summary>
        /// ステートメントの背景色（ナビゲーションウィンドウに表示する）
        /// </summary>
        internal Color StatementBackColor_NaviWindow { get; set; }

        /// <summary>
        /// ローカルDEV名コメントの色
        /// </summary>
        internal Color LocalDeviceCommentColor { get; set; }

        /// <summary>
        /// グローバルDEV名コメントの色
        /// </summary>
        internal Color GlobalDeviceCommentColor { get; set; }

        /// <summary>
        /// 丸の色
        /// </summary>
        internal Color RoundLineColor { get; set; }

        /// <summary>
        /// モニタの色
        /// </summary>
        internal Color MonitorColor { get; set; }

        /// <summary>
        /// 未コンパイルの色
        /// </summary>
        internal Color UnCompileBackColor { get; set; }

        /// <summary>
        /// 折り返しの色
        /// </summary>
        internal Color FoldBackColor { get; set; }

        /// <summary>
        /// 折り返しの文字色
        /// </summary>
        internal Color FoldTextColor { get; set; }

        /// <summary>
        /// エラーセルの背景色
        /// </summary>
        internal Color ErrorCellBackColor { get; set; }

        /// <summary>
        /// コンパイルエラーセルの背景色
        /// </summary>
        internal Color CompileErrorColor { get; set; }

        /// <summary>
        /// 挿入モードの色
        /// </summary>
        internal Color InsertModeColor { get; set; }

        /// <summary>
        /// ラダー試験モードの色
        /// </summary>
        internal Color DeviceTestColor { get; set;}

        /// <summary>
        /// 上書きモードの背景色
        /// </summary>
        internal Color OverWriteMode { get; set; }

        /// <summary>
        /// 普通セルの背景色
        /// </summary>
        internal Color NormalBackColor { get; set; }

        /// <summary>
        /// Outlineの背景色
        /// </summary>
        internal Color OutLineBackColor { get; set; }

        /// <summary>
        /// Iconの背景色
        /// </summary>
        internal Color IconBackColor { get; set; }

        /// <summary>
        /// 選択範囲の背景色
        /// </summary>
        internal Color CurrentBlockBackColor { get; set; }

        /// <summary>
        /// ジャンプ不可セルの背景色
        /// </summary>
        internal Color JumpCellBackColor { get; set; }

        /// <summary>
        /// カーソルセルの背景色
        /// </summary>
        internal Color CursorCellBackColor { get; set; }

        /// <summary>
        /// Nop一次扱いの背景色
        /// </summary>
        internal Color NopTemporaryBackColor { get; set; }

        /// <summary>
        /// カーソル移動時の補助線カラー
        /// </summary>
        internal Color RuledLineColor { get; set; }

		/// <summary>
		/// 命令表示エリアのグラデーション表示用色上
		/// </summary>
		internal Color InstEreaColorUp { get; set; }

		/// <summary>
		/// 命令表示エリアのグラデーション表示用色
		/// </summary>
		internal Color InstEreaColorBtm { get; set; }

		/// <summary>
		/// ファンクションブロックタイトルエリアのグラデーション表示用色上
		/// </summary>
		internal Color FBTitleEreaColorUp { get; set; }

		/// <summary>
		/// ファンクションブロックタイトルエリアのグラデーション表示用色
		/// </summary>
		internal Color FBTitleEreaColorBtm { get; set; }

		/// <summary>
		/// ファンクションブロック引数エリアの色
		/// </summary>
		internal Color FBArgEreaColor { get; set; }

		/// <summary>
		/// ファンクションタイトルエリアのグラデーション表示用色上
		/// </summary>
		internal Color FUNTitleEreaColorUp { get; set; }

		/// <summary>
		/// ファンクションタイトルエリアのグラデーション表示用色
		/// </summary>
		internal Color FUNTitleEreaColorBtm { get; set; }

		/// <summary>
		/// ファンクション引数エリアの色
		/// </summary>
		internal Color FUNArgEreaColor { get; set; }

		/// <summary>
		/// ファンクション/ファンクションブロックの未定義表示色
		/// </summary>
		internal Color FBFUNUndefineColor { get; set; }
    }
}
