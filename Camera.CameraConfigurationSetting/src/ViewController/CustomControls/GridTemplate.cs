/*
 * Provides a C1FlexGrid base whose constructor applies fixed behaviour defaults and subscribes
 * four edit events to virtual handlers that subclasses can override. A cell may carry a
 * UserDataTemplate in its UserData. ChangeCanEdit and ChangeIsError update its CanEdit and IsError
 * flags and recolour the cell via CellBackGroudColorDefinition, while BeforeEdit asks
 * CellEditDefinition whether those flags allow editing. StartEdit saves the cell's format and data
 * type in two instance fields before clearing them for a text editor, and LeaveEdit writes them
 * back, so each LeaveEdit depends on the preceding StartEdit. KeyCheck and InitSelectStyle are
 * static helpers for any C1FlexGrid.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Camera.CameraConfigurationSetting.Common.Utility;
using System.Collections.Generic;
using System.Drawing;

namespace Camera.CameraConfigurationSetting.ViewController.CustomControls
{ 
    /// <summary>
    /// テンプレート。各機能はSubClassで実装する
    /// </summary>
    internal class GridTemplate : C1.Win.C1FlexGrid.C1FlexGrid
    {
        /// <summary>
        /// AllowDragging 初期値
        /// </summary>
        private const C1.Win.C1FlexGrid.AllowDraggingEnum AllowDraggingInit = AllowDraggingEnum.None;
        /// <summary>
        /// AllowResizing 初期値
        /// </summary>
        private const AllowResizingEnum AllowResizingInit = AllowResizingEnum.Columns;
        /// <summary>
        /// AllowSorting 初期値
        /// </summary>
        private const AllowSortingEnum AllowSortingInit = AllowSortingEnum.None;
        /// <summary>
        /// AutoGenerateColumns 初期値
        /// </summary>
        private const bool AutoGenerateCulumnsInit = false;
        /// <summary>
        /// DrawMode 初期値
        /// </summary>
        private const DrawModeEnum DrawModeInit = DrawModeEnum.Normal;
        /// <summary>
        /// EditOptions 初期値
        /// </summary>
        private const EditFlags EditOptionsInit = (EditFlags)90;
        /// <summary>
        /// ExtendLastCol 初期値
        /// </summary>
        private const bool ExtendLastColInit = false;
        /// <summary>
        /// KeyActionEnter 初期値
        /// </summary>
        private const KeyActionEnum KeyActionEnterInit = KeyActionEnum.MoveDown;
        /// <summary>
        /// RowsDefaultSize 初期値
        /// </summary>
        private const int RowsDefaultSizeInit = 16;
        /// <summary>
        /// ScrollBars 初期値
        /// </summary>
        private const ScrollBars ScrollBarsInit = ScrollBars.Both;
        /// <summary>
        /// ScrollOptions 初期値
        /// </summary>
        private const ScrollFlags ScrollOptionsInit = ScrollFlags.None;
        /// <summary>
        /// ShowSortPosition 初期値
        /// </summary>
        private const ShowSortPositionEnum ShowSortPositionInit = ShowSortPositionEnum.None;
        /// <summary>
        /// SelectionMode 初期値
        /// </summary>
        private const SelectionModeEnum SelectionModeInit = SelectionModeEnum.Cell;
        /// <summary>
        /// HighLight 初期値
        /// </summary>
        private const HighLightEnum HighLightEnumInit = HighLightEnum.WithFocus;

        /// <summary>
        /// 編集前のセルフォーマット 
        /// </summary>
        private String m_formatTemp;
        /// <summary>
        /// 編集前のセルデータタイプ
        /// </summary>
        private Type m_dataTypeTemp;
        /// <summary>
        /// 通常の背景色
        /// </summary>
        public static readonly Color NormalCellColor = Color.White;
        /// <summary>
        /// 通常の文字色
        /// </summary>
        public static readonly Color NormalForeColor = Color.Black;
        /// <summary>
        /// マスク時の背景色
        /// </summary>
        public static readonly Color MaskedCellColor = Color.LightGray;
        /// <summary>
        /// マスク時の文字色
        /// </summary>
        public static readonly Color MaskedForeColor = Color.Black;
        /// <summary>
        /// エラー時の背景色
        /// </summary>
        public static readonly Color ErrorCellColor = Color.Red;
        /// <summary>
        /// エラー時の文字色
        /// </summary>
        public static readonly Color ErrorForeColor = Color.White;

        /// <summary>
        /// Item背景色 
        /// </summary>
        public static readonly Color ItemBackColor = Color.FromArgb(0xD6, 0xE8, 0xFF);
 
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public GridTemplate()
        {
            // Each assignment goes through the re-declared property below, which only forwards to
            // the base property. The constants are the same values named in each property's
            // DefaultValue attribute.
            AllowDragging       = AllowDraggingInit;
            AllowResizing       = AllowResizingInit;
            AllowSorting        = AllowSortingInit;
            AutoGenerateColumns = AutoGenerateCulumnsInit;
            DrawMode            = DrawModeInit;
            EditOptions  = EditOptionsInit;
            ExtendLastCol       = ExtendLastColInit;
            KeyActionEnter      = KeyActionEnterInit;
            // Rows.DefaultSize is not re-declared, so the row height is set directly on the row
            // collection.
            Rows.DefaultSize    = RowsDefaultSizeInit;
            ScrollBars          = ScrollBarsInit;
            ScrollOptions       = ScrollOptionsInit;
            ShowSortPosition    = ShowSortPositionInit;
            SelectionMode       = SelectionModeInit;
            // Only the background of the Normal style is set. The white here matches
            // NormalCellColor, the colour CellBackGroudColorDefinition returns for an editable
            // cell without error.
            Styles.Normal.BackColor = NormalCellColor;
            HighLight           = HighLightEnumInit;

            // イベント接続
            BeforeEdit += new RowColEventHandler( GridTemplate_BeforeEdit );
            // Handlers are attached once, here. Because they are virtual, a subclass override such
            // as AdvancedSettingGrid's BeforeEdit runs through these same subscriptions without
            // subscribing again.
            SetupEditor += new RowColEventHandler( GridTemplate_SetupEditor );
            StartEdit += new RowColEventHandler( GridTemplate_StartEdit );
            LeaveEdit += new RowColEventHandler( GridTemplate_LeaveEdit );
        }

        /// <summary>
        /// AllowDraggingのプロパティを上書き
        /// </summary>
        [DefaultValue((int)AllowDraggingInit)]
        public new AllowDraggingEnum AllowDragging           { 
            // Forwards unchanged to the base property, so the re-declaration only adds the
            // DefaultValue attribute for the designer; the same holds for each re-declared
            // property below.
            get { return base.AllowDragging; } 
            set { base.AllowDragging = value; } 
        }
        /// <summary>
        /// AllowResizingのプロパティを上書き
        /// </summary>
        [DefaultValue((int)AllowResizingInit)]
        public new AllowResizingEnum AllowResizing           { 
            get { return base.AllowResizing; } 
            set { base.AllowResizing = value; } 
        }
        /// <summary>
        /// AllowSortingのプロパティを上書き
        /// </summary>
        [DefaultValue((int)AllowSortingInit)]
        public new AllowSortingEnum AllowSorting             { 
            get { return base.AllowSorting; } 
            set { base.AllowSorting = value; } 
        }
        /// <summary>
        /// AutoGenerateColumnsのプロパティを上書き
        /// </summary>
        [DefaultValue(AutoGenerateCulumnsInit)]
        public new bool AutoGenerateColumns                  { 
            get { return base.AutoGenerateColumns; } 
            set { base.AutoGenerateColumns = value; }
        }
        /// <summary>
        /// DrawModeのプロパティを上書き
        /// </summary>
        [DefaultValue((int)DrawModeInit)]
        public new DrawModeEnum DrawMode                     { 
            get { return base.DrawMode; } 
            set { base.DrawMode = value; } 
        }
        /// <summary>
        /// EditOptionsのプロパティを上書き
        /// </summary>
        [DefaultValue((int)EditOptionsInit)]
        public new EditFlags EditOptions              { 
            get { return base.EditOptions; } 
            set { base.EditOptions = value; } 
        }
        /// <summary>
        /// ExtendLastColのプロパティを上書き
        /// </summary>
        [DefaultValue(ExtendLastColInit)]
        public new bool ExtendLastCol                        { 
            get { return base.ExtendLastCol; } 
            set { base.ExtendLastCol = value; } 
        }
        /// <summary>
        /// KeyActionEnterのプロパティを上書き
        /// </summary>
        [DefaultValue((int)KeyActionEnterInit)]
        public new KeyActionEnum KeyActionEnter              { 
            get { return base.KeyActionEnter; } 
            set { base.KeyActionEnter = value; } 
        }
        /// <summary>
        /// ScrollBarsのプロパティを上書き
        /// </summary>
        [DefaultValue((int)ScrollBarsInit)]
        public new ScrollBars ScrollBars                     { 
            get { return base.ScrollBars; } 
            set { base.ScrollBars = value; } 
        }
        /// <summary>
        /// ScrollOptionsのプロパティを上書き
        /// </summary>
        [DefaultValue((int)ScrollOptionsInit)]
        public new ScrollFlags ScrollOptions                 { 
            get { return base.ScrollOptions; } 
            set { base.ScrollOptions = value; } 
        }
        /// <summary>
        /// ShowSortPositionのプロパティを上書き
        /// </summary>
        [DefaultValue( (int)ShowSortPositionInit )]
        public new ShowSortPositionEnum ShowSortPosition     { 
            get { return base.ShowSortPosition; } 
            set { base.ShowSortPosition = value; } 
        }
        /// <summary>
        /// SelectionModeのプロパティを上書き
        /// </summary>
        [DefaultValue( (int)SelectionModeInit )]
        public new SelectionModeEnum SelectionMode           { 
            get { return base.SelectionMode; } 
            set { base.SelectionMode = value; } 
        }
        /// <summary>
        /// HighLightのプロパティを上書き
        /// </summary>
        [DefaultValue((int)HighLightEnumInit)]
        public new HighLightEnum HighLight                   { 
            get { return base.HighLight; } 
            set { base.HighLight = value; } 
        }

        /// <summary>
        /// 入力した文字が数値と右向き矢印文字であるならばTrue。それ以外はFalseを返す
        /// </summary>
        /// <param name="grid">C1FlexGridオブジェクト</param>
        /// <param name="e">キーイベント引数</param>
        /// <param name="maxLength">入力数値の最大文字数</param>
        /// <param name="canInputMinus">入力数値に負負号を入力可能ならTrue。不可能ならFalse</param>
        public static void KeyCheck(C1FlexGrid grid,
                                        C1.Win.C1FlexGrid.KeyPressEditEventArgs e,
                                        int maxLength,
                                        bool canInputMinus)
        {
            // Static and given the grid explicitly, so it can be called from any C1FlexGrid's
            // key-press handler. It takes effect only while the editor is a TextBox; otherwise it
            // returns without touching e.Handled.
            TextBox edit = grid.Editor as TextBox;
            if (edit is null)
            {
                return;
            }
            // Control characters such as Backspace are let through, so the user can still delete
            // and move the caret.
            if (char.IsControl(e.KeyChar))
            {
                /* 右左矢印キーは積極的に処理しない */
                e.Handled = false;
                return;
            }

            // A selection counts against the current length because typing replaces it: text
            // length minus selection length is what remains beside the new digit.
            int textLength = 0;
            int selectLength = 0;
            textLength = edit.Text.Length;
            selectLength = edit.SelectedText.Length;

            // -が入力され、かつ設定上入力可能ならTrue
            if ('-' == e.KeyChar)
            {
                // A minus sign is accepted whenever canInputMinus is true. When it is false, the
                // minus is not a digit, so it falls through to the final rejection.
                if(canInputMinus)
                {
                    e.Handled = false;
                    return;
                }
            }

            // With a leading minus the sign is not counted. For maxLength 3, "-12" gives 3 - 0 <=
            // 3, so the digit is accepted and gives "-123". For "123", 3 < 3 is false and the
            // digit is rejected. Selecting "2" in "123" gives 3 - 1 < 3, so the replacement is
            // allowed.
            if ( char.IsDigit( e.KeyChar ) )
            {
                // 入力バッファが0の場合には入力可能
                if( 0 == textLength )
                {
                    // An empty editor accepts any digit, even when maxLength is 0. This check also
                    // guarantees edit.Text.First() below has a character to read.
                    e.Handled = false;
                    return;
                }

                // 最上位桁に-が入力されている場合には
                // -含めたグリッドの桁数で判定して入力を行わない (入力バッファ(0以上-含む) - 選択削除バッファ(0以上-含む)) + 入力バッファ(0以上) = 現在の表示桁数 となる
                if( '-' == edit.Text.First() && textLength - selectLength <= maxLength )
                {
                    // 入力可能とする
                    e.Handled = false;
                    return;
                }

                // 最上位桁に-が表示されていないのであれば編集中のバッファ文字数で判定して入力を行わない (入力バッファ(0以上) = 現在の桁数) となる
                if( textLength - selectLength < maxLength)
                {
                    // 入力可能とする
                    e.Handled = false;
                    return;
                }
            }

            // Anything not accepted above, such as letters, a disallowed minus or a digit beyond
            // maxLength, is swallowed by marking the key handled.
            e.Handled = true;
        }

        /// <summary>
        /// 編集可不可を変更する。
        /// </summary>
        /// <param name="cellRange">編集可不可を変更するセルの範囲</param>
        /// <param name="canEdit">指定するセル範囲の編集可不可を示す値</param>
        public static void ChangeCanEdit(CellRange cellRange, bool canEdit)
        {
            // Cells without a UserDataTemplate are left as they are: neither a flag nor the style
            // changes.
            var setting = cellRange.UserData as UserDataTemplate;
            if (setting is null)
            {
                // とくに何もしない
                return;
            }

            // 編集可不可を切り替える
            setting.CanEdit = canEdit;
            // Colours come from both flags, so an error cell stays red on white text after its
            // edit permission changes; only the permission is updated here.
            var tempDisCol = CellBackGroudColorDefinition(setting.CanEdit, setting.IsError);
            cellRange.Style.BackColor = tempDisCol[Colors.CellColor];
            cellRange.Style.ForeColor = tempDisCol[Colors.ForeColor];
        }
        
        /// <summary>
        /// セル編集
        /// </summary>
        /// <param name="cellRange">編集可不可を変更するセルの範囲</param>
        /// <param name="isError">エラー状態の可不可(エラー時:true)を示す値</param>
        public static void ChangeIsError( CellRange cellRange, bool isError)
        {
            var setting = cellRange.UserData as UserDataTemplate;
            if (setting is null)
            {
                // とくに何もしない
                return;
            }

            // 編集可不可を切り替える
            setting.IsError = isError;
            // Recolours from both flags. Clearing an error on a non-editable cell gives light
            // grey; on an editable one it gives white.
            var tempDisCol = CellBackGroudColorDefinition(setting.CanEdit, setting.IsError);
            cellRange.Style.BackColor = tempDisCol[Colors.CellColor];
            cellRange.Style.ForeColor = tempDisCol[Colors.ForeColor];
        }

        /// <summary>
        /// 編集可、不可、エラーをどう色分けするかを定義する
        /// </summary>
        /// <param name="canEdit">編集可(true)かどうか</param>
        /// <param name="isError">エラー(true)かどうか</param>
        /// <returns>返り値: 背景色、文字色などの辞書型データ</returns>
        protected static Dictionary<Colors, Color> CellBackGroudColorDefinition(bool canEdit, bool isError)
        {
            // Every combination of the two flags lands in exactly one branch, so the dictionary
            // always holds both the CellColor and ForeColor keys that ChangeCanEdit and
            // ChangeIsError index into. An error takes precedence over the edit flag.
            Dictionary<Colors, Color> returnData = new Dictionary<Colors, Color>();
            // 色を格納する
            if (isError == true)
            {
                returnData.Add(Colors.CellColor, ErrorCellColor);
                returnData.Add(Colors.ForeColor, ErrorForeColor);
            }
            else if (canEdit == true && isError == false )
            {
                returnData.Add(Colors.CellColor, NormalCellColor);
                returnData.Add(Colors.ForeColor, NormalForeColor);
            }
            else if (canEdit == false && isError == false )
            {
                returnData.Add(Colors.CellColor, MaskedCellColor);
                returnData.Add(Colors.ForeColor, MaskedForeColor);
            }

            // A new dictionary is built on each call, so a caller that changes it affects no other
            // caller.
            return returnData;
        }

        /// <summary>
        /// 当該セルの編集可不可を定義する。
        /// </summary>
        /// <param name="canEdit">編集可(true)かどうか</param>
        /// <param name="isError">エラー(true)かどうか</param>
        /// <returns>返り値: 編集可(true)かどうか</returns>
        /// <remarks>
        /// エラー等の場合に色を変えたりするのは対応しない。
        /// </remarks>
        protected static bool CellEditDefinition( bool canEdit, bool isError )
        {
            // The four checks amount to canEdit or isError. Only a cell that is neither editable
            // nor in error returns false, so an error cell stays editable even when CanEdit is
            // false.
            if ( canEdit )
            {
                if (isError)
                {
                    return true;
                }
            }

            /* 編集可能編集可プロパティは優先して、表示エラーも優先して表示するようにする */
            // 編集可能編集可プロパティは優先して表示する
            if( !canEdit )
            {
                if (isError)
                {
                    return true;
                }
            }

            /* 標準表示。編集可能編集可プロパティON、かつ、表示エラーOFFであれば編集可能である */
            if (canEdit && !isError)
            {
                return true;
            }

            /* 標準表示。編集可能編集可プロパティOFF、かつ、表示エラーOFFであれば編集可能でない */
            if (!canEdit && !isError)
            {
                return false;
            }

            // 基本的に到達しないコードだが、とりあえず編集可不可状態じゃなくともエラーなら編集可能にしておく入れておく
            return true;        // 安全側に倒して編集可能を選択

        }

        /// <summary>
        /// 親行の選択スタイルを太字とに設定
        /// </summary>
        /// <param name="targetGrid">C1FlexGridオブジェクト</param>
        public static void InitSelectStyle(C1.Win.C1FlexGrid.C1FlexGrid targetGrid)
        {
            // Being static, this version runs only when called through GridTemplate;
            // AdvancedSettingGrid declares its own method with the same signature. Every row gets
            // a new Font derived from the grid's font, so a row that is no longer a level-0 node
            // returns to regular on the next call.
            foreach (Row row in targetGrid.Rows)
            {
                // ツリー表示行に
                if (row.IsNode)
                {
                    // Only top-level tree nodes are bold here, whether or not they have children.
                    // AdvancedSettingGrid uses child count instead.
                    if (row.Node.Level == 0)
                    {
                        // 親行は太字に
                        row.StyleFixedNew.Font
                            = new System.Drawing.Font(targetGrid.Font, System.Drawing.FontStyle.Bold);
                    }
                    else
                    {
                        row.StyleFixedNew.Font
                            = new System.Drawing.Font(targetGrid.Font, System.Drawing.FontStyle.Regular);
                    }
                }
                else
                {
                    row.StyleFixedNew.Font
                        = new System.Drawing.Font(targetGrid.Font, System.Drawing.FontStyle.Regular);
                }
            }
        }

        /// <summary>
        /// 編集開始前イベント
        /// </summary>
        /// <param name="sender">発行元</param>
        /// <param name="e">イベント引数</param>
        protected virtual void GridTemplate_BeforeEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            // 行が親行の場合はスキップ
            if (Rows[e.Row].IsNode && Rows[e.Row].Node.Level == 0)
            {
                // Level-0 node rows are never editable in this base grid, and this is checked
                // before any UserDataTemplate is consulted.
                e.Cancel = true;
                return;
            }

            // 親行の時はフレームセルを強制編集不可にする
            var cellRange = GetCellRange(e.Row, e.Col);
            // Cells with no UserDataTemplate in UserData keep the default and can be edited. Only
            // cells whose flags make CellEditDefinition return false are cancelled.
            var userDataTemp = cellRange.UserData as UserDataTemplate;
            if( userDataTemp != null )
            { 
                if (CellEditDefinition(userDataTemp.CanEdit, userDataTemp.IsError) == false )
                {
                    // 編集不可
                    e.Cancel = true;
                }
            }
        }       

        /// <summary>
        /// エディタ準備イベント。テキストボックスを左寄せにする
        /// </summary>
        /// <param name="sender">発行元</param>
        /// <param name="e">イベント引数</param>
        protected virtual void GridTemplate_SetupEditor(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            // The editor is cast rather than assumed, so any editor that is not a TextBox is left
            // unchanged.
            TextBox text = (Editor as TextBox);
            if (text != null)
            {
                text.TextAlign = HorizontalAlignment.Left;
            }
        }

        /// <summary>
        /// 編集開始前イベント。テキストボックスにフォーマットをセットする
        /// </summary>
        /// <remarks>
        /// エディットへ渡される表示データは正規データ型としてフォーマットを含めて成型される。
        /// 編集を開始しても各セル(<see cref="UserDataTemplate"/>)データを表示する際に渡されるフォーマット情報によって
        /// 表示データはコピーされる(各セルの表示仕様は別データとして持っている)。
        /// 編集エディット画面に正規データを表示したい場合は当該セルのフォーマット書式を */g* に変更する。
        /// また、各セルの表示データの型を */string* にしてフォーマット変換による表示汚染を避ける処理を適用する。
        /// * Reference:
        /// https://www.grapecity.com/componentone/docs/win-formedit/2016v3/online-flexgrid/formatting_cells_ex.html
        /// </remarks>
        /// <param name="sender">発行元</param>
        /// <param name="e">イベント引数</param>
        protected virtual void GridTemplate_StartEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            // セルのスタイルを取得
            var cellStyle = GetCellStyle(e.Row, e.Col);

            // Without a cell style nothing is saved or changed.
            if (cellStyle is null)
            {
                return;
            }

            // 現在のフォーマット、型を保存しておく
            m_formatTemp = cellStyle.Format;
            // The pair is saved before the editor check, so LeaveEdit writes back the same values
            // whether or not they were cleared.
            m_dataTypeTemp = cellStyle.DataType;

            // Only a TextBox editor gets the plain format; for other editors the style keeps its
            // format and type.
            TextBox text = (Editor as TextBox);
            if (text != null)
            {
                // 編集時のフォーマットを解除しておく
                cellStyle.Format = "";

                // Both changes are made on the cell's style object and persist until LeaveEdit
                // restores them from the saved fields.
                cellStyle.DataType = typeof(string);
            }
        }

        /// <summary>
        /// 編集終了後イベント。テキストボックスのフォーマットを本来のものに戻す
        /// </summary>
        /// <param name="sender">発行元</param>
        /// <param name="e">イベント引数</param>
        protected virtual void GridTemplate_LeaveEdit( object sender, C1.Win.C1FlexGrid.RowColEventArgs e )
        {
            // Fetches the style of the cell named by this event's row and column, the same cell
            // whose values StartEdit saved.
            var style = GetCellStyle( e.Row, e.Col );
                
            if (style is null)
            {
                return;
            }

            // フォーマットを元に戻す
            style.Format    = m_formatTemp;
            // Values come from the most recent StartEdit on this grid instance, since the two
            // fields hold one pair at a time.
            style.DataType  = m_dataTypeTemp;
        }
    }
}
