/*
 * Holds the fixed values for camera parameters: block sizes, block numbers and attribute codes,
 * default values, and tables of allowed choices or numeric limits for each CameraType and
 * FACModel. The extension methods find a table row by filtering on camera type and FAC model and
 * returning the first match, or null if no row matches. The overloads without a FAC model search
 * for FAC1020, which is the model that every row built without one carries. ToCameraType and
 * ToFACModel turn stored ints into the enums and fall back to the first member for values they
 * don't know. The nested definition classes copy the sets passed to them.
 */
using System.Collections.Generic;
using System.Linq;

namespace Camera.CameraConfigurationSetting.Model
{
    /// <summary>
    /// 設定値パラメータの初期値などを定義するクラス。
    /// </summary>
    static class ParamDefine
    {
        #region ブロック共通サイズ

        /// <summary>ブロックヘッダーサイズ。 </summary>
        public const uint BlockHeaderSize = 4;

        #endregion

        #region ユニットID情報

        /// <summary>ユニットIDブロックサイズ。 </summary>
        public const uint UnitIDParamBlockSize = 8;
        /// <summary>ユニットIDブロックNO </summary>
        public const ushort UnitIDParamBlockNo = 0xB000;
        /// <summary>ユニットIDブロック属性値。 </summary>
        public const ushort UnitIDParamAttribute = 0x0100;
        /// <summary>システム区分。 </summary>
        public const ushort PcSeries = 0x0000;
        /// <summary>システム区分カウント。 </summary>
        public const ushort ExIDCodeCount = 0x0000;

        #endregion

        #region 拡張パラメータ(1)

        /// <summary>拡張パラメータ(1)ブロックサイズ。 </summary>
        public const uint ParamExBlockSize = 0x02C4;
        /// <summary>拡張パラメータ(1):ブロックNO </summary>
        public const ushort ParamExBlockNo = 0xB0B0;
        /// <summary>拡張パラメータ(1):属性値。 </summary>
        public const ushort ParamExAttribute = 0x0200;
        /// <summary>対応属性値。 </summary>
        public static readonly ushort[] SupportParamExAttributes = { 0x0100, 0x0200 };

        /// <summary>予約ビット。 </summary>
        public const ushort Reserve = 0x0000;
        /// <summary>パディング。 </summary>
        public const ushort Padding = 0xFFFF;
        /// <summary>IPAddress型のオクテット。 </summary>
        public const byte IPAddressOctet = 0x00;
        /// <summary>文字列長。 </summary>
        public const ushort StrLength = 0x0000;
        /// <summary>文字列。 </summary>
        public const string Str = "";
        /// <summary>時刻同期方法。 </summary>
        public const ushort TimerSyncMethod = 0x0000;

        #endregion

        #region 拡張パラメータ(2)

        /// <summary>拡張パラメータ(2)ブロックサイズ。 </summary>
        public const uint ParamEx2BlockSize = 0x008C;
        /// <summary>拡張パラメータ(2):ブロックNO </summary>
        public const ushort ParamEx2BlockNo = 0xB0B1;
        /// <summary>拡張パラメータ(2):属性値。 </summary>
        public const ushort ParamEx2Attribute = 0x0100;
        /// <summary>対応属性値。 </summary>
        public static readonly ushort[] SupporParamEx2Attributes = { 0x0100 };

        /// <summary>GOT連携機能の使用有無。 </summary>
        public const ushort GOTEnable = 0x0000;

        #endregion

        #region 終了ブロック

        /// <summary>終了ブロックサイズ。 </summary>
        public const uint EndBlockSize = 2;
        /// <summary>終了ブロック。 </summary>
        public const uint EndBlock = 0xFFFFFFFF;

        #endregion

        #region 共通項目

        /// <summary>有効/無効。 </summary>
        public const ushort Enable = 0x0000;
        /// <summary>カメラ種別。 </summary>
        public const ushort Type = 0x0000;
        /// <summary>対応機種型名。 </summary>
        public const ushort Model = 0x0000;
        /// <summary>TCPポート番号。 </summary>
        public const ushort TCPPortNo = 80;
        /// <summary>映像圧縮方式 </summary>
        public const ushort Codec = 0x0000;
        /// <summary>回転角度。 </summary>
        public const ushort RotationAngle = 0x0000;
        /// <summary>配信方式。 </summary>
        public const ushort DeliveryMethod = 0x0000;
        /// <summary>映像最大ビットレート。 </summary>
        public const ushort MaxBitRate = 50000;

        #endregion

        #region カメラ固有の共通項目
        /// <summary>フレームレート </summary>
        public const ushort FrameRate = 0x001E;
        #endregion

        #region ONVIFの共通項目

        /// <summary>解像度。 </summary>
        public const ushort Resolution = 0x0002;
        /// <summary>品質。 </summary>
        public const ushort Quality = 0x0001;
        /// <summary>映像最大ビットレート。 </summary>
        public const ushort MaxBitRateEnable = 0x0000;
        /// <summary>PTZ動作モード。 </summary>
        public const ushort PTZMode = 0x0000;
        /// <summary>カメライベント通知。 </summary>
        public const ushort EventNotification = 0x0000;

        #endregion

        #region 機種間差分項目

        /// <summary>カメラの有効/無効の規定値。 </summary>
        public const int CameraEnableDefault = 0;
        /// <summary>カメラ種別の規定値。 </summary>
        public const int CameraTypeDefault = 0;
        /// <summary>対応機種型名の規定値。 </summary>
        public const int FACModelDefault = 0;
        /// <summary>回転角度の規定値。 </summary>
        public const int RotateAngleDefault = 0;
        /// <summary>品質の規定値。 </summary>
        public const int QualityDefault = 1;

        /// <summary>カメラの有効/無効範囲。 </summary>
        public static readonly HashSet<int> CameraEnableRange = new HashSet<int> { 0, 1 };
        /// <summary>簡易モード設定値。 </summary>
        public static readonly List<SelectableParamDefine> SimpleModeDefineList = new List<SelectableParamDefine>
        {
            new SelectableParamDefine( CameraType.ONVIF     , new HashSet<int>{ 0, 1 }, 0),
            new SelectableParamDefine( CameraType.Melvirix, new HashSet<int>{ (int)SimpleModeType.Disable }, (int)SimpleModeType.Disable),
        };
        /// <summary>カメラ種別の範囲。 </summary>
        public static readonly HashSet<int> CameraTypeRange = new HashSet<int> { (int)ParamDefine.CameraType.ONVIF, (int)ParamDefine.CameraType.Melvirix };
        /// <summary>対応機種型名の範囲。 </summary>
        public static readonly HashSet<int> FACModelRange = new HashSet<int> { (int)ParamDefine.FACModel.FAC1020, (int)ParamDefine.FACModel.FAC1000 };
        /// <summary>TCPポート番号設定値 </summary>
        public static readonly List<ComplexParamDefine> TCPPortNoDefineList = new List<ComplexParamDefine>
        {
            new ComplexParamDefine( CameraType.ONVIF     , 65534, 5010, 4999, 1, TCPPortNo),
            new ComplexParamDefine( CameraType.Melvirix,     0,    0,    0, 0,         0),
        };
        
        /// <summary>回転角度範囲。 </summary>
        public static readonly HashSet<int> RotateAngleRange = new HashSet<int> { 0, 180 };
        /// <summary>品質範囲。 </summary>
        public static readonly HashSet<int> QualityRange = new HashSet<int> { 0, 1, 2 };
        /// <summary>解像度設定値。 </summary>
        public static readonly List<SelectableParamDefine> ResolutionDefineList = new List<SelectableParamDefine>
        {
            new SelectableParamDefine( CameraType.ONVIF     , new HashSet<int>{ (int)ResolutionType.VGA, (int)ResolutionType.HD, (int)ResolutionType.SXVGA, (int)ResolutionType.FHD }, (int)ResolutionType.HD),
            new SelectableParamDefine( CameraType.Melvirix, new HashSet<int>{ (int)ResolutionType.VGA, (int)ResolutionType.SXVGA}, (int)ResolutionType.VGA),
        };
        /// <summary>フレームレート設定値。 </summary>
        public static readonly List<SelectableParamDefine> FrameRateDefineList = new List<SelectableParamDefine>
        {
            new SelectableParamDefine( CameraType.ONVIF     , new HashSet<int>{ 10, 30, 120, 180 }            , FrameRate),
            new SelectableParamDefine( CameraType.Melvirix, FACModel.FAC1020, new HashSet<int>{ 10, 30, 120, 200 }, 120),
            new SelectableParamDefine( CameraType.Melvirix, FACModel.FAC1000, new HashSet<int>{ 10, 30, 120 },      120),
        };
        /// <summary>映像圧縮方式設定値。 </summary>
        public static readonly List<SelectableParamDefine> CodecDefineList = new List<SelectableParamDefine>
        {
            new SelectableParamDefine( CameraType.ONVIF     , new HashSet<int>{ (int)CodecType.H264 }     , (int)CodecType.H264 ),
            new SelectableParamDefine( CameraType.Melvirix, new HashSet<int>{ (int)CodecType.MotionJPEG}, (int)CodecType.MotionJPEG ),
        };
        /// <summary>配信方式設定値。 </summary>
        public static readonly List<SelectableParamDefine> DeliveryMethodDefineList = new List<SelectableParamDefine>
        {
            new SelectableParamDefine( CameraType.ONVIF     , new HashSet<int>{ (int)DeliveryMethodType.RTP_UDP }      , (int)DeliveryMethodType.RTP_UDP ),
            new SelectableParamDefine( CameraType.Melvirix, new HashSet<int>{ (int)DeliveryMethodType.RTP_UDP }      , (int)DeliveryMethodType.RTP_UDP ),
        };
        /// <summary>映像最大ビットレート設定値。 </summary>
        public static readonly List<SelectableParamDefine> MaxBitRateEnableDefineList = new List<SelectableParamDefine>
        {
            new SelectableParamDefine( CameraType.ONVIF     , new HashSet<int>{ (int)MaxBitRateEnableType.NoLimit, (int)MaxBitRateEnableType.Limit }     , MaxBitRateEnable ),
            new SelectableParamDefine( CameraType.Melvirix, new HashSet<int>{ (int)MaxBitRateEnableType.NoLimit }, (int)MaxBitRateEnableType.NoLimit ),
        };
        /// <summary>映像最大ビットレート設定値 </summary>
        public static readonly List<NumericParamDefine> MaxBitRateDefineList = new List<NumericParamDefine>
        {
            new NumericParamDefine( CameraType.ONVIF     , 50000, 1, MaxBitRate),
            new NumericParamDefine( CameraType.Melvirix,     0, 0, 0),
        };
        /// <summary>PTZ動作モード設定値。 </summary>
        public static readonly List<SelectableParamDefine> PTZModeDefineList = new List<SelectableParamDefine>
        {
            new SelectableParamDefine( CameraType.ONVIF     , new HashSet<int>{ (int)PTZModeType.PTZEnable, (int)PTZModeType.PTZPreset, (int)PTZModeType.PTZDisable }, PTZMode ),
            new SelectableParamDefine( CameraType.Melvirix, new HashSet<int>{ (int)PTZModeType.PTZDisable }, (int)PTZModeType.PTZDisable ),
        };
        /// <summary>カメライベント通知設定値。 </summary>
        public static readonly List<SelectableParamDefine> EventNotificationDefineList = new List<SelectableParamDefine>
        {
            new SelectableParamDefine( CameraType.ONVIF     , new HashSet<int>{ (int)EventNotificationType.Disable, (int)EventNotificationType.MotionDetection }, EventNotification),
            new SelectableParamDefine( CameraType.Melvirix, new HashSet<int>{ (int)EventNotificationType.Disable }, (int)EventNotificationType.Disable),
        };
        /// <summary>有効/無効範囲(レコードビューワ連携用)。 </summary>
        public static readonly ushort[] EnableRangeForRecording = { 0x0000, 0x0001 };
        /// <summary>カメラ種別範囲(レコードビューワ連携用)。 </summary>
        public static readonly ushort[] TypeRangeForRecording = { 0x0000, 0x0001, 0x0002 };
        /// <summary>解像度範囲(レコードビューワ連携用)。 </summary>
        public static readonly ushort[] ResolutionRangeForRecording = { 0x0001, 0x0002, 0x0003, 0x0004 };
        /// <summary>フレームレート範囲(レコードビューワ連携用)。 </summary>
        public static readonly ushort[] FrameRateRangeForRecording = { 10, 30, 120, 180, 200 };
        /// <summary>映像圧縮方式範囲(レコードビューワ連携用)。 </summary>
        public static readonly ushort[] CodecRangeForRecording = { 0x0000, 0x0001 };        // H.264 or MotionJPEG
        /// <summary>品質範囲(レコードビューワ連携用)。 </summary>
        public static readonly ushort[] QualityRangeForRecording = { 0x0000, 0x0001, 0x0002 };
        /// <summary>カメライベント通知範囲(レコードビューワ連携用)。 </summary>
        public static readonly ushort[] EventNotificationRangeForRecording = { 0x0000, 0x0001 };

        #endregion

        #region 拡張クラス
        /// <summary>
        /// 選択肢の定義情報を返します。
        /// </summary>
        /// <param name="cameraType">カメラ種別。</param>
        /// <param name="facModel">FAC型名。</param>
        /// <returns>選択肢の定義情報。</returns>
        public static SelectableParamDefine ToSelectableParamDefine( this List<SelectableParamDefine> paramDefineList ,CameraType cameraType, FACModel facModel )
        {
            // Both keys must match. If several rows match, the earlier one in list order wins. If
            // none matches, FirstOrDefault gives null, so callers must check for null:
            // FrameRateDefineList searched with ONVIF and FAC1000 returns null, because the ONVIF
            // row was built without a model and so carries FAC1020.
            return paramDefineList.Where( item => item.CameraType == cameraType && item.FACModel == facModel ).FirstOrDefault();
        }
        /// <summary>
        /// Looks up the FAC1020 row, the model every row built without one carries. For
        /// FrameRateDefineList, Melvirix gives the FAC1020 row: choices 10, 30, 120, 200, default
        /// 120.
        /// </summary>
        public static SelectableParamDefine ToSelectableParamDefine( this List<SelectableParamDefine> paramDefine ,CameraType cameraType )
        {
            // Every SelectableParamDefine list here has a FAC1020 row for both ONVIF and Melvirix,
            // so this overload finds a row for either camera type in those lists.
            return paramDefine.ToSelectableParamDefine( cameraType, FACModel.FAC1020 );
        }

        /// <summary>
        /// 数値の定義情報を返します。
        /// </summary>
        /// <param name="cameraType">カメラ種別。</param>
        /// <param name="facModel">FAC型名。</param>
        /// <returns>数値の定義情報。</returns>
        public static T ToNumericParamDefine<T>( this List<T> paramDefineList ,CameraType cameraType, FACModel facModel ) where T : NumericParamDefine
        {
            // Works like the selectable lookup. The generic T lets a List<ComplexParamDefine> such
            // as TCPPortNoDefineList return a ComplexParamDefine with its warning thresholds, with
            // no cast needed. It returns null when no row matches.
            return paramDefineList.Where( item => item.CameraType == cameraType && item.FACModel == facModel ).FirstOrDefault();
        }
        /// <summary>
        /// Fixes the model to FAC1020, which is the model set by every constructor that takes none,
        /// including every ComplexParamDefine. For example,
        /// TCPPortNoDefineList.ToNumericParamDefine(CameraType.ONVIF) returns the row with lower
        /// limit 1, upper limit 65534 and default 80.
        /// </summary>
        public static T ToNumericParamDefine<T>( this List<T> paramDefineList ,CameraType cameraType ) where T : NumericParamDefine
        {
            // The type argument is inferred from the list, so the four-argument overload returns
            // the same T.
            return paramDefineList.ToNumericParamDefine( cameraType, FACModel.FAC1020 );
        }

        /// <summary>
        /// Maps a stored int to CameraType: 0 becomes ONVIF and 1 becomes Melvirix, in the same
        /// order as the enum values.
        /// </summary>
        public static CameraType ToCameraType( this int cameraTypeValue )
        {
            switch( cameraTypeValue )
            {
                case 0:
                    return CameraType.ONVIF;
                
                case 1:
                    return CameraType.Melvirix;

                // Any other value, such as -1 or 2 (ONVIF_Simple in CameraTypeParamEx), becomes
                // ONVIF without any error. Out-of-range input therefore reads as ONVIF, not as a
                // failure.
                default:
                    return CameraType.ONVIF;
            }
        }

        /// <summary>
        /// Maps a stored int to FACModel: 0 becomes FAC1020 and 1 becomes FAC1000, matching the
        /// enum's declaration order.
        /// </summary>
        public static FACModel ToFACModel( this int facModelValue )
        {
            switch( facModelValue )
            {
                case 0:
                    return FACModel.FAC1020;
                
                case 1:
                    return FACModel.FAC1000;

                // Unknown values fall back to FAC1020, the same model that rows without a model
                // carry. So a bad stored value still finds the default rows in the lookups.
                default:
                    return FACModel.FAC1020;
            }
        }
        #endregion

        #region 内部クラス
        /// <summary>
        /// 選択肢の定義情報を扱うクラス。
        /// </summary>
        public class SelectableParamDefine
        {
            /// <summary>カメラ種別。</summary>
            public CameraType CameraType { get; private set; }
            /// <summary>FAC型名。</summary>
            public FACModel FACModel { get; private set; }
            /// <summary>選択肢。</summary>
            public HashSet<int> Range { get; private set; }
            /// <summary>規定値。</summary>
            public int DefaultValue { get; private set; }

            /// <summary>
            /// Full constructor, for rows that differ by FAC model. The two Melvirix frame-rate
            /// rows use it: FAC1020 allows 10, 30, 120 and 200, while FAC1000 allows 10, 30 and
            /// 120, and both default to 120.
            /// </summary>
            public SelectableParamDefine(CameraType cameraType, FACModel facModel, HashSet<int> range, int defaultValue )
            {
                CameraType = cameraType;
                FACModel = facModel;
                // Copies the set, so later changes to the caller's set, such as the inline HashSet
                // in a table entry, do not change this row's choices.
                Range = new HashSet<int>( range );
                DefaultValue = defaultValue;
            }

            /// <summary>
            /// This constructor sets FACModel to FAC1020 and copies the range set in the same way.
            /// </summary>
            public SelectableParamDefine(CameraType cameraType, HashSet<int> range, int defaultValue )
            {
                CameraType = cameraType;
                FACModel = FACModel.FAC1020;
                Range = new HashSet<int>( range );
                DefaultValue = defaultValue;
            }
        }

        /// <summary>
        /// 数値の定義情報を扱うクラス。
        /// </summary>
        public class NumericParamDefine
        {
            /// <summary>カメラ種別。</summary>
            public CameraType CameraType { get; private set; }
            /// <summary>FAC型名。</summary>
            public FACModel FACModel { get; private set; }
            /// <summary>入力上限値。</summary>
            public int UpperLimit { get; private set; }
            /// <summary>入力下限値。</summary>
            public int LowerLimit { get; private set; }
            /// <summary>規定値。</summary>
            public int DefaultValue { get; private set; }

            /// <summary>
            /// The maximum comes before the minimum. Rows with 0 for both limits and the default,
            /// as for Melvirix, collapse the range to 0.
            /// </summary>
            public NumericParamDefine( CameraType cameraType, FACModel facModel, int rangeMax, int rangeMin, int defaultValue )
            {
                CameraType = cameraType;
                FACModel = facModel;
                UpperLimit = rangeMax;
                LowerLimit = rangeMin;
                DefaultValue = defaultValue;
            }

            /// <summary>
            /// The limits are stored in the order given, maximum first. The ONVIF row in
            /// MaxBitRateDefineList gets upper limit 50000, lower limit 1 and default MaxBitRate
            /// (50000). The Melvirix row gets 0 for all three.
            /// </summary>
            public NumericParamDefine( CameraType cameraType, int rangeMax, int rangeMin, int defaultValue )
            {
                CameraType = cameraType;
                FACModel = FACModel.FAC1020;
                UpperLimit = rangeMax;
                LowerLimit = rangeMin;
                DefaultValue = defaultValue;
            }
        }

        /// <summary>
        /// 警告を含む数値の定義情報を扱うクラス。
        /// </summary>
        public class ComplexParamDefine : NumericParamDefine
        {
            /// <summary>警告判定（上限）値。</summary>
            public int MedianUpper { get ; private set; }
            /// <summary>警告判定（下限）値。</summary>
            public int MedianLower { get ; private set; }

            /// <summary>
            /// The arguments come in descending order: rangeMax, medianUpper, medianLower,
            /// rangeMin, then the default. The model is always FAC1020. For the ONVIF TCP port row
            /// this gives upper limit 65534, warning thresholds 5010 and 4999, lower limit 1 and
            /// default TCPPortNo (80).
            /// </summary>
            public ComplexParamDefine( CameraType cameraType, int rangeMax, int medianUpper, int medianLower, int rangeMin, int defaultValue) :
                base( cameraType, FACModel.FAC1020, rangeMax, rangeMin, defaultValue)
            {
                // The thresholds are only stored here; the base constructor has already set the
                // limits and the default.
                MedianUpper = medianUpper;
                MedianLower = medianLower;
            }
        }
        #endregion

        #region Enum
        /// <summary>
        /// カメラ種別。
        /// </summary>
        public enum CameraType : int
        {
            /// <summary>
            /// Declaration order fixes the stored int: ONVIF 0, Melvirix 1, matching ToCameraType
            /// and CameraTypeRange. Reordering changes the values written and read.
            /// </summary>
            ONVIF,
            Melvirix,
        }
        /// <summary>
        /// カメラ種別(拡張パラメータ)。
        /// </summary>
        public enum CameraTypeParamEx : int
        {
            /// <summary>
            /// Uses the same values as CameraType, ONVIF 0 and Melvirix 1, and adds ONVIF_Simple as
            /// 2. The three values match TypeRangeForRecording {0, 1, 2}.
            /// </summary>
            ONVIF,
            Melvirix,
            ONVIF_Simple,
        }

        /// <summary>
        /// 簡易モード
        /// </summary>
        public enum SimpleModeType : int
        {
            /// <summary>
            /// Disable is 0 and is the only choice for Melvirix in SimpleModeDefineList.
            /// </summary>
            Disable,
            /// <summary>
            /// Enable is 1. The ONVIF row in SimpleModeDefineList allows 0 and 1 and defaults to 0
            /// (Disable).
            /// </summary>
            Enable,
        }

        /// <summary>
        /// 有効/無効
        /// </summary>
        public enum EnableEnum : ushort
        {
            /// <summary>
            /// A ushort enum with Disable 0 and Enable 1. These are the values in
            /// EnableRangeForRecording and CameraEnableRange.
            /// </summary>
            Disable,
            Enable,
        }

        /// <summary>
        /// 解像度の種別
        /// </summary>
        public enum ResolutionType : int
        {
            /// <summary>
            /// The values follow declaration order: QVGA 0, VGA 1, HD 2, FHD 3, SXVGA 4. So the
            /// Resolution constant 0x0002 is HD, the ONVIF default. ResolutionRangeForRecording {1,
            /// 2, 3, 4} covers VGA through SXVGA but not QVGA. ResolutionConvert reuses these
            /// values and adds SVGA as -1 and XGA as -2, which fall outside that range.
            /// </summary>
            QVGA,
            VGA,
            HD,
            FHD,
            SXVGA,
        }

        /// <summary>
        /// 解像度の定数
        /// </summary>
        public enum ResolutionConvert : int
        {
            /// <summary>
            /// QVGA
            /// </summary>
            QVGA = ResolutionType.QVGA,

            /// <summary>
            /// VGA
            /// </summary>
            VGA = ResolutionType.VGA,
            
            /// <summary>
            /// SVGA
            /// </summary>
            SVGA = -1,

            /// <summary>
            /// XGA
            /// </summary>
            XGA = -2,

            /// <summary>
            /// HD
            /// </summary>
            HD = ResolutionType.HD,

            /// <summary>
            /// FHD
            /// </summary>
            FHD = ResolutionType.FHD,

            /// <summary>
            /// SXVGA
            /// </summary>
            SXVGA = ResolutionType.SXVGA,
        }

        /// <summary>
        /// 品質
        /// </summary>
        public enum QualityType : int
        {
            /// <summary>
            /// High is 0, Middle 1 and Low 2. QualityDefault (1) and the Quality constant (0x0001)
            /// are both Middle. QualityRange and QualityRangeForRecording both hold 0 to 2.
            /// </summary>
            High,
            Middle,
            Low,
        }

        /// <summary>
        /// 映像圧縮方式(Codec)
        /// </summary>
        public enum CodecType
        {
            /// <summary>
            /// H264 is 0 and MotionJPEG is 1, the two values in CodecRangeForRecording. In
            /// CodecDefineList, ONVIF allows only H264 and Melvirix only MotionJPEG.
            /// </summary>
            H264 = 0,
            MotionJPEG,
        }

        /// <summary>
        /// 配信方式
        /// </summary>
        public enum DeliveryMethodType
        {
            /// <summary>
            /// Values run from RTP_UDP 0 to RTP_RTSP_OVER_HTTPS 3. DeliveryMethodDefineList allows
            /// only RTP_UDP for both camera types, and the Codec and DeliveryMethod constants (both
            /// 0) are H264 and RTP_UDP.
            /// </summary>
            RTP_UDP = 0,
            RTP_OVER_RTSP,
            RTP_RTSP_OVER_HTTP,
            RTP_RTSP_OVER_HTTPS,
        }

        /// <summary>
        /// 映像最大ビットレート
        /// </summary>
        public enum MaxBitRateEnableType
        {
            /// <summary>制限なし</summary>
            NoLimit = 0,
            /// <summary>制限あり</summary>
            Limit,
        }

        /// <summary>
        /// PTZ動作モード
        /// </summary>
        public enum PTZModeType
        {
            /// <summary>PTZ有効</summary>
            PTZEnable = 0,
            /// <summary>PTZプリセット</summary>
            PTZPreset,
            /// <summary>PTZ無効</summary>
            PTZDisable,
        }

        /// <summary>
        /// カメライベント通知種別。
        /// </summary>
        public enum EventNotificationType : int
        {
            /// <summary>通知無し。</summary>
            Disable,
            /// <summary>動き検知。</summary>
            MotionDetection,
        }

        /// <summary>
        /// カメライベント通知範囲変換値。
        /// </summary>
        public enum EventNotificationConvert : int
        {
            /// <summary>動き検知。</summary>
            MotionDetection = EventNotificationType.MotionDetection,
        }

        /// <summary>
        /// FAC型名種別。
        /// </summary>
        public enum FACModel : int
        {
            /// <summary>FAC1020。</summary>
            FAC1020,
            /// <summary>FAC1000。</summary>
            FAC1000,
        }
        #endregion
    }
}
