/*
 * Resolves display colours by numeric type id and builds the text font for a view. Colour lookups
 * first walk the layers added by SetColorLayer in ascending priority. Each layer maps type ids to
 * key names in its own ColorFontData. Ids that no layer maps fall back to the static
 * StColorRegistryKey table and the default item list built in Initialize. Colours are stored as
 * Win32 COLORREF integers, which GetColor converts. GetFont keeps the fonts it hands out alive,
 * and Dispose releases them.
 */
using Mileria.Taldero.Entity;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Mileria.Taldero.VerifyData
{
    /// <summary>
    /// ColorFontクラス
    /// </summary>
    public class ColorFont : IDisposable
    {
        /// <summary>
        /// デフォルトのLOGFONT
        /// </summary>
        private static readonly Logfont defaultLogFont = new Logfont
        {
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
            lfPitchAndFamily = 0x31,
            lfFaceName = "MS Shell Dlg"
        };

        /// <summary>
        /// 階層化された文字色取得用辞書データ
        /// </summary>
        protected SortedDictionary<int, KeyValuePair<uint, Dictionary<int, string>>> m_colorLayer;

        /// <summary>
        /// 階層化された文字色取得用データ
        /// </summary>
        protected Dictionary<uint, ColorFontData> m_layerColorFontData;

        /// <summary>
        /// 文字色設定取得用辞書データ
        /// </summary>
        protected static readonly Lazy<Dictionary<int, string>> StColorRegistryKey = new Lazy<Dictionary<int, string>>(() =>
        {
            // Maps type ids 0x00 to 0x13 to key names that must match the Key strings of the
            // default list in Initialize. The table is built lazily once and shared by every
            // instance.
            return new Dictionary<int, string>()
            {
                { 0x00, "NormalText" },         // 通常文字 <= 0x00, NBASE_COLOR_TYPE.NormalText
                { 0x01, "NormalBack" },         // 通常背景 <= 0x01, NBASE_COLOR_TYPE.NormalBack
                { 0x02, "MonitorText" },        // 検索文字 <= 0x02, NBASE_COLOR_TYPE.MonitorText
                { 0x03, "ErrorBack" },          // エラー背景 <= 0x03, NBASE_COLOR_TYPE.ErrorBack
                { 0x04, "JumpDestination" },    // 対象行背景
                { 0x05, "Keyword" },            // キーワード <= 0x05, NBASE_COLOR_TYPE.Keyword
                { 0x06, "Operator" },           // 演算子 <= 0x06, NBASE_COLOR_TYPE.Operator
                { 0x07, "Comment" },            // コメント <= 0x07, NBASE_COLOR_TYPE.Comment
                { 0x08, "Constant" },           // 定数 <= 0x08, NBASE_COLOR_TYPE.Constant
                { 0x09, "StringConstant" },     // 文字定数 <= 0x09, NBASE_COLOR_TYPE.StringConstant
                { 0x0A, "DeviceText" },         // デバイス文字 <= 0x0A, NBASE_COLOR_TYPE.DeviceText
                { 0x0B, "GlobalVariable" },     // グローバル変数 <= 0x0B, NBASE_COLOR_TYPE.GlobalVariable
                { 0x0C, "LocalVariable" },      // ローカル変数 <= 0x0C, NBASE_COLOR_TYPE.LocalVariable
                { 0x0D, "LineNumberText" },     // 行番号文字 <= 0x0D, NBASE_COLOR_TYPE.LineNumberText
                { 0x0E, "CollapseText" },       // 隠れ行文字 <= 0x0E, NBASE_COLOR_TYPE.CollapseText
                { 0x0F, "Outline" },            // 中隠れ行の罫線 <= 0x0F, NBASE_COLOR_TYPE.Outline
                { 0x10, "CurrentLineHighlight" }, // 現在処理途中行表示色 <= 0x10, NBASE_COLOR_TYPE.CurrentLineHighlight
                { 0x11, "StandardSafetyVariable" }, // 標準安全変数 <= 0x11, NBASE_COLOR_TYPE.StandardSafetyVariable
                { 0x12, "BracketHighlightText" }, // ブラケットハイライト文字 <= 0x12, NBASE_COLOR_TYPE.BracketHighlightText
                { 0x13, "BracketHighlightBack" }, // ブラケットハイライト背景 <= 0x13, NBASE_COLOR_TYPE.BracketHighlightBack
            };
        });

        /// <summary>
        /// m_stColorFontData
        /// </summary>
        protected ColorFontData m_stColorFontData;

        /// <summary>
        /// m_fontList
        /// </summary>
        private List<Font> m_fontList;

        /// <summary>
        /// m_bDisposed
        /// </summary>
        private Boolean m_bDisposed;

        /// <summary>
        /// フォントサイズを返す
        /// </summary>
        public virtual int FontSize
        {
            // Math.Abs turns an lfHeight of 11 (or -11) into 11, which GetFont uses as a point
            // size. Overriding this changes the size while family and style still come from the
            // default LOGFONT.
            get { return Math.Abs(defaultLogFont.lfHeight); }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ColorFont()
        {
            // 各メンバの初期化を行います
            this.Initialize();
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~ColorFont()
        {
            // ファイナライザからDisposeを呼び出します
            this.Dispose(false);
        }

        /// <summary>
        /// 各メンバの初期化
        /// </summary>
        protected virtual void Initialize()
        {
            // Initialize is virtual and called from the constructor, so an override runs before
            // the derived constructor body.
            this.m_bDisposed = false;
            // A SortedDictionary keyed by priority so GetColorValue visits layers from the lowest
            // priority number upward.
            m_colorLayer = new SortedDictionary<int, KeyValuePair<uint, Dictionary<int, string>>>();
            // Keyed by the colorFontDataId that each layer entry in m_colorLayer points to;
            // SetColorLayer fills both together.
            m_layerColorFontData = new Dictionary<uint, ColorFontData>();
            m_fontList = new List<Font>();

            // 戻り値を初期化する
            m_stColorFontData = new ColorFontData();

            // Default colours in COLORREF order, with red in the low byte. Each Key must match a
            // name in StColorRegistryKey; the order of items does not matter because lookup is by
            // key.
            List<ColorItem> list = new List<ColorItem>() { 
                new ColorItem(){ Color = 0x000000, Key = "NormalText" },   // NormalText
                new ColorItem(){ Color = 0xFFFFFF, Key = "NormalBack" },   // NormalBack
                new ColorItem(){ Color = 0xFF0000, Key = "MonitorText" },   // MonitorText
                new ColorItem(){ Color = 0x0000FF, Key = "ErrorBack" },   // ErrorBack
                new ColorItem(){ Color = 0x0080FF, Key = "JumpDestination" },   // JumpDestination
                new ColorItem(){ Color = 0xFF0000, Key = "Keyword" },   // Keyword
                new ColorItem(){ Color = 0x000000, Key = "Operator" },   // Operator
                new ColorItem(){ Color = 0x008000, Key = "Comment" },   // Comment
                new ColorItem(){ Color = 0x000000, Key = "Constant" },   // Constant
                new ColorItem(){ Color = 0x000000, Key = "StringConstant" },   // StringConstant
                new ColorItem(){ Color = 0x000000, Key = "DeviceText" },   // DeviceText
                new ColorItem(){ Color = 0xFF00FF, Key = "GlobalVariable" },   // GlobalVariable
                new ColorItem(){ Color = 0xFF00FF, Key = "LocalVariable" },   // LocalVariable
                new ColorItem(){ Color = 0xFF00FF, Key = "StandardSafetyVariable" },   // StandardSafetyVariable
                new ColorItem(){ Color = 0x008000, Key = "LineNumberText" },   // LineNumberText
                new ColorItem(){ Color = 0x808080, Key = "CollapseText" },   // CollapseText
                new ColorItem(){ Color = 0x808080, Key = "Outline" },   // Outline
                new ColorItem(){ Color = 0xCCFFCC, Key = "CurrentLineHighlight" },   // CurrentLineHighlight
                new ColorItem(){ Color = 0x000000, Key = "BracketHighlightText" },   // BracketHighlightText
                new ColorItem(){ Color = 0xC0C0C0, Key = "BracketHighlightBack" },   // BracketHighlightBack
            };
            // This list is what the fallback branch of GetColorValue searches.
            m_stColorFontData.colorItemList = list;
        }

        /// <summary>
        /// 明示的に開放をする場合
        /// </summary>
        public void Dispose()
        {
            // 開放処理を行います
            this.Dispose(true);

            // GCによる開放処理対象外をGCに通知します
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// 開放処理を行います
        /// </summary>
        /// <param name="bDisposing">开放</param>
        protected virtual void Dispose(Boolean bDisposing)
        {
            // The flag makes a second Dispose, or a finaliser run after Dispose, do nothing.
            if (!this.m_bDisposed)
            {
                // Fonts are released only on the explicit Dispose path; the finaliser path skips
                // them because they are managed objects with their own finalisers.
                if (bDisposing)
                {
                    // After this, a colour lookup that reaches the default data has nothing to
                    // read.
                    m_stColorFontData = null;
                    foreach (Font font in m_fontList)
                    {
                        // Disposes every font still held, including ones returned to callers by
                        // GetFont.
                        font.Dispose();
                    }
                    m_fontList.Clear();
                }

                // 開放済みかどうかを判断する値をtrueにします
                this.m_bDisposed = true;
            }
        }

        /// <summary>
        /// データ、キー名から色情報を取得
        /// </summary>
        /// <param name="data"></param>
        /// <param name="targetKey"></param>
        /// <returns></returns>
        protected static int GetColorValue(ColorFontData data, String targetKey)
        {
            // Takes the first item whose Key equals targetKey; if none matches, FirstOrDefault
            // yields the default Color and the result is 0, which is black.
            return (int)data.colorItemList.Cast<ColorItem>().Where(colorItem => (colorItem.Key == targetKey)).Select(colorItem => colorItem.Color).FirstOrDefault();
        }

        /// <summary>
        /// 色情報取得
        /// </summary>
        /// <param name="targetType"></param>
        /// <returns></returns>
        protected virtual int GetColorValue(int targetType)
        {
            // The same variable carries the key found in a layer or, failing that, the one from
            // the static table.
            string key;
            // The first layer whose map contains the type wins, even if its data has no item with
            // that key, in which case the result is 0.
            foreach (var layer in m_colorLayer.Values)
            {
                if (!layer.Value.TryGetValue(targetType, out key)) continue;
                // The indexer cannot miss here because SetColorLayer adds the data under the same
                // id as the layer entry. For example, a layer mapping 0x01 to "DiffBack" returns
                // the configured DiffColor instead of the white NormalBack.
                return GetColorValue(m_layerColorFontData[layer.Key], key);
            }
            // For an unmapped type the key stays null, nothing matches and the colour is 0.
            StColorRegistryKey.Value.TryGetValue(targetType, out key);
            // Reached only when no layer maps targetType.
            return GetColorValue(m_stColorFontData, key);
        }

        /// <summary>
        /// 色情報取得パブリック用
        /// </summary>
        /// <param name="targetType"></param>
        /// <returns></returns>
        public Color GetColor(int targetType)
        {
            // FromWin32 reads the low byte as red, so MonitorText 0xFF0000 becomes blue and
            // ErrorBack 0x0000FF becomes red.
            return ColorTranslator.FromWin32(GetColorValue(targetType));
        }

        /// <summary>
        /// FilterColorLayerSet
        /// </summary>
        /// <param name="priority"></param>
        /// <param name="colorFontDataId"></param>
        /// <param name="targetMap"></param>
        protected void SetColorLayer(int priority, uint colorFontDataId, Dictionary<int, string> targetMap)
        {
            // Priorities must be unique: Add throws ArgumentException on a repeated priority, and
            // the same holds for a repeated colorFontDataId below.
            this.m_colorLayer.Add(priority, new KeyValuePair<uint, Dictionary<int, string>>(colorFontDataId, targetMap));
            ColorFontData data = new ColorFontData();
            // The configured diff colours are read from IniFileEntity.Instance and converted with
            // ToWin32 now. Changing those settings later does not affect this layer's stored
            // values.
            List<ColorItem> list = new List<ColorItem>() { 
                new ColorItem(){ Color = 0x000000, Key = "NormalText" },   // NormalText
                new ColorItem(){ Color = 0xFFFFFF, Key = "NormalBack" },   // NormalBack
                new ColorItem(){ Color = 0x000000, Key = "DiffText" },   // DiffText
                new ColorItem(){ Color = (uint)ColorTranslator.ToWin32(IniFileEntity.Instance.DiffColor), Key = "DiffBack" },   // DiffBack
                new ColorItem(){ Color = 0x000000, Key = "DiffSrc" },   // DiffSrc
                new ColorItem(){ Color = (uint)ColorTranslator.ToWin32(IniFileEntity.Instance.DelColor), Key = "SrcBack" },   // SrcBack
                new ColorItem(){ Color = 0x000000, Key = "DiffDes" },   // DiffDes
                new ColorItem(){ Color = (uint)ColorTranslator.ToWin32(IniFileEntity.Instance.AddColor), Key = "DestBack" },   // DestBack
                new ColorItem(){ Color = (uint)ColorTranslator.ToWin32(IniFileEntity.Instance.BlankColor), Key = "InvalidBack" },   // InvalidBack
            };
            // The keys in this list are what the key names in targetMap should point to. Any name
            // that is missing resolves to 0.
            data.colorItemList = list;
            this.m_layerColorFontData.Add(colorFontDataId, data);
        }

        /// <summary>
        /// フォント取得
        /// </summary>
        public virtual Font GetFont()
        {
            // Font.FromLogFont関数で初期に設定されるフォントサイズのフォントオブジェクト取得
            // フォントのGDI文字セットとピッチファミリを取得するために、Font.FromLogFont関数の戻り値を使用する
            using (var defaultFont = defaultLogFont.ToFont())
            {
                // Read through the virtual property so a derived size applies. Charset and
                // vertical flag come from defaultFont, which the using block disposes.
                float fontSize = this.FontSize;
                // GraphicsUnit.Point makes a FontSize of 11 an 11-point font.
                Font font = new Font(defaultFont.FontFamily, fontSize, defaultFont.Style, GraphicsUnit.Point, defaultFont.GdiCharSet, defaultFont.GdiVerticalFont);
                // The instance keeps ownership of the new font so it can dispose it later.
                m_fontList.Add(font);

                // At most two fonts are kept. On the third call the count reaches 3 and the oldest
                // is disposed, so a font returned two calls earlier must no longer be used.
                if (2 < m_fontList.Count)
                {
                    m_fontList[0].Dispose();
                    m_fontList.RemoveAt(0);
                }
                // The caller gets a font that this instance disposes either on a later GetFont
                // call or in Dispose.
                return font;
            }
        }
    }
}
