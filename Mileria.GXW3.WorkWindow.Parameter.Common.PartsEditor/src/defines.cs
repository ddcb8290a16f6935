/*
 * Defines the sub-dialog and context menu interfaces, function and extend-port enums, and the
 * column, error and literal constants for the external device (Ethernet) settings grid. The error
 * codes reuse the column numbers, so an error code can be read as a column index, except for
 * LatencyTime. Nothing here runs; implementers of the interfaces supply the behavior.
 */
using System;
using System.Windows.Forms;
using Mileria.GXW3.WorkWindow.Parameter.Common;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    public interface ISubDialogPartsEditorControl
    {
        /// <summary>
        /// The bGuidanceflg default of false is taken from this interface declaration when a call
        /// goes through this interface.
        /// </summary>
        void ShowSubWindow(Control ParentControl, bool bGuidanceflg = false);
        /// <summary>
        /// There are two InitializeControl overloads: the full form, whose bSubDialogInt defaults
        /// to true, and a short form with only the function ID and the button click flag.
        /// </summary>
        bool InitializeControl(ulong llElementID, uint dwItemID, ushort wFunctionID, IOCheckMap IOCheckLibrary, bool bButtonClick, bool bSubDialogInt = true);
        bool InitializeControl(ushort wFunctionID, bool bButtonClick);
        int Terminate();
        void HideSubWindow();
    }

    public enum ExtendPortChangeReslut
    {
        /// <summary>
        /// The values are explicit, from 0 to 2.
        /// </summary>
        ExtendPortReturn = 0,   // 書き換え前の値で表示
        ExtendPortNoApply = 1,  // 書き換え後の値をコメントの先頭に移動、書き換え後の値をクリア
        ExtendPortApply = 2     // 書き換え後の値で表示
    }

    public enum FunctionID
    {
        /// <summary>
        /// Only the first member has an explicit value; the rest count up from it, so
        /// THIS_ROTATIONALALIGNMENT is 7. Inserting a member in the middle would shift every later
        /// value.
        /// </summary>
        InputConfirmFunID = 0,
        OutputConfirmFunID,
        HSCounterFunID,
        HSLongCounterFunID,
        THIS_PARTSEDITOR,
        THIS_UNITPARAMETER,
        THIS_ELASTICACCELERATION,
        THIS_ROTATIONALALIGNMENT,
    }

    public interface IDialogContexMenu
    {
        /// <summary>
        /// Each Can… query pairs with the action after it, which gives five query and action pairs.
        /// </summary>
        bool CanUndo();
        void Undo();
        bool CanRedo();
        void Redo();
        bool CanCopy();
        void Copy();
        bool CanCut();
        void Cut();
        bool CanPaste();
        void Paste();
    }

    #region ネットワークパラメータ設定_接続相手設定情報(Ethernet通信)のVB分
    internal static class ExternalDevSettingMethod
    {
        /// <summary>
        /// Empty is 0, so a zero setting method means none has been chosen.
        /// </summary>
        public const Int32 Empty = 0;
        public const Int32 SelectFromLibrary = 1;
        public const Int32 UserSetting = 2;
    }

    internal static class ExternalDevLiteral
    {
        public const string EmptyCombo = " ";
        /// <summary>
        /// There are four default address strings, one for each port on each system. Each is
        /// written with " . " between the octets, so it must be compared as this exact text.
        /// </summary>
        public const string DEFAULT_IP_ADDRESS_PORT1 = "192 . 168 . 3 . 40";
        public const string DEFAULT_IP_ADDRESS_PORT2 = "192 . 168 . 4 . 40";
        public const string DEFAULT_IP_ADDRESS_PORT1_SYSTEM_B = "192 . 168 . 3 . 42";
        public const string DEFAULT_IP_ADDRESS_PORT2_SYSTEM_B = "192 . 168 . 4 . 42";
        /// <summary>
        /// INVALID_IOLADDRESS is uint.MaxValue.
        /// </summary>
        public const uint INVALID_IOLADDRESS = 0xFFFFFFFF;
        public const uint PORT1 = 1;
        public const uint PORT2 = 2;
        public const int TitleRows = 2;

        // アドレス改行時のサイズ幅
        public const int NormalColSize = 100;
        public const int PortNoColSize = 160;
        public const int IPAddressColSize = 120;
        public const int CommentColSize = 200;

        //ユーザー局設定データ(接続相手設定情報)の保存データ長
        public const int RemoveItemInfoBegin = 0x10;
        //ユーザー局設定データ(接続相手設定情報)保存データサイズ
        public const int RemoveItemInfoCount = 0x10;

        // ライブラリ拡張子
        public const string LibraryExtension = ".sdcl";

        // ライブラリデータサイズ
        public const uint LibraryDataByteSize = 0x10;
    }

    internal static class ExternalDevTransportProtocol
    {
        /// <summary>
        /// TCPActive is 0 and UDP is 1.
        /// </summary>
        public const int TCPActive = 0;
        public const int UDP = 1;
    }

    internal static class ExternalDevErrCode
    {
        /// <summary>
        /// Codes 0 to 11 carry the same numbers as the matching ExternalDevSettingsColType columns.
        /// LatencyTime = 20 has no column.
        /// </summary>
        public const uint Validity = 0;
        public const uint SettingNo = 1;
        public const uint SettingMethod = 2;
        public const uint Manufacturer = 3;
        public const uint Category = 4;
        public const uint Product = 5;
        public const uint IPAddress = 6;
        public const uint LocalPortNo = 7;
        public const uint RemotePortNo = 8;
        public const uint TransportProtocol = 9;
        public const uint ProtocolSetting = 10;
        public const uint Comment = 11;
        public const uint LatencyTime = 20;
    }

    internal static class ExternalDevSettingsColType
    {
        /// <summary>
        /// EditBeginCol to EditLastCol (0 to 11) covers all twelve columns, and Max = 12 is the
        /// column count.
        /// </summary>
        public const int All = -1;
        public const int None = -1;
        public const int Validity = 0;
        public const int SettingNo = 1;
        public const int SettingMethod = 2;
        public const int Manufacturer = 3;
        public const int Category = 4;
        public const int Product = 5;
        public const int IPAddress = 6;
        public const int LocalPortNo = 7;
        public const int RemotePortNo = 8;
        public const int TransportProtocol = 9;
        public const int ProtocolSetting = 10;
        public const int Comment = 11;
        public const int Max = 12;
        public const int EditBeginCol = 0;
        public const int EditLastCol = 11;
    }

    internal static class ExternalDevSettingsInputType
    {
        /// <summary>
        /// The input kinds are numbered 0 to 6, with CheckBox at 0.
        /// </summary>
        public const ushort CheckBox = 0;
        public const ushort Header = 1;
        public const ushort String = 2;
        public const ushort IPAddress = 3;
        public const ushort ComboBox = 4;
        public const ushort ProtocolSetting = 5;
        //ワールドオーダExcelインポートで文字列デバイス指定したら変な文字で表示されるため追加
        //Anデバイスとの比較に使う為に変数追加
        public const ushort Number = 6;
    }
    #endregion
}
