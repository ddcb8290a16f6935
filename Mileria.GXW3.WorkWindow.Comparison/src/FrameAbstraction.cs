/*
 * Acts as the data side of the comparison work window. At construction it reads the user-level
 * color/font and culture entities, then serves colors, a font, localized captions and lazily built
 * 16x15 toolbar icons, and lets the view subscribe to updates of those entities. It resolves a
 * window pass id to its comparison result entity, which also records the frame title id that Title
 * reads. A connection to Comparison.db beside the assembly, opened on first use and then reused,
 * maps target types to a result type and comparer/creator keys and lists the target types. The
 * provider, handler, string table, connection and cached images are owned here and released
 * through Dispose.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Types = Mileria.GXW3.Entity.Managed.Base.User.Types;
using Mileria.GXW3.Entity.Managed.Base.User;
using Mileria.GXW3.Controller.Comparison.Managed.Comparers;
using Mileria.GXW3.Controller.Comparison.Managed.Creators;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.WorkWindow.Comparison
{
    public class FrameAbstraction : Standard.Managed.PAC.Abstraction, IDisposable
    {
        private bool _disposed = false;

        /// <summary>
        /// Every entity lookup, deletion and database connection in this class goes through this
        /// provider, so it is disposed last in Dispose.
        /// </summary>
        private EntityProvider _eProvider = new EntityProvider();
        /// <summary>
        /// Builds the slots that ColorFontChanged and CultureChanged connect to the entities.
        /// </summary>
        private SignalHandler _handler = new SignalHandler();

        /// <summary>
        /// Stays null until the first FindResultRelation call opens it; FindTargetTypes relies on
        /// that call to have it set.
        /// </summary>
        private DataConnection _connection = null;
        private Resource.StringTable.Managed.StringTable _stringTable = null;
        /// <summary>
        /// Holds the resolved font and named colors; UpdateColorFont refreshes it from an entity.
        /// </summary>
        private ColorFontCache _colorFont = null;

        private IColorFontInfo _colorFontInfo = null;
        private ICultureInfo _cultureInfo = null;

        /// <summary>
        /// Stays 0 until Initialize copies the pass's frame title into it, so Title reads whatever
        /// string id 0 maps to before then.
        /// </summary>
        private int _titleId = 0;

        #region 画像
        /// <summary>
        /// Each image field is built on first request by its Get method and then returned as the
        /// same instance until Dispose(true) releases it.
        /// </summary>
        private Image _nextDiffImages = null;
        private Image _prevDiffImages = null;
        private Image _returnSummaryImages = null;
        private Image _closeDetailImages = null;
        private Image _closeAllImages = null;
        private Image _displaySwitchingImages = null;
        private Image _exportCsvImages = null;
        private Image _editCopyImage = null;
        #endregion

        /// <summary>
        /// フォント情報。
        /// </summary>
        internal Font Font
        {
            // The font comes from the cache, so it reflects the last UpdateColorFont call, not the
            // entity's live state.
            get { return _colorFont.Font; }
        }
        /// <summary>
        /// 文字色(差分なし)。
        /// </summary>
        internal Color DiffTextColor
        {
            // Each color is looked up by a fixed key in the cache's color list; the key names do
            // not always match the property names (OnlySrcTextColor reads "DiffSrc").
            get { return _colorFont.ColorList["DiffText"]; }
        }
        /// <summary>
        /// 背景色(差分なし)。
        /// </summary>
        internal Color DiffBackColor
        {
            get { return _colorFont.ColorList["DiffBack"]; }
        }
        /// <summary>
        /// 文字色(基本側のみ)。
        /// </summary>
        internal Color OnlySrcTextColor
        {
            get { return _colorFont.ColorList["DiffSrc"]; }
        }
        /// <summary>
        /// 背景色(基本側のみ)。
        /// </summary>
        internal Color OnlySrcBackColor
        {
            get { return _colorFont.ColorList["SrcBack"]; }
        }
        /// <summary>
        /// 文字色(比較側のみ)。
        /// </summary>
        internal Color OnlyDestTextColor
        {
            get { return _colorFont.ColorList["DiffDes"]; }
        }
        /// <summary>
        /// 背景色(比較側のみ)。
        /// </summary>
        internal Color OnlyDestBackColor
        {
            get { return _colorFont.ColorList["DestBack"]; }
        }
        /// <summary>
        /// 色・フォント情報取得。
        /// </summary>
        internal IColorFontInfo ColorFontInfo
        {
            // The entity itself, as opposed to the cached values above; the color setter below
            // connects to it.
            get { return _colorFontInfo; }
        }
        internal ICultureInfo CultureInfo
        {
            get { return _cultureInfo; }
        }
        internal string NextDiffText
        {
            get
            {
                // Captions are fetched from the string table on every read and never stored here.
                return _stringTable.GetString(GXW3StringID.COMPARISON_PROP_NEXT_DIFF);
            }
        }
        internal string PrevDiffText
        {
            get
            {
                return _stringTable.GetString(GXW3StringID.COMPARISON_PROP_PREV_DIFF);
            }
        }
        internal string EditCopyText
        {
            get
            {
                return _stringTable.GetString(GXW3StringID.COMPARISON_PROP_EDITCOPY);
            }
        }
        internal string JumpText
        {
            get
            {
                return _stringTable.GetString(GXW3StringID.COMPARISON_PROP_JUMP);
            }
        }
        internal string ReturnSummaryText
        {
            get
            {
                return _stringTable.GetString(GXW3StringID.COMPARISON_PROP_RETURN_SUMMARY);
            }
        }
        internal string CloseDetailText
        {
            get
            {
                return _stringTable.GetString(GXW3StringID.COMPARISON_PROP_CLOSE_DETAIL);
            }
        }
        internal string CloseAllText
        {
            get
            {
                return _stringTable.GetString(GXW3StringID.COMPARISON_PROP_CLOSE_ALL);
            }
        }
        internal string ExportCsvText
        {
            get
            {
                return _stringTable.GetString(GXW3StringID.COMPARISON_PROP_EXPORT_CSV);
            }
        }
        internal string CloseThisTabText
        {
            get
            {
                return _stringTable.GetString(GXW3StringID.COMPARISON_CONTEXTMENU_CLOSE_THISTAB);
            }
        }
        internal string CloseRightTabsText
        {
            get
            {
                return _stringTable.GetString(GXW3StringID.COMPARISON_CONTEXTMENU_CLOSE_RIGHTTABS);
            }
        }
        internal string CloseLeftTabsText
        {
            get
            {
                return _stringTable.GetString(GXW3StringID.COMPARISON_CONTEXTMENU_CLOSE_LEFTTABS);
            }
        }
        internal string CloseOthersTabsText
        {
            get
            {
                return _stringTable.GetString(GXW3StringID.COMPARISON_CONTEXTMENU_CLOSE_OTHERTABS);
            }
        }
        internal string CloseAllTabsText
        {
            get
            {
                return _stringTable.GetString(GXW3StringID.COMPARISON_CONTEXTMENU_CLOSE_ALLTABS);
            }
        }
        internal string ShowDetailText
        {
            get
            {
                return _stringTable.GetString(GXW3StringID.COMPARISON_CONTEXTMENU_SHOW_DETAIL);
            }
        }
        internal string HideDetailText
        {
            get
            {
                return _stringTable.GetString(GXW3StringID.COMPARISON_CONTEXTMENU_HIDE_DETAIL);
            }
        }
        internal string ExportCsvDialogTitleText
        {
            get
            {
                return _stringTable.GetString(GXW3StringID.COMPARISON_CSV_EXPORT_DIALOG_TEXT);
            }
        }
        internal string ExportCsvDialogFilterText
        {
            get
            {
                return _stringTable.GetString(GXW3StringID.COMPARISON_CSV_EXPORT_DIALOGFILTER_TEXT);
            }
        }
        internal string ExportCsvErrorText
        {
            get
            {
                return _stringTable.GetString(GXW3StringID.COMPARISON_CSV_ERROR_TEXT);
            }
        }
        internal string DisplaySwitchingText
        {
            get
            {
                return _stringTable.GetString(GXW3StringID.COMPARISON_DISPLAY_SWITCHING);
            }
        }
        internal string MessageBoxTitleText
        {
            get
            {
                // Common-resource ids are cast to GXW3StringID so the same string table serves
                // both id sets.
                return _stringTable.GetString((GXW3StringID)Resource.Common.StringID.IDS_COMMON_APPNAME);
            }
        }
        internal string StatusDiffText
        {
            get
            {
                return _stringTable.GetString((GXW3StringID)Resource.Common.StringID.IDS_COMMON_COMPARISON_STATUS_DIFF);
            }
        }
        internal string StatusOnlySrcText
        {
            get
            {
                return _stringTable.GetString((GXW3StringID)Resource.Common.StringID.IDS_COMMON_COMPARISON_STATUS_ONLY_SRC);
            }
        }
        internal string StatusOnlyDestText
        {
            get
            {
                return _stringTable.GetString((GXW3StringID)Resource.Common.StringID.IDS_COMMON_COMPARISON_STATUS_ONLY_DEST);
            }
        }
        internal string SrcHeaderText
        {
            get
            {
                return _stringTable.GetString((GXW3StringID)Resource.Common.StringID.IDS_COMMON_PROJECT_VERIFY_TEXT_SOURCE);
            }
        }
        internal string SrcPrjHeaderText
        {
            get
            {
                return _stringTable.GetString((GXW3StringID)Resource.Common.StringID.IDS_COMMON_PROJECT_VERIFY_TEXT_SOURCE_PROJECT);
            }
        }
        internal string SrcDataHeaderText
        {
            get
            {
                return _stringTable.GetString((GXW3StringID)Resource.Common.StringID.IDS_COMMON_PROJECT_VERIFY_TEXT_SOURCE_DATA);
            }
        }
        internal string DestHeaderText
        {
            get
            {
                return _stringTable.GetString((GXW3StringID)Resource.Common.StringID.IDS_COMMON_PROJECT_VERIFY_TEXT_TARGET);
            }
        }
        internal string DestPrjHeaderText
        {
            get
            {
                return _stringTable.GetString((GXW3StringID)Resource.Common.StringID.IDS_COMMON_PROJECT_VERIFY_TEXT_TARGET_PROJECT);
            }
        }
        internal string DestDataHeaderText
        {
            get
            {
                return _stringTable.GetString((GXW3StringID)Resource.Common.StringID.IDS_COMMON_PROJECT_VERIFY_TEXT_TARGET_DATA);
            }
        }
        internal string HierarchyHeaderText
        {
            get
            {
                return _stringTable.GetString((GXW3StringID)Resource.Common.StringID.IDS_COMMON_PROJECT_VERIFY_TEXT_HIERARCHY);
            }
        }
        internal string StatusHeaderText
        {
            get
            {
                return _stringTable.GetString((GXW3StringID)Resource.Common.StringID.IDS_COMMON_PROJECT_VERIFY_TEXT_STATUS);
            }
        }
        internal string Title
        {
            get
            {
                // Shows the string for the id that Initialize recorded; read before Initialize,
                // this uses id 0.
                return _stringTable.GetString((GXW3StringID)_titleId);
            }
        }
        internal Image NextDiffImage
        {
            get
            {
                // Each image property delegates to a getter that builds the bitmap once and caches
                // it in its field.
                return GetNextDiffImage();
            }
        }
        internal Image PrevDiffImage
        {
            get
            {
                return GetPrevDiffImage();
            }
        }
        internal Image EditCopyImage
        {
            get
            {
                return GetEditCopyImage();
            }
        }
        internal Image ReturnSummaryImage
        {
            get
            {
                return GetReturnSummaryImage();
            }
        }
        internal Image CloseDetailImage
        {
            get
            {
                return GetCloseDetailImage();
            }
        }
        internal Image CloseAllImage
        {
            get
            {
                return GetCloseAllImage();
            }
        }
        internal Image DisplaySwitchingImage
        {
            get 
            {
                return GetDisplaySwitchingImage();
            }
        }
        internal Image ExportCsvlImage
        {
            get
            {
                return GetExportCsvImage();
            }
        }
        internal CallBack ColorFontChanged
        {
            // Write-only: the callback is wrapped into a slot for the Updated event and connected
            // to the color/font entity found in the constructor.
            set
            {
                ColorFontInfo.Connect(_handler.CreateSlot(value, Events.Updated, Entity.Managed.Base.Types.NoBubbling));
            }
        }
        internal CallBack CultureChanged
        {
            set
            {
                // Same pattern as ColorFontChanged, but connected to the culture entity.
                CultureInfo.Connect(_handler.CreateSlot(value, Events.Updated, Entity.Managed.Base.Types.NoBubbling));
            }
        }

        public FrameAbstraction()
        {
            // Both user entities are taken as the first match under the "User" root; if either
            // search finds nothing, indexing element 0 throws and construction fails.
            IRoot root = _eProvider.FindRoot("User");

            IElement[] elementColorFont = root.FindDescendants(Types.ColorFontInfo);
            this._colorFontInfo = elementColorFont[0] as IColorFontInfo;

            IElement[] elementCulture = root.FindDescendants(Types.CultureInfo);
            this._cultureInfo = elementCulture[0] as ICultureInfo;

            // The cache is filled from the entity right away, so Font and the color properties are
            // usable as soon as the constructor returns.
            this._colorFont = new ColorFontCache(8u);

            this._colorFont.Update(this._colorFontInfo);

            // The string table is created with this instance as its argument, and it is disposed
            // together with the other owned objects.
            this._stringTable = Resource.StringTable.Managed.StringTable.CreateStringTable(this);
        }

        ~FrameAbstraction()
        {
            // The finalizer passes false, so only the string table, connection, handler and
            // provider are disposed on this path.
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            // After an explicit Dispose the finalizer is not needed, so it is suppressed.
            GC.SuppressFinalize(this);
        }

        /// <param name="disposing"></param>
        protected virtual void Dispose(bool disposing)
        {
            // The flag makes repeated calls do nothing after the first.
            if (!_disposed)
            {
                if (disposing)
                {
                    // The entity references are dropped, not disposed; the provider owns those
                    // entities.
                    _colorFontInfo = null;
                    _cultureInfo = null;

                    Dispose<ColorFontCache>(ref _colorFont);
                    Dispose<Image>(ref _nextDiffImages);
                    Dispose<Image>(ref _prevDiffImages);
                    Dispose<Image>(ref _returnSummaryImages);
                    Dispose<Image>(ref _closeDetailImages);
                    Dispose<Image>(ref _closeAllImages);
                    Dispose<Image>(ref _displaySwitchingImages);
                    Dispose<Image>(ref _exportCsvImages);
                    Dispose<Image>(ref _editCopyImage);
                }
                // Released on both paths, in this order: string table, connection, handler,
                // provider.
                Dispose<Resource.StringTable.Managed.StringTable>(ref _stringTable);

                Dispose<DataConnection>(ref _connection);
				Dispose<SignalHandler>(ref _handler);
                Dispose<EntityProvider>(ref _eProvider);
            }
            _disposed = true;
        }

        /// <typeparam name="T"></typeparam>
        /// <param name="obj"></param>
        protected void Dispose<T>(ref T obj) where T : class, IDisposable
        {
            // Null fields are skipped, and the caller's field is set to null afterwards, so a
            // second call on the same field does nothing.
            if (obj == null)
            {
                return;
            }
            obj.Dispose();
            obj = null;
        }

        /// <summary>
        /// ユーザー定義パスをもとに比較結果を取得する。
        /// </summary>
        internal Mileria.GXW3.Entity.Managed.Base.Comparison.IBaseResult Initialize(ulong passId)
        {
            // Returns null when the id does not resolve to a window pass, or when the pass's entry
            // is not an IBaseResult.
            Mileria.GXW3.Entity.Managed.Base.ProjectInfo.WindowControl.IWorkWindowPass pass = this._eProvider.FindElement(passId) as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.WindowControl.IWorkWindowPass;
            if (pass == null)
            {
                return null;
            }
            // Recorded before the result lookup, so Title changes even when the entry turns out to
            // be of another type.
            this._titleId = pass.FrameTitle;

            ulong id = pass.EntryId;

            return this._eProvider.FindElement(id) as Mileria.GXW3.Entity.Managed.Base.Comparison.IBaseResult;
        }

        /// <summary>
        /// 対象種別に対応する結果種別・比較器キー・コントロール生成キーを取得する。
        /// </summary>
        internal bool FindResultRelation(uint targetType, string tableName, ref uint resultType, ref string comparerKey, ref string controlCreatorKey)
        {
            if (this._connection == null)
            {
                // Comparison.dbは，当該dllと同じフォルダ<=Entity.Managed共通で開いているので...
                string filePath = System.Reflection.Assembly.GetExecutingAssembly().Location;
                // The database is expected in the folder of the executing assembly. For an
                // assembly at X\bin\A.dll this opens X\bin\Comparison.db (separator of this system).
                filePath = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(filePath), "Comparison.db");

                // The connection is opened once and reused by every later call, and by
                // FindTargetTypes.
                this._connection = this._eProvider.GetDataConnection(filePath);
            }

            // The table name is joined into the SQL text, so only a plain identifier is accepted:
            // "comparison" passes, while "a b" or "x;y" return false before any query runs and
            // leave the ref arguments untouched.
            if (tableName == null || !System.Text.RegularExpressions.Regex.IsMatch(tableName, "^[A-Za-z_][A-Za-z0-9_]*$"))
            {
                return false;
            }

            // targetType is a uint, so its text is digits only; for example, 5 and "comparison"
            // give "SELECT result_type, comparer_key, control_creator_key FROM comparison WHERE
            // target_type = 5".
            string where = "SELECT result_type, comparer_key, control_creator_key FROM " + tableName + " WHERE target_type = " + targetType.ToString();

            bool ret = true;
            Context context = new Context();
            try
            {
                // Every step runs even after an earlier one fails, and a single false makes the
                // whole result false; only the first result row is read.
                ret &= this._connection.Prepare(where, ref context);
                ret &= this._connection.HasNextResultRow(ref context);
                int value;
                ret &= this._connection.GetResult(ref context, 0, out value);
                // The ref outputs are written step by step, so on a false result some of them may
                // already hold new values.
                resultType = (uint)value;
                ret &= this._connection.GetResult(ref context, 1, out comparerKey);
                ret &= this._connection.GetResult(ref context, 2, out controlCreatorKey);
                ret &= this._connection.Finalize(ref context);
            }
            catch
            {
                // Any exception from the connection is turned into a false result, and the context
                // is still disposed.
                ret = false;
            }
            finally
            {
                context.Dispose();
            }

            return ret;
        }

        /// <summary>
        /// The element types the comparer table lists, in its order (the comparison controller
        /// walks the projects by them).
        /// </summary>
        internal List<uint> FindTargetTypes()
        {
            uint resultType = 0;
            string comparerKey = null, controlCreatorKey = null;
            // Opens the table beside this dll, as FindResultRelation does.
            FindResultRelation(0, "comparison", ref resultType, ref comparerKey, ref controlCreatorKey);
            // Only the connection-opening side effect of the call above is used; its return value
            // and the three ref values are discarded.
            List<uint> types = new List<uint>();
            Context context = new Context();
            try
            {
                // If Prepare fails, an empty list is returned; exceptions are not caught here and
                // reach the caller after the context is disposed.
                if (this._connection.Prepare("SELECT target_type FROM comparison", ref context))
                {
                    int value;
                    // Reading stops at the end of the rows or at the first value that cannot be
                    // read, keeping the table's row order.
                    while (this._connection.HasNextResultRow(ref context) && this._connection.GetResult(ref context, 0, out value))
                    {
                        types.Add((uint)value);
                    }
                    this._connection.Finalize(ref context);
                }
            }
            finally
            {
                context.Dispose();
            }
            return types;
        }

        internal void RemoveElement(IElement e)
        {
            // The provider takes the element by reference.
            this._eProvider.DeleteElement(ref e);
        }

        internal void RemoveElement(ulong id)
        {
            // The id is resolved first, and whatever FindElement returns, null included, is passed
            // on to deletion.
            this.RemoveElement(this._eProvider.FindElement(id));
        }

        internal IElement FindElement(ulong id)
        {
            return this._eProvider.FindElement(id);
        }

        internal bool UpdateColorFont(IColorFontInfo e = null)
        {
            // With no argument, the cache is refreshed from the color/font entity held since
            // construction; the cache's result is returned.
            return _colorFont.Update(e != null ? e : _colorFontInfo);
        }

        #region 画像取得
        /// <summary>
        ///画像を取得する
        /// </summary>
        /// <returns>画像</returns>
        private Image GetNextDiffImage()
        {
            // Returns the cached bitmap once it has been built.
            if (_nextDiffImages != null) 
            {
                return _nextDiffImages;
            }

            // Only the top-left 16x15 pixels of the resource are drawn onto a new 24-bit RGB
            // bitmap.
            Bitmap bmp = GXW3.WorkWindow.Comparison.Properties.Resources.ComparisonNextDiff;

            Bitmap imageBmp = new Bitmap(16, 15, PixelFormat.Format24bppRgb);
            using (Graphics graphics = Graphics.FromImage(imageBmp))
            {
                Rectangle rec = new Rectangle(0, 0, 16, 15);
                graphics.DrawImage(bmp, 0, 0, rec, System.Drawing.GraphicsUnit.Pixel);
            }
            // Fuchsia pixels are made transparent, so the icon's background shows through where
            // the resource uses that color.
            imageBmp.MakeTransparent(System.Drawing.Color.Fuchsia);

            // The cached bitmap is owned by this class and disposed in Dispose(true), so callers
            // should not dispose it.
            _nextDiffImages = imageBmp;

            return _nextDiffImages;
        }

        /// <summary>
        ///画像を取得する
        /// </summary>
        /// <returns>画像</returns>
        private Image GetPrevDiffImage()
        {
            if (_prevDiffImages != null) 
            {
                return _prevDiffImages;
            }

            // Same 16x15 crop, fuchsia transparency and caching as GetNextDiffImage.
            Bitmap bmp = GXW3.WorkWindow.Comparison.Properties.Resources.ComparisonPrevDiff;

            Bitmap imageBmp = new Bitmap(16, 15, PixelFormat.Format24bppRgb);
            using (Graphics graphics = Graphics.FromImage(imageBmp))
            {
                Rectangle rec = new Rectangle(0, 0, 16, 15);
                graphics.DrawImage(bmp, 0, 0, rec, System.Drawing.GraphicsUnit.Pixel);
            }
            imageBmp.MakeTransparent(System.Drawing.Color.Fuchsia);

            _prevDiffImages = imageBmp;

            return _prevDiffImages;
        }

        /// <summary>
        ///画像を取得する
        /// </summary>
        /// <returns>画像</returns>
        private Image GetReturnSummaryImage()
        {
            if (_returnSummaryImages != null)
            {
                return _returnSummaryImages;
            }

            // Same crop, transparency and caching as the other image getters.
            Bitmap bmp = GXW3.WorkWindow.Comparison.Properties.Resources.ComparisonReturnSummary;

            Bitmap imageBmp = new Bitmap(16, 15, PixelFormat.Format24bppRgb);
            using (Graphics graphics = Graphics.FromImage(imageBmp))
            {
                Rectangle rec = new Rectangle(0, 0, 16, 15);
                graphics.DrawImage(bmp, 0, 0, rec, System.Drawing.GraphicsUnit.Pixel);
            }
            imageBmp.MakeTransparent(System.Drawing.Color.Fuchsia);

            _returnSummaryImages = imageBmp;

            return _returnSummaryImages;
        }

        /// <summary>
        ///画像を取得する
        /// </summary>
        /// <returns>画像</returns>
        private Image GetCloseDetailImage()
        {
            if (_closeDetailImages != null)
            {
                return _closeDetailImages;
            }

            // Same crop, transparency and caching as the other image getters.
            Bitmap bmp = GXW3.WorkWindow.Comparison.Properties.Resources.ComparisonCloseDetail;

            Bitmap imageBmp = new Bitmap(16, 15, PixelFormat.Format24bppRgb);
            using (Graphics graphics = Graphics.FromImage(imageBmp))
            {
                Rectangle rec = new Rectangle(0, 0, 16, 15);
                graphics.DrawImage(bmp, 0, 0, rec, System.Drawing.GraphicsUnit.Pixel);
            }
            imageBmp.MakeTransparent(System.Drawing.Color.Fuchsia);

            _closeDetailImages = imageBmp;

            return _closeDetailImages;
        }

        /// <summary>
        ///画像を取得する
        /// </summary>
        /// <returns>画像</returns>
        private Image GetCloseAllImage()
        {
            if (_closeAllImages != null)
            {
                return _closeAllImages;
            }

            // Same crop, transparency and caching as the other image getters.
            Bitmap bmp = GXW3.WorkWindow.Comparison.Properties.Resources.ComparisonCloseAll;

            Bitmap imageBmp = new Bitmap(16, 15, PixelFormat.Format24bppRgb);
            using (Graphics graphics = Graphics.FromImage(imageBmp))
            {
                Rectangle rec = new Rectangle(0, 0, 16, 15);
                graphics.DrawImage(bmp, 0, 0, rec, System.Drawing.GraphicsUnit.Pixel);
            }
            imageBmp.MakeTransparent(System.Drawing.Color.Fuchsia);

            _closeAllImages = imageBmp;

            return _closeAllImages;
        }

        /// <summary>
        ///画像を取得する
        /// </summary>
        /// <returns>画像</returns>
        private Image GetDisplaySwitchingImage()
        {
            if (_displaySwitchingImages != null)
            {
                return _displaySwitchingImages;
            }

            // Same crop, transparency and caching as the other image getters.
            Bitmap bmp = GXW3.WorkWindow.Comparison.Properties.Resources.ComparisonDisplaySwitching;

            Bitmap imageBmp = new Bitmap(16, 15, PixelFormat.Format24bppRgb);
            using (Graphics graphics = Graphics.FromImage(imageBmp))
            {
                Rectangle rec = new Rectangle(0, 0, 16, 15);
                graphics.DrawImage(bmp, 0, 0, rec, System.Drawing.GraphicsUnit.Pixel);
            }

            imageBmp.MakeTransparent(System.Drawing.Color.Fuchsia);

            _displaySwitchingImages = imageBmp;

            return _displaySwitchingImages;
        }

        /// <summary>
        ///画像を取得する
        /// </summary>
        /// <returns>画像</returns>
        private Image GetExportCsvImage()
        {
            if (_exportCsvImages != null)
            {
                return _exportCsvImages;
            }

            // Same crop, transparency and caching as the other image getters.
            Bitmap bmp = GXW3.WorkWindow.Comparison.Properties.Resources.ComparisonExportCsv;

            Bitmap imageBmp = new Bitmap(16, 15, PixelFormat.Format24bppRgb);
            using (Graphics graphics = Graphics.FromImage(imageBmp))
            {
                Rectangle rec = new Rectangle(0, 0, 16, 15);
                graphics.DrawImage(bmp, 0, 0, rec, System.Drawing.GraphicsUnit.Pixel);
            }
            imageBmp.MakeTransparent(System.Drawing.Color.Fuchsia);

            _exportCsvImages = imageBmp;

            return _exportCsvImages;
        }

        /// <summary>
        ///画像を取得する
        /// </summary>
        /// <returns>画像</returns>
        private Image GetEditCopyImage()
        {
            if (_editCopyImage != null)
            {
                return _editCopyImage;
            }

            // Built from the Copy resource with the same crop, transparency and caching as the
            // other image getters.
            Bitmap bmp = GXW3.WorkWindow.Comparison.Properties.Resources.Copy;

            Bitmap imageBmp = new Bitmap(16, 15, PixelFormat.Format24bppRgb);
            using (Graphics graphics = Graphics.FromImage(imageBmp))
            {
                Rectangle rec = new Rectangle(0, 0, 16, 15);
                graphics.DrawImage(bmp, 0, 0, rec, System.Drawing.GraphicsUnit.Pixel);
            }
            imageBmp.MakeTransparent(System.Drawing.Color.Fuchsia);

            _editCopyImage = imageBmp;

            return _editCopyImage;
        }
        #endregion

        /// <summary>
        /// シンプル比較用プロジェクトを生成し、IDを返す。
        /// </summary>
        /// <param name="passId"></param>
        /// <param name="filePath">CSV</param>
        /// <param name="srcPath"></param>
        /// <param name="dstPath"></param>
        /// <returns></returns>
        public ulong ReadySimpleVerifyProject(ulong passId, out string filePath, out string srcPath, out string dstPath, out bool isCommon)
        {
            // All outputs are set first, so each early return of 0 hands back empty paths and
            // isCommon false.
            filePath = string.Empty;
            isCommon = false;
            srcPath = string.Empty;
            dstPath = string.Empty;

            Mileria.GXW3.Entity.Managed.Base.ProjectInfo.WindowControl.IWorkWindowPass pass = this._eProvider.FindElement(passId) as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.WindowControl.IWorkWindowPass;
            if (pass == null)
            {
                return 0;
            }

            // The first element of the Project type named "Project" supplies the source path;
            // without it the method returns 0.
            Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IProject project = this._eProvider.FindFirstElement(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.Project, "Project") as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IProject;
            if (project == null)
            {
                return 0;
            }

            ulong id = pass.EntryId;

            // A direct cast: an entry that is not an IListResult throws instead of returning 0.
            Mileria.GXW3.Entity.Managed.Base.Comparison.IListResult result = (Mileria.GXW3.Entity.Managed.Base.Comparison.IListResult)this._eProvider.FindElement(id);
            bool isCommonData = true;
            Mileria.GXW3.Entity.Managed.Base.Comparison.IListType list = result.ResultList;
            for (int i = 0; i < list.GetCount(); i++)
            {
                System.Collections.Generic.Dictionary<string, string> row = list.At(i);
                // isCommon ends true only if every row's status category equals 768; an empty list
                // leaves it true.
                isCommonData &= 768 == Mileria.GXW3.Controller.Comparison.Managed.Status.ToCategory(row["ResultStatus"].ToInt());
            }
            // isCommon is set before the report folder check, so it is filled in even when that
            // check returns 0.
            isCommon = isCommonData;

            String path = result.ReportFolderPath;

            if (string.IsNullOrEmpty(path))
            {
                return 0;
            }

            // For a report folder R, the CSV output is R\result.xml, and the entity's folder is
            // changed to R\detail.
            filePath = System.IO.Path.Combine(path, "result.xml");

            path = System.IO.Path.Combine(path, "detail");

            // This changes the result entity itself, not just a local value.
            result.ReportFolderPath = path;

            srcPath = project.FilePathName;
            // The destination path is taken before the label is replaced below, so dstPath keeps
            // the label's earlier value.
            dstPath = result.DestLabel;
            // A non-empty custom source header becomes the source label; otherwise the project's
            // file path is used.
            if (string.IsNullOrEmpty(result.SrcCustomHeader))
            {
                result.SrcLabel = project.FilePathName;
            }
            else
            {
                result.SrcLabel = result.SrcCustomHeader;
            }
            // A non-empty custom destination header replaces the destination label.
            if (string.IsNullOrEmpty(result.DstCustomHeader))
            {
                result.DestLabel = result.DestLabel;
            }
            else
            {
                result.DestLabel= result.DstCustomHeader;
            }
            // Returns the id of the result entity that was modified.
            return result.Id;
        }

        /// <summary>
        /// メニュー更新に使うリストのIDを返す。
        /// </summary>
        /// <param name="passId"></param>
        /// <returns></returns>
        public ulong GetResultListId(ulong passId)
        {
            // Makes the same pass and project checks as ReadySimpleVerifyProject but changes
            // nothing; either lookup failing returns 0.
            Mileria.GXW3.Entity.Managed.Base.ProjectInfo.WindowControl.IWorkWindowPass pass = this._eProvider.FindElement(passId) as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.WindowControl.IWorkWindowPass;
            if (pass == null)
            {
                return 0;
            }

            Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IProject project = this._eProvider.FindFirstElement(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.Project, "Project") as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IProject;
            if (project == null)
            {
                return 0;
            }

            ulong id = pass.EntryId;

            // A direct cast, as in ReadySimpleVerifyProject: an entry of another type throws.
            Mileria.GXW3.Entity.Managed.Base.Comparison.IListResult result = (Mileria.GXW3.Entity.Managed.Base.Comparison.IListResult)this._eProvider.FindElement(id);

            return result.Id;
        }
    }
}
