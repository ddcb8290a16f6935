/*
 * Groups identifier numbers. LibraryType numbers the library kinds 0 to 3, FunctionMode and
 * SubFunctionMode hold uint bit values for tool modes, and PrjAccessPermission numbers the file
 * access kinds 0 to 2. All of them are static fields, not constants, so they are read at run time
 * and cannot be used as switch case labels.
 */
namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project
{
    /// <summary>
    /// プログラム状態管理クラス。
    /// </summary>
    public class LibraryType
    {
        #region 型定義

        /// <summary>
        /// ライブラリタイプIDを定義する。
        /// </summary>
        //! ライブラリ使用なし。
        public static int Non = 0;
        //! 機種固有ライブラリ。
        public static int Unit = 1;
        //! 製作所提供の共通ライブラリ。
        public static int MakerFB = 2;
        //! ユーザライブラリ。
        public static int User = 3;

        #endregion
    }

    #region ツール詳細モード類

    /// <summary>
    /// Normal to SafetyMaster and SystemData to SfcAction are single bits, so they can be ORed into
    /// one uint and tested with &amp;; for example Normal | Safety is 0x3.
    /// </summary>
    public class FunctionMode
    {
        // TOOL_INFO_MD_XXX

        public static uint None = 0x00000000;
        public static uint Normal = 0x00000001;
        public static uint Safety = 0x00000002;
        public static uint Duplex = 0x00000004;
        public static uint Instrumentation = 0x00000008;
        // The safety master mode the ladder editor (089) sets with Safety; the next free bit.
        public static uint SafetyMaster = 0x00000010;
        public static uint SystemData = 0x01000000;
        public static uint DiagramIST = 0x02000000;

        public static uint SfcZoomLDFbFun = 0x20000000;			// SFC TOOLの登録UBから呼び出すモードです。
        public static uint SfcTransition = 0x40000000;			// SFC TOOLの登録UBから呼び出すモードです。
        /// <summary>
        /// This is the top bit of a uint, which is why the class uses uint rather than int.
        /// </summary>
        public static uint SfcAction = 0x80000000;

        /// <summary>
        /// These five values, and the two that follow, are multi-bit patterns that overlap the
        /// single bits above; ReferenceLabel's 0x000111F0 contains SafetyMaster's 0x10. Testing one
        /// of them with &amp; therefore also matches modes that only share a bit, so test them with
        /// == instead.
        /// </summary>
        public static uint ReferenceLabel = 0x000111F0;
        public static uint ReferenceLabelEditable = 0x000110A0;
        public static uint NetworkLabel = 0x000102E0;
        public static uint NetWorkLabelStruct = 0x00010320;
        public static uint EnGlobal = 0x000110B0;

        public static uint StMCFBUse = 0x00010500;
        public static uint MCLibStruct = 0x00010800;

    }

    /// <summary>
    /// Each value is a single bit, from 0x10 to 0x1000 plus Motion at 0x10000, so several can be
    /// ORed together. The numbers overlap FunctionMode's (0x10 is both SafetyMaster and
    /// ExternalDeviceMask), so a value on its own does not tell which of the two classes it came
    /// from.
    /// </summary>
    public class SubFunctionMode
    {
        // TOOL_INFO_SUB_FUN_XXXX

        public static uint ExternalDeviceMask = 0x00000010;			// 外部デバイスモードを解除するモード。
        public static uint LabelEditorMask = 0x00000020;			// ラベルエディタで呼ばれるモード。
        public static uint ExternalDeviceEnable = 0x00000040;			// 外部デバイス有効モード。
        public static uint GlobalLabelType = 0x00000080;			// グローバルラベルモード。
        public static uint StructureType = 0x00000100;			// 構造体定義プログラムモード。
        public static uint NetworkLabel = 0x00000200;			// ローカルラベルプログラムモード
        public static uint MCFBUse = 0x00000400;			// 構造体定義プログラムモード。
        public static uint McLibStruct = 0x00000800;			// マクロ選択を使用しないモード。（データライブラリ関連）
        public static uint DataOpeInvalid	= 0x00001000;			// データ操作を無効にするモード。（データ参照関連）
        public static uint Motion = 0x00010000;
    }

    #endregion

    #region プロジェクト.ファイルアクセス権

    /// <summary>
    /// プロジェクト.ファイルアクセス権
    /// </summary>
    public class PrjAccessPermission
    {
        #region 型定義

        /// <summary>
        /// ファイルアクセス形態を定義する。
        /// </summary>
        //! 変更が可能である。
        public static int DataAccessEditable = 0;

        //! 参照のみ可能である。
        public static int DataAccessReadOnly = 1;

        //! 予約されたデータである。
        public static int DataAccessUseOnly = 2;

        #endregion
    }

    #endregion

}
