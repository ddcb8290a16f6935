/*
 * Draws pieces of ladder cells for the monitor HTML (a vertical symbol line with an arrowhead, the
 * left vertical grid lines and a background chosen by cell state) and builds the page text around
 * the cell table. GetMonitorOutputText joins OutputMonitorHeader, OutputTable and
 * OutputMonitorFooter in that order: the header opens the html, body, div and table elements, and
 * the footer closes them. The header and footer both prefix their CSS and script paths with
 * m_monitorPathHead. OutputMonitorData builds the JavaScript data object that the footer's scripts
 * expect. ConvertToWebServerType maps a variable type, with an override for constant types, to
 * request and display type strings, and IsDigitSpecified walks wrapped variables to find a
 * constant modifier.
 */
using System;
using System.Text;
using System.Collections;
using System.Drawing;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;


using Mileria.GXW3.Domain.Managed.Lang;

using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Resource.StringTable.Managed;
using System.Drawing.Drawing2D;
using System.Windows.Forms;


namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Html
{
    /// <summary>
    /// モニタ用HTMLを作成する為のクラスです。
    /// </summary>
    internal partial class LDMonitorHtml : LDHtml
    {
        #region private method
       

        /// <summary>
        /// 表示矢印を描画します
        /// </summary>
        /// <param name="g">Graphicsオブジェクト</param>
        /// <param name="linePen">Pen</param>
        /// <param name="centerX">中心X座標</param>
        /// <param name="hLineY">水平線のY座標</param>
        /// <param name="symbolHeight">シンボルのハーフサイズ</param>
        /// <param name="arrowHalfWidth">矢印のハーフサイズ</param>
        /// <param name="arrowHeight">矢印の高さ</param>
        /// <param name="arrowApexToBowl">矢印の頂点から窪みまでの距離</param>
        /// <param name="isDown">方向 True:下,False:上</param>
        /// <param name="iShadowMargin">座標の調整値</param>
        /// <param name="shadowColor">ShadowColorオブジェクト</param>
        /// <param name="lineColor">LineColorオブジェクト</param>
        /// <param name="monOnLinePen">モニタオン用のペン</param>
        /// <param name="monRect">モニタオン用矩形</param>
        private void DrawArrow( Graphics g, Pen linePen, int centerX, int hLineY, int symbolHeight, int arrowHalfWidth, int arrowHeight,
                    int arrowApexToBowl, bool isDown, int iShadowMargin, Color shadowColor, Color lineColor, Pen monOnLinePen, RectangleF monRect)
        {
            // GDI+ objects and calls can raise OutOfMemoryException, and this block turns it into
            // an LDApplicationException with FAULT_SAVE_MONITOR_HTML, so callers see a
            // monitor-HTML save failure.
            try
            {
                using (SolidBrush shadowBrush = new SolidBrush(shadowColor))
                using (SolidBrush lineBrush = new SolidBrush(lineColor))
                {

                    // 描画線の描画開始点・終了点を設定する
                    Point start_point = new Point(centerX + iShadowMargin, hLineY - symbolHeight + iShadowMargin);
                    // The line runs from symbolHeight above hLineY to symbolHeight below it,
                    // shifted by iShadowMargin. For example, hLineY=20, symbolHeight=8 and margin
                    // 2 give (centerX+2,14) to (centerX+2,30).
                    Point end_point = new Point(centerX + iShadowMargin, hLineY + symbolHeight + iShadowMargin);

                    // 描画線のPointを設定する
                    Point[] copyLinePoints = null;
                    // The vertices are apex, left wing, bowl, right wing, so the filled polygon is
                    // an arrowhead with a notch at its back. Downward, with hLineY=20,
                    // symbolHeight=8, arrowHeight=6, arrowApexToBowl=2 and margin 0, the apex is
                    // (cx,29), the wings are (cx±w,21) and the bowl is (cx,25).
                    if (isDown)
                    {
                        copyLinePoints = new Point[]{
                            new Point(centerX + iShadowMargin, hLineY + symbolHeight + iShadowMargin + 1),
                            new Point(centerX + iShadowMargin - arrowHalfWidth, hLineY + iShadowMargin + 1),
                            new Point(centerX + iShadowMargin, hLineY + arrowHeight - arrowApexToBowl + iShadowMargin + 1),
                            new Point(centerX + iShadowMargin+ arrowHalfWidth, hLineY + iShadowMargin + 1)
                        };
                    }
                    else
                    {
                        // The upward arrow mirrors the downward one. The apex sits one pixel above
                        // the line's top, the wings sit on hLineY without the +1 offset, and the
                        // bowl is arrowHeight-arrowApexToBowl above hLineY, minus one pixel.
                        copyLinePoints = new Point[]{
                            new Point(centerX + iShadowMargin, hLineY - symbolHeight + iShadowMargin - 1),
                            new Point(centerX + iShadowMargin - arrowHalfWidth, hLineY + iShadowMargin),
                            new Point(centerX + iShadowMargin, hLineY - arrowHeight + arrowApexToBowl + iShadowMargin - 1),
                            new Point(centerX + iShadowMargin+ arrowHalfWidth, hLineY + iShadowMargin),
                        };
                    }

                    // This removes the margin that was added above, so the line and arrow are
                    // drawn at the unshifted positions. With margin 2, (cx+2,14) goes back to
                    // (cx,12).
                    start_point.X -= iShadowMargin;
                    start_point.Y -= iShadowMargin;
                    end_point.X -= iShadowMargin;
                    end_point.Y -= iShadowMargin;
                    // Each arrow vertex gets the same shift back, so the polygon stays aligned
                    // with the line it caps.
                    for (int i = 0; i < copyLinePoints.Length; ++i)
                    {
                        copyLinePoints[i].X -= iShadowMargin;
                        copyLinePoints[i].Y -= iShadowMargin;
                    }

                    // 描画線を描画する
                    g.DrawLine(linePen, start_point, end_point);

                    //矢印を描画する
                    g.FillPolygon(lineBrush, copyLinePoints);

                    //モニタオン描画
                    using (SolidBrush monDrawBrush = new SolidBrush(monOnLinePen.Color))
                    {
                        // The monitor-on fill is the arrow polygon intersected with monRect, so
                        // only the part of the arrow inside that rectangle is painted in the
                        // monitor pen's color, over the normal arrow.
                        Region clipRegion = new Region(monRect);
                        GraphicsPath path = new GraphicsPath();
                        path.AddPolygon(copyLinePoints);
                        Region region = new Region(path);
                        region.Intersect(clipRegion);

                        g.FillRegion(monDrawBrush, region);

                        PointF monStart = (PointF)start_point;
                        PointF monEnd = (PointF)end_point;

                        // The monitor-on line is clamped to monRect's vertical span, and only Y is
                        // adjusted. Bottom-1 keeps the end on the rectangle's last pixel row. For
                        // example, with Top=18 and Bottom=26, a line from 12 to 30 becomes 18 to
                        // 25.
                        if (monStart.Y < monRect.Top)
                        {
                            monStart.Y = monRect.Top;
                        }

                        if (monEnd.Y > monRect.Bottom-1.0f)
                        {
                            monEnd.Y = monRect.Bottom-1.0f;
                        }
                        
                        g.DrawLine(monOnLinePen, monStart, monEnd);
                    }
                }              
            }
            catch (System.OutOfMemoryException)
            {
                throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException(Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException.ErrorCode.FAULT_SAVE_MONITOR_HTML);
            }
        }

        /// <summary>
        /// グリッドの縦線を描画します
        /// </summary>
        /// <param name="g">Graphicsオブジェクト</param>
        /// <param name="clientRectangle">Rectangleオブジェクト</param>
        /// <param name="cell">セル</param>
        private void DrawVLine(Graphics g, Rectangle clientRectangle, ViewCell cell)
        {
            // hLineY is one pixel below Top+m_hLineHeight and splits the left vertical line into
            // an upper and a lower half. For example, Top=100 and m_hLineHeight=12 give a split at
            // 113.
            int hLineY = clientRectangle.Top + m_hLineHeight +1;
            using (Pen pen = new Pen(m_gridModel.FontColor.LineColor, (float)m_gridModel.FontColor.LineWidth))
            {
                PointF tmpStart;
                PointF tmpEnd;

                // The upper half runs from the cell top down to the split point, at
                // Left+VLINE_OFFSETX. It is drawn only when the cell connects to the left-top.
                if (cell.IsConnectedToLeftTop)
                {
                    tmpStart = new PointF(clientRectangle.Left + VLINE_OFFSETX, clientRectangle.Top);
                    tmpEnd = new PointF(clientRectangle.Left + VLINE_OFFSETX, hLineY);
                    g.DrawLine(pen, tmpStart, tmpEnd);
                }
                // On MCR rows the lower half is left out, even when the cell reports a connection
                // to the left-bottom.
                if (cell.IsConnectedToLeftBottom && !cell.IsMCRRow)
                {
                    tmpStart = new PointF(clientRectangle.Left + VLINE_OFFSETX, hLineY);
                    tmpEnd = new PointF(clientRectangle.Left + VLINE_OFFSETX, clientRectangle.Bottom);
                    g.DrawLine(pen, tmpStart, tmpEnd);
                }
            }
        }

        /// <summary>
        /// モニタセル用背景色を描画します
        /// </summary>
        /// <param name="cell">セルオブジェクト</param>
        /// <param name="g">Graphicsオブジェクト</param>
        /// <param name="drawRectangle">Rectangleオブジェクト</param>
        private void DrawMonitorBackGround(ViewCell cell, Graphics g, Rectangle drawRectangle)
        {
            // The checks run in priority order: folding, broken, NOP temporary, then normal. A
            // cell that is both folded and broken gets the folding color.
            if (cell.IsFolding)
            {
                DrawFoldCellBackColor(g, drawRectangle);
            }
            else if (cell.IsBroken)
            {
                DrawBrokenCellBackColor(g, drawRectangle);
            }
            else if (cell.IsNopTemporary)
            {
                DrawNopTemporaryBackColor(g, drawRectangle);
            }
            else
            {
                DrawNormalBackColor(g, drawRectangle);
            }

        }
        /// <summary>
        /// 折りたたみセル用背景色を描画します
        /// </summary>
        /// <param name="g">Graphicsオブジェクト</param>
        /// <param name="clientRectangle">Rectangleオブジェクト</param>
        private void DrawFoldCellBackColor(Graphics g, Rectangle clientRectangle)
        {
                // Folded cells use a fixed MediumPurple instead of a color from
                // m_gridModel.FontColor, like the other states use.
                using (SolidBrush brush = new SolidBrush(Color.MediumPurple))
                {
                    g.FillRectangle(brush, clientRectangle);
                }
        }
        /// <summary>
        /// 関係エラー用背景色を描画します
        /// </summary>
        /// <param name="g">Graphicsオブジェクト</param>
        /// <param name="clientRectangle">Rectangleオブジェクト</param>
        private void DrawBrokenCellBackColor(Graphics g, Rectangle clientRectangle)
        {
            using (SolidBrush brush = new SolidBrush(this.m_gridModel.FontColor.CompileErrorColor))
            {
                g.FillRectangle(brush, clientRectangle);
            }

        }
        /// <summary>
        /// NOP(テンポラリ)の背景色を描画します
        /// </summary>
        /// <param name="g">Graphicsオブジェクト</param>
        /// <param name="clientRectangle">Rectangleオブジェクト</param>
        private void DrawNopTemporaryBackColor(Graphics g, Rectangle clientRectangle)
        {
            using (SolidBrush brush = new SolidBrush(m_gridModel.FontColor.NopTemporaryBackColor))
            {
                g.FillRectangle(brush, clientRectangle);
            }
        }
        /// <summary>
        /// 通常の背景色を描画します
        /// </summary>
        /// <param name="g">Graphicsオブジェクト</param>
        /// <param name="clientRectangle">Rectangleオブジェクト</param>
        protected void DrawNormalBackColor(Graphics g, Rectangle clientRectangle)
        {
            using (SolidBrush brush = new SolidBrush(this.m_gridModel.FontColor.NormalBackColor))
            {
                g.FillRectangle(brush, clientRectangle);
            }

        }
        /// <summary>
        /// 変数の種別からWebサーバ用の種別を取得します
        /// </summary>
        /// <param name="tcVariableType">指定された要求タイプ</param>
        /// <param name="variableType">変数の種別</param>
        /// <param name="szRequestType">要求タイプの文字列</param>
        /// <param name="szDisplayType">表示タイプ文字列</param>
        private void ConvertToWebServerType(VariableType tcVariableType, VariableType variableType, out string szRequestType, out string szDisplayType)
        {
            // Both outputs start empty, so a type that matches no case in either switch yields two
            // empty strings.
            szRequestType = string.Empty;
            szDisplayType = string.Empty;
            // The first switch picks the request type by data width (bit, word, dword or qword).
            // It picks the display type by format: signed, unsigned or floating point.
            switch (variableType)
            {
                case VariableType.BIT:                          //  Bit型
                case VariableType.BIT_ARRAY:                     //  Bit型配列
                case VariableType.Coil:                         //  コイル
                case VariableType.FB_INSTANCE:                  //  FBインスタンス
                case VariableType.TransitionEnd:                //  遷移終端
                    // Bit-like types return here, so the constant-type override below never
                    // applies to them.
                    szRequestType = m_typeBit;
                    szDisplayType = m_typeBit;
                    return;
                // Real types request data by their width (qword for double, dword for single) but
                // display as floating point. Integers of the same width display as signed or
                // unsigned words.
                case VariableType.Double:                       //  倍精度実数型
                case VariableType.LREAL:                        //  倍精度実数型
                case VariableType.LREAL_ARRAY:                   //  倍精度実数型配列
                    szRequestType = m_typeQWord;
                    szDisplayType = m_typeDouble;
                    break;
                case VariableType.Int64:                        //  int64_t
                case VariableType.Int64Array:                   //  int64_t配列
                case VariableType.LINT:                         //  long int
                    szRequestType = m_typeQWord;
                    szDisplayType = m_typeQWord;
                    break;
                case VariableType.BitString64:                  //  ビット列64
                case VariableType.BitString64Array:             //  ビット列64配列
                case VariableType.LWORD:                        //  倍長ビット列型
                case VariableType.LWordArray:                   //  倍長ビット列型配列
                case VariableType.UInt64:                       //  uint64_t
                case VariableType.UInt64Array:                  //  uint64_t配列
                case VariableType.ULINT:                        //  unsigned long int
                case VariableType.ULIntArray:                   //  unsigned long int配列     
                    szRequestType = m_typeQWord;
                    szDisplayType = m_typeUQWord;
                    break;
                case VariableType.Single:                       //  単精度実数
                case VariableType.REAL:                         //  単精度実数
                case VariableType.REAL_ARRAY:                    //  単精度実数型配列
                    szRequestType = m_typeDWord;
                    szDisplayType = m_typeSingle;
                    break;
                case VariableType.Int32:                        //  int32_t
                case VariableType.Int32Array:                   //  int32_t配列
                case VariableType.DINT:                         //  int型
                    szRequestType = m_typeDWord;
                    szDisplayType = m_typeDWord;
                    break;
                case VariableType.BitString32:                  //  ビット列32
                case VariableType.BitString32Array:             //  ビット列32配列
                case VariableType.DWORD:                        //  32ビット型
                case VariableType.DWordArray:                   //  32ビット型配列
                case VariableType.UInt32:                       //  uint32_t
                case VariableType.UInt32Array:                  //  uint32_t配列
                case VariableType.UDINT:                        //  unsigned int型
                case VariableType.UDintArray:                   //  unsigned int型配列
                    szRequestType = m_typeDWord;
                    szDisplayType = m_typeUDWord;
                    break;
                case VariableType.Int16:                        //  int16_t
                case VariableType.WORD:                         //  16ビット型
                    szRequestType = m_typeWord;
                    szDisplayType = m_typeWord;
                    break;
                // Several groups end up as word requests with unsigned-word display: 8-bit and
                // 16-bit bit strings, unsigned 8-bit and 16-bit integers, byte arrays, Char and
                // STRING.
                case VariableType.BitString16:                  //  ビット列16
                case VariableType.BitString16Array:             //  ビット列16配列
                case VariableType.BitString8:                   //  ビット列8
                case VariableType.BitString8Array:              //  ビット列8配列
                case VariableType.ByteArray:                    //  8ビット型配列
                case VariableType.Char:
                case VariableType.STRING:                       //  文字列型
                case VariableType.UInt16:                       //  uint16_t
                case VariableType.UInt16Array:                  //  uint16_t配列
                case VariableType.UInt8:                        //  uint8_t
                case VariableType.UInt8Array:                   //  uint8_t配列
                case VariableType.USINT:                        //  unsigned short int
                case VariableType.UsintArray:                   //  unsigned short int配列
                    szRequestType = m_typeWord;
                    szDisplayType = m_typeUWord;
                    break;
                default:
                    szRequestType = string.Empty;
                    szDisplayType = string.Empty;
                    break;
            }
            // For non-bit types, a constant type in tcVariableType replaces both strings from the
            // first switch. For example, variableType Int32 with TCWordBian gives word and
            // unsigned word instead of dword and dword.
            switch (tcVariableType)
            {
                case VariableType.TCByteBian:                   //  定数型:バイトビッグエンディアン符号なし整数
                case VariableType.TCWordBian:                   //  定数型:ワードビッグエンディアン符号なし整数
                case VariableType.TCWordPackBian:               //  定数型:ワード3バイトビッグエンディアン符号なし整数
                    szRequestType = m_typeWord;
                    szDisplayType = m_typeUWord;
                    break;
                case VariableType.TCSinglePrecisionSignedInteger:   //  定数型:単精度バイトリトルエンディアン符号付き整数
                case VariableType.TCSingleUnsignedInteger:          //  定数型:単精度バイトリトルエンディアン符号なし整数
                case VariableType.TCSingle2BytesBian:               //  定数型:単精度2バイトビッグエンディアン符号なし整数
                case VariableType.TCSingle3BytesBian:               //  定数型:単精度3バイトビッグエンディアン符号なし整数
                    szRequestType = m_typeDWord;
                    szDisplayType = m_typeUDWord;
                    break;
                default:
                    break;
            }
            return;
        }

        /// <summary>
        /// 数値が入っている定数か判定する
        /// </summary>
        /// <param name="variable"></param>
        /// <returns></returns>
        private bool IsDigitSpecified(Variable variable)
        {
            // The walk unwraps BlockVariable through Entry and ModifiedVariable through Base,
            // returning true at the first KsConst modifier. Null, or any other variable kind, ends
            // the walk with false. For example, a block whose entry is a modified variable with a
            // KsConst modifier returns true.
            if (variable is BlockVariable)
            {
                return this.IsDigitSpecified(((BlockVariable)variable).Entry);
            }
            else if (variable is ModifiedVariable)
            {
                ModifiedVariable modifiedConst = variable as ModifiedVariable;

                if (modifiedConst.Modifier is KsConst)
                {
                    return true;
                }

                return this.IsDigitSpecified(modifiedConst.Base);
            }

            return false;
        }

        /// <summary>
        /// モニタHTML用ファイルのテキストを生成する
        /// </summary>
        /// <returns>モニタHTML用ファイルのテキスト</returns>
        private StringBuilder GetMonitorOutputText()
        {
            // The order is required, because the header leaves the table open for OutputTable's
            // rows and the footer closes it.
            StringBuilder sbData = new StringBuilder();

            sbData.Append(this.OutputMonitorHeader());
            sbData.Append(this.OutputTable());
            sbData.Append(this.OutputMonitorFooter());
          
            return sbData;
        }

        /// <summary>
        /// モニタHTML用ファイルのヘッダ部分をを生成する
        /// </summary>
        /// <returns></returns>
        private string OutputMonitorHeader()
        {
            StringBuilder headerData = new StringBuilder();
            
            // The path is m_monitorPathHead, then ".", then the relative directory with
            // backslashes turned to forward slashes, then the file name. For example, "../",
            // "\css\ld" and "Ladder.css" give ".././css/ld/Ladder.css".
            string cssPath = this.m_monitorPathHead + "." + this.m_cssFileRelativeDir.Replace('\\', '/') + "/" + this.m_cssFileName;
            // m_pouName is used as the page title and as the table's class and id. UserStyle.css
            // uses a fixed relative path without m_monitorPathHead.
            headerData.AppendFormat("<!DOCTYPE HTML>\r\n<html>\r\n<head>\r\n<meta charset=\"utf-8\">\r\n<meta name=\"robots\" content=\"noindex,nofollow\">\r\n<link href=\"{0}\" rel=\"stylesheet\" type=\"text/css\">\r\n<link href=\"./css/UserStyle.css\" rel=\"stylesheet\" type=\"text/css\">\r\n<title>{1}</title>\r\n</head>\r\n<body>\r\n<div id=\"app\">\r\n<table class =\"{1}\" id=\"{1}\">\r\n", cssPath, this.m_pouName);


            return headerData.ToString();
        }

        /// <summary>
        /// モニタHTML用ファイルのフッタ部分をを生成する
        /// </summary>
        /// <returns></returns>
        private string OutputMonitorFooter()
        {
            StringBuilder footerData = new StringBuilder();
           
            // An unsplit page calls disableMonitor on load. A split page instead calls
            // checkHtmlEnabled and shows the localized alert when that returns false.
            if (this.m_bSplittedHtml == false)
            {
                // Doubled braces are literal braces under AppendFormat. data.js loads from the
                // page's own folder, while encoding.js, vue.js, config.js and function.js are
                // prefixed with m_monitorPathHead. The inline script copies globalConfig into data
                // once config.js and data.js have loaded.
                footerData.AppendFormat("</table>\r\n</div>\r\n</body>\r\n<script src=\"./data.js\"></script>\r\n<script src=\"{0}./js/encoding.js\"></script>\r\n<script src=\"{0}./js/vue.js\"></script>\r\n<script src=\"{0}./js/config.js\"></script>\r\n<script type=\"text/javascript\">\r\n\tdata.globalConfig = globalConfig\r\n</script>\r\n<script src=\"{0}./js/function.js\"></script>\r\n<script type=\"text/javascript\">\r\nwindow.onload = function() {{\r\n\tdisableMonitor(); \r\n}};\r\n</script>\r\n</html>\r\n", this.m_monitorPathHead);
            }
            else
            {
                // 【E98-002-003】HTMLモニタの分割動作対応
                string alertMessage = ResourceControllerFactory.Instance.Create().GetString((int)GXW3StringID.IDS_TXT_SPLIT_HTML_DISABLED);
                // The replacement also keeps the message inside the JavaScript string literal,
                // because a raw newline inside the quotes passed to alert would break the script.
                alertMessage = alertMessage.Replace("\n", "\\n");   // 確認ダイアログがゴミが残った状態にならないよう、改行箇所を置き換える
                // This footer matches the unsplit one except for the onload body. Here the alert
                // text is inserted as {1} inside double quotes.
                footerData.AppendFormat("</table>\r\n</div>\r\n</body>\r\n<script src=\"./data.js\"></script>\r\n<script src=\"{0}./js/encoding.js\"></script>\r\n<script src=\"{0}./js/vue.js\"></script>\r\n<script src=\"{0}./js/config.js\"></script>\r\n<script type=\"text/javascript\">\r\n\tdata.globalConfig = globalConfig\r\n</script>\r\n<script src=\"{0}./js/function.js\"></script>\r\n<script type=\"text/javascript\">\r\nwindow.onload = function() {{\r\n\tlet isEnabled = checkHtmlEnabled(); \r\n\tif (false === isEnabled) {{\r\n\t\talert(\"{1}\");\r\n\t}}\r\n}};\r\n</script>\r\n</html>\r\n", this.m_monitorPathHead, alertMessage);
            }

            return footerData.ToString();
        }



       
        /// <summary>
        /// モニタHTML用ファイルのデータ部分を生成する
        /// </summary>
        /// <param name="sbDeviceData">デバイスデータ</param>
        /// <returns></returns>
        private StringBuilder OutputMonitorData(StringBuilder sbDeviceData)
        {
            // The result is a JavaScript assignment to data. sbDeviceData goes between the devices
            // braces unchanged, so the caller must supply entries already formatted as object
            // members. values starts empty, and globalConfig stays null until the footer script
            // sets it.
            StringBuilder dataData = new StringBuilder();

            dataData.Append("data = {\r\n");
            dataData.Append(   "\tdevices: {\r\n");
            dataData.Append(sbDeviceData);
            dataData.Append(    "\t},\r\n");
            dataData.Append(    "\tvalues: {},\r\n");
            dataData.Append(    "\tglobalConfig: null,\r\n");
            dataData.Append(    "\tprecheck: false,\r\n" );
            dataData.Append("}");
            return dataData;
       }

        #endregion
    }
}
