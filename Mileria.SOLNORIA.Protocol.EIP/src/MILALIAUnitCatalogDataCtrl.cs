/*
 * Turns the device profiles held by an EDSFileManager into sorted unit catalog entries, and
 * registers or removes profile files in that store. Initialize must succeed first. It reads the
 * installed-profile key list from an XML file checked against an embedded schema, then creates and
 * loads the manager that every later query uses. Catalog queries attach icons from the icon
 * controller and sort keys from static lookup tables that the static constructor fills once.
 * RegisterProfile runs the per-file work on a background task behind a modal progress dialog and
 * collects output window messages, and Terminate disposes the manager.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Mileria.SOLNORIA.Common;
using Mileria.SOLNORIA.Parser.CIP;
using Mileria.SOLNORIA.Utility;
using System.Diagnostics.CodeAnalysis;
using SOLNORIAOutputWindowMessageType = Mileria.SOLNORIA.Common.SOLNORIAOutWndMessageViewer.SOLNORIAOutputWindowMessageType;



namespace Mileria.SOLNORIA.Protocol.EIP
{
    /// <summary>
    /// SOLNORIA EIPユニットカタログデータの管理クラス
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1001:TypesThatOwnDisposableFieldsShouldBeDisposable")]
    public class MILALIAUnitCatalogDataCtrl : SOLNORIAUnitCatalogDataCtrl
    {
        #region 定数定義

        /// <summary>
        /// 装着プロファイルリストXSDファイル名
        /// </summary>
        private static readonly string INST_PROFILE_LIST_XSD = "Mileria.SOLNORIA.Protocol.EIP.InstallProfileList.xsd";

        /// <summary>
        /// プロファイルの登録可能数
        /// </summary>
        private static readonly int MAX_PROFILE_COUNT = 1024;

        /// <summary>
        /// CIP Vol.1 Edition.
        /// </summary>
        /// <remarks>
        /// .EDSファイルの改定番号より厳しく無いかどうかチェック用
        /// </remarks>
        private static readonly string CIP_VOL1_EDITION = "3.27";

        /// <summary>
        /// CIP Vol.2 Edition.
        /// </summary>
        /// <remarks>
        /// .EDSファイルの改定番号より厳しく無いかどうかチェック用
        /// </remarks>
        private static readonly string CIP_VOL2_EDITION = "1.25";

        /// <summary>
        /// Chassisへのスロット定義の最大数
        /// </summary>
        public static readonly int MAX_CHASSIS_SLOT_COUNT = 256;

        /// <summary>
        /// ベンダコードソート値(Generic)
        /// </summary>
        private static readonly uint VENDOR_ORDER_GENERIC = 0x00010000;

        /// <summary>
        /// ベンダコードソート値(Melvirix Electric Corporation)
        /// </summary>
        private static readonly uint VENDOR_ORDER_GALLEREX_CORPORATION = 0x00020000;

        /// <summary>
        /// ベンダコード(Melvirix Electric Corporation)
        /// </summary>
        public static readonly ushort VENDOR_CODE_GALLEREX_CORPORATION = 0xA1;

        /// <summary>
        /// 汎用プロダクトコード(Melvirix Electric Corporation)
        /// </summary>
        public static readonly ushort PRODUCUT_CODE_GALLEREX_CORPORATION_GENERIC = 0xF0;

        /// <summary>
        /// 汎用プロダクトタイプ(Melvirix Electric Corporation)
        /// </summary>
        public static readonly ushort PRODUCUT_TYPE_GALLEREX_CORPORATION_GENERIC = 0x00;

        /// <summary>
        /// 装着プロファイルリスト(XML)ファイル名
        /// </summary>
        private static readonly string INSTALL_PROFILELIST = "InstallProfileList.xml";
        #endregion

        #region メンバー
        /// <summary>
        /// ＭＮＣＥＩＰアイコン管理部のクラスの参照を保持するインスタンスを格納します。
        /// </summary>
        private MILALIAIconCtrl m_cMILALIAIconCtrl = null;

        /// <summary>
        /// EDSファイル管理部のクラスの参照を保持するインスタンスを格納します。
        /// </summary>
        private Parser.CIP.EDSFileManager m_cEDSFileManager = null;

        /// <summary>
        /// 装着プロファイルリストのリスト
        /// </summary>
        private List<MILALIAProfileKey> m_cInstallProfileKeyList = null;

        /// <summary>
        /// 装着プロファイルリストファイルのディレクトリパス
        /// </summary>
        private string m_directory = null;

        /// <summary>
        /// Result値から出力先ウィンドウ用Entry文字列
        /// </summary>
        private static Dictionary<Result, string> m_OutputWindowResultFromEntry = null;

        /// <summary>
        /// Entry文字列から出力先ウィンドウ用section文字列
        /// </summary>
        private static Dictionary<string, string> m_OutputWindowEntryFromSection = null;

        /// <summary>
        /// 言語
        /// </summary>
        private string m_strLanguage = string.Empty;

        /// <summary>
        /// ベンダコード⇔ソートしたベンダコードの値Dictionary
        /// </summary>
        private static Dictionary<ushort, uint> m_VendOrderDictionary = null;

        /// <summary>
        /// ベンダコード⇔Vendor Nameの文字列のDictionary
        /// </summary>
        private static Dictionary<ushort, string> m_VendNameDictionary = null;

        /// <summary>
        /// プロダクトタイプコード⇔ソートしたプロダクトタイプコードの値Dictionary
        /// </summary>
        private static Dictionary<ushort, uint> m_ProdTypeOrderDictionary = null;

        /// <summary>
        /// プロダクトタイプコード⇔Product Type Nameの文字列のDictionary
        /// </summary>
        private static Dictionary<ushort, string> m_ProdTypeNameDictionary = null;

        /// <summary>
        /// 汎用プロダクトコード最小セット
        /// </summary>
        /// <remarks>
        /// 汎用プロダクトコードのみ格納し、カタログの汎用プロダクトコードは、M系機器以外無い前提の為、
        /// ベンダコードは見ないで検索している。
        /// </remarks>
        private static HashSet<ushort> m_GenericProdCodeDictionary = null;

        /// <summary>
        /// EIPユニットカタログ無しの時をカタログSTにする
        /// </summary>
        public static readonly MILALIAEmptyUnitCatalogData cEmptyUnitCatalogData;


        /// <summary>
        /// Returns the static placeholder created in the static constructor. It is the same object
        /// for every controller, and it is the object GetUnitCatalogData puts at index 0 of a
        /// Module list, so a reference comparison against this property identifies that entry.
        /// </summary>
        public MILALIAEmptyUnitCatalogData EmptyUnitCatalogData
        {
            get
            {
                return cEmptyUnitCatalogData;
            }
        }


        #endregion

        #region 外部関数定義



        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MILALIAUnitCatalogDataCtrl(string strLanguage)
        {
            // Only the language is stored here; the manager, icon controller and installed-profile
            // list stay unset until Initialize succeeds. RegisterProfile copies this string into
            // the worker parameters so that the background thread can apply the same display
            // language before it formats any text.
            m_strLanguage = strLanguage;
        }



        /// <summary>
        /// クラスの初期化処理を行います。
        /// </summary>
        static MILALIAUnitCatalogDataCtrl()
        {
            // Runs once, before the first instance or static member is used, so all controllers
            // share the tables built below. The resource strings placed in them are read at that
            // moment, in whatever language is current then, and a later language change does not
            // alter the stored strings.
            m_OutputWindowResultFromEntry = null;
            // The first table maps each entry-count overflow Result to an entry name, and the
            // second maps that name to a section name. CreateOutputWindowResult chains them:
            // Result.EntryNumOutOfRangeErrorGroupN gives ENTRY_NAME_GROUP, which gives
            // SECTION_NAME_PARAMETER_GROUPS. The second table is keyed by resource text, so two
            // entry names with identical text would make the initializer's Add throw while the
            // type initializes.
            m_OutputWindowEntryFromSection = null;
            // The vendor order table and the vendor name table each hold only
            // VENDOR_CODE_GALLEREX_CORPORATION. CreateUnitCatalogData changes a generic unit's
            // order and name only after a successful lookup here, and IsGenericNotEmpty requires
            // this same code, so the two conditions agree.
            m_VendOrderDictionary = null;
            m_VendNameDictionary = null;
            // In the product-type order table each value packs a rank in the upper 16 bits and the
            // type code in the lower 16. The ranks run 1, 2, 3 and so on in table order while the
            // codes skip, so 0x09 maps to 0x00080009 and 0x0C to 0x0009000C. Type 0x00 maps to
            // 0x00010000 and comes first, and 0xC8 maps to 0x002D00C8 and comes last among mapped
            // types.
            m_ProdTypeOrderDictionary = null;
            // The product-type name table has the same keys as the order table, so a product type
            // has either both an order value and a display name, or neither of them.
            m_ProdTypeNameDictionary = null;
            // The generic product-code set holds only PRODUCUT_CODE_GALLEREX_CORPORATION_GENERIC.
            // IsGenericNotEmpty checks it only after the vendor code has matched, and never looks
            // at the product type.
            m_GenericProdCodeDictionary = null;

            // As a static readonly field, the placeholder can be assigned only here, so a single
            // instance serves the whole application domain.
            cEmptyUnitCatalogData = new MILALIAEmptyUnitCatalogData();

            //
            // Result値と出力先ウィンドウ用文字列のマッピング
            //
            m_OutputWindowResultFromEntry = new Dictionary<Result, string>
            {
                    {Result.EntryNumOutOfRangeErrorParamN,                   Properties.Resources.ENTRY_NAME_PARAMETER},
                    {Result.EntryNumOutOfRangeErrorProxyParamN,              Properties.Resources.ENTRY_NAME_PROXY_PARAMETER},
                    {Result.EntryNumOutOfRangeErrorProxiedParamN,            Properties.Resources.ENTRY_NAME_PROXIED_PARAM},
                    {Result.EntryNumOutOfRangeErrorEnumN,                        Properties.Resources.ENTRY_NAME_ENUMERATION},
                    {Result.EntryNumOutOfRangeErrorProxyEnumN,                   Properties.Resources.ENTRY_NAME_PROXY_ENUMERATION},
                    {Result.EntryNumOutOfRangeErrorProxiedEnumN,                 Properties.Resources.ENTRY_NAME_PROXIED_ENUMERATION},
                    {Result.EntryNumOutOfRangeErrorFixedN,                       Properties.Resources.ENTRY_NAME_FIXED},
                    {Result.EntryNumOutOfRangeErrorConstructedParamN,        Properties.Resources.ENTRY_NAME_CONSTRUCTED_PARAMETER},
                    {Result.EntryNumOutOfRangeErrorProxyConstructedParamN,   Properties.Resources.ENTRY_NAME_PROXYCONSTRUCTED_PARAMETER},
                    {Result.EntryNumOutOfRangeErrorProxiedConstructedParamN, Properties.Resources.ENTRY_NAME_PROXIEDCONSTRUCTED_PARAMETER},
                    {Result.EntryNumOutOfRangeErrorRangesN,                      Properties.Resources.ENTRY_NAME_RANGES},
                    {Result.EntryNumOutOfRangeErrorProxyRangesN,                 Properties.Resources.ENTRY_NAME_PROXY_RANGES},
                    {Result.EntryNumOutOfRangeErrorProxiedRangesN,               Properties.Resources.ENTRY_NAME_PROXIED_RANGES},
                    {Result.EntryNumOutOfRangeErrorGroupN,              Properties.Resources.ENTRY_NAME_GROUP},
                    {Result.EntryNumOutOfRangeErrorTSpecN,                 Properties.Resources.ENTRY_NAME_TRAFFIC_SPEC},
                    {Result.EntryNumOutOfRangeErrorConnectionN,     Properties.Resources.ENTRY_NAME_CONNECTION},
                    {Result.EntryNumOutOfRangeErrorProxyConnectN,Properties.Resources.ENTRY_NAME_PROXY_CONNECTION},
                    {Result.EntryNumOutOfRangeErrorProxiedConnectN,Properties.Resources.ENTRY_NAME_PROXIED_CONNECTION},
                    {Result.EntryNumOutOfRangeErrorRackN,                     Properties.Resources.ENTRY_NAME_RACK},
                    {Result.EntryNumOutOfRangeErrorClassN,              Properties.Resources.ENTRY_NAME_CLASS},
            };

            //
            // 出力先ウィンドウ用文字列⇔出力先ウィンドウ用文字列（セクション名）のマッピング
            //
            m_OutputWindowEntryFromSection = new Dictionary<string, string>
            {
                    {Properties.Resources.ENTRY_NAME_PARAMETER,                     Properties.Resources.SECTION_NAME_PARAMETERS},
                    {Properties.Resources.ENTRY_NAME_PROXY_PARAMETER,               Properties.Resources.SECTION_NAME_PARAMETERS},
                    {Properties.Resources.ENTRY_NAME_PROXIED_PARAM,                 Properties.Resources.SECTION_NAME_PARAMETERS},
                    {Properties.Resources.ENTRY_NAME_ENUMERATION,                   Properties.Resources.SECTION_NAME_PARAMETERS},
                    {Properties.Resources.ENTRY_NAME_PROXY_ENUMERATION,             Properties.Resources.SECTION_NAME_PARAMETERS},
                    {Properties.Resources.ENTRY_NAME_PROXIED_ENUMERATION,           Properties.Resources.SECTION_NAME_PARAMETERS},
                    {Properties.Resources.ENTRY_NAME_FIXED,                         Properties.Resources.SECTION_NAME_PARAMETERS},
                    {Properties.Resources.ENTRY_NAME_CONSTRUCTED_PARAMETER,         Properties.Resources.SECTION_NAME_PARAMETERS},
                    {Properties.Resources.ENTRY_NAME_PROXYCONSTRUCTED_PARAMETER,    Properties.Resources.SECTION_NAME_PARAMETERS},
                    {Properties.Resources.ENTRY_NAME_PROXIEDCONSTRUCTED_PARAMETER,  Properties.Resources.SECTION_NAME_PARAMETERS},
                    {Properties.Resources.ENTRY_NAME_RANGES,                        Properties.Resources.SECTION_NAME_PARAMETERS},
                    {Properties.Resources.ENTRY_NAME_PROXY_RANGES,                  Properties.Resources.SECTION_NAME_PARAMETERS},
                    {Properties.Resources.ENTRY_NAME_PROXIED_RANGES,                Properties.Resources.SECTION_NAME_PARAMETERS},
                    {Properties.Resources.ENTRY_NAME_GROUP,                         Properties.Resources.SECTION_NAME_PARAMETER_GROUPS},
                    {Properties.Resources.ENTRY_NAME_TRAFFIC_SPEC,                  Properties.Resources.SECTION_NAME_CAPACITY},
                    {Properties.Resources.ENTRY_NAME_CONNECTION,                    Properties.Resources.SECTION_NAME_CONNECTION_MANAGER_OBJECT},
                    {Properties.Resources.ENTRY_NAME_PROXY_CONNECTION,              Properties.Resources.SECTION_NAME_CONNECTION_MANAGER_OBJECT},
                    {Properties.Resources.ENTRY_NAME_PROXIED_CONNECTION,            Properties.Resources.SECTION_NAME_CONNECTION_MANAGER_OBJECT},
                    {Properties.Resources.ENTRY_NAME_RACK,                          Properties.Resources.SECTION_NAME_MODULAR},
                    {Properties.Resources.ENTRY_NAME_CLASS,                         Properties.Resources.SECTION_NAME_DEVICE_CLASSIFICATION},
            };

            //
            // ベンダコード⇔ソートしたベンダコードの値Dictionaryのマッピング
            //
            m_VendOrderDictionary = new Dictionary<ushort, uint>
            {
                    {VENDOR_CODE_GALLEREX_CORPORATION,                   VENDOR_CODE_GALLEREX_CORPORATION | VENDOR_ORDER_GALLEREX_CORPORATION},

            };

            //
            // ベンダコード⇔Vendor Nameの文字列のDictionaryのマッピング
            //
            m_VendNameDictionary = new Dictionary<ushort, string>
            {
                    {VENDOR_CODE_GALLEREX_CORPORATION,                   Properties.Resources.VEND_NAME_161},

            };

            //
            // プロダクトタイプコード⇔ソートしたプロダクトタイプコードの値Dictionaryのマッピング
            //
            m_ProdTypeOrderDictionary = new Dictionary<ushort, uint>
            {
                    {0x00,                                 0x00010000},
                    {0x02,                                 0x00020002},
                    {0x03,                                 0x00030003},
                    {0x04,                                 0x00040004},
                    {0x05,                                 0x00050005},
                    {0x06,                                 0x00060006},
                    {0x07,                                 0x00070007},
                    {0x09,                                 0x00080009},
                    {0x0C,                                 0x0009000C},
                    {0x0E,                                 0x000A000E},
                    {0x10,                                 0x000B0010},
                    {0x13,                                 0x000C0013},
                    {0x15,                                 0x000D0015},
                    {0x16,                                 0x000E0016},
                    {0x17,                                 0x000F0017},
                    {0x18,                                 0x00100018},
                    {0x1A,                                 0x0011001A},
                    {0x1B,                                 0x0012001B},
                    {0x1C,                                 0x0013001C},
                    {0x1D,                                 0x0014001D},
                    {0x1E,                                 0x0015001E},
                    {0x1F,                                 0x0016001F},
                    {0x20,                                 0x00170020},
                    {0x21,                                 0x00180021},
                    {0x22,                                 0x00190022},
                    {0x23,                                 0x001A0023},
                    {0x24,                                 0x001B0024},
                    {0x25,                                 0x001C0025},
                    {0x26,                                 0x001D0026},
                    {0x27,                                 0x001E0027},
                    {0x28,                                 0x001F0028},
                    {0x29,                                 0x00200029},
                    {0x2A,                                 0x0021002A},
                    {0x2B,                                 0x0022002B},
                    {0x2C,                                 0x0023002C},
                    {0x2D,                                 0x0024002D},
                    {0x2E,                                 0x0025002E},
                    {0x2F,                                 0x0026002F},
                    {0x30,                                 0x00270030},
                    {0x31,                                 0x00280031},
                    {0x32,                                 0x00290032},
                    {0x33,                                 0x002A0033},
                    {0x34,                                 0x002B0034},
                    {0x35,                                 0x002C0035},
                    {0xC8,                                 0x002D00C8},

            };

            //
            // プロダクトタイプコード⇔Product Type Nameの文字列のDictionaryのマッピング
            //
            m_ProdTypeNameDictionary = new Dictionary<ushort, string>
            {
                    {0x00,                                 Properties.Resources.PRODTYPE_0x00},
                    {0x02,                                 Properties.Resources.PRODTYPE_0x02},
                    {0x03,                                 Properties.Resources.PRODTYPE_0x03},
                    {0x04,                                 Properties.Resources.PRODTYPE_0x04},
                    {0x05,                                 Properties.Resources.PRODTYPE_0x05},
                    {0x06,                                 Properties.Resources.PRODTYPE_0x06},
                    {0x07,                                 Properties.Resources.PRODTYPE_0x07},
                    {0x09,                                 Properties.Resources.PRODTYPE_0x09},
                    {0x0C,                                 Properties.Resources.PRODTYPE_0x0C},
                    {0x0E,                                 Properties.Resources.PRODTYPE_0x0E},
                    {0x10,                                 Properties.Resources.PRODTYPE_0x10},
                    {0x13,                                 Properties.Resources.PRODTYPE_0x13},
                    {0x15,                                 Properties.Resources.PRODTYPE_0x15},
                    {0x16,                                 Properties.Resources.PRODTYPE_0x16},
                    {0x17,                                 Properties.Resources.PRODTYPE_0x17},
                    {0x18,                                 Properties.Resources.PRODTYPE_0x18},
                    {0x1A,                                 Properties.Resources.PRODTYPE_0x1A},
                    {0x1B,                                 Properties.Resources.PRODTYPE_0x1B},
                    {0x1C,                                 Properties.Resources.PRODTYPE_0x1C},
                    {0x1D,                                 Properties.Resources.PRODTYPE_0x1D},
                    {0x1E,                                 Properties.Resources.PRODTYPE_0x1E},
                    {0x1F,                                 Properties.Resources.PRODTYPE_0x1F},
                    {0x20,                                 Properties.Resources.PRODTYPE_0x20},
                    {0x21,                                 Properties.Resources.PRODTYPE_0x21},
                    {0x22,                                 Properties.Resources.PRODTYPE_0x22},
                    {0x23,                                 Properties.Resources.PRODTYPE_0x23},
                    {0x24,                                 Properties.Resources.PRODTYPE_0x24},
                    {0x25,                                 Properties.Resources.PRODTYPE_0x25},
                    {0x26,                                 Properties.Resources.PRODTYPE_0x26},
                    {0x27,                                 Properties.Resources.PRODTYPE_0x27},
                    {0x28,                                 Properties.Resources.PRODTYPE_0x28},
                    {0x29,                                 Properties.Resources.PRODTYPE_0x29},
                    {0x2A,                                 Properties.Resources.PRODTYPE_0x2A},
                    {0x2B,                                 Properties.Resources.PRODTYPE_0x2B},
                    {0x2C,                                 Properties.Resources.PRODTYPE_0x2C},
                    {0x2D,                                 Properties.Resources.PRODTYPE_0x2D},
                    {0x2E,                                 Properties.Resources.PRODTYPE_0x2E},
                    {0x2F,                                 Properties.Resources.PRODTYPE_0x2F},
                    {0x30,                                 Properties.Resources.PRODTYPE_0x30},
                    {0x31,                                 Properties.Resources.PRODTYPE_0x31},
                    {0x32,                                 Properties.Resources.PRODTYPE_0x32},
                    {0x33,                                 Properties.Resources.PRODTYPE_0x33},
                    {0x34,                                 Properties.Resources.PRODTYPE_0x34},
                    {0x35,                                 Properties.Resources.PRODTYPE_0x35},
                    {0xC8,                                 Properties.Resources.PRODTYPE_0xC8},

            };


            //
            // 汎用プロダクトコード最小セットのDictionaryのマッピング
            //
            m_GenericProdCodeDictionary = new HashSet<ushort>
            {
                    PRODUCUT_CODE_GALLEREX_CORPORATION_GENERIC
            };
        }



        /// <summary>
        /// EIPユニットカタログデータの初期化処理を行います。
        /// </summary>
        /// <param name="strManagedDirectoryPath">Managedディレクトリパス</param>
        /// <param name="cMNCIEPIconCtrl">ＭＮＣＥＩＰアイコン管理部のクラス</param>
        /// <param name="setProgressFunc">外部進捗通知情報 コールバック関数</param>
        /// <returns>uint</returns>
        /// <retval SOLNORIAReturnCode.INVALID_ARGS>0x8003000B:引数が不正</retval>
        /// <retval SOLNORIAReturnCode.SYSTEM_ERROR>0x8003000E:システムエラー</retval>
        /// <retval SOLNORIAReturnCode.RECAL>0x00030008:再計算必要</retval>
        /// <retval SOLNORIAReturnCode.SUCCESS>0x00030000:正常終了</retval>
        /// <exception cref="System.Exception">System.Exception基底クラス 詳細は発生条件参照。</exception>
        public uint Initialize(string strManagedDirectoryPath, MILALIAIconCtrl cMNCIEPIconCtrl, SetProgressType setProgressFunc)
        {
            // The steps run in a fixed order. The callback is checked, the icon controller and
            // directory are stored, the installed-profile list is read from that directory, and
            // only then is the manager created and loaded. Each later step depends on the state
            // left by the one before it.
            try
            {
                // A missing callback is rejected before any field changes, so this failure leaves
                // the object exactly as it was.
                if (setProgressFunc == null)
                {
                    return SOLNORIAReturnCode.INVALID_ARGS;
                }

                // Progress is reported as 0 of 1 here and as 1 of 1 only at the end of the
                // successful path, so a failed call never reports completion.
                setProgressFunc(0, 1);

                // The icon controller is not checked for null here. CreateUnitCatalogData and
                // DeleteProfile call it without a check, and any exception there becomes
                // SYSTEM_ERROR through their own catch blocks.
                m_cMILALIAIconCtrl = cMNCIEPIconCtrl;

                // The directory must be stored before GetInstallProfileList runs, because that
                // method combines it with the list file name. The same path is also given to the
                // manager below.
                m_directory = strManagedDirectoryPath;

                // .EDSファイル管理部の初期化    
                uint ret = GetInstallProfileList(out this.m_cInstallProfileKeyList);
                // Any failure to read the installed-profile list, including a missing file or a
                // schema violation, stops initialization before a manager exists. Later catalog
                // calls then throw on the null manager and return SYSTEM_ERROR.
                if (SOLNORIAReturnCode.SUCCESS != ret)
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                // The manager owns the profile store for this controller. Every catalog, parser,
                // register and delete call goes through this one instance until Terminate disposes
                // it.
                m_cEDSFileManager = new Parser.CIP.EDSFileManager(strManagedDirectoryPath);
                // LoadDeviceInfoList has to succeed before this class uses any of the manager's
                // Get methods.
                Parser.CIP.Result result = m_cEDSFileManager.LoadDeviceInfoList();
                if (result != Result.Success)
                {
                    // A manager that fails to load is disposed and cleared, so Terminate never
                    // disposes it twice.
                    m_cEDSFileManager.Dispose();
                    m_cEDSFileManager = null;
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                setProgressFunc(1, 1);
            }
            catch
            {
                // An exception after the manager was created leaves it only partly set up. It is
                // disposed and cleared so that Terminate does not see it.
                if (m_cEDSFileManager != null)
                {
                    m_cEDSFileManager.Dispose();
                    m_cEDSFileManager = null;
                }
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }



        /// <summary>
        /// EIPユニットカタログデータの終了処理を行います。
        /// </summary>
        public override void Terminate()
        {
            // The null check lets Terminate run after a failed Initialize, or a second time,
            // without calling Dispose on a manager that was already cleared.
            if (m_cEDSFileManager != null)
            {
                m_cEDSFileManager.Dispose();
                m_cEDSFileManager = null;
            }


            // Only the manager and the icon controller reference are released here; the
            // installed-profile key list and the directory keep their values.
            m_cMILALIAIconCtrl = null;

            // The base class is terminated only after this class has released its own members.
            base.Terminate();
        }



        /// <summary>
        /// ユニットカタログ取得を行います。
        /// </summary>
        /// <param name="eUnitCatalogType">EIPユニットカタログ情報種別</param>
        /// <param name="cChassisDeviceInfo">シャーシデバイス情報（エクスポート出力ユニットの情報取得の条件に使用、非エクスポートならnull)</param>
        /// <param name="cMILALIAUnitCatalogDataList">EIPユニットカタログのリスト</param>
        /// <param name="bIconOverWrite">Iconの上書きを行うのかどうかを表すフラグ</param>
        /// <returns>uint</returns>
        /// <retval SOLNORIAReturnCode.INVALID_ARGS>0x8003000B:引数が不正</retval>
        /// <retval SOLNORIAReturnCode.SYSTEM_ERROR>0x8003000E:システムエラー</retval>
        /// <retval SOLNORIAReturnCode.RECAL>0x00030008:再計算必要</retval>
        /// <retval SOLNORIAReturnCode.SUCCESS>0x00030000:正常終了</retval>
        /// <exception cref="System.Exception">System.Exception基底クラス 詳細は発生条件参照。</exception>
        public uint GetUnitCatalogData(MILALIAUnitCatalogDataCtrl.MILALIAUnitCatalogType eUnitCatalogType, Parser.CIP.DeviceInfo cChassisDeviceInfo, out List<MILALIAUnitCatalogData> cMILALIAUnitCatalogDataList, bool bIconOverWrite = false)
        {
            // The out list stays null on every error path. It is assigned only after filtering,
            // sorting and the placeholder insert have all finished, so a caller never receives a
            // partial list.
            cMILALIAUnitCatalogDataList = null;
            try
            {
                List<MILALIAUnitCatalogData> tmpUnitCatalogData = new List<MILALIAUnitCatalogData>();

                // .EDSファイル情報取得
                List<Parser.CIP.DeviceInfo> cMNCEDSFileInfoList = null;
                // This call needs a loaded manager. Before a successful Initialize the field is
                // null, so the call throws and the catch returns SYSTEM_ERROR.
                Result result = m_cEDSFileManager.GetDeviceInfoList(out cMNCEDSFileInfoList);
                if (result != Result.Success)
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                // Each profile is first tested by IsTargetDeviceType, which keeps remote devices
                // for EtherNetIP and local devices for Module. It then passes the optional chassis
                // filter, and only then is it turned into a catalog entry.
                foreach (Parser.CIP.DeviceInfo tmpCMNCEDSFileInfo in cMNCEDSFileInfoList)
                {
                    //Module情報収集なら
                    if (IsTargetDeviceType(eUnitCatalogType, tmpCMNCEDSFileInfo))
                    {
                        // When a chassis is given, each module is filtered against it. An error
                        // during that check aborts the whole list, whereas a non-matching module
                        // is only skipped.
                        if (null != cChassisDeviceInfo)
                        {
                            bool bRet = false;
                            // The out flag is read only when the check succeeds, and a true value
                            // keeps the module.
                            if (SOLNORIAReturnCode.SUCCESS != IsSupportedModuleWithChassis(cChassisDeviceInfo, tmpCMNCEDSFileInfo, out bRet))
                            {
                                return SOLNORIAReturnCode.SYSTEM_ERROR;
                            }

                            if (false == bRet)
                            {
                                continue;
                            }
                        }

                        MILALIAUnitCatalogData tmpMILALIAUnitCatalogData = null;
                        // Unlike GetALLUnitCatalogData, a single entry that cannot be built fails
                        // the whole request. The icon overwrite flag is passed through to the icon
                        // controller for every entry.
                        if (SOLNORIAReturnCode.SUCCESS != CreateUnitCatalogData(tmpCMNCEDSFileInfo, out tmpMILALIAUnitCatalogData, bIconOverWrite))
                        {
                            return SOLNORIAReturnCode.SYSTEM_ERROR;
                        }

                        tmpUnitCatalogData.Add(tmpMILALIAUnitCatalogData);
                    }
                }

                // Entries are ordered by vendor sort value, then product-type sort value, then
                // unit name ignoring case, and last by major revision with the highest first. A
                // known vendor's sort value carries its rank in the upper 16 bits and the raw code
                // in the lower 16. For example, VENDOR_CODE_GALLEREX_CORPORATION |
                // VENDOR_ORDER_GALLEREX_CORPORATION is 0xA1 | 0x00020000 = 0x000200A1. A
                // generic unit uses 0x000100A1 instead, so generic units sort ahead of the
                // vendor's other units. An unknown vendor gets 0x10000000 | code and therefore
                // sorts after every mapped vendor.
                tmpUnitCatalogData.Sort((MILALIAUnitCatalogData a, MILALIAUnitCatalogData b) =>
                {
                    // The uint difference wraps and is cast to int to give a sign. With a =
                    // 0x000100A1 and b = 0x000200A1, a - b is 0xFFFF0000 as uint, which is -65536
                    // as int, so a comes first. The widest possible gap, from 0x1000FFFF down to
                    // 0x00010000, still fits in a positive int.
                    if (a.uiOrderVendCode - b.uiOrderVendCode != 0u)
                    {
                        return (int)(a.uiOrderVendCode - b.uiOrderVendCode);
                    }
                    else if (a.uiOrderProdType - b.uiOrderProdType != 0u)
                    {
                        // Product-type order uses the same packed values and is reached only when
                        // the vendor keys are equal. For example, type 0x09 (0x00080009) sorts
                        // before type 0x0C (0x0009000C).
                        return (int)(a.uiOrderProdType - b.uiOrderProdType);
                    }
                    else if (string.Compare(a.strUnitName, b.strUnitName, StringComparison.OrdinalIgnoreCase) != 0)
                    {
                        // Names are compared ordinally without regard to case, so names that
                        // differ only in letter case tie and fall through to the revision key. The
                        // result does not depend on the current culture.
                        return string.Compare(a.strUnitName, b.strUnitName, StringComparison.OrdinalIgnoreCase);
                    }
                    else
                    {
                        // The major revisions are subtracted in reverse order, so a higher
                        // revision comes first when vendor, type and name are equal. Both operands
                        // are promoted to int, so the result keeps its sign.
                        return b.DeviceInfo.MajRev - a.DeviceInfo.MajRev;
                    }
                });


                // A catalog type other than Module gets no placeholder, so its list holds only
                // real profiles.
                if (MILALIAUnitCatalogType.Module == eUnitCatalogType)
                {
                    // For the Module catalog, the empty placeholder is always placed at index 0,
                    // after sorting, so that the sort never moves it. Callers of the Module list
                    // can rely on index 0 being the empty entry.
                    tmpUnitCatalogData.Insert(0, cEmptyUnitCatalogData);
                }

                cMILALIAUnitCatalogDataList = tmpUnitCatalogData;
            }
            catch
            {
                // Any exception, including one thrown from inside the comparer, returns
                // SYSTEM_ERROR and leaves the out list null.
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }



        /// <summary>
        /// ユニットカタログ取得を行います。
        /// </summary>
        /// <returns>List．EIPユニットカタログデータのリスト</returns>
        public List<MILALIAUnitCatalogData> GetALLUnitCatalogData()
        {
            // Returns every registered profile, with no local/remote filter, no chassis filter and
            // no placeholder, and never asks the icon controller to overwrite icons.
            List<MILALIAUnitCatalogData> cMILALIAUnitCatalogDataList = null;

            try
            {
                List<MILALIAUnitCatalogData> tmpUnitCatalogData = new List<MILALIAUnitCatalogData>();

                // .EDSファイル情報取得
                List<Parser.CIP.DeviceInfo> cMNCEDSFileInfoList = null;
                // Unlike GetUnitCatalogData, errors here are not fatal. A failed list lookup gives
                // an empty list, entries that fail are skipped, and null is returned only when an
                // exception occurs.
                if(m_cEDSFileManager.GetDeviceInfoList(out cMNCEDSFileInfoList) == Result.Success)
                {
                    foreach (Parser.CIP.DeviceInfo tmpCMNCEDSFileInfo in cMNCEDSFileInfoList)
                    {
                        MILALIAUnitCatalogData tmpMILALIAUnitCatalogData = null;
                        // An entry that fails to build is skipped, so the list can hold fewer
                        // entries than the manager reports.
                        if (SOLNORIAReturnCode.SUCCESS == CreateUnitCatalogData(tmpCMNCEDSFileInfo, out tmpMILALIAUnitCatalogData, false))
                        {
                            tmpUnitCatalogData.Add(tmpMILALIAUnitCatalogData);
                        }
                    }
                }

                // This uses the same four-key ordering as GetUnitCatalogData, so both methods
                // return their entries in the same sequence. If the ordering changes, both
                // comparers need the same change.
                tmpUnitCatalogData.Sort((MILALIAUnitCatalogData a, MILALIAUnitCatalogData b) =>
                {
                    if (a.uiOrderVendCode - b.uiOrderVendCode != 0u)
                    {
                        return (int)(a.uiOrderVendCode - b.uiOrderVendCode);
                    }
                    else if (a.uiOrderProdType - b.uiOrderProdType != 0u)
                    {
                        return (int)(a.uiOrderProdType - b.uiOrderProdType);
                    }
                    else if (string.Compare(a.strUnitName, b.strUnitName, StringComparison.OrdinalIgnoreCase) != 0)
                    {
                        return string.Compare(a.strUnitName, b.strUnitName, StringComparison.OrdinalIgnoreCase);
                    }
                    else
                    {
                        return b.DeviceInfo.MajRev - a.DeviceInfo.MajRev;
                    }
                });

                cMILALIAUnitCatalogDataList = tmpUnitCatalogData;
            }
            catch
            {
                // This is the only path that produces a null result. Callers therefore see an
                // empty list, not null, when the store is empty.
                cMILALIAUnitCatalogDataList = null;
            }

            return cMILALIAUnitCatalogDataList;
        }

        /// <summary>
        /// ユニットカタログ取得(1機器)を行います。
        /// </summary>
        /// <param name="cUnitCatalogData">ユニットカタログ</param>
        /// <returns>uint</returns>
        /// <retval SOLNORIAReturnCode.INVALID_ARGS>0x8003000B:引数が不正</retval>
        /// <retval SOLNORIAReturnCode.SYSTEM_ERROR>0x8003000E:システムエラー</retval>
        /// <retval SOLNORIAReturnCode.RECAL>0x00030008:再計算必要</retval>
        /// <retval SOLNORIAReturnCode.SUCCESS>0x00030000:正常終了</retval>
        /// <exception cref="System.Exception">System.Exception基底クラス 詳細は発生条件参照。</exception>
        public uint GetOneUnitCatalogData(ushort vendCode, ushort prodType, ushort prodCode, byte majRev, out MILALIAUnitCatalogData cUnitCatalogData)
        {
            // The profile is looked up by all four keys, including the major revision. The
            // installed-profile check in IsDeletableUnit, by contrast, ignores the revision.
            cUnitCatalogData = null;
            try
            {
                Parser.CIP.DeviceInfo tmpCMNCEDSFileInfo;
                Result result = m_cEDSFileManager.GetDeviceInfo(vendCode, prodType, prodCode, majRev, out tmpCMNCEDSFileInfo);
                if (result != Result.Success)
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                // When no device matches, the method returns SUCCESS with a null catalog entry.
                // Callers must check for null as well as the return code.
                if (tmpCMNCEDSFileInfo != null)
                {
                    // The entry is built without icon overwrite. A build failure returns
                    // SYSTEM_ERROR even though the profile itself was found.
                    if (SOLNORIAReturnCode.SUCCESS != CreateUnitCatalogData(tmpCMNCEDSFileInfo, out cUnitCatalogData, false))
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                }
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// ユニットカタログ取得(Generic)を行います。
        /// </summary>
        /// <param name="cGenericUnitCatalogData">ユニットカタログ</param>
        /// <returns>uint</returns>
        /// <retval SOLNORIAReturnCode.INVALID_ARGS>0x8003000B:引数が不正</retval>
        /// <retval SOLNORIAReturnCode.SYSTEM_ERROR>0x8003000E:システムエラー</retval>
        /// <retval SOLNORIAReturnCode.RECAL>0x00030008:再計算必要</retval>
        /// <retval SOLNORIAReturnCode.SUCCESS>0x00030000:正常終了</retval>
        /// <exception cref="System.Exception">System.Exception基底クラス 詳細は発生条件参照。</exception>
        public uint GetGenericUnitCatalogData(out MILALIAUnitCatalogData cGenericUnitCatalogData)
        {
            // Finds the generic unit by vendor, product type and product code, ignoring the
            // version, and builds the entry for the highest major revision. Unlike
            // GetOneUnitCatalogData, finding nothing is an error here.
            cGenericUnitCatalogData = null;

            try
            {
                List<Parser.CIP.DeviceInfo> cCMNCEDSFileInfoList;
                // All three keys are the public generic constants, so this query can only find
                // that one vendor's generic profiles, in any revision.
                Result result = m_cEDSFileManager.GetDeviceInfoListExceptVersion(VENDOR_CODE_GALLEREX_CORPORATION, PRODUCUT_TYPE_GALLEREX_CORPORATION_GENERIC, PRODUCUT_CODE_GALLEREX_CORPORATION_GENERIC, out cCMNCEDSFileInfoList);
                if (result != Result.Success)
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                // A null list is handled the same way as a failed lookup.
                if (cCMNCEDSFileInfoList == null)
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                //汎用機器情報の取得
                Parser.CIP.DeviceInfo tmpCMNCEDSFileInfo = cCMNCEDSFileInfoList.OrderByDescending(s => s.MajRev).FirstOrDefault();
                // FirstOrDefault yields null for an empty list, so having no generic profile
                // registered returns SYSTEM_ERROR. With revisions 1, 3 and 2 registered, the
                // descending order picks 3.
                if (tmpCMNCEDSFileInfo == null)
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                if (SOLNORIAReturnCode.SUCCESS != CreateUnitCatalogData(tmpCMNCEDSFileInfo, out cGenericUnitCatalogData, false))
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// 指定したChassis機器に属さないModuleは、リストから除外します。
        /// </summary>
        /// <param name="cChassisDeviceInfo">シャーシデバイス情報</param>
        /// <param name="cTargetDeviceInfo">判定対象のデバイス情報</param>
        /// <param name="bIsSupport">除外判定（Moduleの場合有効）</param>
        /// <returns>uint</returns>
        public static uint IsSupportedModuleWithChassis(Parser.CIP.DeviceInfo cChassisDeviceInfo, Parser.CIP.DeviceInfo cTargetDeviceInfo, out bool bIsSupport)
        {
            // The method is static, so it needs no instance. The target is supported when it is
            // null, or when it has a modular section and at least one rack entry whose vendor,
            // product type, product code and major revision all equal the chassis values. For
            // example, a rack entry with major revision 1 does not match a chassis with major
            // revision 2, so that module is excluded.
            bIsSupport = false;

            try
            {
                // A missing modular section, a null rack list or an empty rack list each leave the
                // flag false and still return SUCCESS.
                if (cTargetDeviceInfo != null)
                {
                    if (cTargetDeviceInfo.ModularSectionIsExists && cTargetDeviceInfo.RackEntryList != null && 0 < cTargetDeviceInfo.RackEntryList.Count &&
                        0 <= cTargetDeviceInfo.RackEntryList.FindIndex(delegate(Parser.CIP.RackEntryElem rackEntry)
                        {
                            // The chassis is not null-checked. A null chassis throws here once the
                            // target has a non-empty rack list, and the catch returns
                            // SYSTEM_ERROR.
                            return rackEntry.VendorID == cChassisDeviceInfo.VendCode && rackEntry.ProductType == cChassisDeviceInfo.ProdType && rackEntry.ProductCode == cChassisDeviceInfo.ProdCode && rackEntry.MajorRevision == cChassisDeviceInfo.MajRev;
                        }))
                    {
                        bIsSupport = true;
                    }
                }
                else
                {
                    // A null target counts as supported, so it is kept when GetUnitCatalogData
                    // filters by chassis.
                    bIsSupport = true;
                }
            }
            catch
            {
                // The flag is reset to false on error, so a caller that ignores the return code
                // still drops the module.
                bIsSupport = false;
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// EIPユニットカタログデータの作成を行います。
        /// </summary>
        /// <param name="cDeviceInfo">ＥＤＳファイルの情報</param>
        /// <param name="cUnitCatalogData">EIPユニットカタログデータ</param>
        /// <param name="bIconOverWrite">Iconの上書きを行うのかどうかを表すフラグ</param>
        /// <returns>uint</returns>
        /// <retval SOLNORIAReturnCode.INVALID_ARGS>0x8003000B:引数が不正</retval>
        /// <retval SOLNORIAReturnCode.SYSTEM_ERROR>0x8003000E:システムエラー</retval>
        /// <retval SOLNORIAReturnCode.RECAL>0x00030008:再計算必要</retval>
        /// <retval SOLNORIAReturnCode.SUCCESS>0x00030000:正常終了</retval>
        /// <exception cref="System.Exception">System.Exception基底クラス 詳細は発生条件参照。</exception>
        private uint CreateUnitCatalogData(Parser.CIP.DeviceInfo cDeviceInfo, out MILALIAUnitCatalogData cUnitCatalogData, bool bIconOverWrite = false)
        {
            // Builds one entry from a profile. It fetches the normal and plus icons, then looks up
            // the vendor and product-type sort values and display names in the static tables. When
            // a key is absent, it falls back to an unmapped sort value and a null name.
            cUnitCatalogData = null;

            try
            {
                Image mImage = null;
                Image mPlusImage = null;
                //ＥＤＳファイルの情報からiconを取得しEIPユニットカタログを初期化する
                m_cMILALIAIconCtrl.GetIcon(cDeviceInfo, out mImage, out mPlusImage, bIconOverWrite);

                // This lookup result decides both the sort value and whether the generic override
                // below applies.
                uint vendorOrder = 0;
                bool bResultVend = m_VendOrderDictionary.TryGetValue(cDeviceInfo.VendCode, out vendorOrder);

                //汎用機器のVendオーダー取得
                if (bResultVend && IsGeneric(cDeviceInfo))
                {
                    // 0xA1 | 0x00010000 = 0x000100A1. This is lower than the 0x000200A1 given to
                    // the vendor's non-generic units, so generic units sort first.
                    vendorOrder = VENDOR_CODE_GALLEREX_CORPORATION | VENDOR_ORDER_GENERIC;
                }

                // The name override for a generic unit also requires a successful name lookup,
                // which holds for the same single vendor code as the order table.
                string vendorName = null;
                bool bResultVendName = m_VendNameDictionary.TryGetValue(cDeviceInfo.VendCode, out vendorName);
                //汎用機器のVendName取得
                if (bResultVendName && IsGeneric(cDeviceInfo))
                {
                    // A generic unit displays the empty-module vendor name in place of the
                    // vendor's own name.
                    vendorName = Properties.Resources.MODULE_UNITCATALOG_EMPTYMODULE_VENDNAME;
                }


                // A product type missing from either table gets the fallback sort value or a null
                // name, and no error is raised.
                uint prodTypeOrder = 0;
                bool bResultProdType = m_ProdTypeOrderDictionary.TryGetValue(cDeviceInfo.ProdType, out prodTypeOrder);

                string prodTypeName = null;
                bool bResultProdTypeName = m_ProdTypeNameDictionary.TryGetValue(cDeviceInfo.ProdType, out prodTypeName);

                // Mapped values are used as they are, and an unmapped code is ORed with
                // 0x10000000. Vendor 0x0001 becomes 0x10000001 and product type 0x0B becomes
                // 0x1000000B, both above any mapped value, so unmapped vendors and types sort
                // last. The ushort code is widened to int before the OR, and the int result is
                // cast back to uint.
                cUnitCatalogData = new MILALIAUnitCatalogData(cDeviceInfo, mImage, mPlusImage,
                    (uint)(bResultVend ? (int)vendorOrder : cDeviceInfo.VendCode | 0x10000000),
                    bResultVendName ? vendorName : null,
                    (uint)(bResultProdType ? (int)prodTypeOrder : cDeviceInfo.ProdType | 0x10000000),
                    bResultProdTypeName ? prodTypeName : null);

            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// 取り込むファイルがユニットカタログ取得対象か判定します
        /// </summary>
        /// <param name="eUnitCatalogType">EIPユニットカタログ情報種別</param>
        /// <param name="cDeviceInfo">ＥＤＳファイルの情報</param>
        /// <returns>bool</returns>
        /// <retval true>ローカル</retval>
        /// <retval false>リモート</retval>
        private bool IsTargetDeviceType(MILALIAUnitCatalogDataCtrl.MILALIAUnitCatalogType eUnitCatalogType, Parser.CIP.DeviceInfo cDeviceInfo)
        {
            // The locality flag starts false. A device becomes local only by being null or by
            // IsModuleLocalStation reporting it as local.
            bool bLocal = false;

            if (cDeviceInfo == null)
            {
                bLocal = true;
            }
            else
            {
                // When the check fails, its out value is ignored and the device is excluded from
                // both catalog types.
                if (SOLNORIAReturnCode.SUCCESS != MILALIAUnitCatalogData.IsModuleLocalStation(cDeviceInfo, out bLocal))
                {
                    return false;
                }
            }

            // EtherNetIP selects non-local devices and Module selects local ones. A null device
            // counts as local, and a failed locality check excludes the device.
            if ((uint)MILALIAUnitCatalogType.EtherNetIP == (uint)eUnitCatalogType)
            {
                return (false == bLocal);
            }
            else if(MILALIAUnitCatalogType.Module == eUnitCatalogType)
            {
                return (bLocal);
            }

            // Any other catalog type value selects nothing, which leaves GetUnitCatalogData with
            // an empty list and no placeholder.
            return false;
        }

        /// <summary>
        /// 選択Nodeが削除可能なユニットが、また削除可能か判定を行います。
        /// </summary>
        /// <param name="cMILALIAUnitCatalogData">EIPユニットカタログ</param>
        /// <param name="bIsDeletable">削除可能か</param>
        /// <param name="bIsPreinstalled">装着プロファイルか</param>
        /// <returns>uint</returns>
        /// <retval SOLNORIAReturnCode.INVALID_ARGS>0x8003000B:引数が不正</retval>
        /// <retval SOLNORIAReturnCode.SYSTEM_ERROR>0x8003000E:システムエラー</retval>
        /// <retval SOLNORIAReturnCode.RECAL>0x00030008:再計算必要</retval>
        /// <retval SOLNORIAReturnCode.SUCCESS>0x00030000:正常終了</retval>
        /// <exception cref="System.Exception">System.Exception基底クラス 詳細は発生条件参照。</exception>
        public uint IsDeletableUnit(MILALIAUnitCatalogData cMILALIAUnitCatalogData, out bool bIsDeletable, out bool bIsPreinstalled)
        {
            // Both flags start false, so every early return reports a unit that is neither
            // deletable nor preinstalled.
            bIsDeletable = false;
            bIsPreinstalled = false;
            try
            {
                if (cMILALIAUnitCatalogData == null)
                {
                    return SOLNORIAReturnCode.INVALID_ARGS;
                }

                // The empty placeholder entry has no DeviceInfo and is never deletable.
                if (cMILALIAUnitCatalogData.DeviceInfo == null)
                {
                    // bIsPreinstalled also stays false for this entry, since the installed list is
                    // never consulted.
                    bIsDeletable = false;
                    return SOLNORIAReturnCode.SUCCESS;
                }

                // 装着プロファイルリストに指定のProfileがあるか判定（装着プロファイルかどうか）
                ushort nVendCode = cMILALIAUnitCatalogData.DeviceInfo.VendCode;
                // The three codes are copied into locals for the lambda below. If Initialize
                // failed, the installed list is null, Any throws, and the catch returns
                // SYSTEM_ERROR.
                ushort nProdType = cMILALIAUnitCatalogData.DeviceInfo.ProdType;
                ushort nProdCode = cMILALIAUnitCatalogData.DeviceInfo.ProdCode;

                // A profile that is not in the installed-profile list can always be deleted. An
                // installed profile can be deleted only while more than one registered copy of it
                // exists, so at least one copy is always kept. The major revision is not part of
                // this key.
                if (!m_cInstallProfileKeyList.Any(n => n.usVendCode == nVendCode && n.usProdType == nProdType && n.usProdCode == nProdCode))
                {
                    // A profile outside the installed list skips the count query entirely.
                    bIsDeletable = true;
                    return SOLNORIAReturnCode.SUCCESS;
                }
                // From here on the unit is known to be installed, and this flag stays true even if
                // the count query below fails.
                bIsPreinstalled = true;

                int count = 0;
                // The manager supplies the count for this DeviceInfo. A count of 2 makes the unit
                // deletable, while a count of 1 leaves it undeletable but still reported as
                // preinstalled.
                Result result = m_cEDSFileManager.GetTargetDeviceCount(cMILALIAUnitCatalogData.DeviceInfo, out count);
                if (result != Result.Success)
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                if (1 < count)
                {
                    bIsDeletable = true;
                    return SOLNORIAReturnCode.SUCCESS;
                }

            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            // Reaching this line means an installed profile with a count of one or less, so the
            // flags stay at preinstalled true and deletable false.
            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// 選択ノードのEDSFileParserを取得します。
        /// </summary>
        /// <param name="cDeviceInfo">ＥＤＳファイルの情報</param>
        /// <param name="cEDSFileParser">EDSファイルパーサ</param>
        /// <returns>uint</returns>
        /// <retval SOLNORIAReturnCode.INVALID_ARGS>0x8003000B:引数が不正</retval>
        /// <retval SOLNORIAReturnCode.PARSE_ERROR>0x8003000C:解析失敗</retval>
        /// <retval SOLNORIAReturnCode.SYSTEM_ERROR>0x8003000E:システムエラー</retval>
        /// <retval SOLNORIAReturnCode.RECAL>0x00030008:再計算必要</retval>
        /// <retval SOLNORIAReturnCode.SUCCESS>0x00030000:正常終了</retval>
        /// <exception cref="System.Exception">System.Exception基底クラス 詳細は発生条件参照。</exception>
        public uint GetEDSFileParser(Parser.CIP.DeviceInfo cDeviceInfo, out Parser.CIP.EDSFileParser cEDSFileParser)
        {
            // Only a null profile is rejected here; the manager decides whether the file can be
            // parsed.
            cEDSFileParser = null;

            try
            {
                if (cDeviceInfo == null)
                {
                    return SOLNORIAReturnCode.INVALID_ARGS;
                }

                Result result = m_cEDSFileManager.GetEDSFileParser(cDeviceInfo, out cEDSFileParser);
                // A parse failure is reported apart from other failures as PARSE_ERROR, so callers
                // can tell a bad file from a store that could not be read.
                if (result == Result.EDSFileParseError)
                {
                    return SOLNORIAReturnCode.PARSE_ERROR;
                }
                else if (result != Result.Success)
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// 選択ノードのプロファイルを削除を行います。
        /// </summary>
        /// <param name="cMILALIAUnitCatalogData">EIPユニットカタログ</param>
        /// <returns>uint</returns>
        /// <retval SOLNORIAReturnCode.INVALID_ARGS>0x8003000B:引数が不正</retval>
        /// <retval SOLNORIAReturnCode.SYSTEM_ERROR>0x8003000E:システムエラー</retval>
        /// <retval SOLNORIAReturnCode.RECAL>0x00030008:再計算必要</retval>
        /// <retval SOLNORIAReturnCode.SUCCESS>0x00030000:正常終了</retval>
        /// <exception cref="System.Exception">System.Exception基底クラス 詳細は発生条件参照。</exception>
        public uint DeleteProfile(MILALIAUnitCatalogData cMILALIAUnitCatalogData)
        {
            // The icon is deleted before the profile is unregistered. If unregistering then fails,
            // the icon is already gone and the method returns SYSTEM_ERROR.
            try
            {
                if (cMILALIAUnitCatalogData == null)
                {
                    return SOLNORIAReturnCode.INVALID_ARGS;
                }

                //１．ユニットのアイコンを更新する
                //    ない場合は、何もしない
                m_cMILALIAIconCtrl.DeleteIcon(cMILALIAUnitCatalogData.DeviceInfo);

                //２．ＥＩＰユニットカタログ情報を更新する
                Result result = m_cEDSFileManager.Unregister(cMILALIAUnitCatalogData.DeviceInfo);
                // Besides Success, IsJudgementDeleteEDS accepts ManagedFileReadError and
                // EDSFileExistError, so those two results also count as a completed deletion.
                if (!IsJudgementDeleteEDS(result))
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// モジュールの削除を判定します
        /// </summary>
        /// <param name="result">EDSファイルの結果値</param>
        /// <returns>bool</returns>
        /// <retval true>ＯＫ</retval>
        /// <retval false>NG</retval>
        private bool IsJudgementDeleteEDS(Result result)
        {
            // Any result other than the three listed, including every parse or entry-count result,
            // counts as a failed deletion.
            bool bRet = false;

            // 正常終了 または コンフィグファイルなし または 同一ファイル
            if (result == Result.Success || Result.ManagedFileReadError == result || Result.EDSFileExistError == result)
            {
                bRet = true;
            }

            return bRet;
        }

        /// <summary>
        /// プロファイルの登録を行います。
        /// </summary>
        /// <param name="filePathList">登録予定のファイルリスト</param>
        /// <param name="outWndResultList">結果ウィンドウ表示内容のリスト</param>
        /// <param name="bUpdateUnitCatalog">ユニットカタログ更新指示フラグ</param>
        /// <param name="iSuccessCount">登録成功数</param>
        /// <param name="bIsCancel">キャンセルかどうか</param>
        /// <returns>uint</returns>
        /// <retval SOLNORIAReturnCode.INVALID_ARGS>0x8003000B:引数が不正</retval>
        /// <retval SOLNORIAReturnCode.SYSTEM_ERROR>0x8003000E:システムエラー</retval>
        /// <retval SOLNORIAReturnCode.RECAL>0x00030008:再計算必要</retval>
        /// <retval SOLNORIAReturnCode.SUCCESS>0x00030000:正常終了</retval>
        /// <exception cref="System.Exception">System.Exception基底クラス 詳細は発生条件参照。</exception>
        public uint RegisterProfile(List<string> filePathList, out List<SOLNORIAOutputWindowData> outWndResultList, out bool bUpdateUnitCatalog, out int iSuccessCount, out bool bIsCancel)
        {
            // Every out value gets a default first, so an early error still leaves defined values:
            // no catalog update, zero successes and no cancel.
            SOLNORIAProgressDlg cProgDlg = null;
            outWndResultList = null;
            bUpdateUnitCatalog = false;
            iSuccessCount = 0;
            bIsCancel = false;
            try
            {
                //    登録プロファイルが一つもなかった場合、戻り値として正常終了を返します。  
                outWndResultList = new List<SOLNORIAOutputWindowData>();

                //２．プログレスバーを「0%」で表示する
                using (cProgDlg = new SOLNORIAProgressDlg(true))
                {
                    // The parameter object is the only channel between this thread and the worker.
                    // Its result list is created in its own constructor and filled by the worker.
                    MILALIAUnitCatalogDataCtrl.MILALIAProgressParamForRegisterProfile cParam = new MILALIAProgressParamForRegisterProfile();
                    // The dialog is handed over as the progress interface the worker uses to set
                    // text, advance the bar, read the cancel flag and end the dialog.
                    cParam.cProgressDlgParam = cProgDlg;
                    // The file list is not checked here. A null list makes the worker return
                    // SYSTEM_ERROR, and this method then reports SYSTEM_ERROR.
                    cParam.FilePathList = filePathList;
                    // The worker thread applies this language itself before it reads any resource
                    // text.
                    cParam.strLanguage = m_strLanguage;

                    // Registration runs on a worker task while the modal progress dialog pumps the
                    // UI thread. Wait is called only after the dialog closes, and the worker
                    // closes the dialog through EndProgress.
                    using (System.Threading.Tasks.Task<uint> cTask = System.Threading.Tasks.Task.Factory.StartNew<uint>(this.SubThreadRegisterProfile, cParam))
                    {
                        //プログレスバーを表示する ⇒NGなら戻り値「システムエラー」
                        System.Windows.Forms.DialogResult ret = cProgDlg.ShowDialog();
                        // Wait blocks until the worker has returned. If Wait throws, the outer
                        // catch returns SYSTEM_ERROR.
                        cTask.Wait();
                        // A failed worker or an aborted dialog discards all results. A cancelled
                        // dialog still returns the partial results, along with bIsCancel.
                        if (SOLNORIAReturnCode.SUCCESS != cTask.Result || System.Windows.Forms.DialogResult.Abort == ret)
                        {
                            // On this path the caller still gets the empty list created at the
                            // start, not null, together with a zero success count.
                            return SOLNORIAReturnCode.SYSTEM_ERROR;
                        }

                        //    登録されたプロファイルの数が０の場合、（中断ボタンが押下された、
                        //    プロファイルのシンタックスエラー、数値換算エラーが発生した）
                        //    戻り値を正常終了とする。
                        outWndResultList = cParam.OutWndResultList;
                        // These values are read after Wait has returned, so every write the worker
                        // made is visible here.
                        bUpdateUnitCatalog = cParam.UpdateUnitCatalog;
                        // The success count leaves out files that were registered and then
                        // unregistered again by a support or slot check.
                        iSuccessCount = cParam.iSuccessCount;

                        //中断ボタンが押下
                        if (System.Windows.Forms.DialogResult.Cancel == ret)
                        {
                            // A cancel is reported as SUCCESS with bIsCancel set. Files handled
                            // before the cancel stay registered, and their messages are returned.
                            bIsCancel = true;
                            return SOLNORIAReturnCode.SUCCESS;
                        }
                    }
                }
            }
            catch
            {
                // The using blocks dispose the task and the dialog on every path, including the
                // early returns above.
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// ＥＤＳファイルの取り込み結果より結果ウィンドウ表示内容作成を作成
        /// </summary>
        /// <param name="strFilePath">登録成功したファイルパス</param>
        /// <param name="result">登録結果</param>
        /// <param name="cWindowData">結果ウィンドウ表示内容</param>
        /// <returns>uint</returns>
        private uint CreateOutputWindowResult(string strFilePath, Parser.CIP.Result result, out SOLNORIAOutputWindowData cWindowData)
        {
            // Turns one Register result into an output window entry. The switch picks a message id
            // and its parameters, then GetOutputWindowMessage supplies the message text and type.
            // Every parameter list that is filled starts with the file name alone, not the full
            // path.
            cWindowData = null;
            // Results with no case of their own keep id 0 and an empty parameter list, and they
            // still go through the message lookup below. If that lookup fails, the method returns
            // SYSTEM_ERROR.
            uint outputWindowMessageId = 0;
            string strOutputWindowMessage = string.Empty;
            // This default is replaced by the message type that the lookup returns.
            SOLNORIAOutputWindowMessageType messageType = SOLNORIAOutputWindowMessageType.MESSAGE_TYPE_WARNING;
            List<object> cParam = new List<object>();

            try
            {
                switch (result)
                {
                    case Result.EDSFileNotExistError:
                        outputWindowMessageId = MILALIAOutWndMessageID.OUTWNDMSGID_00020001;
                        // Path.GetFileName drops the directory part, so a path such as dir/x.eds
                        // is shown as x.eds.
                        cParam.Add(Path.GetFileName(strFilePath));
                        break;
                    case Result.EDSFileParseError:
                        // After the file name, the two edition constants follow as the second and
                        // third message parameters.
                        outputWindowMessageId = MILALIAOutWndMessageID.OUTWNDMSGID_00020002;
                        cParam.Add(Path.GetFileName(strFilePath));
                        // Path.GetFileName on these edition strings returns them unchanged,
                        // because they contain no separator.
                        cParam.Add(Path.GetFileName(CIP_VOL1_EDITION));
                        cParam.Add(Path.GetFileName(CIP_VOL2_EDITION));
                        break;
                    case Result.Success:
                        outputWindowMessageId = MILALIAOutWndMessageID.OUTWNDMSGID_00020003;
                        cParam.Add(Path.GetFileName(strFilePath));
                        break;
                    case Result.EDSFileExistError:
                        // An already-existing file and a managed-file read error both leave the id
                        // at 0.
                        break;
                    case Result.ManagedFileReadError:
                        break;
                    case Result.EntryNumOutOfRangeErrorParamN:
                    case Result.EntryNumOutOfRangeErrorProxyParamN:
                    case Result.EntryNumOutOfRangeErrorProxiedParamN:
                    case Result.EntryNumOutOfRangeErrorEnumN:
                    case Result.EntryNumOutOfRangeErrorProxyEnumN:
                    case Result.EntryNumOutOfRangeErrorProxiedEnumN:
                    case Result.EntryNumOutOfRangeErrorFixedN:
                    case Result.EntryNumOutOfRangeErrorConstructedParamN:
                    case Result.EntryNumOutOfRangeErrorProxyConstructedParamN:
                    case Result.EntryNumOutOfRangeErrorProxiedConstructedParamN:
                    case Result.EntryNumOutOfRangeErrorRangesN:
                    case Result.EntryNumOutOfRangeErrorProxyRangesN:
                    case Result.EntryNumOutOfRangeErrorProxiedRangesN:
                    case Result.EntryNumOutOfRangeErrorGroupN:
                    case Result.EntryNumOutOfRangeErrorTSpecN:
                    case Result.EntryNumOutOfRangeErrorConnectionN:
                    case Result.EntryNumOutOfRangeErrorProxyConnectN:
                    case Result.EntryNumOutOfRangeErrorProxiedConnectN:
                    case Result.EntryNumOutOfRangeErrorRackN:
                    case Result.EntryNumOutOfRangeErrorClassN:
                        // Every entry-count result shares one message id. For
                        // EntryNumOutOfRangeErrorRackN, the parameters become the file name, the
                        // text of SECTION_NAME_MODULAR, the text of ENTRY_NAME_RACK and the entry
                        // maximum, in that order.
                        outputWindowMessageId = MILALIAOutWndMessageID.OUTWNDMSGID_00020005;
                        cParam.Add(Path.GetFileName(strFilePath));

                        // Every parse-section result listed above must have entries in both lookup
                        // tables. A missing key throws, and the catch turns it into SYSTEM_ERROR.
                        string strEntryName = m_OutputWindowResultFromEntry[result];
                        cParam.Add(m_OutputWindowEntryFromSection[strEntryName]);
                        cParam.Add(strEntryName);

                        // The maximum comes from SectionBase, so the message shows the parser's
                        // shared limit, formatted with the current culture.
                        cParam.Add(Parser.CIP.SectionBase.entryMaxCount.ToString(SOLNORIACultureInfo.CurrentCulture));
                        break;
                    default:
                        break;
                }

                uint ret = MILALIAOutWndMessageViewer.GetOutputWindowMessage(outputWindowMessageId, out strOutputWindowMessage, out messageType);
                if (SOLNORIAReturnCode.SUCCESS != ret)
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                // The parameters are copied to an array and stored with the message, and the third
                // argument is passed as null.
                cWindowData = new SOLNORIAOutputWindowData(strOutputWindowMessage, messageType, null, cParam.ToArray());
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }




        /// <summary>
        /// プロファイルの登録を行います．（サブスレッド）
        /// </summary>
        /// <param name="objParam">登録設定情報</param> 
        /// <returns>uint</returns>
        /// <retval SOLNORIAReturnCode.INVALID_ARGS>0x8003000B:引数が不正</retval>
        /// <retval SOLNORIAReturnCode.SYSTEM_ERROR>0x8003000E:システムエラー</retval>
        /// <retval SOLNORIAReturnCode.RECAL>0x00030008:再計算必要</retval>
        /// <retval SOLNORIAReturnCode.SUCCESS>0x00030000:正常終了</retval>
        /// <exception cref="System.Exception">System.Exception基底クラス 詳細は発生条件参照。</exception>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        private uint SubThreadRegisterProfile(object objParam)
        {
            // Runs on the worker task started by RegisterProfile, and its finally block ends the
            // progress dialog. Files are registered in order, and a running profile count is kept
            // against MAX_PROFILE_COUNT. Files that turn out unsupported or have too many slots
            // are unregistered again, and each file adds at most one output window entry, subject
            // to a cap of 50 per message type.
            MILALIAProgressParamForRegisterProfile cParam = null;

            try
            {
                cParam = objParam as MILALIAProgressParamForRegisterProfile;
                // Any missing input ends the worker with SYSTEM_ERROR, and RegisterProfile then
                // discards the results.
                if (cParam == null || cParam.cProgressDlgParam == null || cParam.FilePathList == null || cParam.OutWndResultList == null)
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                //表示言語設定を行います。
                uint uiRet = SOLNORIALaguageChanger.ChangeLanguage(cParam.strLanguage);
                // The language is set on this thread before any resource text below is read, so
                // titles and messages follow the caller's language.
                if (SOLNORIAReturnCode.SUCCESS != uiRet)
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                //４．プログレスバーを更新します
                int iMaxCount = cParam.FilePathList.Count;
                cParam.cProgressDlgParam.strTitle = Properties.Resources.PROGRESSDLG_TITLE_REGISTER_PROFILE;
                // The description starts at 0 of the total file count.
                cParam.cProgressDlgParam.strDecription = string.Format(SOLNORIACultureInfo.CurrentCulture, Properties.Resources.PROGRESSDLG_DECRIPTION_REGISTER_PROFILE, 0, iMaxCount);

                //Profileの登録により,既存のEDSファイルも失うことを防ぐ
                //一時的に登録コンフィグレーションリストのDeviceInfoを保管する
                List<Parser.CIP.DeviceInfo> tmpDeviceInfoList = null;
                // This count of profiles already registered is the starting point for the 1024
                // limit. It is raised on each successful Register and lowered again whenever a
                // just-registered file is unregistered.
                Result protectCofigurationFile = m_cEDSFileManager.GetDeviceInfoList(out tmpDeviceInfoList);
                if (protectCofigurationFile != Result.Success)
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }
                // Counting from the store's current size means the limit also covers profiles
                // registered earlier, not only the files in this batch.
                int iCurrentProfileCount = tmpDeviceInfoList.Count;
                // These flags are declared outside the loop and live for the whole batch, so each
                // overflow notice is added at most once per run.
                bool bSameVersion = false;
                bool bHigherVersion = false;

                // Files are handled one at a time in list order. An empty list skips the loop and
                // returns SUCCESS with no messages.
                for (int i = 0; i < iMaxCount; ++i)
                {
                    // A null window entry means that no special case produced a message, and the
                    // Register result decides it further down.
                    SOLNORIAOutputWindowData cWindowData = null;
                    string strOutputWindowMessage;
                    SOLNORIAOutputWindowMessageType messageType;
                    List<object> cMessageParam = new List<object>();

                    // 登録対象数が最大数を越えているならシンタックスエラーにする
                    if (MAX_PROFILE_COUNT <= iCurrentProfileCount)
                    {
                        // The limit check comes before Register, so no file is attempted once the
                        // count reaches 1024. For example, with 1023 profiles stored and two
                        // files, the first registers and raises the count to 1024. The second then
                        // produces this message and ends the run with SUCCESS, and any later files
                        // are not tried.
                        uiRet = MILALIAOutWndMessageViewer.GetOutputWindowMessage(MILALIAOutWndMessageID.OUTWNDMSGID_00020004, out strOutputWindowMessage, out messageType);
                        if (SOLNORIAReturnCode.SUCCESS != uiRet)
                        {
                            return SOLNORIAReturnCode.SYSTEM_ERROR;
                        }

                        List<object> lCount = new List<object>();
                        lCount.Add(MAX_PROFILE_COUNT.ToString(SOLNORIACultureInfo.CurrentCulture));
                        cMessageParam = lCount;

                        cWindowData = new SOLNORIAOutputWindowData(strOutputWindowMessage, messageType, null, cMessageParam.ToArray());
                        cParam.OutWndResultList.Add(cWindowData);
                        // Returning here still runs the finally block, which ends the dialog, and
                        // this notice is added without passing through the cap of 50.
                        return SOLNORIAReturnCode.SUCCESS;
                    }


                    //取込ファイルのコンフィギュレーションチェックを行います
                    Parser.CIP.DeviceInfo cDeviceInfoOUT = null;
                    // A Success result means the file is now in the store, which is why the
                    // rejection branches below have to unregister it. Any other result leaves both
                    // counters unchanged.
                    Result result = m_cEDSFileManager.Register(cParam.FilePathList[i], out cDeviceInfoOUT);
                    //正常終了
                    if (Result.Success == result)
                    {
                        // Both counters rise first and are lowered again if a check below
                        // unregisters the file.
                        ++cParam.iSuccessCount;
                        iCurrentProfileCount++;

                        // 非Dynamic Association対応.EDSファイルは登録させない
                        bool bChkIsSupport = true;
                        // The support check runs on the profile that was just stored, so a
                        // rejected file has to be taken out of the store again.
                        if (SOLNORIAReturnCode.SUCCESS != MILALIAUnitCatalogData.IsSupport(cDeviceInfoOUT, out bChkIsSupport))
                        {
                            return SOLNORIAReturnCode.SYSTEM_ERROR;
                        }
                        if (false == bChkIsSupport)
                        {
                            // A file that registered but fails IsSupport is unregistered again.
                            // The success count and the profile count both drop by one, so a
                            // rejected file does not count toward either. It is reported with the
                            // same message id used for a version mismatch.
                            if (Result.Success != m_cEDSFileManager.Unregister(cDeviceInfoOUT))
                            {
                                // A failed unregister ends the whole run with SYSTEM_ERROR, and
                                // the file stays in the store.
                                return SOLNORIAReturnCode.SYSTEM_ERROR;
                            }

                            --cParam.iSuccessCount;
                            iCurrentProfileCount--;

                            // This message is looked up by id at this point, so its text and type
                            // come from the message viewer, not from the Register result.
                            uiRet = MILALIAOutWndMessageViewer.GetOutputWindowMessage(MILALIAOutWndMessageID.OUTWNDMSGID_00020002, out strOutputWindowMessage, out messageType);
                            if (SOLNORIAReturnCode.SUCCESS != uiRet)
                            {
                                return SOLNORIAReturnCode.SYSTEM_ERROR;
                            }
                            cMessageParam = new List<object>();
                            cMessageParam.Add(Path.GetFileName(cParam.FilePathList[i]));
                            cMessageParam.Add(Path.GetFileName(CIP_VOL1_EDITION));
                            cMessageParam.Add(Path.GetFileName(CIP_VOL2_EDITION));
                            cWindowData = new SOLNORIAOutputWindowData(strOutputWindowMessage, messageType, null, cMessageParam.ToArray());
                        }
                        else
                        {
                            // Slot数取得結果
                            bool bIsChassis = false; 
                            // Only supported files reach the chassis check, and a failed check
                            // ends the run.
                            uiRet = MILALIAUnitCatalogData.IsChassis(cDeviceInfoOUT, out bIsChassis);
                            if (SOLNORIAReturnCode.SUCCESS != uiRet)
                            {
                                return SOLNORIAReturnCode.SYSTEM_ERROR;
                            }
                            
                            //Chassis & Module Definition SectionがSlot数超過のとき
                            if (true == bIsChassis && MAX_CHASSIS_SLOT_COUNT < cDeviceInfoOUT.DefineSlotsInRack)
                            {
                                // The slot limit is strict. A chassis that defines 256 slots is
                                // kept, and one that defines 257 is unregistered.
                                if (Result.Success != m_cEDSFileManager.Unregister(cDeviceInfoOUT))
                                {
                                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                                }

                                --cParam.iSuccessCount;
                                iCurrentProfileCount--;

                                // The message carries the file name and the slot maximum as its
                                // parameters.
                                uiRet = MILALIAOutWndMessageViewer.GetOutputWindowMessage(MILALIAOutWndMessageID.OUTWNDMSGID_00020006, out strOutputWindowMessage, out messageType);
                                if (SOLNORIAReturnCode.SUCCESS != uiRet)
                                {
                                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                                }
                                cMessageParam = new List<object>();
                                cMessageParam.Add(System.IO.Path.GetFileName(cParam.FilePathList[i]));
                                cMessageParam.Add(MAX_CHASSIS_SLOT_COUNT.ToString(SOLNORIACultureInfo.CurrentCulture));
                                cWindowData = new SOLNORIAOutputWindowData(strOutputWindowMessage, messageType, null, cMessageParam.ToArray());
                            }
                        }

                        //アイコン取得対象を判定
                        bool bIsLocal = false;
                        // A failed locality check also ends the run with SYSTEM_ERROR.
                        if (SOLNORIAReturnCode.SUCCESS != MILALIAUnitCatalogData.IsModuleLocalStation(cDeviceInfoOUT, out bIsLocal))
                        {
                            return SOLNORIAReturnCode.SYSTEM_ERROR;
                        }

                        if (false == bIsLocal)
                        {
                            // One remote device registered in the batch is enough to set the flag,
                            // and nothing in the run clears it again.
                            cParam.UpdateUnitCatalog = true;
                        }

                    }

                    //５．登録処理が終了したファイルの数に応じて、プログレスバーの％を更新します
                    cParam.cProgressDlgParam.SetProgress(i + 1, iMaxCount);
                    // This description shows i, not i + 1, so the text lags one file behind the
                    // bar set just above it.
                    cParam.cProgressDlgParam.strDecription = string.Format(SOLNORIACultureInfo.CurrentCulture, Properties.Resources.PROGRESSDLG_DECRIPTION_REGISTER_PROFILE, i, iMaxCount);

                    //６．登録処理の戻り値から不正な値になっていないことを確認します
                    if (cWindowData == null)
                    {
                        //結果ウィンドウ表示内容を作成
                        uiRet = CreateOutputWindowResult(cParam.FilePathList[i], result, out cWindowData);
                        // A file without a special-case message gets its message from the Register
                        // result, whether Register succeeded or failed.
                        if (SOLNORIAReturnCode.SUCCESS != uiRet)
                        {
                            return SOLNORIAReturnCode.SYSTEM_ERROR;
                        }
                    }

                    //８．結果ウィンドウ表示内容を追加する．

                    //誤り個数制限を超えない場合は、規定数上限を超えるかをチェック
                    bool bShow = false;
                    // After 50 messages of one type have been stored, later messages of that type
                    // are dropped. A single overflow notice is added once per type, tracked by
                    // bSameVersion for warnings and bHigherVersion for errors.
                    uiRet = CheckOverOutputMessage(cParam.OutWndResultList, cWindowData.eErrorType, out bShow);
                    // The count covers entries already in the list, so the 50th entry of a type is
                    // still added and the 51st is not.
                    if (SOLNORIAReturnCode.SUCCESS != uiRet)
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    if (bShow)
                    {
                        cParam.OutWndResultList.Add(cWindowData);
                    }
                    else
                    {
                        // A messageId still 0 after the switch means the notice for this type was
                        // already added, so the entry is dropped without any further message.
                        uint messageId = 0;
                        switch (cWindowData.eErrorType)
                        {
                            case SOLNORIAOutputWindowMessageType.MESSAGE_TYPE_WARNING:
                                if (false == bSameVersion)
                                {
                                    messageId = SOLNORIAOutWndMessageID.OUTWNDMSGID_00010002;
                                    bSameVersion = true;
                                }
                                break;
                            case SOLNORIAOutputWindowMessageType.MESSAGE_TYPE_ERROR:
                                if (false == bHigherVersion)
                                {
                                    messageId = SOLNORIAOutWndMessageID.OUTWNDMSGID_00010004;
                                    bHigherVersion = true;
                                }
                                break;
                            default:
                                // Only Warning and Error messages can overflow. Any other type
                                // that reaches the cap ends registration with SYSTEM_ERROR.
                                return SOLNORIAReturnCode.SYSTEM_ERROR;
                        }

                        //誤り個数制限を超える場合は、エラーに変更して警告を出す
                        if (0 != messageId)
                        {
                            // The notice text and type come from the viewer, and the notice is
                            // added regardless of the cap.
                            uiRet = MILALIAOutWndMessageViewer.GetOutputWindowMessage(messageId, out strOutputWindowMessage, out messageType);
                            if (SOLNORIAReturnCode.SUCCESS != uiRet)
                            {
                                return SOLNORIAReturnCode.SYSTEM_ERROR;
                            }

                            // The number 50 passed here must match the cap in
                            // CheckOverOutputMessage.
                            cParam.OutWndResultList.Add(new SOLNORIAOutputWindowData(strOutputWindowMessage, messageType, null, new object[] { 50 }));
                        }
                    }

                    //９．キャンセルボタン押下をチェック
                    if (cParam.cProgressDlgParam.bIsCanceled)
                    {
                        // The cancel flag is checked only after a file has been fully handled, so
                        // the file in progress is completed and its message recorded before the
                        // run stops.
                        uiRet = MILALIAOutWndMessageViewer.GetOutputWindowMessage(SOLNORIAOutWndMessageID.OUTWNDMSGID_00010001, out strOutputWindowMessage, out messageType);
                        if (SOLNORIAReturnCode.SUCCESS != uiRet)
                        {
                            return SOLNORIAReturnCode.SYSTEM_ERROR;
                        }

                        List<object> lCount = new List<object>();
                        lCount.Add(MAX_PROFILE_COUNT.ToString(SOLNORIACultureInfo.CurrentCulture));
                        cMessageParam = lCount;

                        cWindowData = new SOLNORIAOutputWindowData(strOutputWindowMessage, messageType, null, cMessageParam.ToArray());
                        cParam.OutWndResultList.Add(cWindowData);
                        // Ending with SUCCESS lets RegisterProfile keep the partial results, and
                        // the finally block closes the dialog.
                        return SOLNORIAReturnCode.SUCCESS;
                    }


                }
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            finally
            {
                //６．登録処理の全件の処理が終わったら、プログレスバーを「完了」を終了させます  
                cParam.cProgressDlgParam.EndProgress();
            }

            // Reached when every file was handled without the profile limit or a cancel stopping
            // the loop.
            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// 結果ウィンドウ表示内容出力件数規定値で折り返すかを判定
        /// </summary>
        /// <param name="cOutWndResultList">出力済み結果ウィンドウ表示内容</param>
        /// <param name="eMessageType">出力結果内容</param>
        /// <param name="bShow">出力成否</param>
        /// <retval SOLNORIAReturnCode.SUCCESS>0x00000000:正常終了</retval>
        /// <retval SOLNORIAReturnCode.SYSTEM_ERROR>0x0000000B:システムエラー</retval>
        private uint CheckOverOutputMessage(List<SOLNORIAOutputWindowData> cOutWndResultList, SOLNORIAOutputWindowMessageType eMessageType, out bool bShow)
        {
            // Showing is the default. Only 50 or more stored entries of the same type hide the new
            // entry.
            bShow = true;

            try
            {
                // This counts every stored entry of that type, whatever produced it, not only
                // entries that came from registered files.
                List<SOLNORIAOutputWindowData> cSOLNORIAOutputWindowDatalist = cOutWndResultList.FindAll(delegate(SOLNORIAOutputWindowData r)
                {
                    return r.eErrorType == eMessageType;
                });

                if (cSOLNORIAOutputWindowDatalist == null)
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                //既に保存されている結果ウィンドウ表示内容が規定数なら今回保存された以下の結果ウィンドウ表示内容は不要
                if (50 <= cSOLNORIAOutputWindowDatalist.Count)
                {
                    // With 49 stored warnings, a new warning is still shown and becomes the 50th.
                    // With 50 stored, it is hidden.
                    bShow = false;
                }
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }


        /// <summary>
        /// プロファイルの装着リストの取得をする
        /// </summary>
        /// <param name="cProfileKeyList">装着プロファイルキーのリスト</param>
        /// <returns>uint</returns>
        private uint GetInstallProfileList(out List<MILALIAProfileKey> cProfileKeyList)
        {
            // The out list stays null unless deserialization completes.
            cProfileKeyList = null;
            try
            {
                // Combines the directory set by Initialize with INSTALL_PROFILELIST. A null
                // directory makes Path.Combine throw, and the catch turns that into SYSTEM_ERROR.
                string profileList = Path.Combine(this.m_directory, INSTALL_PROFILELIST);
                // A missing list file is an error rather than an empty list, and it makes
                // Initialize fail.
                if (File.Exists(profileList))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(List<MILALIAProfileKey>));
                    // The list file is validated against the embedded schema while it is
                    // deserialized. A schema violation throws and is reported as SYSTEM_ERROR.
                    using (Stream streamXSD = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(INST_PROFILE_LIST_XSD))
                    {
                        // The schema is read from the assembly's embedded resource named
                        // INST_PROFILE_LIST_XSD, not from disk, so it travels with the binary.
                        XmlSchema xs = XmlSchema.Read(streamXSD, null);
                        XmlReaderSettings set = new XmlReaderSettings();

                        // CheckCharacters makes the reader reject characters that XML does not
                        // allow.
                        set.CheckCharacters = true;

                        set.Schemas.Add(xs);
                        // No validation event handler is attached, so a validation error throws
                        // instead of being reported and skipped.
                        set.ValidationType = ValidationType.Schema;

                        using (XmlReader reader = XmlReader.Create(profileList, set))
                        {
                            // The reader validates while it reads, so the list is assigned only
                            // for a file that passed validation from start to end.
                            cProfileKeyList = (List<MILALIAProfileKey>)serializer.Deserialize(reader);
                        }
                    }
                }
                else
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return SOLNORIAReturnCode.SUCCESS;
        }
        #endregion



        #region 内部関数定義
        /// <summary>
        /// 汎用か判定
        /// </summary>
        /// <param name="cDeviceInfo">機器プロファイル情報</param>
        /// <returns>bool</returns>
        public static bool IsGeneric(Parser.CIP.DeviceInfo cDeviceInfo)
        {
            // A real device is handed to IsGenericNotEmpty; the only rule added here is the null
            // case.
            bool bResult = false;

            // A null device counts as generic, which matches the empty placeholder entry.
            if (cDeviceInfo == null)
            {
                return true;
            }

            bResult = IsGenericNotEmpty(cDeviceInfo.VendCode, cDeviceInfo.ProdCode);

            return bResult;
        }

        /// <summary>
        /// 汎用か判定
        /// </summary>
        /// <param name="VendCode">ベンダコード</param>
        /// <param name="ProdCode">プロダクトコード</param>
        /// <returns>bool</returns>
        public static bool IsGenericNotEmpty(ushort VendCode, ushort ProdCode)
        {
            // A unit is generic only when its vendor code equals VENDOR_CODE_GALLEREX_CORPORATION
            // and its product code is in the generic set. Product type is not compared, so
            // PRODUCUT_CODE_GALLEREX_CORPORATION_GENERIC under that vendor counts as generic with
            // any product type, while the same product code under another vendor does not.
            bool bResult = false;

            // ベンダコードが含まれない場合はGeneric扱いしない
            if (VENDOR_CODE_GALLEREX_CORPORATION != VendCode)
            {
                bResult = false;
            }
            else
            {
                // プロダクトコードは汎用のもの（かつMelvirix特有）である場合のみGeneric扱いとする
                bResult = m_GenericProdCodeDictionary.Contains(ProdCode);
            }

            return bResult;
        }

        #endregion




        #region MILALIAProgressParamForRegisterProfileクラス
        /// <summary>
        /// プロファイル登録時のプログレスバー用パラメータクラス
        /// </summary>
        private class MILALIAProgressParamForRegisterProfile
        {
            #region メンバー
            /// <summary>
            /// The UI thread and the worker both use this object. The worker writes the results,
            /// the success count and the update flag, and RegisterProfile reads them only after the
            /// task has finished.
            /// </summary>
            private IMNCProgressDlgParam m_cProgressDlgParam = null;
            /// <summary>
            /// The worker reads the files by index, in this order.
            /// </summary>
            private List<string> m_filePathList = null;
            /// <summary>
            /// Created once in the constructor and never replaced, because the property has no
            /// setter.
            /// </summary>
            private List<SOLNORIAOutputWindowData> m_outWndResultList = null;
            private bool m_updateUnitCatalog = false;
            /// <summary>
            /// Counts files that stayed registered. A file that was registered and then
            /// unregistered by a check is subtracted again.
            /// </summary>
            private int m_iSuccessCount = 0;
            /// <summary>
            /// Applied by the worker to its own thread before it reads any text.
            /// </summary>
            private string m_strLanguage = string.Empty;
            #endregion

            #region 外部関数定義
            public MILALIAProgressParamForRegisterProfile()
            {
                // OutWndResultList is created here and has no setter. The worker's null check on
                // it therefore passes unless this constructor changes.
                m_outWndResultList = new List<SOLNORIAOutputWindowData>();
            }

            public IMNCProgressDlgParam cProgressDlgParam
            {
                get
                {
                    return m_cProgressDlgParam;
                }
                set
                {
                    m_cProgressDlgParam = value;
                }
            }

            public List<string> FilePathList
            {
                get
                {
                    return m_filePathList;
                }
                set
                {
                    m_filePathList = value;
                }
            }

            /// <summary>
            /// Callers add entries to this list directly, since only the reference is read-only.
            /// </summary>
            public List<SOLNORIAOutputWindowData> OutWndResultList
            {
                get
                {
                    return m_outWndResultList;
                }
            }

            public bool UpdateUnitCatalog
            {
                get
                {
                    return m_updateUnitCatalog;
                }
                set
                {
                    m_updateUnitCatalog = value;
                }
            }

            public int iSuccessCount
            {
                get
                {
                    return m_iSuccessCount;
                }
                set
                {
                    m_iSuccessCount = value;
                }
            }

            public string strLanguage
            {
                get
                {
                    return m_strLanguage;
                }
                set
                {
                    m_strLanguage = value;
                }
            }
            #endregion
        }
        #endregion MILALIAProgressParamForRegisterProfileクラス


        #region 内部列挙変数定義

        /// <summary>
        /// The underlying type is uint, and IsTargetDeviceType casts both sides to uint when it
        /// compares against EtherNetIP. A value outside the two listed here selects no devices.
        /// </summary>
        public enum MILALIAUnitCatalogType : uint
        {
            /// <summary>
            /// Selects devices that IsModuleLocalStation reports as not local.
            /// </summary>
            EtherNetIP = 0x00000000,
            /// <summary>
            /// Selects local devices, and it makes GetUnitCatalogData insert the placeholder at
            /// index 0.
            /// </summary>
            Module = 0x00000001,
        }


        #endregion
    }
}
