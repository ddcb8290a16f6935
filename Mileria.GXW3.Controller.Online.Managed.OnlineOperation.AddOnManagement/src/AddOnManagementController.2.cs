using System;

namespace Mileria.GXW3.Controller.Online.Managed.OnlineOperation.AddOnManagement
{
    /// <summary>
    /// 定義
    /// </summary>
    public static class AddOnManagementControllerDefine
    {
        /// <summary>
        /// Folder constants that end in a backslash are joined by plain concatenation, so the
        /// segment that follows must not start with a separator.
        /// </summary>
        public const string ROOT_FOLDER = @"$MELPRJ$\";

        public const string OTHER_FOLDER = @"other\";

        /// <summary>
        /// This is a single backslash, the same as SIMROOT_FOLDER. Appending it to a path that
        /// already ends in a separator gives a doubled separator.
        /// </summary>
        public const string INST_FOLDER = @"\";

        /// <summary>
        /// This is empty, so appending it leaves the path unchanged. Valid add-ons therefore sit
        /// directly in the parent folder, and disabled ones sit one level down under
        /// DISABLED_FOLDER.
        /// </summary>
        public const string VALID_FOLDER = @"";

        public const string DISABLED_FOLDER = @"$disabled$\";

        public const string SIMROOT_FOLDER = @"\";

        /// <summary>
        /// Unlike the other folder constants, this one starts with a backslash and has no trailing
        /// one. It must be appended to a path that does not already end in a separator. Joining it
        /// the way DISABLED_FOLDER is joined would give a doubled separator at the front and none
        /// at the end.
        /// </summary>
        public const string SIMDISABLED_FOLDER = @"\$disabled$";

        /// <summary>
        /// Members run from 0 without gaps, and MaxCount is 5, the number of real entries before
        /// it. That lets it size arrays indexed by this enum, so new members must be added before
        /// MaxCount. Do not treat these indexes as drive numbers. DRIVE_NO_SEC is 1 while index 1
        /// is tmp.
        /// </summary>
        public enum MemoryIndex: int
        {
            ProgramMemory = 0,
            tmp,
            SDMemoryCard,
            DeviceMemory,
            DataMemory,
            /// <summary>
            /// This is only a count sentinel, not a memory, and it must stay last.
            /// </summary>
            MaxCount
        }


        /// <summary>
        /// ドライブ既定値
        /// </summary>
        public const string DRIVE_DEFAULT = @"";


        /// <summary>
        /// アドオンインストール情報ファイル格納ファイルパス
        /// </summary>
        public const string ADDON_INSTALL_INFO_FILE_PATH = @"MU Simulator\AddonInfo";

        /// <summary>
        /// アドオンインストール情報ファイル格納ファイルパス
        /// </summary>
        public const string ADDON_INSTALL_INFO_DLLFILE_PATH = @"drive\sys";
        /// <summary>
        /// This is a bare name with no separator or extension, so the caller supplies the parent
        /// path and any separator.
        /// </summary>
        public const string ADDON_INSTALL_INFO_SIMJSONFILE_PATH = @"ApkInfo";
        /// <summary>
        /// Like the line above, this has no separator, so it is joined onto a base path by the
        /// caller.
        /// </summary>
        public const string ADDON_INSTALL_INFO_SIMApkFILE_PATH = @"AddOnSimApkInfo";

        /// <summary>
        /// ドライブNo.SYS
        /// </summary>
        public const int DRIVE_NO_SYS = 5;

        /// <summary>
        /// ドライブNo.PRG
        /// </summary>
        public const int DRIVE_NO_PRG = 0;

        /// <summary>
        /// ドライブNo.SDC
        /// </summary>
        public const int DRIVE_NO_SDC = 2;

        /// <summary>
        /// ドライブNo.S.E.C
        /// </summary>
        public const int DRIVE_NO_SEC = 1;

        /// <summary>
        /// ドライブNo.RAM
        /// </summary>
        public const int DRIVE_NO_RAM = 10;

        /// <summary>
        /// ドライブNo.E
        /// </summary>
        public const int DRIVE_NO_E = 14;
        /// <summary>
        /// ドライブNo.5
        /// </summary>
        public const int DRIVE_NO_5 = 5;

        /// <summary>
        /// ファイル形式（その他ファイル）
        /// </summary>
        public const System.UInt16 TYPE_OTHER = 10;

        /// <summary>
        /// ファイル形式（プログラム）
        /// </summary>
        public const System.Int16 TYPE_PROG = 1;

        /// <summary>
        /// ファイル形式（一般ファイル）
        /// </summary>
        public const System.UInt16 TYPE_GEN = 0;

        /// <summary>
        /// CPU種別（PC）
        /// </summary>
        public const System.Int16 PC = 1;

        /// <summary>
        /// 成功
        /// </summary>
        public const int SUCCESS = 0;

        /// <summary>
        /// This is a failure code compared against results, where SUCCESS (0) means no error. Keep
        /// its exact value, because any code it is matched against must be identical.
        /// </summary>
        public const int ESOLE_ERR_OBJECT_ACCESS = 268435468;

        public const int SLEEP_TIME = 100;

        /// <summary>
        /// This label name is matched as an exact, case-sensitive string. Any change in spelling or
        /// dots makes the lookup miss.
        /// </summary>
        public const string LABEL_VER_BASESYS = "System.Md.Version_BaseSystemSw";

        /// <summary>
        /// アドオンインストール情報ファイル名
        /// </summary>
        public const string ADDON_INSTALL_INFO_FILE_NAME = @"AddonInstallInfo.json";
        /// <summary>
        /// アドオンインストール情報ファイル名
        /// </summary>
        public const string ADDON_INSTALL_INFO_FILE_NAME2 = @"ADDONI~1.JSO";

        /// <summary>
        /// アドオン情報ファイル名
        /// </summary>
        public const string ADDON_INFO_FILE_NAME = "AddonInfo.json";

        /// <summary>
        /// アドオン拡張情報ファイル名
        /// </summary>
        public const string ADDON_EXTENSION_FILE_NAME = "AddonExtension.json";

        /// <summary>
        /// Apkのヘッダ内容
        /// </summary>
        public const uint Apk_SIGNATURE = 0x484B5041;

        /// <summary>
        /// Apkのヘッダ内容
        /// </summary>
        public const uint Apk_HEADER_VERSION = 0x1;

        /// <summary>
        /// Apkのヘッダ内容
        /// </summary>
        public const uint Apk_MAJOR_VERSION_FILTER = 0xFF;

        /// <summary>
        /// Apkのヘッダ内容
        /// </summary>
        public const uint Apk_HEADER_SIZE = 0x70;

        /// <summary>
        /// Apkのヘッダ内容
        /// </summary>
        public const uint Apk_HEADER_INFO_ARCHIVE_POINTER = 0x30;

        /// <summary>
        /// Apkのヘッダ内容
        /// </summary>
        public const uint Apk_HEADER_OBJECT_ARCHIVE_POINTER = 0x38;

        /// <summary>
        /// Apkのヘッダ内容
        /// </summary>
        public const uint Apk_HEADER_NEST_ARCHIVE_POINTER = 0x40;

        /// <summary>
        /// 作成者ID
        /// </summary>
        public const string AUTOR_ID_GALLEREX = "FC4E01F777544DA6923B99497EF1722D";

        /// <summary>
        /// 初期化サポートフレームワークバージョンを定義
        /// </summary>
        public const string INITIALIZE_SUPPORT_FRAMEWORK_VERSION = "1.0.0.0";

    }

    /// <summary>
    /// This is a value type, so assigning or passing it copies every field, and changes to a copy
    /// do not reach the original. In a default instance the three strings are null and the numbers
    /// are 0, so readers must allow for null names. cAttribute and cSecurity each hold one byte (0
    /// to 255). wLastDay and wLastTime are 16-bit unsigned values (0 to 65535). lFileSize is a
    /// signed int, so sizes above 2,147,483,647 bytes cannot be held and would wrap to negative if
    /// cast.
    /// </summary>
    public struct STWFILELIST_LFN_MANAGE
    {
        /// <summary>
        /// 属性
        /// </summary>
        public byte cAttribute;

        /// <summary>
        /// セキュリティ設定フラグ
        /// </summary>
        public byte cSecurity;

        /// <summary>
        /// ファイルサイズ
        /// </summary>
        public int lFileSize;

        /// <summary>
        /// 転送用列挙用
        /// </summary>
        public string szFileName;

        /// <summary>
        /// ファイル名を格納
        /// </summary>
        public string szLFileName;

        /// <summary>
        /// 作成者
        /// </summary>
        public string szTitleData;

        /// <summary>
        /// ファイル形式
        /// </summary>
        public ushort wFileType;

        /// <summary>
        /// 更新日,ファイル登録日
        /// </summary>
        public ushort wLastDay;

        /// <summary>
        /// 更新時間,ファイル登録時間
        /// </summary>
        public ushort wLastTime;
    }
}
namespace Mileria.GXW3.Controller.Online.Managed.OnlineOperation.AddOnManagement
{
    /// <summary>
    /// CSVの項目列挙型
    /// </summary>
    enum CsvCol
    {
        /// <summary>
        /// 1列目
        /// </summary>
        Data1 = 0,

        /// <summary>
        /// 2列目
        /// </summary>
        Data2,

        /// <summary>
        /// 3列目
        /// </summary>
        Data3,

        /// <summary>
        /// 4列目
        /// </summary>
        Data4,

        /// <summary>
        /// 5列目
        /// </summary>
        Value,

        /// <summary>
        /// The application add-on csv's section label (Addons, ...), read by AddOnManagementAppGenerator
        /// </summary>
        Label1,

        /// <summary>
        /// The application add-on csv's item label (Name, Version, ...) under Label1
        /// </summary>
        Label2
    }

    /// <summary>
    /// F/W Addon情報のApk形式読込・書込インターフェース
    /// </summary>
    interface IAddOnManagementAppConverter
    {
        /// <summary>
        /// F/W Addon情報から、環境設定Addon情報を取得
        /// </summary>
        /// <param name="storage">F/W Addon情報</param>
        /// <returns>成功:true , 失敗:false</returns>
        bool ReadEnvironmentAddon(IAddOnManagementAppStorage storage);

        /// <summary>
        /// F/W Addon情報から、プロジェクトAddon情報を取得
        /// </summary>
        /// <param name="data">プロジェクトAddon情報</param>
        /// <returns>成功:true , 失敗:false</returns>
        bool ReadProjectAddon(ProjectAddonData data);

        /// <summary>
        ///  環境設定Addon情報からF/W Addon情報に反映
        /// </summary>
        /// <param name="storage">F/W Addon情報</param>
        /// <returns>成功:true , 失敗:false</returns>
        bool WriteEnvironmentAddon(IAddOnManagementAppStorage storage);

        /// <summary>
        ///  プロジェクトAddon情報からF/W Addon情報に反映
        /// </summary>
        /// <param name="storage">F/W Addon情報</param>
        /// <param name="rootName">ルートの名称</param>
        /// <returns>成功:true , 失敗:false</returns>
        bool WriteProjectAddon(IAddOnManagementAppStorage storage, string rootName);

        /// <summary>
        /// Addon Info JSONファイルから情報を取得
        /// </summary>
        /// <param name="path">Apkファイルのパス</param>
        /// <param name="model">Info情報モデル</param>
        /// <returns>成功:true , 失敗:false</returns>
        bool ReadInfoJson(string path, out ApkInfoJsonModel model);

        /// <summary>
        /// Addon Extension JSONファイルから情報を取得
        /// </summary>
        /// <param name="path">Apkファイルのパス</param>
        /// <param name="model">Extension情報モデル</param>
        /// <returns>成功:true , 失敗:false</returns>
        bool ReadExtensionJson(string path, out ApkExtensionJsonModel model);

        /// <summary>
        /// Addonファイルを作成
        /// </summary>
        /// <param name="srcDir">必要なファイルが含まれるフォルダのパス</param>
        /// <param name="dstFile">作成するAddonファイルのパス</param>
        /// <returns>成功:0, Info読込み失敗:10001,Extension読込み失敗:10002,バイナリ情報取得失敗:10003,環境情報取得失敗:10004,プロジェクト情報取得失敗:10005,ファイル書込み失敗:10101</returns>
        int Compress(string srcDir, string dstFile);

        /// <summary>
        /// 展開された実フォルダの情報から環境設定Addon情報及びプロジェクトAddon情報を更新する。
        /// </summary>
        /// <param name="filePath">対象のファイルパス(Addon・Apkファイル)</param>
        /// <param name="dstDir">宛先フォルダ</param>
        /// <returns>成功:0, プログラム設定ファイル読込み失敗:10001,CSVファイル読込み失敗:10002,カテゴリ名のフォルダが存在しない:10003,ファイル作成失敗:10101,フォルダ作成失敗:10102</returns>
        int Extract(string filePath, string dstDir);

        /// <summary>
        /// Addonファイルから情報を取得
        /// </summary>
        /// <param name="filePath">Addonファイルのパス</param>
        /// <param name="infoModel">Info情報モデル</param>
        /// <param name="extModel">Extension情報モデル</param>
        /// <returns>成功:true , 失敗:false</returns>
        bool Extract(string filePath, out ApkInfoJsonModel infoModel, out ApkExtensionJsonModel extModel);
    }
}
