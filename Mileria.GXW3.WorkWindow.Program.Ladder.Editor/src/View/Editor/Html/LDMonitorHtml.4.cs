/*
 * Produces the monitor parts of a ladder diagram saved as HTML: checks that decide whether a cell
 * gets a bit-style span or a monitor-value element, builders for the script call text keyed by a
 * "device_displaytype" name, and a device table that records each key once. It also paints the
 * monitor image of cells into a Graphics: contact, edge and coil symbols, and command-cell
 * backgrounds and foregrounds. DrawMonitorValue must run before DrawSymbol, because its XOR colour
 * and filled rectangle are what DrawSymbol needs to redraw an inverted slash over the ON fill. All
 * colours come from m_gridModel.FontColor, mostly passed through GetMonitorXORColor. Drawing
 * failures are rethrown as LDApplicationException with the FAULT_SAVE_MONITOR_HTML code.
 */
#region Using forward declarations

using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Drawing.Drawing2D;
using Mileria.GXW3.Domain.Managed;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using static Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell.LadderViewCellCommon;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Utility;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;

#endregion

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Html
{
    internal partial class LDMonitorHtml : LDHtml
    {
        #region Monitor Span

        /// <summary>
        /// Returns true only when a span style call should be emitted. That needs a tag with at
        /// least one attribute, an unfolded cell, a device or defined constant, bit display type,
        /// device name reversal on, and a contact, edge, coil or McName cell.
        /// </summary>
        private bool IsAddSpanStyle(Tag spanTag, ViewCell cell, MonitorValueInfo monInfo)
        {
            // A null tag, a null attribute collection and an empty one (Count below 1) all reject,
            // so a span is only built for a tag that already carries attributes.
            if (spanTag == null || spanTag.Attribute == null || 1 > spanTag.Attribute.Count)
            {
                return false;
            }

            //生成対象でないセルかチェック
            if (cell.IsFolding)
            {
                // A folded cell never gets a span, whatever its monitor data.
                return false;
            }

            // A device entry is judged by its name and a constant entry by its value, so each kind
            // is rejected only for its own missing part.
            if (!monInfo.IsConstant)
            {
                // デバイスがない場合
                if (string.IsNullOrEmpty(monInfo.Device))
                {
                    return false;
                }
            }
            else
            {
                // 定数が undefined の場合
                if (null == monInfo.ConstantValue)
                {
                    return false;
                }
            }

            // DisplayTypeBit以外はスタイルを作らない
            if (monInfo.DisplayType != m_typeBit)
            {
                // Only the bit display type gets the inverted span style; word and other types are
                // left to the monitor value element.
                return false;
            }

            // デバイス名反転OFFの場合は、スタイルを作らない
            if (!m_deviceNameReverseCheck)
            {
                // With device name reversal switched off, no span style is emitted for any cell.
                return false;
            }

            // 対象とするセルキー以外はスタイルを作らない
            if ((cell.RendererKey != ViewCellKey.LDCellKey)
                && (cell.RendererKey != ViewCellKey.LDPCellKey)
                && (cell.RendererKey != ViewCellKey.LDFCellKey)
                && (cell.RendererKey != ViewCellKey.LDICellKey)
                && (cell.RendererKey != ViewCellKey.LDPICellKey)
                && (cell.RendererKey != ViewCellKey.LDFICellKey)
                && (cell.RendererKey != ViewCellKey.EGPCellKey)
                && (cell.RendererKey != ViewCellKey.EGFCellKey)
                && (cell.RendererKey != ViewCellKey.CoilCellKey)
                && (cell.RendererKey != ViewCellKey.McNameKey))
            {
                return false;
            }
            
            return true;
        }


        /// <summary>
        /// スタイルタグに入れる文字列を取得する
        /// </summary>
        /// <param name="isDevice">デバイスかラベルかのフラグ:デバイス名の場合にtrue</param>
        /// <returns>スタイルタグに入れる文字列</returns>
        private string GetSpanTagStyleString(bool isDevice, MonitorValueInfo monInfo)
        {
            // Builds styleFunc('Device_DisplayType','#RRGGBB','monitorColor'). For example, device
            // "X0" with display type "B" gives a first argument of 'X0_B'.
            StringBuilder sb = new StringBuilder();

            sb.Append(m_styleFuncName);
            sb.Append(m_leftBracket);

            //webサーバ用に生成したデバイスデータのキーを作る
            string dataName = GetDataName(monInfo);

            // A missing device or display type makes the key empty, and the whole call is dropped:
            // the partly built text is discarded and an empty string is returned.
            if (!string.IsNullOrEmpty(dataName))
            {

                sb.Append(m_singleQuotes);
                sb.Append(dataName);
                sb.Append(m_singleQuotes);

            }
            else
            {
                return String.Empty;
            }

            sb.Append(m_markComma);

            Color targetColor;

            // The font colour passed to the script depends on whether the text is a device name or
            // a label, but both colours go through the same XOR step.
            if (isDevice)
            {
                targetColor = GetMonitorXORColor(m_gridModel.FontColor.DeviceColor);
            }
            else
            {
                targetColor = GetMonitorXORColor(m_gridModel.FontColor.GlobalLabelColor);
            }

            sb.Append(m_singleQuotes);
            // The XOR colour is built with Color.FromArgb, so it is not a known colour, and ToHtml
            // writes it as a #RRGGBB hex string.
            sb.Append(ColorTranslator.ToHtml(targetColor));
            sb.Append(m_singleQuotes);
            sb.Append(m_markComma);
            sb.Append(m_singleQuotes);
            // m_monitorColor is written as it is, so it must already be a valid HTML colour
            // string. The same value is the background in GetBitOnStyleString.
            sb.Append(m_monitorColor);
            sb.Append(m_singleQuotes);
            sb.Append(m_rightBracket);

            return sb.ToString();
        }

        /// <summary>
        /// Builds inline CSS for a bit in the ON state: the monitor colour as background, and the
        /// XOR of the global label colour as the text colour. Unlike the span, the device colour is
        /// not used here.
        /// </summary>
        private string GetBitOnStyleString()
        {
            StringBuilder sb = new StringBuilder();
            Color monitorOnFontColor = GetMonitorXORColor(m_gridModel.FontColor.GlobalLabelColor);

            //style="background-color:#XXXXXX; color:#YYYYYY;"
            sb.AppendFormat("background-color: {0}; color: {1};", m_monitorColor, ColorTranslator.ToHtml(monitorOnFontColor));

            return sb.ToString();
        }

        #endregion

        #region Monitor Value DIV
        /// <summary>
        /// Same checks as the span, but any non-empty display type passes, and display-only monitor
        /// mode suppresses the value element.
        /// </summary>
        private bool IsAddMonValElement(Tag monitorTag, ViewCell cell, MonitorValueInfo monInfo)
        {
            // A missing tag means there is nothing to attach the value element to.
            if (monitorTag == null)
            {
                return false;
            }

            // An attribute collection that exists but is empty still passes here, unlike in
            // IsAddSpanStyle, which needs at least one attribute.
            if (monitorTag.Attribute == null)
            {
                return false;
            }

            //折りたたみ中
            if (cell.IsFolding)
            {
                return false;
            }

            if (!monInfo.IsConstant)
            {
                // デバイスがない場合
                if (string.IsNullOrEmpty(monInfo.Device))
                {
                    return false;
                }
            }
            else
            {
                // 定数が undefined の場合
                if (null == monInfo.ConstantValue)
                {
                    return false;
                }
            }

            // モニタリング表示が表示のみを選択していた場合
            if (Monitor_Line_Value.Allways_UnShow == m_monitorLineDispMode)
            {
                return false;
            }

            // DisplayTypeが指定されていない場合
            if (string.IsNullOrEmpty(monInfo.DisplayType))
            {
                // Any non-empty display type passes, not only the bit type that the span requires.
                return false;
            }

            return true;
        }

        /// <summary>
        /// Builds monBitClassFunc('device'). An empty device gives an empty string, never a
        /// dangling "func(" fragment.
        /// </summary>
        private string GetMonValBitClassString(string szDevice)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append(m_monBitClassFuncName);
            sb.Append(m_leftBracket);

            if (!string.IsNullOrEmpty(szDevice))
            {

                sb.Append(m_singleQuotes);
                sb.Append(szDevice);
                sb.Append(m_singleQuotes);

            }
            else
            {
                return String.Empty;
            }
            sb.Append(m_rightBracket);

            return sb.ToString();
        }

        /// <summary>
        /// Builds the key "Device_DisplayType". It is empty if either part is empty, and callers
        /// treat empty as "emit nothing".
        /// </summary>
        private string GetDataName(MonitorValueInfo monInfo)
        {
            // For example, device "D100" with display type "W" gives "D100_W". Every builder that
            // takes this key treats an empty result as "emit nothing".
            if (string.IsNullOrEmpty(monInfo.Device) || string.IsNullOrEmpty(monInfo.DisplayType))
            {
                return String.Empty;
            }

            StringBuilder sb = new StringBuilder();

            sb.Append(monInfo.Device);
            sb.Append(m_strUnderLine);
            sb.Append(monInfo.DisplayType);

            return sb.ToString();
        }

        /// <summary>
        /// Adds one entry to the device table script held by sbDeviceData. The caller's set and
        /// builder collect entries across all cells, so the order of calls decides the order of
        /// entries.
        /// </summary>
        private void AppendDeviceData(string szDataName, MonitorValueInfo monInfo, ref HashSet<string> hashSavedDevice, ref StringBuilder sbDeviceData)
        {
            // An empty key writes nothing and is not recorded in the set.
            if (string.IsNullOrEmpty(szDataName))
            {
                return;
            }

            // Each data key is written once into the device table, however many cells show it.
            if (hashSavedDevice.Contains(szDataName))
            {
                return;
            }

            // The key is marked before the entry is written, so any later call with the same key
            // stops at the Contains check above.
            hashSavedDevice.Add(szDataName);

            // BM253_1_モニ値 css非使用対応
            //      マクロの実行では、クラスを使用せずデバイスの場所とデータの種類を渡して実行する処理とする。
            Dictionary<string, string> dicSavedCode = m_gridModel.GetLadderViewModel(m_gridControl.LDEditorGridControlID).LadderModel.dicSavedCode;
            // dicSavedCode is keyed by Device alone, so two display types of the same device share
            // one code but still get separate table entries.
            string szCode = string.Empty;
            // A saved code is reused. Otherwise the code comes from the platform adapter; note
            // that it is not added to the dictionary here.
            if (false == dicSavedCode.TryGetValue(monInfo.Device, out szCode))
            {
                // Each entry is one object literal line that ends in a comma. The doubled braces
                // in the format string write literal braces, and the values are placed between
                // single quotes as they are.
                szCode = m_gridModel.PlatformAdapter.GetEDeviceCode(monInfo.Device);
            }

            // 読みやすくなるようにタブで整形。
            sbDeviceData.AppendFormat(
                "\t\t'{0}': {{\r\n" +
                "\t\t\trequestType: '{1}',\r\n" +
                "\t\t\tdisplayType: '{2}',\r\n" +
                "\t\t\tcode: '{3}',\r\n" +
                "\t\t}},\r\n",
                szDataName,
                monInfo.RequestType,
                monInfo.DisplayType,
                szCode);
        }

        /// <summary>
        /// モニタ値取得用文字列を取得する
        /// </summary>
        /// <param name="szDevice">モニタ値取得関数の引数(デバイス)、空の場合は空文字列を返す</param>
        /// <returns>モニタ値表示用のスクリプト</returns>
        private string GetMonitorValueContents(string szDevice)
        {
            // Unlike the class and style builders, this one wraps the call in template braces, so
            // the page shows the value the function returns.
            StringBuilder sb = new StringBuilder();

            // Wraps the call in double curly braces, giving {{func('device')}} for the page
            // template. An empty device gives an empty string.
            sb.Append(m_leftCurlyBracket);
            sb.Append(m_leftCurlyBracket);
            sb.Append(m_monFuncName);
            sb.Append(m_leftBracket);
            if (!string.IsNullOrEmpty(szDevice))
            {

                sb.Append(m_singleQuotes);
                sb.Append(szDevice);
                sb.Append(m_singleQuotes);
            }
            else
            {
                // The opening "{{func(" already appended is dropped together with the builder.
                return String.Empty;
            }

            // Closes the call and then the two template braces in the reverse order of opening.
            sb.Append(m_rightBracket);
            sb.Append(m_rightCurlyBracket);
            sb.Append(m_rightCurlyBracket);
            return sb.ToString();
        }
        #endregion

        #region LDCell Monitor
        /// <summary>
        /// 描画の中心を指定してシンボル(v-FormatのLDCell用)を描画する
        /// </summary>
        /// <param name="cell">モニタリング対象のセル</param>
        /// <param name="g">描画を行うGraphicsオブジェクト</param>
        /// <param name="drawRectangle">モニタ描画を行う矩形</param>
        /// <param name="centerX">描画の中心点X座標</param>
        /// <param name="hLineHeight">描画の中心点Y座標</param>
        private void DrawMonitorValue(ViewCell cell, Graphics g, Rectangle drawRectangle, int centerX, int hLineHeight, out Color symbolColorInMonRect, out RectangleF monitorRect)
        {
            // The ON fill is sized at twice the symbol constants. DrawSymbol uses the same
            // constants once, as half sizes, so the fill spans the full symbol.
            int symbolHeight = SYMBOL_HEIGHT * 2;
            int symbolWidth = SYMBOL_WIDTH * 2;

            // Both out values are set only inside the try block. On the rethrow path the method
            // does not return normally, so callers never see them unassigned.
            try
            {
                // モニタ色
                symbolColorInMonRect = GetMonitorXORColor(m_gridModel.FontColor.MonitorColor);

                // モニタ色時の描画矩形取得
                RectangleF _monitorRect = RectangleF.Empty;

                // スクエアービット1(ONの矩形)の描画矩形を取得する
                DrawMonitorSymbol(cell.RendererKey, g, m_gridModel.FontColor.MonitorColor, centerX, hLineHeight, symbolWidth, symbolHeight, out _monitorRect);

                // The rectangle found by DrawMonitorSymbol is what DrawSymbol later receives, so
                // DrawILine can clip the inverted slash to the filled area.
                monitorRect = _monitorRect;
            }
            catch (System.OutOfMemoryException e)
            {
                // Only OutOfMemoryException is translated here. Other exceptions, including the
                // LDApplicationException thrown by DrawMonitorSymbol for an unsupported key, pass
                // through unchanged.
                throw new LDApplicationException(LDApplicationException.ErrorCode.FAULT_SAVE_MONITOR_HTML);
            }
        }
        /// <summary>
        /// 図形の描画を行う
        /// </summary>
        /// <param name="cell">セル情報</param>
        /// <param name="g">グラフィックスオブジェクト</param>
        /// <param name="drawRectangle">描画矩形</param>
        /// <param name="centerX">中心点X座標</param>
        /// <param name="hLineHeight">中心点Y座標</param>
        private void DrawSymbol(ViewCell cell, Graphics g, Rectangle drawRectangle, int centerX, int hLineHeight, Color symbolColorInMonRect, RectangleF monitorRect)
        {
            // ARROW_SIZE_BASE is passed to DrawCellKeySymbol both as the arrow half width and in
            // the arrowHeight position.
            int arrowBaseHalfWidth = ARROW_SIZE_BASE;
            int arrowApexToBowl = ARROW_SIZE_APEX_TO_BOWL;
            int arrowHalfWidth = arrowBaseHalfWidth;
            int symbolHeight = SYMBOL_HEIGHT;
            int symbolWidth = SYMBOL_WIDTH;
            int invWidth = INV_WIDTH;
            try
            {
                // The pens are disposed by the using blocks, so they must not be kept after
                // DrawSymbol returns.
                using (Pen linePen = new Pen(m_gridModel.FontColor.LineColor, m_gridModel.FontColor.LineWidth))
                {
                    using (Pen invPen = new Pen(m_gridModel.FontColor.LineColor, m_gridModel.FontColor.LineWidth))
                    {
                        // monClistPen uses the XOR colour from DrawMonitorValue, so slash segments
                        // drawn over the ON fill stay visible against it.
                        using (Pen monClistPen = new Pen(symbolColorInMonRect, m_gridModel.FontColor.LineWidth))
                        {

                            // シンボルの描画(モニタ値のシンボルの描画判定にもこの処理を利用しているので、モニタリング値以外のシンボルを変更する場合はDrawCellKeySymbolを使用するようにすること）
                            DrawCellKeySymbol(cell.RendererKey, g, linePen, hLineHeight, centerX, symbolHeight, symbolWidth, arrowHalfWidth, arrowBaseHalfWidth, arrowApexToBowl, invWidth, monClistPen, monitorRect);

                            // 左右の回線はモニタリング線を描かないので決まった描画を行う。
                            // 左回線
                            g.DrawLine(linePen, new Point(drawRectangle.Left, hLineHeight), new Point(centerX - symbolWidth, hLineHeight));

                            // 右回線
                            g.DrawLine(linePen, new Point(centerX + symbolWidth, hLineHeight), new Point(drawRectangle.Right, hLineHeight));
                        }
                    }
                }
            }
            catch (System.OutOfMemoryException e)
            {
                throw new LDApplicationException(LDApplicationException.ErrorCode.FAULT_SAVE_MONITOR_HTML);
            }
        }

        #endregion

        #region CommandCell Monitor

        /// <summary>
        /// The generic monitor background is painted first, and the instruction area gradient is
        /// laid over it, so this order must stay.
        /// </summary>
        private void DrawCommandCellMonitorBackGround(ViewCell cell, Graphics g, Rectangle drawRectangle)
        {
            //都度配色を変える動的定義とは定義上の名称は｢モニタバックグラウンド｣と定義する
            DrawMonitorBackGround(cell, g, drawRectangle);

            // The paint area starts one pixel lower and is one pixel shorter, keeping the cell's
            // top border row.
            Rectangle paintRectangle = new System.Drawing.Rectangle(new Point(drawRectangle.Left, drawRectangle.Top + 1), new Size(drawRectangle.Width, drawRectangle.Height - 1));

            try
            {
                int rectangleHeight = this.GetCommandCellHeight();

                // The left edge moves in by COMMANDCELL_SIDEMARGIN and the width shrinks by the
                // same amount, so the right edge stays on the paint rectangle's right. For
                // example, with a Top of 100, a Height of 60 and font 12, the paint area starts at
                // 101, the gradient starts at 113, and its height is 59 - 12 - BOTTOM_MARGIN.
                Rectangle drawingRectangle = new Rectangle(paintRectangle.Left + COMMANDCELL_SIDEMARGIN, paintRectangle.Top + CalcurateTopCordinate(),
                    paintRectangle.Width - COMMANDCELL_SIDEMARGIN, paintRectangle.Height - CalcurateTopCordinate() - BOTTOM_MARGIN);

                // The gradient runs from InstEreaColorUp at the top to InstEreaColorBtm at the
                // bottom. GDI+ cannot build this brush for a rectangle with zero width or height.
                using (LinearGradientBrush labelGradientBrush = new LinearGradientBrush(drawingRectangle, m_gridModel.FontColor.InstEreaColorUp, m_gridModel.FontColor.InstEreaColorBtm, LinearGradientMode.Vertical))
                {
                    g.FillRectangle(labelGradientBrush, drawingRectangle);
                }
            }
            catch (System.OutOfMemoryException e)
            {
                // Only OutOfMemoryException is mapped to the HTML-save fault here.
                throw new LDApplicationException(LDApplicationException.ErrorCode.FAULT_SAVE_MONITOR_HTML);
            }
        }

        /// <summary>
        /// モニタ専用経路などモニタリング時前景を描画する。
        /// </summary>
        private void DrawCommandCellMonitorForceGround(Graphics g, Rectangle drawRectangle, ViewCell cell)
        {
            // The same one-pixel-lower paint area as the background, so the outline lines up with
            // the gradient fill.
            Rectangle paintRectangle = new System.Drawing.Rectangle(new Point(drawRectangle.Left, drawRectangle.Top + 1), new Size(drawRectangle.Width, drawRectangle.Height - 1));

            // The vertical line is drawn before the box, and the box lines then go on top of it.
            try
            {
                //縦線の描画
                DrawVLine(g, drawRectangle, cell);

                int rectangleHeight = this.GetCommandCellHeight();

                // 与えられた矩形を少し小さくする
                //  BM_A023_1 簡範本
                //      命令枠の描画領域を変更。
                using (Pen linePen = new Pen(m_gridModel.FontColor.LineColor, m_gridModel.FontColor.LineWidth))
                {
                    // Left and top match the gradient rectangle in
                    // DrawCommandCellMonitorBackGround, so the outline frames that fill.
                    Rectangle drawingRectangle = new Rectangle(new Point(paintRectangle.Left + COMMANDCELL_SIDEMARGIN, paintRectangle.Top + CalcurateTopCordinate()),
                        new Size(paintRectangle.Width - COMMANDCELL_SIDEMARGIN, rectangleHeight * 2));

                    // This equals the bottom of the gradient: paint.Top + fontSize + (paint.Height
                    // - fontSize - BOTTOM_MARGIN) comes to paint.Top + paint.Height -
                    // BOTTOM_MARGIN.
                    int bottomY = paintRectangle.Top + paintRectangle.Height - BOTTOM_MARGIN;
                    // Top, bottom and left edges only; the right side of the instruction box stays
                    // open.
                    g.DrawLine(linePen, new Point(drawingRectangle.Left, drawingRectangle.Top), new Point(paintRectangle.Right, drawingRectangle.Top));
                    // The top and bottom lines run to paintRectangle.Right, the full width of the
                    // cell.
                    g.DrawLine(linePen, new Point(drawingRectangle.Left, bottomY), new Point(paintRectangle.Right, bottomY));
                    // The left edge joins the top line to the bottom line at the box's left X.
                    g.DrawLine(linePen, new Point(drawingRectangle.Left, drawingRectangle.Top), new Point(drawingRectangle.Left, bottomY));

                    //回線の左端を描画
                    int hLineY = paintRectangle.Top + m_hLineHeight;

                    // A short rung stub runs from the cell's left edge to the box's left edge. Its
                    // height is measured from the paint top, which is one pixel below
                    // drawRectangle.Top.
                    g.DrawLine(linePen, new Point(paintRectangle.Left, hLineY), new Point(drawingRectangle.Left, hLineY));

                }
            }
            catch (System.OutOfMemoryException e)
            {
                throw new LDApplicationException(LDApplicationException.ErrorCode.FAULT_SAVE_MONITOR_HTML);
            }
        }


        /// <summary>
        /// Adds the pixel height of the visible text in the instruction box: the label lines, then
        /// an optional device line with a 4-pixel gap, then the optional device comment lines.
        /// </summary>
        private int GetCommandCellHeight()
        {
            // Any exception raised in this sum is reported under the HTML-save fault code.
            try
            {
                int rectangleHeight = 0;
                // Zero label lines add nothing, so the box can rest on the device and comment rows
                // alone.
                rectangleHeight += m_fontSize * m_labelLines;

                if (m_isDeviceVisible)
                {
                    rectangleHeight += m_fontSize;

                    //間隔
                    rectangleHeight += 4;
                }

                if (m_isDeviceCommentVisible)
                {
                    rectangleHeight += m_fontSize * m_deviceCommentLines;
                }

                // Half height plus one. The caller doubles it back, so an odd total gains 1. For
                // example, font 12 with 2 label lines and the device shown gives 24 + 12 + 4 = 40,
                // so 21 is returned and 42 is drawn.
                return rectangleHeight / 2 + 1;
            }
            catch
            {
                throw new LDApplicationException(LDApplicationException.ErrorCode.FAULT_SAVE_MONITOR_HTML);
            }
        }


        /// <summary>
        /// The instruction box starts one font size below the paint top. The background and the
        /// foreground both use this value, so they stay aligned.
        /// </summary>
        private int CalcurateTopCordinate()
        {
            return m_fontSize;
        }

        #endregion 

        /// <summary>
        /// Fills monInfo only for function block cells whose instance.label resolves to a device,
        /// and not for a digit-specified block. The monitor value itself is left unset.
        /// </summary>
        private bool GetFbLabelAssignedDevice(ulong ulLdBodyID, ViewCell cell, string labelName, IoMode ioMode, ref Dictionary<Variable, string> dicSavedLabel, out MonitorValueInfo monInfo)
        {
            // monInfo is always assigned, even on the false returns, so callers get an empty info
            // rather than a stale one.
            monInfo = new MonitorValueInfo();

            // デバイス名
            string device = string.Empty;
            // 内部データタイプ
            string szRequestType = string.Empty;
            // gxWorkデータタイプ
            string szDispayType = string.Empty;

            // FBセルかチェック
            if (!(cell is FunctionBlockViewCell))
            {
                // Only function block cells have an instance name for building a label path.
                return false;
            }

            // The type test above ensures that the cast is not null.
            FunctionBlockViewCell fbCell = cell as FunctionBlockViewCell;

            // labelの名称を作る
            string userString = fbCell.InstanceName + "." + labelName;
            // For example, instance "FB1" with label "IN" gives the label path "FB1.IN".
            Variable variable = m_gridModel.PlatformAdapter.UserStringToVariable(userString, VariableType.VariableT_LabelA);

            // ブロック桁指定は対象外
            if (this.IsDigitSpecified(variable))
            {
                // A digit-specified variable gets no monitor info, and monInfo stays the empty
                // instance.
                return false;
            }

            // ラベルのアサイン先デバイスの取得
            if (false == dicSavedLabel.TryGetValue(variable, out device))
            {
                // On a miss, the platform resolves the device and the result is stored even when
                // it is empty, so the same variable is queried only once per dictionary. Add
                // cannot hit a duplicate here, because TryGetValue has just failed.
                device = m_gridModel.PlatformAdapter.GetDNaviQueryString(ulLdBodyID, ref variable);

                // 保存
                dicSavedLabel.Add(variable, device);
            }

            // PouArgumentに渡しているデバイスと解析結果で違うデバイスが返ってくるので
            // ここで補正（現段階ではタイマのTSとCSのスイッチ・コイルだけがヒット）
            device = m_gridModel.PlatformAdapter.ConvertTimerDeviceForPouArg(ioMode, variable, device);

            // The cache holds the device before the timer conversion, so the conversion runs on
            // every call, including cache hits. An empty device after conversion ends here.
            if (string.IsNullOrEmpty(device))
            {
                return false;
            }

            // モニタ用の変数タイプを取得する
            VariableType enableType = m_gridModel.PlatformAdapter.GetVariableTypeForMonitor(variable);

            // Webサーバ用のデータタイプに変換する
            ConvertToWebServerType(enableType, enableType, out szRequestType, out szDispayType);

            // ここでモニタ値の決定は行わない
            monInfo = new MonitorValueInfo(device, false, null, szRequestType, szDispayType);

            // monInfo now holds the device, IsConstant false, a null constant, and request and
            // display types that are both derived from the single monitor variable type.
            return true;
        }

        /// <summary>
        /// モニタ属性等を設定を行うか判定
        /// </summary>
        /// <param name="cell">セル情報</param>
        /// <param name="monInfo">モニタ設定結果</param>
        /// <returns>属性設定実行判定(true:設定を行う、false:設定を行わない)</returns>
        private bool IsAddFBMonValElement(ViewCell cell, MonitorValueInfo monInfo)
        {
            //折りたたみ中
            if (cell.IsFolding)
            {
                // There is no tag check here, unlike IsAddMonValElement. Otherwise the folding,
                // device or constant, display type and display mode checks match it.
                return false;
            }

            if (!monInfo.IsConstant)
            {
                // デバイスがない場合
                if (string.IsNullOrEmpty(monInfo.Device))
                {
                    return false;
                }
            }
            else
            {
                // 定数が undefined の場合
                if (null == monInfo.ConstantValue)
                {
                    return false;
                }
            }

            if (string.IsNullOrEmpty(monInfo.DisplayType))
            {
                return false;
            }

            // モニタリング表示が表示のみを選択していた場合
            if (Monitor_Line_Value.Allways_UnShow == m_monitorLineDispMode)
            {
                return false;
            }

            // バッファメモリ・リンクメモリをモニタリングしない場合
            if (!m_bufferLinkMemoryMoniteringCheck
                && m_gridModel.PlatformAdapter.IsBufferLinkMemory(monInfo.Device))
            {
                // Because && stops early, the platform is asked about buffer or link memory only
                // when that monitoring is switched off. With it on, every device passes.
                return false;
            }

            return true;
        }

        /// <summary>
        /// The same shape as GetMonValBitClassString, but it calls the public bit class function:
        /// publicFunc('device'), or an empty string for an empty device.
        /// </summary>
        private string GetPublicMonValBitClassString(string szDevice)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append(m_monPublicBitClassFuncName);
            sb.Append(m_leftBracket);

            // An empty device returns an empty string rather than an unclosed call.
            if (!string.IsNullOrEmpty(szDevice))
            {

                sb.Append(m_singleQuotes);
                sb.Append(szDevice);
                sb.Append(m_singleQuotes);

            }
            else
            {
                return String.Empty;
            }
            sb.Append(m_rightBracket);

            return sb.ToString();
        }

        /// <summary>
        /// モニタ色XOR色の取得
        /// </summary>
        /// <param name="currentColor">表示色</param>
        /// <returns>モニタ色XOR色</returns>
        private Color GetMonitorXORColor(Color currentColor)
        {
            //上書いた場合の色を計算する
            Color overwriteColor = Color.FromArgb(255, Color.FromArgb(~m_gridModel.FontColor.OverWriteMode.ToArgb()));

            // 文字色と同じ色のモニタ色XOR色を作ってしまい文字が見えない事態を避ける
            Color monitorXORColor = overwriteColor;
            // White text keeps the plain inverted overwrite colour. XOR with white would give the
            // overwrite colour itself.
            if (Color.White.ToArgb() != currentColor.ToArgb())
            {
                // XOR of the text colour with the inverted overwrite colour. Alpha is forced back
                // to 255 because XOR of two opaque ARGB values gives alpha 0.
                monitorXORColor = Color.FromArgb(255, Color.FromArgb(currentColor.ToArgb() ^ overwriteColor.ToArgb()));
            }

            // The ~ also flips alpha to 0, which is why the inverted colour is forced opaque. For
            // example, an overwrite colour of FF00FF00 inverts to FFFF00FF. Red text FFFF0000 XOR
            // FFFF00FF gives 000000FF, which is made opaque as FF0000FF, blue.
            return monitorXORColor;
        }

        /// <summary>
        /// セルキーに応じたモニタ図形(ON時の塗りつぶし)を描画する
        /// </summary>
        /// <param name="key">セルキー</param>
        /// <param name="g">グラフィックスオブジェクト</param>
        /// <param name="color">モニタ色</param>
        /// <param name="centerX">中心点X座標</param>
        /// <param name="centerY">中心点Y座標</param>
        /// <param name="symbolWidth">シンボルの幅</param>
        /// <param name="symbolHeight">シンボルの高さ</param>
        /// <param name="rect">描画した矩形</param>
        private void DrawMonitorSymbol(ViewCellKey key, Graphics g, Color color, int centerX, int centerY, int symbolWidth, int symbolHeight, out RectangleF rect)
        {
            // The coil branch never assigns rect, so coil cells hand an empty rectangle to
            // DrawSymbol. Coils draw no slash, so nothing clips against it.
            rect = RectangleF.Empty;

            switch (key)
            {
                // Contacts and edge symbols all get the same square fill. Its width is the doubled
                // symbol width less twice the padding, plus one pixel.
                case ViewCellKey.LDCellKey:
                case ViewCellKey.LDICellKey:
                case ViewCellKey.LDFCellKey:
                case ViewCellKey.LDPCellKey:
                case ViewCellKey.LDFICellKey:
                case ViewCellKey.LDPICellKey:
                case ViewCellKey.EGPCellKey:
                case ViewCellKey.EGFCellKey:
                    // 矩形の塗りつぶし描画
                    MonitorValueUtility.DrawSqueaBitOn(g, color, centerX, centerY, symbolWidth - PADDING_WIDTH * 2 + 1, symbolHeight, out rect);
                    break;

                case ViewCellKey.CoilCellKey:
                    // 丸の塗りつぶし描画
                    try
                    {
                        // The coil fill radius is half the doubled width, minus padding, so it
                        // sits inside the outlined circle.
                        int radius = symbolWidth / 2 - PADDING_WIDTH;
                        // For example, a doubled width of 20 and a padding of 2 give a radius of
                        // 8, so a 16 by 16 circle is centred on (centerX, centerY).
                        using (SolidBrush monitorBrush = new SolidBrush(color))
                        {
                            g.FillEllipse(monitorBrush, centerX - radius, centerY - radius, radius * 2, radius * 2);
                        }
                    }
                    catch (System.ArgumentNullException)
                    {
                        // Only ArgumentNullException is mapped here. Other drawing failures leave
                        // this method unchanged.
                        throw new LDApplicationException(LDApplicationException.ErrorCode.FAULT_SAVE_MONITOR_HTML);
                    }
                    break;

                // Only contact, edge and coil cell keys get an ON fill; any other key stops the
                // HTML save.
                default:
                    throw new LDApplicationException(LDApplicationException.ErrorCode.FAULT_SAVE_MONITOR_HTML);
            }
        }


        // BM245 TempFix ラインから直接オープン、クローズが選択できない暫定対応のために、ShadowMarginの概念を追加する
        //               EndionでのShadowMarginは、ShadowLineColorが白の場合に上下左右に1画素づつのはみ出しを作るための概念だが。
        //               Editionでは直接矩形の始点を指定するので、本来は不要のものと思われる。
        //               しかし、Editionでも線間のずれとモニタ時の線間のずれを合わせなければ、モニタリング値が切れて見えるので、描画をするPointクラスをそのまま長さを変えて使用できないので
        //               本メソッドを用意して線間のずれを調整できるようにして、従来どおりの描画位置に調整出来るようにする。
        /// <summary>
        /// モニタリングの簡易図形の内部処理を行う。トランジッションバーを直接入力する場合は、ここで描画と連携するモニタ処理を行わずに、
        /// 本メソッドを使用し、別途モニタ処理を実装する。
        /// </summary>
        /// <param name="hLineHeight">回線の高さ</param>
        /// <param name="centerX">X座標の中心座標</param>
        /// <param name="symbolHeight">シンボルの高さ</param>
        /// <param name="symbolWidth">シンボルの幅</param>
        /// <param name="arrowHalfWidth">指示記号の長さ</param>
        /// <param name="arrowHeight">指示記号の高さ（ベースから最も遠いポイントまで）</param>
        /// <param name="arrowApexToBowl">指示記号の斜め線の長さ</param>
        /// <param name="invWidth">INVの幅</param>
        /// <param name="monOnLinePen">モニタ線を描く色のペン情報</param>
        /// <param name="monRect">モニタ色で描画した矩形</param>
        private void DrawCellKeySymbol(ViewCellKey key, Graphics g, Pen linePen,
            int hLineHeight, int centerX, int symbolHeight, int symbolWidth,
            int arrowHalfWidth, int arrowHeight, int arrowApexToBowl, int invWidth, Pen monOnLinePen, RectangleF monRect)
        {
            // Each key draws its outline with linePen. Inverted keys also redraw their slash over
            // the ON fill with monOnLinePen, clipped to monRect.
            switch (key)
            {
                case ViewCellKey.LDCellKey:
                    // LDの縦線2本描画
                    DrawLDLine(g, linePen, centerX, hLineHeight, symbolWidth, symbolHeight, SHADOW_WIDTH);
                    break;

                case ViewCellKey.LDICellKey:
                    // LDの縦線2本描画
                    DrawLDLine(g, linePen, centerX, hLineHeight, symbolWidth, symbolHeight, SHADOW_WIDTH);

                    // 反転（斜線）描画
                    // 反転は線を太めにしてモニタ線の描画位置を調整する
                    monOnLinePen.Width = INV_LINE_WIDTH;
                    // Both pens are widened only for the slash and set back to the grid LineWidth
                    // right after, so the vertical lines and any arrow keep the normal width. The
                    // pens come from DrawSymbol at that same width.
                    linePen.Width = INV_LINE_WIDTH;
                    DrawILine(g, linePen, centerX, hLineHeight, symbolHeight, invWidth, SHADOW_WIDTH, monOnLinePen, monRect);
                    monOnLinePen.Width = m_gridModel.FontColor.LineWidth;
                    linePen.Width = m_gridModel.FontColor.LineWidth;
                    // Plain LD contacts draw no arrow. Only the F and P variants add one.
                    break;

                case ViewCellKey.LDFCellKey:
                    // LDの縦線2本描画
                    DrawLDLine(g, linePen, centerX, hLineHeight, symbolWidth, symbolHeight, SHADOW_WIDTH);

                    // 立ち上がり（矢印）描画
                    DrawArrow(g, linePen, centerX, hLineHeight, symbolHeight, arrowHalfWidth, arrowHeight, arrowApexToBowl, true, SHADOW_WIDTH, m_gridModel.FontColor.ShadowLineColor, linePen.Color, monOnLinePen, monRect);
                    // LDF passes true and LDP passes false as the arrow direction flag. Everything
                    // else in the two calls is the same.
                    break;

                case ViewCellKey.LDPCellKey:
                    // LDの縦線2本描画
                    DrawLDLine(g, linePen, centerX, hLineHeight, symbolWidth, symbolHeight, SHADOW_WIDTH);

                    // 立ち下がり（矢印）描画
                    DrawArrow(g, linePen, centerX, hLineHeight, symbolHeight, arrowHalfWidth, arrowHeight, arrowApexToBowl, false, SHADOW_WIDTH, m_gridModel.FontColor.ShadowLineColor, linePen.Color, monOnLinePen, monRect);
                    break;

                case ViewCellKey.LDFICellKey:
                    // LDの縦線2本描画
                    DrawLDLine(g, linePen, centerX, hLineHeight, symbolWidth, symbolHeight, SHADOW_WIDTH);

                    // 反転（斜線）描画
                    // 反転は線を太めにしてモニタ線の描画位置を調整する
                    monOnLinePen.Width = INV_LINE_WIDTH;
                    linePen.Width = INV_LINE_WIDTH;
                    DrawILine(g, linePen, centerX, hLineHeight, symbolHeight, invWidth, SHADOW_WIDTH, monOnLinePen, monRect);
                    monOnLinePen.Width = m_gridModel.FontColor.LineWidth;
                    linePen.Width = m_gridModel.FontColor.LineWidth;

                    // 立ち上がり（矢印）描画
                    DrawArrow(g, linePen, centerX, hLineHeight, symbolHeight, arrowHalfWidth, arrowHeight, arrowApexToBowl, true, SHADOW_WIDTH, m_gridModel.FontColor.ShadowLineColor, linePen.Color, monOnLinePen, monRect);
                    // The slash is drawn before the arrow, so the arrow is drawn over the slash
                    // where they overlap.
                    break;

                case ViewCellKey.LDPICellKey:
                    // LDの縦線2本描画
                    DrawLDLine(g, linePen, centerX, hLineHeight, symbolWidth, symbolHeight, SHADOW_WIDTH);

                    // 反転（斜線）描画
                    // 反転は線を太めにしてモニタ線の描画位置を調整する
                    monOnLinePen.Width = INV_LINE_WIDTH;
                    linePen.Width = INV_LINE_WIDTH;
                    DrawILine(g, linePen, centerX, hLineHeight, symbolHeight, invWidth, SHADOW_WIDTH, monOnLinePen, monRect);
                    monOnLinePen.Width = m_gridModel.FontColor.LineWidth;
                    linePen.Width = m_gridModel.FontColor.LineWidth;

                    // 立ち下がり（矢印）描画
                    DrawArrow(g, linePen, centerX, hLineHeight, symbolHeight, arrowHalfWidth, arrowHeight, arrowApexToBowl, false, SHADOW_WIDTH, m_gridModel.FontColor.ShadowLineColor, linePen.Color, monOnLinePen, monRect);
                    // The same order as LDFI, slash then arrow, with the direction flag false.
                    break;

                case ViewCellKey.CoilCellKey:
                    // 丸描画
                    g.DrawEllipse(linePen, new Rectangle(centerX - symbolWidth, hLineHeight - symbolHeight, symbolWidth * 2, symbolHeight * 2));

                    break;

                case ViewCellKey.EGPCellKey:
                    // 立下り（矢印）描画
                    DrawArrow(g, linePen, centerX, hLineHeight, symbolHeight, arrowHalfWidth, arrowHeight, arrowApexToBowl, false, SHADOW_WIDTH, m_gridModel.FontColor.ShadowLineColor, linePen.Color, monOnLinePen, monRect);

                    // 横線描画
                    g.DrawLine(linePen, new Point(centerX - symbolWidth, hLineHeight), new Point(centerX + symbolWidth, hLineHeight));

                    // Edge cells have no vertical contact lines. The horizontal line spans the
                    // symbol width across the arrow.
                    break;

                case ViewCellKey.EGFCellKey:
                    // 立上り（矢印）描画
                    DrawArrow(g, linePen, centerX, hLineHeight, symbolHeight, arrowHalfWidth, arrowHeight, arrowApexToBowl, true, SHADOW_WIDTH, m_gridModel.FontColor.ShadowLineColor, linePen.Color, monOnLinePen, monRect);

                    // 横線描画
                    g.DrawLine(linePen, new Point(centerX - symbolWidth, hLineHeight), new Point(centerX + symbolWidth, hLineHeight));

                    // EGF differs from EGP only in passing true as the arrow direction flag.
                    break;

                default:
                    // A key with no symbol stops the HTML save rather than leaving a blank cell.
                    throw new LDApplicationException(LDApplicationException.ErrorCode.FAULT_SAVE_MONITOR_HTML);
            }
        }

        /// <summary>
        /// Draws the two vertical contact lines at centerX ± symbolWidth, from hLineY -
        /// symbolHeight to hLineY + symbolHeight. For example, centerX 50, width 5, hLineY 20 and
        /// height 8 give lines at x = 45 and x = 55 from y = 12 to y = 28.
        /// </summary>
        private void DrawLDLine(Graphics g, Pen linePen, int centerX, int hLineY, int symbolWidth, int symbolHeight, int iShadowMargin)
        {
            try
            {
                // The margin is added here and removed below, so the final points do not depend on
                // iShadowMargin.
                Point topLinelt = new Point(centerX - symbolWidth + iShadowMargin, hLineY - symbolHeight + iShadowMargin);
                Point bottomLinelt = new Point(centerX - symbolWidth + iShadowMargin, hLineY + symbolHeight + iShadowMargin);
                Point topLinert = new Point(centerX + symbolWidth + iShadowMargin, hLineY - symbolHeight + iShadowMargin);
                Point bottomLinert = new Point(centerX + symbolWidth + iShadowMargin, hLineY + symbolHeight + iShadowMargin);

                //Shadow描画を行う場合は、Shadowの描画分だけスペースを余分に必要になる為
                //shadowMargin分だけシフトさせた位置に描いた物を、Shadowライン分戻す
                topLinelt.X -= iShadowMargin;
                topLinelt.Y -= iShadowMargin;
                bottomLinelt.X -= iShadowMargin;
                bottomLinelt.Y -= iShadowMargin;
                topLinert.X -= iShadowMargin;
                topLinert.Y -= iShadowMargin;
                bottomLinert.X -= iShadowMargin;
                // After the undo every point has its plain symbol coordinate again, which keeps
                // these lines level with the monitor fill that is drawn without a margin.
                bottomLinert.Y -= iShadowMargin;

                //左の縦線
                g.DrawLine(linePen, topLinelt, bottomLinelt);
                //右の縦線
                g.DrawLine(linePen, topLinert, bottomLinert);
            }
            catch (System.OutOfMemoryException e)
            {
                throw new LDApplicationException(LDApplicationException.ErrorCode.FAULT_SAVE_MONITOR_HTML);
            }
        }

        /// <summary>
        /// The slash runs from the upper right (centerX + invWidth, top) to the lower left (centerX
        /// - invWidth, bottom). The part of it inside monRect is then drawn again in the monitor
        /// pen.
        /// </summary>
        private void DrawILine(Graphics g, Pen linePen, int centerX, int hLineY, int symbolHeight, int invWidth, int iShadowMargin, Pen monOnLinePen, RectangleF monRect)
        {
            try
            {
                // As in DrawLDLine, the shadow margin added here is removed below, so it has no
                // net effect on the points.
                Point topLinert = new Point(centerX + invWidth + iShadowMargin, hLineY - symbolHeight + iShadowMargin);
                Point bottomLinelt = new Point(centerX - invWidth + iShadowMargin, hLineY + symbolHeight + iShadowMargin);

                //Shadow描画を行う場合は、Shadowの描画分だけスペースを余分に必要になる為
                //iShadowMargin分だけシフトさせた位置に描いた物を、Shadowライン分戻す
                topLinert.X -= iShadowMargin;
                topLinert.Y -= iShadowMargin;
                bottomLinelt.X -= iShadowMargin;
                bottomLinelt.Y -= iShadowMargin;

                //INV線(斜線下向き)
                g.DrawLine(linePen, topLinert, bottomLinelt);

                //BM245 描画する矩形情報をもとに、斜線がその矩形に重なっている箇所だけ線を引く
                //topLinert側の交点
                PointF intersectionPointTLR;
                //bottomLinelt側の交点
                PointF intersectionPointBLL;

                // Both ends start at the drawn slash ends, so a monitor rectangle wider than the
                // slash leaves that end where it is.
                intersectionPointTLR = topLinert;
                intersectionPointBLL = bottomLinelt;

                // Only the X range is clamped: the upper end is pulled in to the rectangle's right
                // side, and the lower end out to its left side.
                if (intersectionPointTLR.X > monRect.Right)
                {
                    intersectionPointTLR.X = monRect.Right;
                }
                if (intersectionPointBLL.X < monRect.Left)
                {
                    intersectionPointBLL.X = monRect.Left;
                }

                // Clips the slash to the monitor rectangle. X is clamped first, then Y is
                // recomputed on the same line: y = y1 + (y2 - y1) * (x - x1) / (x2 - x1). For
                // example, with a top point of (10, 0), a bottom point of (0, 20) and
                // monRect.Right = 8, the Y value is 20 * (8 - 10) / (0 - 10) + 0 = 4. invWidth
                // must not be zero, or the divisor is zero.
                intersectionPointTLR.Y = (bottomLinelt.Y - topLinert.Y) * (intersectionPointTLR.X - topLinert.X) / (bottomLinelt.X - topLinert.X) + topLinert.Y;
                // Because the clamped X is a float, the whole expression is computed in floating
                // point and Y is not cut to an integer.
                intersectionPointBLL.Y = (bottomLinelt.Y - topLinert.Y) * (intersectionPointBLL.X - topLinert.X) / (bottomLinelt.X - topLinert.X) + topLinert.Y;

                // Draws only the part of the slash that lies over the filled monitor rectangle, in
                // the XOR colour, so it stays visible on the ON fill.
                g.DrawLine(monOnLinePen, intersectionPointTLR, intersectionPointBLL);
            }
            catch (System.OutOfMemoryException e)
            {
                throw new LDApplicationException(LDApplicationException.ErrorCode.FAULT_SAVE_MONITOR_HTML);
            }
        }

           
    }
}
