/*
 * Static helpers for showing monitor values in the ladder editor: they turn a label's constant
 * text into an IDeviceValue, format integer and floating-point values for display, draw monitor
 * text and ON/OFF bit squares with GDI+, convert TIME literals into eight bytes, and sort variable
 * types by device width and string kind. The only shared state is a read-only table, keyed by
 * operator text and 1-based argument number, that ReplaceArgType uses to swap in a different type
 * for the third argument of the listed operators. The drawing methods turn any failure into
 * LDSystemException, and DrawSqueaBit picks between the filled and the outlined square.
 * ConvertTimeValueFromString relies on PerseTimeString, which consumes the text one unit at a
 * time.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Utility.Managed.ClipboardFormat;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using Mileria.GXW3.Utility.Managed.Translator.Lang;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Utility
{
	/// <summary>
	/// モニタ値に関するユーティリティクラス
	/// </summary>
	internal static class MonitorValueUtility
	{
		#region 定数
		/// <summary>
		/// 1byteが何bitか
		/// </summary>
		internal const int Octet = 8;
		#endregion // 定数

		#region メンバ変数
		//====================================================================================
		//    メンバ     ： 引数の型指定情報
		//    クラス     ： Tuple<string, int>
		//    文字列     ： 関数名
		//    整数値     ： 関数の議引数番号
		//    変数型     ： VariableType
		//====================================================================================
		private static readonly Dictionary<Tuple<string, int>, VariableType> m_replaceArgTypeInfo =
			new Dictionary<Tuple<string, int>, VariableType>
			{
				{ Tuple.Create("/", 3), VariableType.INT_SIGNED16_X2 },
				{ Tuple.Create("/P", 3), VariableType.INT_SIGNED16_X2 },
				{ Tuple.Create("/_U", 3), VariableType.INT_UNSIGNED16_X2 },
				{ Tuple.Create("/P_U", 3), VariableType.INT_UNSIGNED16_X2 },
				{ Tuple.Create("D/", 3), VariableType.INT_SIGNED32_X2 },
				{ Tuple.Create("D/P", 3), VariableType.INT_SIGNED32_X2 },
				{ Tuple.Create("D/_U", 3), VariableType.INT_UNSIGNED32_X2 },
				{ Tuple.Create("D/P_U", 3), VariableType.INT_UNSIGNED32_X2 },
				{ Tuple.Create("B/", 3), VariableType.INT_BCD16_X2 },
				{ Tuple.Create("B/P", 3), VariableType.INT_BCD16_X2 },
				{ Tuple.Create("DB/", 3), VariableType.INT_BCD32_X2 },
				{ Tuple.Create("DB/P", 3), VariableType.INT_BCD32_X2 },
				{ Tuple.Create("DIV", 3), VariableType.INT_SIGNED16_X2 },
				{ Tuple.Create("DIVP", 3), VariableType.INT_SIGNED16_X2 },
				{ Tuple.Create("DIV_U", 3), VariableType.INT_UNSIGNED16_X2 },
				{ Tuple.Create("DIVP_U", 3), VariableType.INT_UNSIGNED16_X2 },
				{ Tuple.Create("DDIV", 3), VariableType.INT_SIGNED32_X2 },
				{ Tuple.Create("DDIVP", 3), VariableType.INT_SIGNED32_X2 },
				{ Tuple.Create("DDIV_U", 3), VariableType.INT_UNSIGNED32_X2 },
				{ Tuple.Create("DDIVP_U", 3), VariableType.INT_UNSIGNED32_X2 },
			};
		#endregion // メンバ変数

		#region メソッド
		/// <summary>
		/// unicode文字列型を判定
		/// </summary>
		/// <param name="type">判定する型</param>
		/// <returns>unicode文字列型の場合true</returns>
		internal static bool IsUnicodeStringType(VariableType type)
		{
			// WSTRING and WSTRING_REF match in the switch and ANW_STRING matches in the default
			// branch; every other type, including STRING, gives false.
			switch (type) {
				case VariableType.WSTRING:
				case VariableType.WSTRING_REF:
					return true;
				default:
					{
						return type == VariableType.ANW_STRING;
					}
			}
		}

		/// <summary>
		/// ラベルからグラフィック用の定数値を取得する
		/// </summary>
		/// <param name="labelInfo">ラベル情報</param>
		/// <param name="us2v">ユーザーになんとか変換オブジェクト</param>
		/// <returns>IDeviceValue</returns>
		internal static IDeviceValue GetLabelConstantValue(LabelInfo labelInfo, UserStringToVariableTranslator us2v)
		{
			TypeInfo typeinfo = labelInfo.LabelType;
			string CST = labelInfo.Constant;
			// A missing constant or type yields ZeroDeviceValue; every path of this method returns
			// a newly created object, so callers never get null.
			if (string.IsNullOrEmpty(CST) || typeinfo == null) {
				return new ZeroDeviceValue();
			}

			// Each integer case below first tries a plain decimal parse and only then falls back
			// to CDeviceAnalyzerProxy.GetDeviceNo, leaving ZeroDeviceValue if that throws.
			if (typeinfo is SimpleTypeInfo) {
				switch (typeinfo.Type) {
			case VariableType.BOOL:
			case VariableType.BIT:
				// The bit is ON only for "1" or for "TRUE" in any letter case under the current
				// culture; "0", "ON" or any other text gives OFF.
				return new BitDeviceValue((CST == "1") || (CST.ToUpper(GXW3CultureInfo.CurrentCulture) == "TRUE"));
					
			//符号付きは、変換にconvertを使うとオーバーフローして変換できない場合があるのでキャストをする
			case VariableType.INT_SIGNED16:
			case VariableType.INT_BIT16:
			case VariableType.INT_UNDECIDED16:
			case VariableType.ANY16:
					{
						IDeviceValue devValue = new ZeroDeviceValue();
						short value;
						// The parsed short is reinterpreted as ushort without a range check, so
						// "-1" becomes WordDeviceValue 0xFFFF (65535) and "100" stays 100.
						if (short.TryParse(CST, out value)) {
							devValue = new WordDeviceValue(unchecked((ushort)value));
						}
						else {
							CDeviceAnalyzerProxy proxy = new CDeviceAnalyzerProxy();
							try {
								// Text that is not decimal goes to GetDeviceNo; its result is
								// narrowed to short and then reinterpreted as in the parsed case.
								// Any exception is swallowed, which leaves the zero value.
								devValue = new WordDeviceValue(unchecked((ushort)Convert.ToInt16((short)proxy.GetDeviceNo(CST))));
							}
							catch (System.Exception) {
							}
						}
						return devValue;
					}
				case VariableType.INT_SIGNED32:
				case VariableType.INT_BIT32:
					{
						IDeviceValue devValue = new ZeroDeviceValue();
						int value;
						// This is the 16-bit scheme at 32 bits: "-1" becomes DWordDeviceValue
						// 0xFFFFFFFF.
						if (int.TryParse(CST, out value)) {
							devValue = new DWordDeviceValue(unchecked((uint)value));
						}
						else {
							CDeviceAnalyzerProxy proxy = new CDeviceAnalyzerProxy();
							try {
								devValue = new DWordDeviceValue(unchecked((uint)Convert.ToInt32((int)proxy.GetDeviceNo(CST))));
							}
							catch (System.Exception) {
							}
						}
						return devValue;
					}
				case VariableType.INT_BIT64:
					{
						IDeviceValue devValue = new ZeroDeviceValue();
						long value;
						// This is the 64-bit form: "-2" becomes QWordDeviceValue
						// 0xFFFFFFFFFFFFFFFE.
						if (long.TryParse(CST, out value)) {
							devValue = new QWordDeviceValue(unchecked((ulong)value));
						}
						else {
							CDeviceAnalyzerProxy proxy = new CDeviceAnalyzerProxy();
							try {
								devValue = new QWordDeviceValue(unchecked((ulong)Convert.ToInt64((long)proxy.GetDeviceNo(CST))));
							}
							catch (System.Exception) {
							}
						}
						return devValue;
					}
				case VariableType.INT_UNSIGNED16:
					{
						IDeviceValue devValue = new ZeroDeviceValue();
						ushort value;
						// An unsigned parse rejects negative or oversized text, so "-1" or "70000"
						// falls through to the GetDeviceNo path instead of wrapping.
						if (ushort.TryParse(CST, out value)) {
							devValue = new WordDeviceValue(value);
						}
						else {
							CDeviceAnalyzerProxy proxy = new CDeviceAnalyzerProxy();
							try {
								devValue = new WordDeviceValue(
									Convert.ToUInt16((ushort)proxy.GetDeviceNo(CST)));
							}
							catch (System.Exception) {
							}
						}
						return devValue;
					}
				case VariableType.INT_UNSIGNED32:
					{
						IDeviceValue devValue = new ZeroDeviceValue();
						uint value;
						// The same holds for 32 bits: "4294967295" parses directly, while "-1"
						// goes to GetDeviceNo.
						if (uint.TryParse(CST, out value)) {
							devValue = new DWordDeviceValue(value);
						}
						else {
							CDeviceAnalyzerProxy proxy = new CDeviceAnalyzerProxy();
							try {
								devValue = new DWordDeviceValue(
									Convert.ToUInt32((uint)proxy.GetDeviceNo(CST)));
							}
							catch (System.Exception) {
							}
						}
						return devValue;
					}
				case VariableType.REAL:
					{
						IDeviceValue devValue = new ZeroDeviceValue();
						float value;
						// Parsing uses NumberStyles.Float with NumberFormat.DefaultInfo rather
						// than the current culture, so an exponent form such as "1.5E3" gives
						// 1500.
						if (float.TryParse(CST, System.Globalization.NumberStyles.Float, NumberFormat.DefaultInfo, out value)) {
							devValue = new SingleDeviceValue(value);
						}
						else {
							try {
								// Text that is not a plain number is handed to the translator;
								// only a Const<float> result is used, and any other result or
								// exception leaves zero.
								Variable variable = us2v.Translate(CST, VariableType.REAL);
								if (variable is Const<float>) {
									devValue = new SingleDeviceValue((variable as Const<float>).Value);
								}
							}
							catch {
							}

						}
						return devValue;
					}
				case VariableType.LREAL:
					{
						IDeviceValue devValue = new ZeroDeviceValue();
						double value;
						// LREAL follows the same scheme with double and Const<double>.
						if (double.TryParse(CST, System.Globalization.NumberStyles.Float, NumberFormat.DefaultInfo, out value)) {
							devValue = new DoubleDeviceValue(value);
						}
						else {
							try {
								Variable variable = us2v.Translate(CST, VariableType.LREAL);
								if (variable is Const<double>) {
									devValue = new DoubleDeviceValue((variable as Const<double>).Value);
								}
							}
							catch {
							}
						}
						return devValue;
					}
				case VariableType.TIME:
					// TIME constants are passed on as text to TimeDeviceValue without being parsed
					// here.
					return new TimeDeviceValue(CST);
				// ENUM and every simple type not listed above yield ZeroDeviceValue.
				case VariableType.ENUM:
					return new ZeroDeviceValue();
				default:
					return new ZeroDeviceValue();
				}
			}
			else if (typeinfo is StringTypeInfo) {
				// Only WSTRING and STRING produce a value, as a Unicode or a plain string value;
				// any other string type gives zero.
				if (typeinfo.Type == VariableType.WSTRING) {
					return new UnicodeStringDeviceValue(CST);
				}
				else if (typeinfo.Type == VariableType.STRING) {
					return new StringDeviceValue(CST);
				}
				else {
					return new ZeroDeviceValue();
				}
			}
			// Any other kind of TypeInfo gives ZeroDeviceValue.
			return new ZeroDeviceValue();
		}

		/// <summary>
		/// モニタ値表示
		/// </summary>
		/// <param name="g">描画デバイス</param>
		/// <param name="strMonValue">モニタ値文字列</param>
		/// <param name="brush">ブラシ</param>
		/// <param name="rect">描画範囲</param>
		/// <param name="stringFont">フォント</param>
		/// <returns>モニタ値の高さ</returns>
		internal static int DrawMonValue(Graphics g, string strMonValue, Brush brush, RectangleF rect, Font stringFont)
		{
			try {
				using (StringFormat sf = new StringFormat()) {
					// 垂直方向、水平方向を中央に
					sf.LineAlignment = StringAlignment.Center;
					sf.Alignment = StringAlignment.Center;

					// The width comes from TextRenderer and the height from the font. When the
					// text is wider than the box, Graphics.MeasureString with the box width as the
					// wrap limit supplies the wrapped height instead.
					int wordSize = TextRenderer.MeasureText(strMonValue, stringFont).Width;
					int monValueSize = (int)stringFont.GetHeight();
					if (rect.Width < wordSize) {
						monValueSize = (int)g.MeasureString(strMonValue, stringFont, (int)rect.Width).Height;
					}

					sf.Trimming = StringTrimming.None;

					// The drawn box keeps the caller's left, top and width but takes the measured
					// height. That same height is returned, so the caller learns how much vertical
					// space the text used.
					g.DrawString(strMonValue
						, stringFont
						, brush
						, new RectangleF(rect.Left, rect.Top, rect.Width, monValueSize)
						, sf);
					return monValueSize;
				}
			}
			catch (System.OutOfMemoryException) {
				// Out-of-memory gets its own error code; any other failure becomes
				// PROGRAMMING_ERROR. Only the code is passed on.
				throw new LDSystemException(LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
			}
			catch {
				throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
			}
		}

		/// <summary>
		/// ビット状態スケア描画
		/// </summary>
		/// <param name="g">描画デバイス</param>
		/// <param name="monValue">モニタ値</param>
		/// <param name="color">色</param>
		/// <param name="centerX">中心x</param>
		/// <param name="centerY">中心y</param>
		/// <param name="symbolWidth">シンボル幅</param>
		/// <param name="symbolHeight">シンボル高さ</param>
		internal static void DrawSqueaBit(Graphics g, bool monValue, System.Drawing.Color color, float centerX, float centerY, float symbolWidth, float symbolHeight)
		{
			// ビット状態取得
			if (monValue) {
				// 状態がONの場合

				// 四角也描画
				RectangleF dummy = RectangleF.Empty;
				// The ON square's rectangle is not needed here, so the out value is discarded.
				DrawSqueaBitOn(g, color, centerX, centerY, symbolWidth, symbolHeight, out dummy);
			}
			else {
				// 状態がOFFの場合

				// 四角也描画
				DrawSqueaBitOff(g, color, centerX, centerY, symbolWidth, symbolHeight);
			}
		}

		/// <summary>
		/// ビット状態Onスケア描画
		/// </summary>
		/// <param name="g">描画デバイス</param>
		/// <param name="brushColor">ブラシの色</param>
		/// <param name="centerX">中心x</param>
		/// <param name="centerY">中心y</param>
		/// <param name="symbolWidth">シンボル幅</param>
		/// <param name="symbolHeight">シンボル高さ</param>
		/// <param name="rect">四角- ユニット</param>
		internal static void DrawSqueaBitOn(Graphics g, System.Drawing.Color brushColor, float centerX, float centerY, float symbolWidth, float symbolHeight, out RectangleF rect)
		{
			// The square is centred on (centerX, centerY): a center of (20, 10) with size 8×6
			// gives the rectangle (16, 7, 8, 6), which is filled and also handed back through
			// rect.
			try {
				// 四角 計算 
				rect = new RectangleF(centerX - symbolWidth / 2, centerY - symbolHeight / 2, symbolWidth, symbolHeight);

				// 四角描画
				using (Brush brush = new SolidBrush(brushColor)) {
					g.FillRectangle(brush, rect);
				}
			}
			catch (System.OutOfMemoryException) {
				throw new LDSystemException(LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
			}
			catch {
				throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
			}
		}

		/// <summary>
		/// ビット状態Offスケア描画
		/// </summary>
		/// <param name="g">描画デバイス</param>
		/// <param name="lineColor">線の色</param>
		/// <param name="centerX">中心x</param>
		/// <param name="centerY">中心y</param>
		/// <param name="symbolWidth">シンボル幅</param>
		/// <param name="symbolHeight">シンボル高さ</param>
		internal static void DrawSqueaBitOff(Graphics g, System.Drawing.Color lineColor, float centerX, float centerY, float symbolWidth, float symbolHeight)
		{
			try {
				// 四角 計算 
				RectangleF rect = new RectangleF(centerX - symbolWidth / 2 - 1, centerY - symbolHeight / 2 - 1, symbolWidth, symbolHeight);
				// The outline rectangle is moved one pixel up and left, then shrunk by one pixel
				// on every side. A center of (20, 10) with size 8×6 goes from (15, 6, 8, 6) to
				// (16, 7, 6, 4), so the OFF outline lies inside the area the ON square fills.
				rect.Inflate(-1, -1);

				//四角描画
				using (Pen pen = new Pen(lineColor, 1f)) {
					g.DrawRectangle(pen, rect.X, rect.Y, rect.Width, rect.Height);
				}
			}
			catch (System.OutOfMemoryException) {
				throw new LDSystemException(LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
			}
			catch {
				throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
			}
		}

		/// <summary>
		/// 置換後の型を返します。
		/// </summary>
		/// <param name="element">回路要素</param>
		/// <param name="argIndex">引数番号</param>
		/// <param name="varType">変数型</param>
		/// <returns>置換後の型</returns>
		internal static VariableType ReplaceArgType(CircuitElement element, int argIndex, VariableType varType)
		{
			VariableType ret = varType;
			//====================================================================================
			//変数   ： key
			//クラス ： Tuple<string, int>
			//文字列 ： 関数名
			//整数値 ： 関数の議引数番号
			//====================================================================================
			Tuple<string, int> key = new Tuple<string, int>(element.Operator.Text, argIndex + 1);
			if (m_replaceArgTypeInfo.ContainsKey(key)) {
				ret = m_replaceArgTypeInfo[key];
			}
			return ret;
		}
		#endregion

		/// <summary>
		///    １６進数値を文字列化して返します。
		/// </summary>
		/// <param name="value">数値</param>
		/// <param name="dispMode">表示形式</param>
		/// <returns>引数でセットされた１６進数値</returns>
		internal static string GetDecOrHexValueString<T>(T value, Monitor_Value dispMode)
			where T : System.IConvertible
		{
			string retHexString = null;
			// Decimal output uses the "D" format, which applies to integral values; 42 gives "42".
			if (dispMode == Monitor_Value.Dec) {
				retHexString = string.Format("{0:D}", value);
			}
			else if (Monitor_Value.Hex == dispMode) {
				// Hex output gets an "H" prefix and is zero-padded to the type's width: short -1
				// gives "HFFFF" and int 255 gives "H000000FF". Any other IConvertible type is
				// printed without padding.
				if (value is ushort || value is short) {
					retHexString = "H" + string.Format("{0:X4}", value);
				}
				else if (value is uint || value is int) {
					retHexString = "H" + string.Format("{0:X8}", value);
				}
				else if (value is ulong || value is long) {
					retHexString = "H" + string.Format("{0:X16}", value);
				}
				else {
					retHexString = "H" + string.Format("{0:X}", value);
				}
			}
			// Any dispMode other than Dec or Hex leaves the result null.
			return retHexString;
		}

		/// <summary>
		///    浮動小数点数の文字列を返します。
		/// </summary>
		/// <param name="value">数値</param>
		/// <param name="isConstLabel">定数ラベルフラグ</param>
		/// <returns>セットされた浮動小数点数の文字列</returns>
		internal static string GetFloatValueString(double value, bool isConstLabel)
		{
			string strData = string.Empty;

			// 非数かどうかをチェックする。
			if (Double.IsNaN(value) || Double.IsInfinity(value)) {
				// 非数 
				strData = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.LDE_STR_OTHERS_ERR);
			}
			else {	// 非数ではない場合
				// 整数部 

				// 表示する値に小数点第n位まで存在かもしれないため
				// 桁あふれ判定は小数点以下を含めて判定する
				if ((0.0001 <= value && 100000 > value)
					|| (-0.0001 >= value && -10000 < value)
					|| value.CompareTo(0.0) == 0
					|| isConstLabel) {
					strData = string.Format(Mileria.GXW3.Standard.Managed.Globalization.NumberFormat.DefaultInfo, "{0:F3}", value);
				}
				else {
					strData = string.Format(Mileria.GXW3.Standard.Managed.Globalization.NumberFormat.DefaultInfo, "{0:e3}", value);
				}
			}
			return strData;
		}

		/// <summary>
		/// 入力された文字列値から T9999 数値1d2h3m4s5ms6us7ns
		///    8離散型バイトデータへ変換する
		/// </summary>
		/// <param name="timeValue">元データ</param>
		/// <returns>8byte数値</returns>
		internal static byte[] ConvertTimeValueFromString(string timeValue)
		{
			Int64 value = 0;

			// Only text starting with "T#" or "t#" is parsed; anything else leaves value at 0 and
			// returns eight zero bytes.
			if (timeValue.StartsWith("T#") || timeValue.StartsWith("t#")) {
				string s = timeValue.Substring(2);
				bool neg = s.StartsWith("-");	//マイナス文字判定
				if (neg) {
					s = s.Substring(1);        // マイナスを除く
				}
				// Unit letters are matched case-sensitively, so only lowercase d, h, m, s and ms
				// are recognized.
				bool isDayExists = (s.IndexOf('d') != -1);		// day有無
				bool isHourExists = (s.IndexOf('h') != -1);		// h有無

				int msCount = s.IndexOf("ms");
				bool isMilliSecondExists = (msCount != -1);		// ms有無(conutは"m"の時点での数値が必要になるためここで取得)

				// IndexOf finds the first "m". If that "m" is the one that starts "ms", there is
				// no minute part; for "1ms" both indexes are 1, so minutes are off.
				int mCount = s.IndexOf("m");
				bool isMinuteExists = (mCount != -1 && mCount != msCount);	// m有無

				// An "s" directly after the "m" of "ms" belongs to the milliseconds. In "1ms",
				// sCount is 2, which equals msCount + 1, so seconds are off; in "2s5ms" the "s" at
				// index 1 counts as seconds.
				int sCount = s.IndexOf("s");
				bool isSecondExists = (sCount != -1 && sCount != msCount + 1);	// s有無

				// 分析 文字列のトークン分析

				// day値
				string strDay = PerseTimeString(ref s, 'd', isDayExists);

				// hour値
				string hour = PerseTimeString(ref s, 'h', isHourExists);

				// minute値
				string min = PerseTimeString(ref s, 'm', isMinuteExists);

				// second値
				string second = PerseTimeString(ref s, 's', isSecondExists);

				// millisecond値
				string milliSecond = PerseTimeString(ref s, 'm', isMilliSecondExists);

				// Units are consumed in the fixed order d, h, m, s, ms, and each call takes the
				// number before its letter and keeps the rest. For "1d2h3m4s5ms" the pieces are 1,
				// 2, 3, 4 and 5, and the last 'm' split takes "5" from the leftover "5ms".
				Int64 d = 0;
				Int64 h = 0;
				Int64 m = 0;
				Int64 sec = 0;
				Int64 ms = 0;
				// A piece that fails to parse, such as an empty string, leaves its unit at 0.
				Int64.TryParse(strDay, out d);
				Int64.TryParse(hour, out h);
				Int64.TryParse(min, out m);
				Int64.TryParse(second, out sec);
				Int64.TryParse(milliSecond, out ms);

				// All parts are summed in milliseconds: "T#1d2h3m4s5ms" gives 86400000 + 7200000 +
				// 180000 + 4000 + 5 = 93784005.
				value = d * 86400000L + h * 3600000L + m * 60000L + sec * 1000L + ms;
				// The sign is applied last to the whole sum, so "T#-1s" gives -1000.
				if (neg) {
					value *= -1L;
				}
			}

			// The 64-bit result is returned in BitConverter's byte order, which follows the
			// machine's endianness.
			return BitConverter.GetBytes(value);
		}

		/// <summary>
		/// 文字列を指定された文字で分解し、先頭の文字列を返します
		/// </summary>
		/// <param name="strToken">数字化する各文字列</param>
		/// <param name="tokend">数字と数字に挟まる文字</param>
		/// <param name="flag">tokendが文字列中にあるか</param>
		/// <returns>変換後の数字、tokendが無い場合は'0'</returns>
		private static string PerseTimeString(ref string strToken, char tokend, bool flag)
		{
			// When flag is false the unit counts as absent: "0" is returned and strToken is left
			// as it is.
			string retStr = "0";
			if (flag) {
				// Split removes every occurrence of the letter, so the pieces after the first are
				// joined back with it, which keeps later units intact. Splitting "4s5ms" at 's'
				// gives ["4", "5m", ""]; the method returns "4" and leaves "5ms".
				string[] strData = strToken.Split(tokend);
				if (0 != strData.Length) {
					retStr = strData[0];
				}

				// If the letter does not occur, Split yields one piece, which is returned while
				// strToken stays unchanged.
				if (1 < strData.Length) {
					strToken = strData[1];
					for (int i = 2; i < strData.Length; i++) {
						strToken += tokend.ToString() + strData[i];
					}
				}
			}
			return retStr;
		}

		/// <summary>
		/// 型分類の型からデバイスの型辞書に一致するデバイスの型を返します
		/// </summary>
		/// <param name="type">VariableType型</param>
		/// <param name="bTCSCFlag">ビットとして扱うかどうか</param>
		/// <returns>DeviceDataType型。該当しない場合はDeviceDataType.UNKNOWN</returns>
		internal static DeviceDataType VariableTypeToDeviceKind(VariableType type, bool bTCSCFlag)
		{
			// Types are grouped by storage width: the bit-like types, TIMER included, map to BIT;
			// the 16-bit types, COUNTER and the listed string types map to WORD; the 32-bit types,
			// including REAL and TIME, map to DWORD; and the 64-bit types, including LREAL, map to
			// QWORD.
			switch (type) {
				case VariableType.BIT:
				case VariableType.BOOL:
				case VariableType.TIMER:
					return DeviceDataType.BIT;

				case VariableType.WORD:
					return DeviceDataType.WORD;
				case VariableType.INT_BCD16_X2:
				case VariableType.INT_SIGNED16_X2:
				case VariableType.INT_UNSIGNED16_X2:
				case VariableType.INT_SIGNED16:
				case VariableType.COUNTER:
				case VariableType.INT_UNSIGNED16:
				case VariableType.INT_UNDECIDED16:
					return DeviceDataType.WORD;
				case VariableType.STRING:
				case VariableType.WSTRING:
				case VariableType.ANS_STRING:
				case VariableType.ANW_STRING:
				case VariableType.ANY_STRING:
					return DeviceDataType.WORD;
				case VariableType.DWORD:
				case VariableType.INT_BCD32_X2:
				case VariableType.INT_SIGNED32_X2:
				case VariableType.INT_UNSIGNED32_X2:
				case VariableType.INT_SIGNED32:
				case VariableType.INT_UNSIGNED32:
				case VariableType.REAL:
				case VariableType.TIME:
					return DeviceDataType.DWORD;
				case VariableType.QWORD:
				case VariableType.LREAL:
				case VariableType.INT_BCD64_X2:
				case VariableType.INT_SIGNED64_X2:
				case VariableType.INT_UNSIGNED64_X2:
				case VariableType.INT_SIGNED64:
					return DeviceDataType.QWORD;
				// NSTRING, NWSTRING, ANY16 and every type not listed map to UNKNOWN.
				case VariableType.NSTRING:
				case VariableType.NWSTRING:
					return DeviceDataType.UNKNOWN;
				case VariableType.ANY16:
					return DeviceDataType.UNKNOWN;
				// For the FX5 structured types, bTCSCFlag forces BIT; otherwise each maps to its
				// own width.
				case VariableType.FX5_COUNTER_ST_16:
					return bTCSCFlag ? DeviceDataType.BIT : DeviceDataType.WORD;
				case VariableType.FX5_INT_BIT16_ST_16:
					return bTCSCFlag ? DeviceDataType.BIT : DeviceDataType.WORD;
				case VariableType.FX5_POINTER_ST_16:
					return bTCSCFlag ? DeviceDataType.BIT : DeviceDataType.WORD;
				case VariableType.FX5_INT_BIT32_ST_32:
					return bTCSCFlag ? DeviceDataType.BIT : DeviceDataType.DWORD;
				case VariableType.FX5_REAL_ST_32:
					return bTCSCFlag ? DeviceDataType.BIT : DeviceDataType.DWORD;
				case VariableType.FX5_INT_BIT64_ST_64:
					// The 64-bit structured type maps to QWORD when it is not treated
					// as a bit.
					return bTCSCFlag ? DeviceDataType.BIT : DeviceDataType.QWORD;
				case VariableType.ENUM_16:
					return DeviceDataType.WORD;
				default:
					return DeviceDataType.UNKNOWN;
			}
		}

		/// <summary>
		///    文字列の型であるか確認する。
		/// </summary>
		/// <param name="type">変数型</param>
		/// <returns>確認結果</returns>
		internal static bool IsStringType(VariableType type)
		{
			bool ret = false;
			// Only the eight listed types return true; NSTRING, NWSTRING and ANY_STRING, for
			// example, give false.
			switch (type) {
				case VariableType.STRING:
				case VariableType.WSTRING:
				case VariableType.ANS_STRING:
				case VariableType.ANW_STRING:
				case VariableType.FX5_STRING_ST:
				case VariableType.FX5_WSTRING_ST:
				case VariableType.STRING_REF:
				case VariableType.WSTRING_REF:
					ret = true;
					break;
				default:
					ret = false;
					break;
			}
			return ret;
		}

		/// <summary>
		///    型変換(文字列の場合)
		/// </summary>
		/// <param name="type">変数型</param>
		/// <returns>変換結果</returns>
		internal static VariableType ConvertDataTypeAnyToPrimitiveForString(VariableType type)
		{
			VariableType retVariableType = VariableType.INVALID;
			// ANS_STRING, FX5_ANS_STRING_ST and FX5_STRING_ST become STRING, and ANW_STRING and
			// FX5_WSTRING_ST become WSTRING. Every other type is returned as given, so INVALID
			// comes back only when INVALID is passed in.
			switch (type) {
				case VariableType.ANS_STRING:
				case VariableType.FX5_ANS_STRING_ST:
				case VariableType.FX5_STRING_ST:
					retVariableType = VariableType.STRING;
					break;
				case VariableType.ANW_STRING:
				case VariableType.FX5_WSTRING_ST:
					retVariableType = VariableType.WSTRING;
					break;
				default:
					retVariableType = type;
					break;
			}
			return retVariableType;
		}
	}
}
