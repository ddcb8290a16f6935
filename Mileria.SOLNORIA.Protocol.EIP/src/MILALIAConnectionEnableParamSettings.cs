/*
 * Decides which connection parameters are enabled for each kind of connection setting by turning a
 * fixed list of ParamType values into a lookup table per instance. Each private subclass of
 * MILALIASettingBase supplies its list through GetEnableParamList, which the base constructor
 * calls once to mark those indices true in a bool array sized by MAX_PARAM_TYPE. Every parameter
 * that is not listed stays false. The private subclasses are created only by the public static
 * fields, so callers share one instance per kind and query it with IsEnable, IsEnableTag and
 * byteCommunicationMethod, none of which change after construction. Adding a parameter means
 * adding an enum member before MAX_PARAM_TYPE and listing it in each setting that should enable
 * it.
 */
using System.Linq;

namespace Mileria.SOLNORIA.Protocol.EIP
{
    /// <summary>
    /// コネクション[入出力設定]タブで、各種権限における有効パラメータを保持するクラス
    /// </summary>
    static class MILALIAConnectionEnableParamSettings
    {
        #region パラメータ種別名

        /// <summary>
        /// Members are indexed by declaration order, not by the number in their names:
        /// PT_001_CONNECTION_NAME is 0, PT_002 is 1, PT_003 is 2, PT_073_APPLICATION_TYPE is 3 and
        /// PT_004_CONNECTION_NO is 4. MAX_PARAM_TYPE must stay last because its value is the member
        /// count that sizes the enable table. Inserting a member anywhere shifts every later index,
        /// so any int cast from these values changes with it.
        /// </summary>
        public enum ParamType
        {
            /// <summary>コネクション名</summary>
            PT_001_CONNECTION_NAME,

            /// <summary>アプリケーション種別(I/Oメッセージ)</summary>
            PT_002_APPLICATION_TYPE,

            /// <summary>アプリケーション種別(一般)</summary>
            PT_003_APPLICATION_TYPE,

            /// <summary>アプリケーション種別(Adapter)</summary>
            PT_073_APPLICATION_TYPE,

            /// <summary>コネクション番号</summary>
            PT_004_CONNECTION_NO,

            /// <summary>ポート</summary>
            PT_066_PORT,

            /// <summary>リンクアドレス</summary>
            PT_067_LINK_ADDRESS,

            /// <summary>通信種別(I/Oメッセージ(コネクションポイント))</summary>
            PT_008_COMMUNICATION_METHOD,

            /// <summary>通信種別(I/Oメッセージ(メッセージメッセージ))</summary>
            PT_068_COMMUNICATION_METHOD,

            /// <summary>通信種別(Adapter(コネクションポイント))</summary>
            PT_009_COMMUNICATION_METHOD,

            /// <summary>通信種別(Adapter(タグバリアブル))</summary>
            PT_070_COMMUNICATION_METHOD,

            /// <summary>サービス(メッセージメッセージ)</summary>
            PT_060_SERVICE,

            /// <summary>サービス(タグバリアブル)</summary>
            PT_010_SERVICE,

            /// <summary>データ型</summary>
            PT_013_DATATYPE,

            /// <summary>タグ</summary>
            PT_025_TAG,

            /// <summary>タグ(配列)サイズ</summary>
            PT_059_TAG_SIZE,

            /// <summary>データサイズ(Adapter(コネクションポイント))</summary>
            PT_016_DATA_SIZE,

            /// <summary>データサイズ(メッセージメッセージ)</summary>
            PT_065_DATA_SIZE,

            /// <summary>大規模フォワードオープン
            /// </summary>
            PT_072_LARGE_FOWARD_OPEN,

            /// <summary>サイズ(Adapter(タグバリアブル))</summary>
            PT_017_SIZE,

            /// <summary>サイズ(Scanner(タグバリアブル))</summary>
            PT_015_SIZE,

            /// <summary>コメント</summary>
            PT_019_COMMENT,

            /// <summary>トリガ(Scanner(コネクションポイント))</summary>
            PT_033_TRIGGER_TYPE,

            /// <summary>トリガ(Scanner(タグバリアブル)、Scanner(メッセージメッセージ)）</summary>
            PT_064_TRIGGER_TYPE,

            /// <summary>RPI(Scanner(TAG)、Scanner(メッセージメッセージ))</summary>
            PT_047_RPI,

            /// <summary>インヒビットタイムモード(Scanner(コネクションポイント))</summary>
            PT_021_INHIBIT_TIME_MODE,

            /// <summary>インヒビットタイム(Scanner(コネクションポイント))</summary>
            PT_022_INHIBIT_TIME,

            /// <summary>タイムアウト倍数(Scanner(TAG)、Scanner(メッセージメッセージ))</summary>
            PT_023_TIME_OUT_MULTIPLIER,

            /// <summary>コンフィギュレーションインスタンス(Scanner(コネクションポイント))</summary>
            PT_024_CONFIGURATION_INSTANCE,

            /// <summary>クラスID(Scanner(メッセージメッセージ))</summary>
            PT_061_CLASS_ID,

            /// <summary>インスタンスID(Scanner(メッセージメッセージ))</summary>
            PT_062_INSTANCE_ID,

            /// <summary>アトリビュートID(Scanner(メッセージメッセージ))</summary>
            PT_063_ATTRIBUTE_ID,

            /// <summary>インスタンスID(Adapter)</summary>
            PT_071_INSTANCE_ID,

            /// <summary>入力カテゴリー(Adapter)</summary>
            PT_078_CATEGORY_OT_INPUT,

            /// <summary>入力サイズ(Adapter)</summary>
            PT_074_OT_DATA_SIZE,

            /// <summary>入力インスタンスID(Adapter)</summary>
            PT_075_OT_INSTANCE_ID,

            /// <summary>TO入力カテゴリー(Scanner(コネクションポイント))</summary>
            PT_026_CATEGORY_TO,

            /// <summary>TO接続種別(Scanner(コネクションポイント))</summary>
            PT_029_TO_CONNECTION_TYPE,

            /// <summary>TOリアルタイムフォーマット(Scanner(コネクションポイント))</summary>
            PT_031_TO_REALTIME_FORMAT,

            /// <summary>TO入力サイズ(Scanner(コネクションポイント))</summary>
            PT_027_TO_DATA_SIZE,

            /// <summary>TO優先度(Scanner(コネクションポイント))</summary>
            PT_032_TO_PRIORITY,

            /// <summary>TO入力RPI(Scanner(コネクションポイント))</summary>
            PT_034_TO_RPI,

            /// <summary>TOインスタンスID(Scanner(コネクションポイント))</summary>
            PT_036_TO_INSTANCE_ID,

            /// <summary>OT入力カテゴリー(Scanner(コネクションポイント))</summary>
            PT_037_CATEGORY_OT,

            /// <summary>OT接続種別(Scanner(コネクションポイント))</summary>
            PT_040_OT_CONNECTION_TYPE,

            /// <summary>OTリアルタイムフォーマット(Scanner(コネクションポイント))</summary>
            PT_043_OT_REALTIME_FORMAT,

            /// <summary>Originatorを優先(Scanner(コネクションポイント))</summary>
            PT_069_OT_REALTIME_FORMAT,

            /// <summary>OT入力サイズ(Scanner(コネクションポイント))</summary>
            PT_038_OT_DATA_SIZE,

            /// <summary>OT優先度(Scanner(コネクションポイント))</summary>
            PT_044_OT_PRIORITY,

            /// <summary>OT出力RPI(Scanner(コネクションポイント))</summary>
            PT_046_OT_RPI,

            /// <summary>OTインスタンスID(Scanner(コネクションポイント))</summary>
            PT_048_OT_INSTANCE_ID,

            /// <summary>カテゴリーIDチェック(Scanner(コネクションポイント))</summary>
            PT_049_CATEGORY_ID_CHECK,

            /// <summary>チェックモード(Scanner(コネクションポイント))</summary>
            PT_050_CHECK_MODE,

            /// <summary>ベンダーコード(Scanner(コネクションポイント))</summary>
            PT_052_CHECK_VENDOR_CODE,

            /// <summary>機器種別(Scanner(コネクションポイント))</summary>
            PT_053_CHECK_PROD_TYPE,

            /// <summary>プロダクトコード(Scanner(コネクションポイント))</summary>
            PT_054_CHECK_PROD_CODE,

            /// <summary>メジャーリビジョン(Scanner(コネクションポイント))</summary>
            PT_055_CHECK_MAJOR_REVISION,

            /// <summary>マイナーリビジョン(Scanner(コネクションポイント))</summary>
            PT_056_CHECK_MINOR_REVISION,

            /// <summary>カテゴリー共有パラメータ</summary>
            PT_057_CATEGORY_SHARE_PARAM,

            /// <summary>パラメータ種別の数</summary>
            MAX_PARAM_TYPE

        }


        #endregion

        #region Public Fields

        /// <summary>
        /// Built with communication method 0xFF and an empty list, so IsEnable returns false for
        /// every parameter and IsEnableTag returns false.
        /// </summary>
        public static readonly MILALIASettingBase Empty = new MILALIASettingEmpty();

        // 後工程のため、スキャナの設定は処理が分離している
        public static readonly MILALIASettingBase ScannerClass1Instance = new MILALIASettingScannerClass1Instance();
        /// <summary>
        /// Enables the same Class1 scanner parameters as ScannerClass1Instance plus tag and tag
        /// size. It leaves out configuration instance, the TO and OT instance IDs, the OT data size
        /// and the category share parameter.
        /// </summary>
        public static readonly MILALIASettingBase ScannerClass1Tag = new MILALIASettingScannerClass1Tag();
        /// <summary>
        /// Reports INSTANCE as its communication method, like ScannerClass1Instance. It enables the
        /// message-side communication method, service, data size, large forward open, class,
        /// instance and attribute IDs, trigger, RPI and timeout multiplier, but no application
        /// type.
        /// </summary>
        public static readonly MILALIASettingBase ScannerClass3Message = new MILALIASettingScannerClass3Message();
        /// <summary>
        /// Enables port and link address together with the tag-variable communication method,
        /// service, data type, tag, tag size and the PT_015_SIZE entry.
        /// </summary>
        public static readonly MILALIASettingBase ScannerClass3Tag = new MILALIASettingScannerClass3Tag();
        /// <summary>
        /// Differs from ScannerClass3Tag only in leaving PT_066_PORT and PT_067_LINK_ADDRESS
        /// disabled; every other enabled entry is identical.
        /// </summary>
        public static readonly MILALIASettingBase ScannerClass3TagWithModule = new MILALIASettingScannerClass3TagWithModule();


        /// <summary>
        /// The adapter settings use their own application type and communication method entries:
        /// PT_073 and PT_009 for AdapterInstance, PT_003 and PT_070 for AdapterTag. A scanner entry
        /// such as PT_002 or PT_008 therefore reads false on them.
        /// </summary>
        public static readonly MILALIASettingBase AdapterInstance = new MILALIASettingAdapterInstance();
        public static readonly MILALIASettingBase AdapterTag = new MILALIASettingAdapterTag();
        /// <summary>
        /// Enables no application type and no communication method entry, and is the only setting
        /// that enables PT_017_SIZE.
        /// </summary>
        public static readonly MILALIASettingBase Tag = new MILALIASettingTag();
        #endregion
        #region MILALIASetting

        /// <summary>
        /// MILALIASettingの基底クラス
        /// </summary>
        public abstract class MILALIASettingBase
        {
            /// <summary>
            /// One flag per ParamType, indexed by (int)ParamType; it is filled in the constructor
            /// and only read afterwards.
            /// </summary>
            private bool[] m_bEnableParamSettingList;
            /// <summary>
            /// Calls the abstract GetEnableParamList from the base constructor, so a subclass
            /// override runs before that subclass's own constructor body and must not depend on its
            /// instance fields. The overrides here only return literal arrays.
            /// </summary>
            protected MILALIASettingBase(byte byteCommunicationMethod)
            {
                this.byteCommunicationMethod = byteCommunicationMethod;
                // Starts with every parameter disabled; the length MAX_PARAM_TYPE covers every
                // real member, so each listed value is a valid index.
                m_bEnableParamSettingList = Enumerable.Repeat<bool>(false, (int)MILALIAConnectionEnableParamSettings.ParamType.MAX_PARAM_TYPE).ToArray();
                MILALIAConnectionEnableParamSettings.ParamType[] eEnalbeParamTypeList;
                GetEnableParamList(out eEnalbeParamTypeList);
                // Listed values become true, and a duplicate just sets the same flag again. An
                // empty list, as in MILALIASettingEmpty, leaves the whole table false. For
                // ScannerClass3Tag, listing PT_066_PORT sets index 5.
                for (int i = 0; i < eEnalbeParamTypeList.Length; i++)
                {
                    // A value cast from outside 0 to MAX_PARAM_TYPE - 1 would throw
                    // IndexOutOfRangeException here and abort construction of the static field.
                    m_bEnableParamSettingList[(int)eEnalbeParamTypeList[i]] = true;
                }
            }
            /// <summary>
            /// 各クラスの有効なパラメータ種別の一覧を取得する。
            /// 各パラメータ種別がそれぞれ独自のインデックスを持つのではなく、項目IDを参照できるようにしておく。
            /// </summary>
            /// <param name="eEnalbeParamTypeList"></param>
            protected abstract void GetEnableParamList(out MILALIAConnectionEnableParamSettings.ParamType[] eEnalbeParamTypeList);
            /// <summary>
            /// Holds the subclass's constructor argument: INSTANCE for ScannerClass1Instance,
            /// ScannerClass3Message and AdapterInstance, TAG for the five tag settings, and 0xFF
            /// for Empty.
            /// </summary>
            public byte byteCommunicationMethod
            {
                get;
                // The private setter is used only by the base constructor, so the value stays
                // fixed afterwards.
                private set;
            }

            /// <summary>
            /// Expects an int cast from ParamType and makes no range check, so an index below 0 or
            /// at least MAX_PARAM_TYPE throws IndexOutOfRangeException rather than returning false.
            /// </summary>
            public bool IsEnable(int iParamType)
            {
                return m_bEnableParamSettingList[iParamType];
            }

            /// <summary>
            /// Returns true for ScannerClass1Tag, ScannerClass3Tag, ScannerClass3TagWithModule,
            /// AdapterTag and Tag, and false for Empty, ScannerClass1Instance, ScannerClass3Message
            /// and AdapterInstance.
            /// </summary>
            public bool IsEnableTag()
            {
                return m_bEnableParamSettingList[(int)MILALIAConnectionEnableParamSettings.ParamType.PT_025_TAG];
            }
        }

        /// <summary>
        /// Backs the Empty field.
        /// </summary>
        private class MILALIASettingEmpty : MILALIASettingBase
        {
            public MILALIASettingEmpty() : base(0xFF) { } // CommunicationMethod::INSTANCEだと被るので無効値
            protected override void GetEnableParamList(out MILALIAConnectionEnableParamSettings.ParamType[] eEnalbeParamTypeList)
            {
                // With an empty array the constructor loop runs zero times and every flag stays
                // false.
                eEnalbeParamTypeList = new MILALIAConnectionEnableParamSettings.ParamType[] { };
            }
        }

        /// <summary>
        /// Enables 32 entries, the most of any setting: connection-point scanner parameters for
        /// both the TO and OT directions, the identity check fields from vendor code to minor
        /// revision, configuration instance and the category share parameter.
        /// </summary>
        private class MILALIASettingScannerClass1Instance : MILALIASettingBase
        {
            public MILALIASettingScannerClass1Instance() : base(ParamDefine.MILALIACommunicationMethod.INSTANCE) { }
            protected override void GetEnableParamList(out MILALIAConnectionEnableParamSettings.ParamType[] eEnalbeParamTypeList)
            {
                // Order within the list does not matter, since each entry only sets its own flag.
                // For example, PT_027_TO_DATA_SIZE is listed after PT_031 although it is declared
                // before it.
                eEnalbeParamTypeList = new MILALIAConnectionEnableParamSettings.ParamType[] {
                MILALIAConnectionEnableParamSettings.ParamType.PT_001_CONNECTION_NAME,
                MILALIAConnectionEnableParamSettings.ParamType.PT_002_APPLICATION_TYPE,
                MILALIAConnectionEnableParamSettings.ParamType.PT_004_CONNECTION_NO,
                MILALIAConnectionEnableParamSettings.ParamType.PT_008_COMMUNICATION_METHOD,
                MILALIAConnectionEnableParamSettings.ParamType.PT_019_COMMENT,
                MILALIAConnectionEnableParamSettings.ParamType.PT_033_TRIGGER_TYPE,
                MILALIAConnectionEnableParamSettings.ParamType.PT_021_INHIBIT_TIME_MODE,
                MILALIAConnectionEnableParamSettings.ParamType.PT_022_INHIBIT_TIME,
                MILALIAConnectionEnableParamSettings.ParamType.PT_023_TIME_OUT_MULTIPLIER,
                MILALIAConnectionEnableParamSettings.ParamType.PT_024_CONFIGURATION_INSTANCE,
                MILALIAConnectionEnableParamSettings.ParamType.PT_026_CATEGORY_TO,
                MILALIAConnectionEnableParamSettings.ParamType.PT_029_TO_CONNECTION_TYPE,
                MILALIAConnectionEnableParamSettings.ParamType.PT_031_TO_REALTIME_FORMAT,
                MILALIAConnectionEnableParamSettings.ParamType.PT_027_TO_DATA_SIZE,
                MILALIAConnectionEnableParamSettings.ParamType.PT_032_TO_PRIORITY,
                MILALIAConnectionEnableParamSettings.ParamType.PT_034_TO_RPI,
                MILALIAConnectionEnableParamSettings.ParamType.PT_036_TO_INSTANCE_ID,
                MILALIAConnectionEnableParamSettings.ParamType.PT_037_CATEGORY_OT,
                MILALIAConnectionEnableParamSettings.ParamType.PT_040_OT_CONNECTION_TYPE,
                MILALIAConnectionEnableParamSettings.ParamType.PT_043_OT_REALTIME_FORMAT,
                MILALIAConnectionEnableParamSettings.ParamType.PT_038_OT_DATA_SIZE,
                MILALIAConnectionEnableParamSettings.ParamType.PT_044_OT_PRIORITY,
                MILALIAConnectionEnableParamSettings.ParamType.PT_046_OT_RPI,
                MILALIAConnectionEnableParamSettings.ParamType.PT_048_OT_INSTANCE_ID,
                MILALIAConnectionEnableParamSettings.ParamType.PT_049_CATEGORY_ID_CHECK,
                MILALIAConnectionEnableParamSettings.ParamType.PT_050_CHECK_MODE,
                MILALIAConnectionEnableParamSettings.ParamType.PT_052_CHECK_VENDOR_CODE,
                MILALIAConnectionEnableParamSettings.ParamType.PT_053_CHECK_PROD_TYPE,
                MILALIAConnectionEnableParamSettings.ParamType.PT_054_CHECK_PROD_CODE,
                MILALIAConnectionEnableParamSettings.ParamType.PT_055_CHECK_MAJOR_REVISION,
                MILALIAConnectionEnableParamSettings.ParamType.PT_056_CHECK_MINOR_REVISION,
                // カテゴリー共有パラメータ
                MILALIAConnectionEnableParamSettings.ParamType.PT_057_CATEGORY_SHARE_PARAM,
                };
            }
        }

        /// <summary>
        /// Keeps PT_027_TO_DATA_SIZE but not PT_038_OT_DATA_SIZE, so only the TO data size is
        /// enabled for this setting.
        /// </summary>
        private class MILALIASettingScannerClass1Tag : MILALIASettingBase
        {
            public MILALIASettingScannerClass1Tag() : base(ParamDefine.MILALIACommunicationMethod.TAG) { }
            protected override void GetEnableParamList(out MILALIAConnectionEnableParamSettings.ParamType[] eEnalbeParamTypeList)
            {
                eEnalbeParamTypeList = new MILALIAConnectionEnableParamSettings.ParamType[] {
                ParamType.PT_001_CONNECTION_NAME,
                ParamType.PT_002_APPLICATION_TYPE,
                ParamType.PT_004_CONNECTION_NO,
                ParamType.PT_008_COMMUNICATION_METHOD,
                ParamType.PT_025_TAG,
                ParamType.PT_059_TAG_SIZE,
                ParamType.PT_019_COMMENT,
                ParamType.PT_033_TRIGGER_TYPE,
                ParamType.PT_021_INHIBIT_TIME_MODE,
                ParamType.PT_022_INHIBIT_TIME,
                ParamType.PT_023_TIME_OUT_MULTIPLIER,
                ParamType.PT_026_CATEGORY_TO,
                ParamType.PT_029_TO_CONNECTION_TYPE,
                ParamType.PT_031_TO_REALTIME_FORMAT,
                ParamType.PT_027_TO_DATA_SIZE,
                ParamType.PT_032_TO_PRIORITY,
                ParamType.PT_034_TO_RPI,
                ParamType.PT_037_CATEGORY_OT,
                ParamType.PT_040_OT_CONNECTION_TYPE,
                ParamType.PT_043_OT_REALTIME_FORMAT,
                ParamType.PT_044_OT_PRIORITY,
                ParamType.PT_046_OT_RPI,
                ParamType.PT_049_CATEGORY_ID_CHECK,
                ParamType.PT_050_CHECK_MODE,
                ParamType.PT_052_CHECK_VENDOR_CODE,
                ParamType.PT_053_CHECK_PROD_TYPE,
                ParamType.PT_054_CHECK_PROD_CODE,
                ParamType.PT_055_CHECK_MAJOR_REVISION,
                ParamType.PT_056_CHECK_MINOR_REVISION,
                };
            }
        }

        private class MILALIASettingScannerClass3Message : MILALIASettingBase
        {
            public MILALIASettingScannerClass3Message() : base(ParamDefine.MILALIACommunicationMethod.INSTANCE) { }
            protected override void GetEnableParamList(out MILALIAConnectionEnableParamSettings.ParamType[] eEnalbeParamTypeList)
            {
                // Uses PT_064_TRIGGER_TYPE and PT_047_RPI instead of the connection-point PT_033
                // and the TO and OT RPIs, and PT_065_DATA_SIZE instead of the adapter PT_016.
                eEnalbeParamTypeList = new MILALIAConnectionEnableParamSettings.ParamType[] {
                ParamType.PT_001_CONNECTION_NAME,
                ParamType.PT_004_CONNECTION_NO,
                MILALIAConnectionEnableParamSettings.ParamType.PT_068_COMMUNICATION_METHOD,
                ParamType.PT_060_SERVICE,
                ParamType.PT_065_DATA_SIZE,
                MILALIAConnectionEnableParamSettings.ParamType.PT_072_LARGE_FOWARD_OPEN,
                ParamType.PT_019_COMMENT,
                ParamType.PT_064_TRIGGER_TYPE,
                ParamType.PT_047_RPI,
                ParamType.PT_023_TIME_OUT_MULTIPLIER,
                ParamType.PT_061_CLASS_ID,
                ParamType.PT_062_INSTANCE_ID,
                ParamType.PT_063_ATTRIBUTE_ID,
                };
            }
        }

        private class MILALIASettingScannerClass3Tag : MILALIASettingBase
        {
            public MILALIASettingScannerClass3Tag() : base(ParamDefine.MILALIACommunicationMethod.TAG) { }
            protected override void GetEnableParamList(out MILALIAConnectionEnableParamSettings.ParamType[] eEnalbeParamTypeList)
            {
                // Size is PT_015_SIZE here, whereas AdapterTag enables PT_016_DATA_SIZE and Tag
                // enables PT_017_SIZE, so a check on one size entry says nothing about the others.
                eEnalbeParamTypeList = new MILALIAConnectionEnableParamSettings.ParamType[] {
                ParamType.PT_001_CONNECTION_NAME,
                ParamType.PT_004_CONNECTION_NO,
                ParamType.PT_066_PORT,
                ParamType.PT_067_LINK_ADDRESS,
                ParamType.PT_070_COMMUNICATION_METHOD,
                ParamType.PT_010_SERVICE,
                ParamType.PT_013_DATATYPE,
                ParamType.PT_025_TAG,
                ParamType.PT_059_TAG_SIZE,
                ParamType.PT_015_SIZE,
                ParamType.PT_019_COMMENT,
                ParamType.PT_064_TRIGGER_TYPE,
                ParamType.PT_047_RPI,
                ParamType.PT_023_TIME_OUT_MULTIPLIER,

                };
            }
        }
        private class MILALIASettingScannerClass3TagWithModule : MILALIASettingBase
        {
            public MILALIASettingScannerClass3TagWithModule() : base(ParamDefine.MILALIACommunicationMethod.TAG) { }
            protected override void GetEnableParamList(out MILALIAConnectionEnableParamSettings.ParamType[] eEnalbeParamTypeList)
            {
                eEnalbeParamTypeList = new MILALIAConnectionEnableParamSettings.ParamType[] {
                ParamType.PT_001_CONNECTION_NAME,
                ParamType.PT_004_CONNECTION_NO,
                ParamType.PT_070_COMMUNICATION_METHOD,
                ParamType.PT_010_SERVICE,
                ParamType.PT_013_DATATYPE,
                ParamType.PT_025_TAG,
                ParamType.PT_059_TAG_SIZE,
                ParamType.PT_015_SIZE,
                ParamType.PT_019_COMMENT,
                ParamType.PT_064_TRIGGER_TYPE,
                ParamType.PT_047_RPI,
                ParamType.PT_023_TIME_OUT_MULTIPLIER,

                };
            }
        }

        private class MILALIASettingAdapterInstance : MILALIASettingBase
        {
            public MILALIASettingAdapterInstance() : base(ParamDefine.MILALIACommunicationMethod.INSTANCE) { }
            protected override void GetEnableParamList(out MILALIAConnectionEnableParamSettings.ParamType[] eEnalbeParamTypeList)
            {
                // The only setting that enables the adapter instance ID PT_071 and the input
                // entries PT_078, PT_074 and PT_075.
                eEnalbeParamTypeList = new MILALIAConnectionEnableParamSettings.ParamType[] {
                ParamType.PT_001_CONNECTION_NAME,
                ParamType.PT_073_APPLICATION_TYPE,
                ParamType.PT_004_CONNECTION_NO,
                ParamType.PT_009_COMMUNICATION_METHOD,
                ParamType.PT_016_DATA_SIZE,
                ParamType.PT_019_COMMENT,
                ParamType.PT_071_INSTANCE_ID,
                ParamType.PT_078_CATEGORY_OT_INPUT,
                ParamType.PT_074_OT_DATA_SIZE,
                ParamType.PT_075_OT_INSTANCE_ID,
                };
            }
        }

        private class MILALIASettingAdapterTag : MILALIASettingBase
        {
            public MILALIASettingAdapterTag() : base(ParamDefine.MILALIACommunicationMethod.TAG) { }
            protected override void GetEnableParamList(out MILALIAConnectionEnableParamSettings.ParamType[] eEnalbeParamTypeList)
            {
                // Combines tag and tag size with PT_016_DATA_SIZE, which it shares with
                // AdapterInstance.
                eEnalbeParamTypeList = new MILALIAConnectionEnableParamSettings.ParamType[] {
                ParamType.PT_001_CONNECTION_NAME,
                ParamType.PT_003_APPLICATION_TYPE,
                ParamType.PT_004_CONNECTION_NO,
                ParamType.PT_070_COMMUNICATION_METHOD,
                ParamType.PT_025_TAG,
                ParamType.PT_059_TAG_SIZE,
                ParamType.PT_016_DATA_SIZE,
                ParamType.PT_019_COMMENT,
                };
            }
        }

        private class MILALIASettingTag : MILALIASettingBase
        {
            /// <summary>
            /// Reports TAG even though its list enables no communication method entry.
            /// </summary>
            public MILALIASettingTag() : base(ParamDefine.MILALIACommunicationMethod.TAG) { }
            protected override void GetEnableParamList(out MILALIAConnectionEnableParamSettings.ParamType[] eEnalbeParamTypeList)
            {
                eEnalbeParamTypeList = new MILALIAConnectionEnableParamSettings.ParamType[] {
                ParamType.PT_001_CONNECTION_NAME,
                ParamType.PT_004_CONNECTION_NO,
                ParamType.PT_013_DATATYPE,
                ParamType.PT_025_TAG,
                ParamType.PT_059_TAG_SIZE,
                ParamType.PT_017_SIZE,
                ParamType.PT_019_COMMENT,
                };
            }
        }

        #endregion
    }
}
