/*
 * Holds the configuration data a diagram editor needs: colours, options, the shared unit
 * catalogue, bitmap resources, display flags and view properties. Its public setters report the
 * outcome as an integer code instead of throwing. The colour list, option info and shared unit
 * list are static, so every instance of every subclass reads and writes the same three stores.
 * Each setter checks its argument, logs any exception with TraceLog and passes it to the error
 * message manager, whose result becomes the return code, so that manager must be assigned before a
 * setter can fail. Subclasses supply the DataSet, the series-specific unit keys, bitmap numbers
 * and clipboard names, and SetUnitList links the loaded catalogue into DataSet.SpecificUnitList.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using syroBex.Navigator.Config;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.Config.Interface.CLI;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.NVException;

namespace syroBex.Navigator.Config.Data
{
    /// <summary>
    /// AbstractDataManagerクラス
    /// DataManagerは本抽象クラス(AbstractDataManager)を継承し作成される。
    /// 専用ユニット登録などにより再利用しやすくするために本抽象クラスを作成した。
    /// </summary>
    public abstract class AbstractDataManager : IDataManagerExternalNotify
    {
        /// <summary>Which projects are assigned to which units, as the project-assign marks show it.</summary>
        public ShowProjectAssignDataSet ShowProjectAssignDs { get; } = new ShowProjectAssignDataSet();

        /// <summary>
        /// 部品詳細表示情報
        /// </summary>
        private bool m_bUnitDisplay;

        /// <summary>
        /// 色情報リスト
        /// </summary>
        private static Dictionary<ColorIndex, ColorInfo> m_ColorList;
        /// <summary>
        /// オプション情報リスト
        /// </summary>
        private static OptionInfo m_OptionInfo;
        /// <summary>
        /// プロパティ情報
        /// </summary>
        private DataProperty m_PropertyInfo;

        /// <summary>
        /// ws連結フォルダ
        /// </summary>
        private string m_strLinkFilePath;

        /// <summary>
        /// ユニット情報リスト
        /// </summary>
        private static Dictionary<UnitType, SharedUnitName> m_SharedUnitList = null;

        /// <summary>
        /// エラーメッセージ表示マネージャ
        /// </summary>
        private ErrorMessageManager m_ErrorMessageManager;

        /// <summary>
        /// 部品切り取り時のASリンク入力
        /// </summary>
        private bool m_bCutASLink;

        /// <summary>
        /// 起動アプリケーション区分
        /// </summary>
        private long m_lAppType;

        /// <summary>
        /// XY座標表示
        /// </summary>
        private bool m_bXYDisplay;

        /// <summary>
        /// ユニット情報
        /// </summary>
        public abstract AbstractDataSet DataSet { get; }

        /// <summary>
        /// ユニット接続情報イメージ取得
        /// </summary>
        /// <param name="graphicsFilePath"></param>
        /// <returns></returns>
        public virtual Bitmap GetBitmap(string graphicsFilePath)
        {
            // The base class loads no graphics and returns null for every path; a subclass that
            // draws unit connection images overrides this, and callers of the base version must
            // handle null.
            Bitmap ret = null;
            return ret;
        }

        /// <summary>
        /// ユニット情報リソースのBitmap情報リストを取得する
        /// </summary>
        /// <returns>Bitmap情報リスト</returns>
        protected abstract List<int> GetUnitConfigBmpNoList();

        /// <summary>
        /// 専用ユニット情報を取得する
        /// </summary>
        /// <param name="unitKey">ユニットキー</param>
        /// <returns>専用ユニット情報</returns>
        public abstract AbstractUnitInfo GetSpecificUntiInfo(UnitType unitKey);

        /// <summary>
        /// 初期化
        /// </summary>
        /// <returns>初期化結果(成功:0)、(成功以外:1)</returns>
        public int Initialize()
        {
            // Starts as FAIL so that only a run reaching the end of the try block reports SUCCESS;
            // the catch replaces it with whatever the error message manager returns.
            int ret = (int)ExternalNotifyReturnCode.FAIL;

            try
            {
                // Subclass setup runs first; if it throws, the thread exception handler below is
                // never attached and the error goes through m_ErrorMessageManager, which therefore
                // must already be set when Initialize is called.
                this.InitializeDataManager();

                // From here on, unhandled exceptions on the Windows Forms UI thread are routed to
                // Application_ThreadException; the += adds one more subscription on each
                // successful call, so calling Initialize twice runs the handler twice per
                // exception.
                Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(Application_ThreadException);

                ret = (int)ExternalNotifyReturnCode.SUCCESS; //正常終了
            }
            catch (Exception ex)
            {
                TraceLog.LogPrint(ex);
                // The exception is reported under the SETUP_DATA_MANAGER function key, and the
                // manager's return value, not FAIL, becomes the result.
                ret = this.m_ErrorMessageManager.ShowExceptionMessage(ex, (int)FunctionKey.SETUP_DATA_MANAGER, (int)ExternalNotifyReturnCode.SUCCESS);
            }
            // Returns SUCCESS, or the value from ShowExceptionMessage when anything in the try
            // block threw.
            return ret;
        }

        /// <summary>
        /// 色情報設定
        /// </summary>
        /// <param name="colorList">色情報リスト</param>
        /// <returns>色情報設定結果(成功:0)、(成功以外:1)</returns>
        public int SetColorInfo(List<ColorInfo> colorList)
        {
            int ret = (int)ExternalNotifyReturnCode.FAIL;

            try
            {
                if (colorList == null)
                {
                    throw new ExternalNotifyParameterException();
                }
                // The static colour dictionary is created here on first use, once for all
                // instances; SetColors, SetColorInfo(ColorIndex, ColorInfo) and GetColorInfo read
                // it directly and assume this step has already run.
                if (m_ColorList == null)
                {
                    m_ColorList = new Dictionary<ColorIndex, ColorInfo>();
                }

                // Colours are stored by list position, not by any field of ColorInfo: element i
                // goes to (ColorIndex)i. A position outside the enum throws
                // ArgumentOutOfRangeException, which SetColors does not catch, so the call ends
                // there with the earlier positions already stored.
                this.SetColors(colorList);

                ret = (int)ExternalNotifyReturnCode.SUCCESS; //正常終了
            }
            catch (Exception ex)
            {
                TraceLog.LogPrint(ex);
                // Colours stored before the failing position stay in the shared dictionary even
                // though this call reports the error.
                ret = this.m_ErrorMessageManager.ShowExceptionMessage(ex, (int)FunctionKey.SET_COLOR_INFO, (int)ExternalNotifyReturnCode.SUCCESS);
            }

            return ret;
        }

        /// <summary>
        /// オプション情報設定
        /// </summary>
        /// <param name="optionInfo">オプション情報</param>
        /// <returns>オプション情報設定結果(成功:0)、(成功以外:1)</returns>
        public int SetOptionInfo(OptionInfo optionInfo)
        {
            int ret = (int)ExternalNotifyReturnCode.FAIL;

            try
            {
                if (optionInfo == null)
                {
                    throw new ExternalNotifyParameterException();
                }
                if (AbstractDataManager.m_OptionInfo == null)
                {
                    AbstractDataManager.m_OptionInfo = new OptionInfo();
                }

                // A clone is stored, so later changes to the caller's object do not reach the
                // shared option info; because the field is static, the last SetOptionInfo from any
                // instance wins.
                AbstractDataManager.m_OptionInfo = (OptionInfo)optionInfo.Clone();

                ret = (int)ExternalNotifyReturnCode.SUCCESS; //正常終了
            }
            catch (Exception ex)
            {
                TraceLog.LogPrint(ex);
                ret = this.m_ErrorMessageManager.ShowExceptionMessage(ex, (int)FunctionKey.SET_OPTION_INFO, (int)ExternalNotifyReturnCode.SUCCESS);
            }
            return ret;
        }

        /// <summary>
        /// ユニット情報リスト取得
        /// </summary>
        public Dictionary<UnitType, SharedUnitName> SharedUnitList
        {
            get
            {
                // Returns the static dictionary itself, not a copy; it is null until the first
                // SetUnitList call, and later calls add to it in place.
                return m_SharedUnitList;
            }
        }

        /// <summary>
        /// ws連結フォルダ設定
        /// </summary>
        /// <param name="strLinkFilePath">ws連結フォルダ</param>
        public string LinkFilePath
        {
            get
            {
                return this.m_strLinkFilePath;
            }
            set
            {
                this.m_strLinkFilePath = value;
                // A null value is turned into an empty string, so after any assignment the getter
                // never returns null; PartsAttributes.LinkFilePath passes this value to
                // Path.Combine.
                if (this.m_strLinkFilePath == null)
                {
                    this.m_strLinkFilePath = String.Empty;
                }
            }
        }

        /// <summary>
        /// オプション情報取得
        /// </summary>
        public OptionInfo OptionInfo
        {
            get
            {
                // Returns the stored clone itself, so changes made through this reference affect
                // every instance.
                return m_OptionInfo;
            }
        }

        /// <summary>
        /// プロパティ情報取得
        /// </summary>
        /// <returns>プロパティ情報</returns>
        public DataProperty GetDataProperty()
        {
            // Null until SetDataProperty succeeds; SetOrigin and SetZoom read through this field.
            return this.m_PropertyInfo;
        }

        /// <summary>
        /// プロパティ情報設定
        /// </summary>
        /// <param name="dataPropert">プロパティ情報</param>
        /// <returns>プロパティ情報取得結果(成功:0)、(成功以外:1)</returns>
        public int SetDataProperty(DataProperty dataPropert)
        {
            int ret = (int)ExternalNotifyReturnCode.FAIL;

            try
            {
                if (dataPropert == null)
                {
                    throw new ExternalNotifyParameterException();
                }
                // The caller's object is kept as it is, without cloning, so the caller and this
                // manager share it and see each other's changes.
                m_PropertyInfo = dataPropert;

                ret = (int)ExternalNotifyReturnCode.SUCCESS; //正常終了
            }
            catch (Exception ex)
            {
                TraceLog.LogPrint(ex);
                ret = this.m_ErrorMessageManager.ShowExceptionMessage(ex, (int)FunctionKey.SET_PROPERTY_VALUE, (int)ExternalNotifyReturnCode.SUCCESS);
            }
            return ret;
        }

        /// <summary>
        /// エラーメッセージ表示マネージャ
        /// </summary>
        public ErrorMessageManager ErrorMessageManager
        {
            get
            {
                return m_ErrorMessageManager;
            }
            protected set
            {
                m_ErrorMessageManager = value;
            }
        }

        /// <summary>
        /// 部品詳細表示情報取得
        /// </summary>
        public bool CanUnitDispay
        {
            get
            {
                // False until SetUnitDisplayState stores a value.
                return this.m_bUnitDisplay;
            }
        }

        /// <summary>
        /// 部品詳細表示情報設定
        /// </summary>
        /// <param name="isUnitDisplay">部品詳細表示情報</param>
        /// <returns>部品詳細表示情報設定結果(成功:0)、(成功以外:1)</returns>
        public int SetUnitDisplayState(bool isUnitDisplay)
        {
            int ret = (int)ExternalNotifyReturnCode.FAIL;

            try
            {
                // A bool assignment cannot throw, so this setter always returns SUCCESS; the try
                // block only keeps the same shape as the other setters.
                this.m_bUnitDisplay = isUnitDisplay;

                ret = (int)ExternalNotifyReturnCode.SUCCESS; //正常終了
            }
            catch (Exception ex)
            {
                TraceLog.LogPrint(ex);
                ret = this.m_ErrorMessageManager.ShowExceptionMessage(ex, (int)FunctionKey.SET_UNIT_DISPLAY_STATE, (int)ExternalNotifyReturnCode.SUCCESS);
            }
            return ret;
        }

        /// <summary>
        /// ユニットリスト設定
        /// </summary>
        /// <param name="unitList">ユニットリスト</param>
        /// <returns>ユニットリスト設定結果(成功:0)、(成功以外:1)</returns>
        public virtual int SetUnitList(List<SharedUnitListAllInfo> unitList)
        {
            int ret = (int)ExternalNotifyReturnCode.FAIL;

            try
            {
                if (unitList == null)
                {
                    throw new ExternalNotifyParameterException();
                }
                // The dictionary is created once and then kept: later calls add or overwrite
                // entries in the same static store and never remove entries that are missing from
                // the new list.
                if (m_SharedUnitList == null)
                {
                    m_SharedUnitList = new Dictionary<UnitType, SharedUnitName>();
                }
                // Each entry is keyed by the UnitType built from it, so when two entries give the
                // same key the later one stays. A null element throws inside SetUnitInfo, which
                // leaves the elements before it stored and skips SetSpecificUnit.
                foreach (SharedUnitListAllInfo unit in unitList)
                {
                    this.SetUnitInfo(unit);
                }

                // Runs only after the whole list is loaded, so each specific unit in DataSet can
                // be linked to its catalogue entry.
                this.SetSpecificUnit();


                ret = (int)ExternalNotifyReturnCode.SUCCESS; //正常終了
            }
            catch (Exception ex)
            {
                TraceLog.LogPrint(ex);
                ret = this.m_ErrorMessageManager.ShowExceptionMessage(ex, (int)FunctionKey.SET_UNIT_LIST, (int)ExternalNotifyReturnCode.SUCCESS);
            }
            return ret;
        }

        /// <summary>
        /// ユニット情報リソースのBitmap情報リストを取得する
        /// </summary>
        /// <returns>Bitmap情報リスト</returns>
        public List<int> GetBmpResourceNoList()
        {
            System.Collections.Generic.List<int> value = null;
            try
            {
                // The subclass's own list is extended in place with IDS_CANNOT_NUMBERING, so the
                // caller gets that same list object with one more number at the end.
                value = GetUnitConfigBmpNoList();
                value.Add((int)StringNoUnitConfigKey.IDS_CANNOT_NUMBERING);
            }
            catch (Exception ex)
            {
                // Any exception is only logged, and the method then returns whatever value holds:
                // null if GetUnitConfigBmpNoList threw or returned null.
                TraceLog.LogPrint(ex);
            }
            return value;
        }

        /// <summary>
        /// (コンフィグデータ描画用)ユニットリソースのビットマップ情報設定する
        /// </summary>
        /// <param name="bmpResourceNo">ビットマップキー番号</param>
        /// <param name="bmp">ビットマップ情報</param>
        /// <returns>Bitmap情報リスト(成功:0)、(成功以外:1)</returns>
        public int SetBitmapResource(int bmpResourceNo, Bitmap bmp)
        {
            int ret = (int)ExternalNotifyReturnCode.FAIL;

            try
            {
                if (bmp == null)
                {
                    throw new ExternalNotifyParameterException();
                }
                // The resource dictionary on DataSet is created on first use; GetBitmap(int) reads
                // it without a null check, so it relies on at least one earlier SetBitmapResource
                // call.
                if (this.DataSet.BitmapResource == null)
                {
                    this.DataSet.BitmapResource = new Dictionary<int, Bitmap>();
                }

                // The first bitmap registered under a number is kept; a later call with the same
                // number is ignored but still returns SUCCESS.
                if (!this.DataSet.BitmapResource.ContainsKey(bmpResourceNo))
                {
                    this.DataSet.BitmapResource.Add(bmpResourceNo, bmp);
                }

                ret = (int)ExternalNotifyReturnCode.SUCCESS; //正常終了
            }
            catch (Exception ex)
            {
                TraceLog.LogPrint(ex);
                ret = this.m_ErrorMessageManager.ShowExceptionMessage(ex, (int)FunctionKey.SET_BMP_RESOURCE, (int)ExternalNotifyReturnCode.SUCCESS);
            }
            return ret;
        }

        /// <summary>
        /// 部品切り取り時のASリンク入力設定
        /// </summary>
        public bool CutASLink
        {
            get
            {
                return this.m_bCutASLink;
            }
            set
            {
                this.m_bCutASLink = value;
            }
        }

        /// <summary>
        /// 起動アプリケーション区分設定
        /// </summary>
        /// <param name="lAppType">起動アプリケーション区分</param>
        /// <returns>プロパティ情報取得結果(成功:0)、(成功以外:1)</returns>
        public int SetStartAppType(long lAppType)
        {
            int ret = (int)ExternalNotifyReturnCode.FAIL;

            try
            {
                this.m_lAppType = lAppType;

                ret = (int)ExternalNotifyReturnCode.SUCCESS; //正常終了
            }
            catch (Exception ex)
            {
                TraceLog.LogPrint(ex);
                ret = this.m_ErrorMessageManager.ShowExceptionMessage(ex, (int)FunctionKey.SET_PROPERTY_VALUE, (int)ExternalNotifyReturnCode.SUCCESS);
            }
            return ret;
        }

        /// <summary>
        /// 起動アプリケーション区分取得
        /// </summary>
        /// <param name="lAppType">起動アプリケーション区分</param>
        public long Apptype
        {
            get
            {
                // Apptype and SetStartAppType write the same field; the property setter has no try
                // block and no return code.
                return this.m_lAppType;
            }
            set
            {
                this.m_lAppType = value;
            }
        }

        /// <summary>
        /// XY座標表示取得
        /// </summary>
        /// <param name="bXYDisplay">XY座標表示</param>
        public bool XYDisplay
        {
            get
            {
                return this.m_bXYDisplay;
            }
            set
            {
                this.m_bXYDisplay = value;
            }
        }

        /// <summary>
        /// データマネージャの初期化処理
        /// </summary>
        protected abstract void InitializeDataManager();

        /// <summary>
        /// ダイアグラムへのドロップ可否判定処理
        /// </summary>
        /// <returns></returns>
        public abstract bool CanDropDiagram(UnitType unitType);

        /// <summary>
        /// シリーズ毎に使用可能な特殊ユニットの情報取得処理を表示する。
        /// </summary>
        /// <returns>シリーズ毎の特殊ユニット情報一覧</returns>
        protected abstract List<UnitType> GetSpecificUnitInfoBySeries();

        /// <summary>
        /// ユニット接続情報イメージ生成(初期化用)
        /// </summary>
        /// <returns>ユニット情報リスト</returns>
        public virtual List<UnitType> GetUnitInfoBySeries()
        {
            System.Collections.Generic.List<UnitType> unitList = null;

            try
            {
                // The five fixed keys always come first, in this order, and the series-specific
                // keys from the subclass follow them.
                unitList = new List<UnitType>();
                //# コントローラ
                unitList.Add(new UnitType(6, 1, -1, -1));

                //# ネットワークユニット
                unitList.Add(new UnitType(6, 2, -1, -1));

                //# 拡張ベース
                unitList.Add(new UnitType(6, 3, -1, -1));

                //# スロット(センターホール)
                unitList.Add(new UnitType(5, 4, -1, -1));

                //スロット
                unitList.Add(new UnitType(0, 0, 0, 0));

                // If the subclass returns null, AddRange throws ArgumentNullException; the catch
                // below then makes the whole method return null rather than the five fixed keys.
                unitList.AddRange(this.GetSpecificUnitInfoBySeries());
            }
            catch (Exception ex)
            {
                TraceLog.LogPrint(ex);
                unitList = null;
            }

            return unitList;
        }

        /// <summary>
        /// アプリ固有のフォーマット名を返す
        /// </summary>
        /// <returns>アプリ固有のフォーマット名</returns>
        public abstract string GetClipBoardFormatName();

        /// <summary>
        /// アプリ固有のASリンク切り取り用クリップボードフォーマット名を返す
        /// </summary>
        /// <returns>ASリンク切り取り用クリップボードフォーマット名</returns>
        public virtual string GetClipBoardFormatASLINK()
        {
            string formatName = this.GetClipBoardFormatName();
            // Inserting at Length appends, so the result is the subclass's format name followed
            // directly by the fixed suffix, which makes the AS-link cut format a different, longer
            // name than the plain one.
            return formatName.Insert(formatName.Length, "syroBex.Navigator.DiagramCommon.SyncfusionWrap.ClipboardNodeCollection_ASLINK_CUT");
        }

        /// <summary>
        /// アプリ固有のコンフィグのDIAGRAM名を返す
        /// </summary>
        /// <returns>アプリ固有のコンフィグのDIAGRAM名</returns>
        public abstract string GetConfigDiagramName();

        /// <summary>
        /// アプリ固有のドラッグ時のフォーマット名を返す
        /// </summary>
        /// <returns>アプリ固有のドラッグ時のフォーマット名</returns>
        public abstract string GetDragDropFormat();

        /// <summary>
        /// 特殊ユニットの接続可能ネットワークタイプ設定処理
        /// </summary>
        private void SetSpecificUnit()
        {
            // Only the SharedUnit property of each value changes, not the dictionary, so assigning
            // while enumerating Keys is allowed; keys that have no catalogue entry keep whatever
            // SharedUnit they already had.
            foreach (UnitType key in this.DataSet.SpecificUnitList.Keys)
            {
                if (SharedUnitList.ContainsKey(key))
                {
                    this.DataSet.SpecificUnitList[key].SharedUnit = this.SharedUnitList[key];
                }
            }

        }

        /// <summary>
        /// 色情報リスト取得
        /// </summary>
        /// <param name="eIndex">インデックス</param>
        /// <returns>色情報</returns>
        public ColorInfo GetColorInfo(ColorIndex eIndex)
        {
            ColorInfo ret = null;

            // An undefined enum value throws before the lookup; a defined index that was never
            // registered returns null.
            if (!Enum.IsDefined(typeof(ColorIndex), eIndex))
            {
                throw new ArgumentOutOfRangeException();
            }

            // Reads the static dictionary that SetColorInfo(List<ColorInfo>) creates; before the
            // first such call the dictionary is null.
            if (AbstractDataManager.m_ColorList.ContainsKey(eIndex))
            {
                // A clone is returned, so callers cannot change the shared colour that other
                // instances see.
                ret = (ColorInfo)AbstractDataManager.m_ColorList[eIndex].Clone();
            }
            return ret;
        }

        /// <summary>
        /// 色情報リスト設定
        /// </summary>
        /// <param name="colors">色情報</param>
        public void SetColors(List<ColorInfo> colors)
        {
            if (colors == null)
            {
                throw new ArgumentNullException();
            }
            // Example: a list of three with a null second element stores indexes 0 and 2, and logs
            // the ArgumentNullException for index 1, which keeps its previous colour.
            for (int i = 0; i < colors.Count; i++)
            {
                try
                {
                    this.SetColorInfo((ColorIndex)i, colors[i]);
                }
                catch (ArgumentNullException e)
                {
                    TraceLog.LogPrint(e);
                }
            }
        }

        /// <summary>
        /// 単一色情報
        /// </summary>
        /// <param name="colorIndex">インデックス</param>
        /// <param name="color">設定色</param>
        public void SetColorInfo(ColorIndex colorIndex, ColorInfo color)
        {
            if (!Enum.IsDefined(typeof(ColorIndex), colorIndex))
            {
                throw new ArgumentOutOfRangeException();
            }
            if (color == null)
            {
                throw new ArgumentNullException();
            }

            // Replacing or adding means each index holds at most one colour, and the latest call
            // for an index wins.
            if (AbstractDataManager.m_ColorList.ContainsKey(colorIndex))
            {
                AbstractDataManager.m_ColorList[colorIndex] = color;
            }
            else
            {
                AbstractDataManager.m_ColorList.Add(colorIndex, color);
            }
        }

        /// <summary>
        /// コンフィグ原点設定
        /// </summary>
        /// <param name="x">x座標</param>
        /// <param name="y">y座標</param>
        public void SetOrigin(float x, float y)
        {
            // Requires SetDataProperty to have stored a property whose ProperProperty is a
            // SystemConfigProperty; otherwise the field access or the cast throws, and this method
            // has no catch.
            SystemConfigProperty proper = (SystemConfigProperty)m_PropertyInfo.ProperProperty;

            PointF origin = new PointF(x, y);
            // The origin is written onto the shared property object, so anyone holding the
            // DataProperty given to SetDataProperty sees the new centre point.
            proper.CenterPoint = origin;
        }
        /// <summary>
        /// ズーム設定
        /// </summary>
        /// <param name="fZoom">ズーム値</param>
        public void SetZoom(float fZoom)
        {
            SystemConfigProperty proper = (SystemConfigProperty)m_PropertyInfo.ProperProperty;
            // Changes the shared SystemConfigProperty in place, with the same precondition as
            // SetOrigin.
            proper.Zoom = fZoom;
        }

        /// <summary>
        /// ビットマップを取得する
        /// </summary>
        /// <param name="BitmapNo">ビットマップ番号</param>
        /// <returns>ビットマップ</returns>
        public Bitmap GetBitmap(int BitmapNo)
        {
            Bitmap bitmapResource = null;

            // A number that was never registered returns null.
            if (DataSet.BitmapResource.ContainsKey(BitmapNo))
            {
                bitmapResource = DataSet.BitmapResource[BitmapNo];
            }

            return bitmapResource;
        }

        /// <summary>
        /// コンフィグ種別とオブジェクトキーの名称を取得します
        /// </summary>
        /// <param name="objectType">コンフィグ種別</param>
        /// <param name="objKind">オブジェクトキー</param>
        /// <returns>名称</returns>
        public string GetKindName(ObjectType objectType, int objKind)
        {
            string strKind = string.Empty;

            // The check sits outside the try block, so an undefined ObjectType reaches the caller
            // as ArgumentOutOfRangeException.
            if (!Enum.IsDefined(typeof(ObjectType), objectType))
            {
                throw new ArgumentOutOfRangeException();
            }
            try
            {
                // If FindUnitType throws KeyNotFoundException, the exception is logged below and
                // the empty string is returned; a key that is found but absent from the catalogue
                // also gives the empty string.
                UnitType unitKey = this.DataSet.FindUnitType(objectType, objKind);
                if (this.SharedUnitList.ContainsKey(unitKey))
                {
                    strKind = this.SharedUnitList[unitKey].Text;
                }
            }
            catch (KeyNotFoundException ex)
            {
                TraceLog.LogPrint(ex);
            }

            return strKind;
        }

        private void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            // Every unhandled UI-thread exception is logged as fatal; the dialog below appears
            // only when a log file exists.
            Logger.Fatal(e.Exception);

            if (Logger.ExistLogFile())
            {
                // The code shown to the user is two hexadecimal numbers joined as text; for
                // example, ErrorCd 26 and a function key value of 3 give "1A" + "3" = "1A3".
                string str1 = String.Format("{0:X}", this.ErrorMessageManager.ErrorCd);
                string str2 = String.Format("{0:X}", (int)FunctionKey.UNEXPECTED_FUNCTION);
                MessageBox.Show(String.Format(MSGResources.IDS_ERR_OPERATION, str1 + str2), MSGResources.IDS_ERR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// ユニット情報を設定
        /// </summary>
        /// <param name="unitListAllInfo">共有テーブルユニットの全量</param>
        private void SetUnitInfo(SharedUnitListAllInfo unitListAllInfo)
        {
            if (unitListAllInfo == null)
            {
                throw new ArgumentNullException();
            }

            // The entry is stored under the key built from its own fields, and an existing key is
            // overwritten, so the latest entry for a unit wins.
            UnitType unitKey = new UnitType((SharedUnitName)unitListAllInfo);

            if (m_SharedUnitList.ContainsKey(unitKey))
            {
                m_SharedUnitList[unitKey] = (SharedUnitName)unitListAllInfo;
            }
            else
            {
                m_SharedUnitList.Add(unitKey, (SharedUnitName)unitListAllInfo);
            }
        }

    }
}
