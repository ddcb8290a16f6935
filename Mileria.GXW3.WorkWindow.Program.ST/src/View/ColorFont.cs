/*
 * Resolves editor colors and builds the editor font from color/font data, letting extra data sets
 * be layered over the ST data by priority. A color lookup walks the layers in ascending priority
 * and falls back to the ST data through a fixed map from target type to item key. When a
 * color/font element signals a change, the layer data and, if the signal names the ST data ID, the
 * ST data are refetched and Changed is raised for every target type. Built fonts are kept in a
 * short list that owns and later disposes them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base.User;
using System.Linq;
using Color = System.Drawing.Color;
using ColorTranslator = System.Drawing.ColorTranslator;
using Font = System.Drawing.Font;
using GraphicsUnit = System.Drawing.GraphicsUnit;
using Math = System.Math;

namespace Mileria.GXW3.WorkWindow.Program.ST.View
{
    internal partial class ColorFont : IDisposable
    {
        #region デフォルトフォント
        /// <summary>
        /// Supplies face, style and charset for GetFont when the system font is selected; the size
        /// still comes from FontSize, so lfHeight here is not used for the point size.
        /// </summary>
        private static readonly LOGFONT defaultLogFont = new LOGFONT { 
            lfHeight = 11, 
            lfWidth = 0, 
            lfEscapement = 0, 
            lfOrientation = 0, 
            lfWeight = 400, 
            lfItalic = 0, 
            lfUnderline = 0, 
            lfStrikeOut = 0, 
            lfCharSet = 0, 
            lfOutPrecision = 3, 
            lfClipPrecision = 2, 
            lfQuality = 1, 
            lfPitchAndFamily = 49, 
            lfFaceName = "MS Shell Dlg" };
        #endregion

        protected IColorFontInfo m_colorFontElement = null;             // GxLSPに実体のあるEditViewCommonが保持しているのと同じオブジェクト
        protected ColorFontData m_stColorFontData = null;               // STWWに実体があるカラー/フォントデータ　初期値はIColorFontInfo.GetColorFontData(COLOR_FONT_DATA_ID_ST)と同じ
        /// <summary>
        /// Used by Dispose to disconnect the change signal from m_colorFontElement.
        /// </summary>
        protected ulong m_colorFontChangedSlotId = 0;                   

        protected static readonly uint StColorFontDataID = 4;           // ST用のカラー/フォントデータのID
        /// <summary>
        /// Maps a target type to the szKey of the matching ColorItem in the ST data; types missing
        /// here leave the key null in the fallback lookup.
        /// </summary>
        protected static readonly Lazy<Dictionary<int, String>> StColorRegistryKey = new Lazy<Dictionary<int, String>>(() => {
            return new Dictionary<int, string>
            {
                { (int)ColorTargetType.NormalText,   "NormalText" },
                { (int)ColorTargetType.NormalBack,   "NormalBack" },
                { (int)ColorTargetType.MonitorValue,  "MonitorText" },
                { (int)ColorTargetType.ErrorUnderline,    "ErrorBack" },
                { (int)ColorTargetType.CrossReference,     "JumpDestination" },
                { (int)ColorTargetType.Keyword,      "Keyword" },
                { (int)ColorTargetType.Operator,     "Operator" },
                { (int)ColorTargetType.Comment,      "Comment" },
                { (int)ColorTargetType.ConstantValue,     "Constant" },
                { (int)ColorTargetType.ConstantString,     "StringConstant" },
                { (int)ColorTargetType.Device,   "DeviceText" },
                { (int)ColorTargetType.GlobalLabel,    "GlobalVariable" },
                { (int)ColorTargetType.LocalLabel,     "LocalVariable" },
                { (int)ColorTargetType.LineNumberText,   "LineNumberText" },
                { (int)ColorTargetType.CollapseText, "CollapseText" },
                { (int)ColorTargetType.Outline,      "Outline" },
                { (int)ColorTargetType.CurrentLineHighlight,  "CurrentLineHighlight" },
                { (int)ColorTargetType.StandardSafety,  "StandardSafetyVariable" },
                { (int)ColorTargetType.BracketHighlightText, "BracketHighlightText" },
                { (int)ColorTargetType.BracketHighlightBack, "BracketHighlightBack" },
                { (int)ColorTargetType.LineModificationMarkingUnsaved, "LineModificationMarkingUnsaved" },
                { (int)ColorTargetType.IncrementalSearchHighlight,    "IncrementalSearchHighlight" },
            };
        });

        /// <summary>
        /// Starts with an empty handler so raising the event needs no null check.
        /// </summary>
        public event ColorFontChangeEventHandler Changed = (s, e) => { };

        public ColorFont(bool bIsPrint)
        {
            m_bIsPrint = bIsPrint;
            Initialize();
        }

        #region IDisposable メンバ
        ~ColorFont()
        {
            // The finalizer path only marks the object disposed and does not touch other managed
            // objects.
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion

        /// <summary>
        /// Key is the priority, so enumeration runs from the lowest number up and the lowest number
        /// wins a lookup; the value pairs a color/font data ID with a map from target type to item
        /// key.
        /// </summary>
        protected SortedDictionary<int, KeyValuePair<uint, Dictionary<int, string>>> m_colorLayer =
            new SortedDictionary<int, KeyValuePair<uint, Dictionary<int, string>>>();
        /// <summary>
        /// Holds the fetched data for each layer's data ID, refreshed on every change signal.
        /// </summary>
        protected Dictionary<uint, ColorFontData> m_layerColorFontData = new Dictionary<uint, ColorFontData>();

        /// <summary>
        /// Returns true when no event args are built (no event is raised); otherwise returns
        /// whatever Result the Changed handlers left in the args.
        /// </summary>
        protected bool ElementChanged(IElement sender, SignalArgs e)
        {
            bool bResult = true;
            ColorFontChangeEventArgs args = CreateEventArgs(sender, e);
            if (args != null)
            {
                Changed(this, args);
                bResult = args.Result;
            }

            return bResult;
        }

        protected virtual ColorFontChangeEventArgs CreateEventArgsByColorFontInfo(IColorFontInfo colorFontInfo, SignalArgs e)
        {
            ColorFontChangeEventArgs args = null;

            bool hasChangedLayerInfo = false;
            // Copies the keys first because assigning through the indexer while enumerating Keys
            // would invalidate the enumerator.
            List<uint> colorFontElementIds = m_layerColorFontData.Keys.ToList();
            foreach (uint colorFontElementId in colorFontElementIds)
            {
                ColorFontData data;
                colorFontInfo.GetColorFontData(colorFontElementId, out data);
                m_layerColorFontData[colorFontElementId] = data;
                // Set for every existing layer, whatever the signal holds, so any layer at all
                // makes each signal raise Changed.
                hasChangedLayerInfo = true;
            }

            // The signal args are keyed by data ID as text, so the ST data is refetched only when
            // key "4" is present.
            if (e.ContainsKey(StColorFontDataID.ToString()))
            {
                ColorFontData data;
                colorFontInfo.GetColorFontData(StColorFontDataID, out data);
                m_stColorFontData = data;
                hasChangedLayerInfo = true;
            }

            if (hasChangedLayerInfo)
            {
                // Example: with no layers and no key "4", args stay null and ElementChanged
                // returns true without raising Changed.
                args = new ColorFontChangeEventArgs(true, (int[])System.Enum.GetValues(typeof(ColorTargetType)));
            }

            return args;
        }

        protected virtual ColorFontChangeEventArgs CreateEventArgs(IElement sender, SignalArgs e)
        {
            ColorFontChangeEventArgs args = null;

            // Senders that are not IColorFontInfo produce no args.
            IColorFontInfo colorFontInfo = sender as IColorFontInfo;
            if (colorFontInfo != null)
            {
                return CreateEventArgsByColorFontInfo(colorFontInfo, e);
            }

            return args;
        }

        protected int GetColorValue(ColorFontData data, string targetKey)
        {
            // Takes the first item whose szKey matches; if none matches, FirstOrDefault yields the
            // default color value, cast to int.
            return (int)data.colorItemList.Cast<ColorItem>().Where(colorItem => colorItem.szKey == targetKey).Select(colorItem => colorItem.color).FirstOrDefault();
        }

        protected virtual int GetColorValue(int targetType)
        {
            string targetKey;
            foreach (var pair in m_colorLayer.Values)
            {
               // Example: layers at priorities 1 and 5 both mapping Keyword means priority 1's
               // data supplies the Keyword color.
               if(pair.Value.TryGetValue(targetType, out targetKey))
               {
                   return GetColorValue(m_layerColorFontData[pair.Key], targetKey);
               }
            }

            StColorRegistryKey.Value.TryGetValue(targetType, out targetKey);
            return GetColorValue(m_stColorFontData, targetKey);
        }

        /// <summary>
        /// 色取得(PrintEditViewで色をビットマップアノテーションに保存するために使用される
        /// </summary>
        /// <param name="targetType">target種別</param>
        /// <returns>レジストリから取得した色</returns>
        public Color GetColor(int targetType)
        {
            // The int is read as a Win32 COLORREF (0x00BBGGRR), so 0x0000FF becomes red.
            return ColorTranslator.FromWin32(this.GetColorValue(targetType));
        }

        public void SetColorLayer(int priority, uint colorFontDataId, Dictionary<int, string> targetMap)
        {
            // Add throws on a priority already in use, and the later Add throws on a data ID
            // already layered.
            m_colorLayer.Add(priority, new KeyValuePair<uint, Dictionary<int, string>>(colorFontDataId, targetMap));
            ColorFontData data = null;
            // Reads through m_colorFontElement, which Dispose sets to null, so layers can only be
            // added before disposal.
            m_colorFontElement.GetColorFontData(colorFontDataId, out data);
            m_layerColorFontData.Add(colorFontDataId, data);
            // Unlike change signals, this event passes false as the first argument.
            Changed(this, new ColorFontChangeEventArgs(false, (int[])System.Enum.GetValues(typeof(ColorTargetType))));
        }

        /// <summary>
        /// 現在のフォントデータからFontを生成し返却します。
        /// 毎回生成すると遅いので以前の数個を保持して使いまわします。
        /// </summary>
        public virtual Font GetFont()
        {
            // The temporary base font is disposed on leaving the block; only its family, style,
            // charset and vertical flag carry into the new Font.
            using(Font baseFont = (m_stColorFontData.useSystemFont ? defaultLogFont : m_stColorFontData.font).ToFont())
            {
                float size = FontSize;
                Font font = new Font(baseFont.FontFamily, size, baseFont.Style, GraphicsUnit.Point, baseFont.GdiCharSet, baseFont.GdiVerticalFont);
                // Font.Equals compares family, size, style, unit and charset, so a repeat request
                // hands back the cached instance and disposes the new one.
                if(0 < m_fontList.Count && m_fontList[m_fontList.Count - 1].Equals(font))  // 同じ定義が以前生成されていたら以前のものを返す
                {
                    font.Dispose();
                    font = m_fontList[m_fontList.Count - 1];
                }
                else 
                {
                    m_fontList.Add(font);
                }

                // Example: building sizes 10, 12 and 14 in turn leaves 12 and 14 cached and
                // disposes the 10 font. Fonts returned are owned by this list, so callers must not
                // dispose them, and a returned font is disposed once two newer distinct fonts
                // follow it.
                if (2 < m_fontList.Count)                                           // ３個以上Fontが保持されていたら捨てる
                {
                    m_fontList[0].Dispose();
                    m_fontList.RemoveAt(0);
                }

                return font;
            }
        }

        /// <summary>
        /// lfHeight may be negative, so its magnitude is used as points; -12 gives 12. It is read
        /// from the stored font even when the system font is selected.
        /// </summary>
        public virtual int FontSize { get { return Math.Abs(m_stColorFontData.font.lfHeight); } }

        protected virtual void Dispose(bool bDisposing)
        {
            if (!m_bDisposed)
            {
                // Only the explicit Dispose path disconnects the signal and disposes cached fonts;
                // m_bDisposed makes later calls do nothing.
                if (bDisposing)
                {
                    if (m_colorFontElement != null)
                    {
                        m_colorFontElement.Disconnect(m_colorFontChangedSlotId);
                    }
                    m_colorFontElement = null;
                    m_stColorFontData = null;

                    foreach (var fonts in m_fontList)
                    {
                        fonts.Dispose();
                    }
                    m_fontList.Clear();
                }
                m_bDisposed = true;
            }
        }

        private bool m_bDisposed = false;
        private bool m_bIsPrint = false;

        protected SignalHandler m_signalHandler = new SignalHandler();

        /// <summary>
        /// 直近に生成したFontデータ
        /// </summary>
        private List<Font> m_fontList = new List<Font>();
    }
}
