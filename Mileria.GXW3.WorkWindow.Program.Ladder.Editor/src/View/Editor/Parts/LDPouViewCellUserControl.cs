/*
 * Draws one Pou cell of the ladder editor as a WinForms user control: a framed box with a title
 * band, input arguments on the left half and output arguments on the right half, each optionally
 * followed by monitor values and a device comment. Initialize copies the cell model, the per-row
 * heights, the argument-row flags and the display settings into fields, and every paint reads
 * them, so it must run before the control is first painted. OnPaint scales the Graphics from the
 * logical cell rectangle to the control size and clips it to the visible run of rows. It then
 * draws the frame and backgrounds and calls DrawTitle, then DrawArgument for inputs and then for
 * outputs. DrawTitle and DrawArgumentMonValue are empty virtual hooks that subclasses fill in. A
 * right click shows an externally assigned menu if one is set, otherwise the control's own menu.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Utility;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Entity.Managed.Base;
using ProjectInfo = Mileria.GXW3.Entity.Managed.Base.ProjectInfo;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Parts
{
    /// <summary>
    /// ポーのセルレンダラーコントロール
    /// </summary>
    internal abstract class LDPouViewCellUserControl : LDViewCellUserControl
    {
        #region フィールド
        /// <summary>
        /// ビューセルオブジェクト
        /// </summary>
        protected ViewCell m_ViewCell;
        /// <summary>
        /// セルの高さリスト
        /// </summary>
        protected int[] m_heights;
        /// <summary>
        /// セルの実高さリスト
        /// </summary>
        protected int[] m_actualHeights;
        /// <summary>
        /// 入力/出力変数表示枠設定リスト
        /// </summary>
        protected bool[] m_argDispRow;
        /// <summary>
        /// 入力変数リスト
        /// </summary>
        protected List<PouViewCell.ArgDisplayInfo> m_insList;
        /// <summary>
        /// 出力変数リスト
        /// </summary>
        protected List<PouViewCell.ArgDisplayInfo> m_outsList;
        /// <summary>
        /// フォント・色設定
        /// </summary>
        protected LDEditorFontColor m_fontcolor;
        /// <summary>
        /// Optionダイアログのデータ
        /// </summary>
        protected LDEditorOpitonData m_optionData;
        /// <summary>
        /// 表示時の設定ボディデータ（関係する値を格納）
        /// </summary>
        protected LDEditorLDBodyData m_ldBodyData;
        /// <summary>
        /// セルの描画領域
        /// </summary>
        protected Rectangle m_cellRect;
        /// <summary>
        /// ポー名称と上枠との余白
        /// </summary>
        protected const int m_merginTitleTopPos = 3;
        /// <summary>
        /// 入力引数ラベル名と左枠との余白
        /// </summary>
        protected const int m_merginInsLeftPos = 2;
        /// <summary>
        /// 出力引数ラベル名と右枠との余白
        /// </summary>
        protected const int m_merginOutsLeftPos = 2;
        /// <summary>
        /// ポーセルの中央座標(論理)
        /// </summary>
        protected int m_centerPos;

        /// <summary>
        /// ポー名称（デザインエリア）
        /// </summary>
        protected string m_dataName = string.Empty;
        /// <summary>
        /// ポー名称（ポー名称で直接編集する名称）
        /// </summary>
        protected string m_title = string.Empty;

        /// <summary>
        /// ポー枠の上部グラデーション色
        /// </summary>
        internal Color m_titleTopColor = Color.White;
        /// <summary>
        /// ポー枠の下部グラデーション色
        /// </summary>
        internal Color m_titleBottomColor = Color.Gray;
        /// <summary>
        /// ポーセル変数エリア背景色
        /// </summary>
        internal Color m_variableareaColor = Color.White;
        /// <summary>
        /// ポーセルポー名色
        /// </summary>
        protected Color m_poutitleColor = Color.Black;

        /// <summary>
        /// プロジェクトと離散データの違いが有るかのフラグを保持
        /// </summary>
        private bool m_bUnmatchProject = true;
        /// <summary>
        /// 状態枠の線の太さ
        /// </summary>
        protected float m_BackColor = 4f;
        /// <summary>
        /// 黒枠の線の太さ
        /// </summary>
        protected float m_BlackColor = 1f;
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal LDPouViewCellUserControl()
            :base()
        {
            // InitializeComponent creates m_contextMenu and wires MouseClick to
            // OnMouseRightButtonClicked. Clearing LadderGridContextMenuStrip afterwards makes the
            // right-click handler fall back to m_contextMenu until a menu is assigned from
            // outside.
            InitializeComponent();
            this.LadderGridContextMenuStrip = null;
        }
        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// コンテキストメニュー
        /// </summary>
        protected ContextMenuStrip m_contextMenu;
        /// <summary>
        /// ラダーセルのコンテキストメニュー
        /// </summary>
        public ContextMenuStrip LadderGridContextMenuStrip { get;set;}

        #region 比較用定数定義
        /// <summary>
        /// クリッピングを考慮したセルの上のマージン
        /// </summary>
        internal int m_iTopMargin { get; set; }

        /// <summary>
        /// 入出力ポーの区分用
        /// </summary>
        protected enum PouArgType
        {
            /// <summary>入力変数</summary>
            In,
            /// <summary>出力変数</summary>
            Out
        }
        #endregion
        #region 型定義と対応文字列の紐付け用辞書の定義
        /// <summary>
        /// Keys are VariableType names in their ToString form and values are the short type markers
        /// DrawArgument places before an input label or after an output label. DrawArgument looks
        /// up ArgDisplayInfo.DataTypeName here, and any type name missing from this dictionary is
        /// drawn as a single space instead of a marker.
        /// </summary>
        protected Dictionary<string, string> m_variableTypeDictionary = new Dictionary<string, string>()
        {
            { VariableType.BIT.ToString(), "B" },
            { VariableType.ARRAYBIT.ToString(), "W" },
            { VariableType.INT.ToString(), "D" },
            { VariableType.LINT.ToString(), "E" },
            { VariableType.FLOAT.ToString(), "L" },
            { VariableType.STRING.ToString(), "S" },
            { VariableType.ULINT.ToString(), "UW" },
            { VariableType.UINT.ToString(), "UD" },
            { VariableType.DUT.ToString(), "DUT" },
            { VariableType.TIMER.ToString(), "TM" },
            { VariableType.UNION.ToString(), "US" },
        };
        #endregion
        #endregion

        #region メソッド

        #region 親クラスオーバーライド

        #region ライフサイクル
        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="viewCell">対象ビューセル</param>
        /// <param name="cellRect">対象ビューセルレンダラーコントロール描画領域</param>
        /// <param name="heightList">セルの高さリスト</param>
        /// <param name="actualHeightList">セルの実高さリスト</param>
        /// <param name="argRowList">入出力変数表示設定リスト</param>
        /// <param name="fontColor">フォント・色設定</param>
        /// <param name="optionData">Optionダイアログのデータ</param>
        /// <param name="ldBodyData">表示時の設定ボディデータ（関係する値を格納）</param>
        /// <param name="iTopMargin">クリッピングを考慮したセルの上のマージン</param>
        internal override void Initialize(ViewCell viewCell, Rectangle cellRect, List<int> heightList, List<int> actualHeightList,
                                           List<bool> argRowList, LDEditorFontColor fontColor, LDEditorOpitonData optionData,
                                           LDEditorLDBodyData ldBodyData, int iTopMargin)
        {
            // Only a PouViewCell carries the title, the argument lists and the project-mismatch
            // flag read below. Any other ViewCell type is rejected with a programming-error
            // exception, so the as-cast on the next line cannot yield null.
            if (!(viewCell is PouViewCell))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            var currentViewCell = viewCell as PouViewCell;
            m_ViewCell = viewCell;
            // Null and empty values of DataName and Title both become string.Empty, so subclasses
            // that draw the title never receive null.
            if (string.IsNullOrEmpty(currentViewCell.DataName))
            {
                m_dataName = string.Empty;
            }
            else
            {
                m_dataName = currentViewCell.DataName;
            }
            if (string.IsNullOrEmpty(currentViewCell.Title))
            {
                m_title = string.Empty;
            }
            else
            {
                m_title = currentViewCell.Title;
            }
            // The lists are copied into arrays indexed by grid row. m_heights holds the drawn
            // height of each row, and GetClipRect treats a 0 in m_actualHeights as a row outside
            // the visible part. m_argDispRow marks the rows that hold an argument. DrawArgument
            // loops over m_argDispRow.Length and indexes m_heights with the same index, so
            // m_heights must be at least that long.
            m_heights = heightList.ToArray();
            m_actualHeights = actualHeightList.ToArray();
            m_argDispRow = argRowList.ToArray();
            // The argument lists are assigned by reference, so additions to or removals from the
            // cell's lists show up on the next paint without calling Initialize again.
            m_insList = currentViewCell.InputVars;
            m_outsList = currentViewCell.OutputVars;
            m_fontcolor = fontColor;
            m_optionData = optionData;
            m_ldBodyData = ldBodyData;
            m_cellRect = cellRect;
            this.m_iTopMargin = iTopMargin;
            // OnPaint uses this flag to choose between the configured title gradient and the
            // colors that include FBFUNUndefineColor.
            m_bUnmatchProject = currentViewCell.UnmatchOnProject;
        }
        #endregion

        #region 描画処理
        /// <summary>
        /// クリッピング領域を作成する
        /// </summary>
        /// <returns>クリッピング領域</returns>
        private Rectangle GetClipRect()
        {
            // Works in two passes over the rows. The first pass skips the leading rows whose
            // actual height is 0 and, if there were any, sets the top to m_iTopMargin. The second
            // pass adds up m_heights from the first non-zero row up to the next zero row. Example:
            // actual heights {0,0,20,20,0}, heights all 20 and m_iTopMargin 5 give top 5 and
            // height 40.
            int iClipTop = 0;
            int iCurrentRowNumber = 0;
            int iHeight;

            for (int i = 0; i < m_heights.Count(); i++)
            {
                // If no leading row is zero, iClipTop stays 0. If every row is zero, the loop
                // finishes with iCurrentRowNumber 0, the second loop stops at once, and the clip
                // height is 0, so nothing is drawn.
                if (0 == m_actualHeights[i])
                {
                    iClipTop = m_iTopMargin;
                }
                else
                {
                    iCurrentRowNumber = i;
                    break;
                }
            }

            iHeight = 0;
            // The loop stops at the first zero row after the visible run, so only one contiguous
            // block of rows is included in the clip.
            for (int i = iCurrentRowNumber; i < m_heights.Count(); i++)
            {
                if (0 == m_actualHeights[i])
                {
                    break;
                }
                iHeight += m_heights[i];
            }

            // OnPaint calls this after SetDrawScale, so the rectangle is in the cell's logical
            // coordinates, the same ones m_heights uses.
            return new Rectangle(0, iClipTop, m_cellRect.Width, iHeight);
        }

        /// <summary>
        /// ペイントイベント
        /// </summary>
        /// <param name="e">ペイントイベント引数</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                //セルの表示領域と論理座標をあわせる（倍率設定）
                SetDrawScale(e.Graphics);

                base.OnPaint(e);

                // Limits all later drawing in this paint to the visible run of rows that
                // GetClipRect computes.
                e.Graphics.SetClip(GetClipRect());

                //セル中央のx座標
                m_centerPos = ControlWidth / 2;

                //ラダーセル全体領域
                var cellBorder = new Rectangle(0, 0, ControlWidth, ControlHeight);
                //枠の色決定
                Color borderColor = m_fontcolor.NormalBackColor;
                // The checks run in priority order: folded, then compile error, then temporary
                // NOP, then not translated, else NormalBackColor. For example, a cell that is both
                // broken and not translated gets CompileErrorColor. The chosen color is used only
                // for the outer frame, which is drawn with a pen of width m_BackColor around the
                // full cell.
                if (m_ViewCell.IsFolding)
                {   //たたみ領域
                    borderColor = Color.MediumPurple;
                }
                else if (m_ViewCell.IsBroken)
                {   //コンパイルエラー
                    borderColor = m_fontcolor.CompileErrorColor;
                }
                else if (m_ViewCell.IsNopTemporary)
                {   //切断予約
                    borderColor = m_fontcolor.NopTemporaryBackColor;
                }
                else if (!m_ViewCell.IsTranslated)
                {   //未コンパイルエリア
                    borderColor = m_fontcolor.UnCompileBackColor;
                }

                //枠の描画
                using (Pen borderPen = new Pen(borderColor, this.m_BackColor))
                {
                    //枠描画
                    e.Graphics.DrawRectangle(borderPen, cellBorder);
                    //縁取りの矩形
                    cellBorder = new Rectangle(0, 0, ControlWidth - 3, ControlHeight - 3);
                    //変数エリア背景描画
                    DrawByPathGradientBrush(e.Graphics, cellBorder, m_variableareaColor, m_variableareaColor);

                    //タイトル背景矩形
                    var titileBackArea = new Rectangle(0, 0, ControlWidth - 3, m_heights[0] - 3);
                    //タイトル部の背景を描画
                    if (m_bUnmatchProject)
                    {
                        // The title band is the first row, m_heights[0], inset by 3 like the inner
                        // frame. With the mismatch flag set it runs from m_titleTopColor to
                        // m_titleBottomColor, which default to white and gray. Otherwise, if the
                        // top color is not white, the band is filled solid with
                        // FBFUNUndefineColor.
                        DrawByPathGradientBrush(e.Graphics, titileBackArea, m_titleTopColor, m_titleBottomColor);
                    }
                    else if (Color.White.ToArgb() != m_titleTopColor.ToArgb())
                    {
                        // ToArgb compares only the color value. Because of this, a named
                        // Color.White and a white built from ARGB components count as equal here,
                        // which Color equality would not do.
                        DrawByPathGradientBrush(e.Graphics, titileBackArea, m_fontcolor.FBFUNUndefineColor, m_fontcolor.FBFUNUndefineColor);
                    }
                    else
                    {
                        // This case is reached when the flag is false and the top color is white:
                        // the band fades from white at the top to FBFUNUndefineColor at the
                        // bottom.
                        DrawByPathGradientBrush(e.Graphics, titileBackArea, m_titleTopColor, m_fontcolor.FBFUNUndefineColor);
                    }

                    //文字列描画用設定
                    using (Pen blackFrame = new Pen(Color.Black, this.m_BlackColor))
                    {
                        using (StringFormat sf = new StringFormat())
                        {
                            // Text that does not fit its layout rectangle ends in an ellipsis.
                            // DrawArgument copies this format for labels, so the labels inherit
                            // the trimming.
                            sf.Trimming = StringTrimming.EllipsisCharacter;

                            // The font is rebuilt from the current settings on every paint and
                            // disposed when painting ends, so a change to the font settings shows
                            // up on the next repaint.
                            using (Font stringFont = new Font(
                                            m_fontcolor.StringFontName,
                                            m_fontcolor.StringFontSize,
                                            m_fontcolor.StringFontStyle))
                            {

                                //標準機能
                                //境界描画
                                e.Graphics.DrawRectangle(blackFrame, cellBorder);

                                //Pou名称描画
                                sf.Alignment = StringAlignment.Center;
                                // The same StringFormat is changed later: DrawArgument sets
                                // Alignment and LineAlignment for each row and for each comment.
                                // Because the calls run in the order title, inputs, outputs, each
                                // drawing step sets the alignment it needs just before it draws.
                                DrawTitle(e.Graphics, sf, stringFont);

                                //入力変数名等描画
                                DrawArgument(e.Graphics, sf, stringFont, m_insList, PouArgType.In);

                                //出力変数名等描画
                                DrawArgument(e.Graphics, sf, stringFont, m_outsList, PouArgType.Out);
                            }
                        }
                    }
                }
            }
            catch { }
            finally
            {
                // Applies the reciprocal of the SetDrawScale factors in finally, so the scale is
                // undone even when drawing throws inside the try.
                ResetDrawScale(e.Graphics);
            }
        }

        /// <summary>
        /// 指定の色でPaintBoxにPathGradientBrushを描画
        /// </summary>
        /// <param name="g"></param>
        /// <param name="rcPaintBox">描画領域</param>
        /// <param name="centerColor">グラデーションの中心</param>
        /// <param name="surColor">グラデーションの終端</param>
        private void DrawByPathGradientBrush(
            Graphics g,
            Rectangle rcPaintBox,
            Color centerColor,
            Color surColor)
        {
            // A width or height of zero or less is skipped, because LinearGradientBrush rejects an
            // empty rectangle. A cell with a title row of height 3 or less therefore gets no title
            // background.
            if (0 < rcPaintBox.Width &&
                0 < rcPaintBox.Height)
            {
                // The brush is a vertical linear gradient whatever the parameter names say:
                // centerColor is at the top edge and surColor at the bottom. Passing the same
                // color twice gives a solid fill, as the variable-area background does.
                using (LinearGradientBrush linearGradientbrush = new LinearGradientBrush(rcPaintBox,
                                                                                            centerColor,
                                                                                            surColor,
                                                                                            LinearGradientMode.Vertical))
                {
                    g.FillRectangle(linearGradientbrush, rcPaintBox);
                }
            }
        }

        /// <summary>
        /// ポー名描画
        /// </summary>
        /// <param name="graphics">グラフィックヌオブジェクト</param>
        /// <param name="stringformat">文字列描画フォーマット情報</param>
        /// <param name="stringFont">フォーマット</param>
        protected virtual void DrawTitle(Graphics graphics, StringFormat stringformat, Font stringFont)
        {
        }

        /// <summary>
        /// 変数名等描画
        /// </summary>
        /// <param name="graphics">グラフィックオブジェクト</param>
        /// <param name="stringformat">文字列描画フォーマット情報</param>
        /// <param name="stringFont">フォーマット</param>
        /// <param name="argList">引数リスト</param>
        /// <param name="pouArgType">ポー引数の種類</param>
        private void DrawArgument(
            Graphics graphics,
            StringFormat stringformat,
            Font stringFont,
            List<PouViewCell.ArgDisplayInfo> argList,
            PouArgType pouArgType)
        {
            // Walks every grid row, with iTop as the top of the current row and i as the index of
            // the next entry in argList. A row uses up an argument only when its m_argDispRow flag
            // is set, and inputs and outputs are matched to rows through the same flags.
            using (SolidBrush argStrBrush = new SolidBrush(m_fontcolor.DeviceColor))
            {
                using (SolidBrush commentBrush = new SolidBrush(m_fontcolor.LocalDeviceCommentColor))
                {
                    int iTop = 0;
                    int i = 0;
                    bool bFlag = true;

                    for (int argCount = 0; argCount < m_argDispRow.Length; argCount++)
                    {
                        // A zero-height row is not drawn and does not advance iTop, but it still
                        // advances i if it is an argument row, so later rows stay paired with the
                        // right argument. The first zero-height row met sets iTop to m_iTopMargin,
                        // once. Example: heights {0,20}, flags {true,true}: argument 0 is skipped
                        // and argument 1 is drawn at the top margin.
                        if (0 == m_heights[argCount])
                        {
                            if (m_argDispRow[argCount])
                            {
                                ++i;
                            }
                            if (bFlag)
                            {
                                iTop = m_iTopMargin;
                                bFlag = false;
                            }
                            continue;
                        }

                        // When a row is flagged but argList has no entry left, for example when
                        // there are fewer outputs than inputs, nothing is drawn, i stays the same,
                        // and iTop still moves past the row.
                        if (m_argDispRow[argCount] && argList.Count() > i)
                        {

                            // Inputs are left-aligned and outputs right-aligned, so each label
                            // sits against the outer edge of its half of the cell.
                            stringformat.Alignment = GetAlignmentByArg(pouArgType);
                            stringformat.LineAlignment = StringAlignment.Near;

                            // HLineHeight is the offset from the row top used for vertical
                            // placement. Each text box is placed so that its bottom lands at iTop
                            // + height + half a font line.
                            int height = m_optionData.HLineHeight;

                            if (PouArgType.In == pouArgType)
                            {
                                // For an input, the type marker goes before the label followed by
                                // a colon. An unknown type gives a single space, which still takes
                                // up measured width.
                                string dataType = " ";
                                if (m_variableTypeDictionary.ContainsKey(argList[i].DataTypeName))
                                {
                                    dataType = m_variableTypeDictionary[argList[i].DataTypeName] + ":";
                                }
                                // The marker is measured within the left half, less the left
                                // margin, and no taller than the configured number of label lines.
                                SizeF szsptyp =
                                        graphics.MeasureString(dataType, stringFont,
                                         new SizeF(this.m_centerPos - m_merginInsLeftPos, stringFont.GetHeight() *
                                                                   m_optionData.GetLabelLines(m_ldBodyData.LabelDisplay)),
                                                               stringformat);

                                // The label is measured in the width left after the marker. Only
                                // its height is used, to place the label box so that its bottom
                                // lines up with the marker's bottom.
                                SizeF szsp =
                                        graphics.MeasureString(argList[i].LabelName, stringFont,
                                         new SizeF(this.m_centerPos - m_merginInsLeftPos - szsptyp.Width, stringFont.GetHeight() *
                                                                   m_optionData.GetLabelLines(m_ldBodyData.LabelDisplay)),
                                                               stringformat); //文字数が入らなくなる場合の対策として高さの指定を行う。

                                // The y value puts the bottom of the box at iTop + height +
                                // fontHeight/2. Example: iTop 40, height 20, font height 12 and
                                // measured height 12 give y = 40 + 20 + 6 - 12 = 54, so the text
                                // spans 54 to 66.
                                graphics.DrawString(dataType,
                                                    stringFont,
                                                    argStrBrush,
                                        new RectangleF(this.GetLeftPositionByArg(pouArgType, 0), iTop + (height + stringFont.GetHeight() / 2f - szsptyp.Height), szsptyp.Width + 0.0001f, szsptyp.Height),
                                                    stringformat);

                                //ラベル名表示処理
                                // 表示領域指定
                                SizeF computedArea =
                                    new SizeF(this.m_centerPos - m_merginInsLeftPos - szsptyp.Width, stringFont.GetHeight() * m_optionData.GetLabelLines(m_ldBodyData.LabelDisplay));
                                // The copy is passed by ref to GetDisplayLabelStringFromOption,
                                // which may change or replace it. Keeping a copy leaves the shared
                                // format unchanged for the marker, monitor and comment drawing
                                // that follows.
                                var sftmp = new StringFormat(stringformat);

                                uint nLangaugeID = 1;
                                // ラベル名取得
                                string labelDisp = LabelUtility.GetDisplayLabelStringFromOption(
                                                                        argList[i].LabelName,
                                                                        m_optionData.GetLabelLines(m_ldBodyData.LabelDisplay),                        // ラベル行数
                                                                        ref computedArea, // 上記行数とフォントから内部で計算された領域
                                                                        m_optionData.LabelNameDisplayValue,
                                                                        nLangaugeID,
                                                                        graphics,
                                                                        stringFont,
                                                                        ref sftmp);

                                // ターゲット領域に描画
                                var dspRect =
                                    new RectangleF(
                                            szsptyp.Width,
                                            iTop + (height + stringFont.GetHeight() / 2f - szsp.Height),
                                            computedArea.Width,
                                            computedArea.Height);
                                // The label box takes its width and height from computedArea as
                                // updated by GetDisplayLabelStringFromOption, and it is drawn with
                                // the format that call returned.
                                graphics.DrawString(labelDisp, stringFont, argStrBrush, dspRect, sftmp);
                            }
                            else if(pouArgType == PouArgType.Out)
                            {
                                // For an output, the type marker goes after the label, with the
                                // colon first. An unknown type again gives a single space.
                                string dataType = " ";
                                if (m_variableTypeDictionary.ContainsKey(argList[i].DataTypeName))
                                {
                                    dataType = ":" + m_variableTypeDictionary[argList[i].DataTypeName];
                                }
                                SizeF szsptyp =
                                        graphics.MeasureString(dataType, stringFont,
                                         new SizeF(this.m_centerPos - m_merginOutsLeftPos, stringFont.GetHeight() *
                                                                   m_optionData.GetLabelLines(m_ldBodyData.LabelDisplay)),
                                                               stringformat);
                                // The marker is drawn right-aligned in a box that ends at 2 *
                                // m_centerPos - 2. With ControlWidth 201, m_centerPos is 100, so a
                                // marker 14 wide gets x = 100 + 100 - 2 - 14 = 184 and ends at
                                // 198.
                                SizeF szsp =
                                        graphics.MeasureString(argList[i].LabelName, stringFont,
                                         new SizeF(this.m_centerPos - m_merginOutsLeftPos - szsptyp.Width, stringFont.GetHeight() *
                                                                   m_optionData.GetLabelLines(m_ldBodyData.LabelDisplay)),
                                                               stringformat); //文字数が入らなくなる場合の対策として高さの指定を行う。

                                // 表示データ型
                                graphics.DrawString(dataType,
                                                    stringFont,
                                                    argStrBrush,
                                        new RectangleF(this.GetLeftPositionByArg(pouArgType, 0) + this.m_centerPos - m_merginOutsLeftPos - szsptyp.Width, iTop + (height + stringFont.GetHeight() / 2f - szsptyp.Height), szsptyp.Width + 0.0001f, szsptyp.Height),
                                                    stringformat);


                                //ラベル名表示処理
                                // 表示領域指定
                                var computedArea =
                                    new SizeF(m_centerPos - m_merginOutsLeftPos - szsptyp.Width,
                                              stringFont.GetHeight() * m_optionData.GetLabelLines(m_ldBodyData.LabelDisplay));
                                var sftmp = new StringFormat(stringformat);

                                uint nLangaugeID = 1;
                                // ラベル名取得
                                string labelDisp =
                                    LabelUtility.GetDisplayLabelStringFromOption(
                                        argList[i].LabelName,
                                        m_optionData.GetLabelLines(m_ldBodyData.LabelDisplay), // ラベル行数
                                        ref computedArea, // 上記行数とフォントから内部で計算された領域
                                        m_optionData.LabelNameDisplayValue,
                                        nLangaugeID,
                                        graphics,
                                        stringFont,
                                        ref sftmp);

                                // ターゲット領域に描画
                                var dspRect = new RectangleF(
                                    GetLeftPositionByArg(pouArgType, 0), 
                                    iTop + (height + stringFont.GetHeight() / 2f - szsp.Height), 
                                    computedArea.Width,
                                    computedArea.Height);
                                // The label box starts at m_centerPos and, until
                                // GetDisplayLabelStringFromOption adjusts it, is m_centerPos - 2 -
                                // marker width wide. Right alignment places the label just before
                                // the marker: in the example above it spans 100 to 184.
                                graphics.DrawString(labelDisp, stringFont, argStrBrush, dspRect, sftmp);


                                /** ポーラベル出力 */
                                float LineTop = iTop + height + 0;
                                // The line stub for each output sits at iTop + height. When the
                                // grid is hidden and there is more than one output, the lower
                                // outputs move up one pixel. Without comments that starts at index
                                // floor(count/2), and with comments above it. Example: with 5
                                // outputs, floor is 2, so indexes 2 to 4 move, or 3 to 4 with
                                // comments.
                                if ( m_optionData.IsDisplayGrid == false && argList.Count > 1)
                                {

                                    if(!m_optionData.IsDeviceCommentVisible )
                                    {
                                        if(i >= System.Math.Truncate(argList.Count/2.0))       
                                        {
                                            LineTop--;
                                        }    
                                    }
                                    else if (i > System.Math.Truncate(argList.Count / 2.0))
                                    {
                                        LineTop--;
                                    }
                                                                     
                                }
                               
                                // The stub runs from ControlWidth - 3 to ControlWidth, which
                                // covers the 3-unit gap between the inner frame and the right edge
                                // of the cell. It is drawn with the configured line color and
                                // width.
                                using (var brushLine = new Pen(m_fontcolor.LineColor, (float)(m_fontcolor.LineWidth)))  
                                {
                                    graphics.DrawLine(brushLine, new PointF(ControlWidth - 3, LineTop), new PointF(ControlWidth, LineTop));
                                }
                                /** ポーラベル出力 */
                            }

                            // Monitor values are drawn in every display mode except
                            // Allways_UnShow. The top passed works out to iTop + height +
                            // fontHeight/2, truncated to int. With the numbers above it is 66,
                            // directly under the label's bottom, and the width passed is
                            // m_centerPos - 6.
                            if (ProjectInfo.Option.Monitor_Line_Value.Allways_UnShow != this.m_optionData.MonitorOption.MonitorLineDispMode)
                            {
                                //デバイス名、値表示
                                this.DrawArgumentMonValue(
                                    graphics, stringformat, stringFont, i,
                                    (int)(iTop + (height - stringFont.GetHeight() / 2f) + stringFont.GetHeight()),
                                    this.m_centerPos - 6, pouArgType);
                            }
                            // The device comment is drawn under the argument in a box that is
                            // bottom-aligned to the row. Its x is 2 for inputs and m_centerPos +
                            // 15 for outputs, as given by GetLeftPositionByArg.
                            if (this.m_optionData.IsDeviceCommentVisible)
                            {
                                //コメント
                                string Comment = argList[i].Comment;
                                // Only comments longer than ShowDeviceCommmentNum characters are
                                // cut. Shorter ones are drawn in full.
                                if (this.m_optionData.ShowDeviceCommmentNum < Comment.Length)
                                {
                                    Comment = Comment.Substring(0, this.m_optionData.ShowDeviceCommmentNum);
                                }
                                SizeF commentarea =
                                    TextRenderer.MeasureText(
                                        graphics, Comment, stringFont,
                                        Size.Empty, TextFormatFlags.LeftAndRightPadding);

                                // The comment box width does not depend on the text measured
                                // above. It is always m_centerPos - 16; for example 84 when
                                // m_centerPos is 100.
                                commentarea.Width = this.m_centerPos - 6 - 10;

                                float commWidth = commentarea.Width;

                                // Comments are left-aligned for both argument types. This
                                // overrides the Far alignment set for outputs on the shared
                                // format, and the next argument row sets its own alignment again.
                                stringformat.Alignment = StringAlignment.Near;
                                stringformat.LineAlignment = StringAlignment.Near;
                                //描画
                                if (this.m_optionData.DeviceCommentNumberOfRow != 0)
                                {
                                    // With a non-zero number of characters per row, the comment is
                                    // reformatted into lines by CommentUtility. The reformatted
                                    // text is kept only if its measured width is below the comment
                                    // box width; otherwise the cut original is drawn.
                                    string commentFormat = CommentUtility.GetCommentString(Comment,
                                                           this.m_optionData.DeviceCommentLines, this.m_optionData.DeviceCommentNumberOfRow);
                                    SizeF measureComment = graphics.MeasureString(commentFormat, stringFont, 0, stringformat);
                                    //文字列幅が描画幅より小さい場合のみ反映
                                    if (commWidth > measureComment.Width)
                                    {
                                        Comment = commentFormat;
                                    }

                                    // The box height comes from formatting the sample szFourstring
                                    // with DeviceCommentLines lines. The height therefore follows
                                    // the configured line count, not the length of the actual
                                    // comment.
                                    commentFormat = CommentUtility.GetCommentString(CommentUtility.szFourstring, this.m_optionData.DeviceCommentLines, 1);
                                    measureComment = graphics.MeasureString(commentFormat, stringFont, 0, stringformat);
                                    commentarea.Height = measureComment.Height;
                                }
                                else
                                {
                                    // Even when the per-row character count is 0, the height is
                                    // still taken from the sample string, so both branches give
                                    // the same box height for the same settings.
                                    string commentFormat = CommentUtility.GetCommentString(CommentUtility.szFourstring, this.m_optionData.DeviceCommentLines, 1);
                                    commentarea.Height = graphics.MeasureString(commentFormat, stringFont, 0, stringformat).Height;
                                }
                                using (Font commentDrawfont = new Font(stringFont.Name, this.m_fontcolor.StringFontSize, stringFont.Style))
                                {
                                    // The y value is the row top plus the row height minus the box
                                    // height, so the comment's bottom meets the bottom of the row.
                                    graphics.DrawString(Comment,
                                                        commentDrawfont,
                                                        commentBrush,
                                    new RectangleF(this.GetLeftPositionByArg(pouArgType, 15), iTop + (m_heights[argCount] - commentarea.Height), commentarea.Width, commentarea.Height),
                                                        stringformat);
                                }
                            }
                            // i advances only after a flagged row has drawn its argument, which
                            // keeps it in step with argList.
                            i++;
                        }
                        // Every drawn row advances iTop, whether or not it holds an argument.
                        iTop += m_heights[argCount];
                    }
                }
            }
        }

        /// <summary>
        /// 引数デバイス名、値表示描画
        /// </summary>
        /// <param name="graphics">グラフィックヌオブジェクト</param>
        /// <param name="stringformat">文字列描画フォーマット情報</param>
        /// <param name="stringFont">フォーマット</param>
        /// <param name="index">引数のインデックス</param>
        /// <param name="top">文字描画開始位置</param>
        /// <param name="width">文字描画領域幅</param>
        /// <param name="pouArgType">ポー引数の種類</param>
        protected virtual void DrawArgumentMonValue(Graphics graphics, StringFormat stringformat, Font stringFont, int index, int top, int width, PouArgType pouArgType)
        {
        }
        #endregion

        #region 描画補助
        /// <summary>
        /// ラベル名の描画開始位置取得
        /// </summary>
        /// <param name="pouArgType">引数区分</param>
        /// <param name="mergin">変数名左右の余白</param>
        /// <returns>描画開始位置</returns>
        protected int GetLeftPositionByArg(PouArgType pouArgType, int mergin)
        {
            //左寄せの場合はConst値を自動でセットする。
            var ret = m_merginInsLeftPos;
            // Inputs always start at m_merginInsLeftPos and ignore mergin. Outputs start at the
            // center plus mergin, so with mergin 15 and m_centerPos 100 the result is 115.
            if (PouArgType.Out == pouArgType)
            {   //右寄せの場合は表示列の左端を自動計算する。
                ret = m_centerPos + mergin;
            }
            return ret;
        }

        /// <summary>
        /// 文字揃え取得
        /// </summary>
        /// <param name="pouArgType">引数区分</param>
        /// <returns>文字揃え方法</returns>
        private StringAlignment GetAlignmentByArg(PouArgType pouArgType)
        {
            StringAlignment ret = StringAlignment.Near;
            if (PouArgType.Out == pouArgType)
            {//出力の場合は右寄せにする。
                // Far right-aligns output text inside its box, which places output labels against
                // the right edge.
                ret = StringAlignment.Far;
            }
            return ret;
        }

        /// <summary>
        /// 描画スケールを設定する
        /// </summary>
        /// <param name="graphics">グラフィックオブジェクト</param>
        protected void SetDrawScale(Graphics graphics)
        {
            //倍率設定
            float fScaleX = (float)(this.Width + 1) / (float)m_cellRect.Width;//拡大率
            // Each factor maps logical cell units to control pixels. For example, with m_cellRect
            // width 200 and control width 299, fScaleX is 300/200 = 1.5. All coordinates in this
            // class, including m_heights and the clip, are given in logical units.
            float fScaleY = (float)(this.Height + 1) / (float)m_cellRect.Height;//拡大率
            graphics.ScaleTransform(fScaleX, fScaleY);//コンバート
        }

        /// <summary>
        /// 描画スケールを初期化する
        /// </summary>
        /// <param name="graphics">グラフィックオブジェクト</param>
        protected void ResetDrawScale(Graphics graphics)
        {
            //倍率設定解除
            float fScaleX = (float)m_cellRect.Width / (float)(this.Width + 1);//拡大率
            float fScaleY = (float)m_cellRect.Height / (float)(this.Height + 1);//拡大率
            // Multiplies by the reciprocal of the SetDrawScale factors, which removes that scale
            // from the transform. OnPaint calls it from finally so every paint leaves the
            // transform as it started.
            graphics.ScaleTransform(fScaleX, fScaleY);//コンバート
        }

        /// <summary>
        /// 描画領域幅
        /// </summary>
        protected int ControlWidth
        {
            get
            {
                // The size is one less than the logical width. DrawRectangle covers width + 1
                // pixels, so the frame at (0, 0, ControlWidth, ControlHeight) stays inside the
                // cell.
                return m_cellRect.Width - 1;
            }
        }

        /// <summary>
        /// 描画領域高さ
        /// </summary>
        protected int ControlHeight
        {
            get
            {
                return m_cellRect.Height - 1;
            }
        }
        #endregion

        #region 処理
        /// <summary>
        /// マウス右クリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public virtual void OnMouseRightButtonClicked(object sender, MouseEventArgs e)
        {
            // This is wired to MouseClick, so it runs for any mouse button and returns unless the
            // right button was clicked. A menu set from outside takes precedence over the
            // control's own menu.
            if (e.Button != MouseButtons.Right)
            {
                return;
            }
            if (this.LadderGridContextMenuStrip != null)
            {
                // Cursor.Position is in screen coordinates, and Show(Point) expects screen
                // coordinates, so the menu opens at the pointer no matter where the control is.
                this.LadderGridContextMenuStrip.Show(Cursor.Position);
            }
            else
            {
                m_contextMenu.Show(Cursor.Position);
            }
        }
        #endregion
        #endregion
        #endregion

        #region コンポーネント

        #region 親クラスオーバーライド
        #region ライフサイクル
        /// <summary>
        /// Disposeメソッドをオーバーライドし、自分で必要なものを解放する
        /// </summary>
        /// <param name="disposing">コンポーネントを破棄する場合はtrue：それ以外はfalse</param>
        protected override void  Dispose(bool disposing)
        {
 	        // m_contextMenu was created with the components container, so disposing the container
 	        // also disposes the menu. An externally assigned LadderGridContextMenuStrip is not
 	        // disposed here.
 	        if (disposing && (components != null))
            {
                components.Dispose();
            }
 	        base.Dispose(disposing);
        }
        #endregion

        #endregion

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        ///  デザイナ サポートに必要なメソッドです。コード エディタでこのメソッド
        ///  の内容を変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_contextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_contextMenu
            // 
            this.m_contextMenu.Name = "m_contextMenu";
            this.m_contextMenu.Size = new System.Drawing.Size(194, 98);
            // 
            // LDPouViewCellRenderer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Name = "LDPouViewCellRenderer";
            this.Size = new System.Drawing.Size(215, 171);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OnMouseRightButtonClicked);
            this.ResumeLayout(false);
            this.m_contextMenu.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #endregion
    }
}
