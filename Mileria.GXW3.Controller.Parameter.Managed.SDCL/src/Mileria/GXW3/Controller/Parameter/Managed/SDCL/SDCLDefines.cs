using System;
using System.Collections.Generic;

namespace Mileria.GXW3.Controller.Parameter.Managed.SDCL
{
    /// <summary>
    /// SDCL固有の定義クラスです。
    /// </summary>
    internal sealed class SDCLDefines
    {
        /// <summary>
        /// 文字列Key
        /// </summary>
        public const string SDCLKey = "SOFTWARE\\MELVIRIX\\SWnDN-GPPW3\\App\\SimpleDeviceCommunicationLibrary";

        /// <summary>
        /// 文字列SubKey
        /// </summary>
        public const string SDCLSubKey = "File Location";

        /// <summary>
        /// Softwareルート要素名称
        /// </summary>
        public const string ProductRootName = "Product";

        /// <summary>
        /// Sdclmanagementファイルのヘッダを示す文字列
        /// </summary>
        public const string ManagementFileHeaderString = "#_______________________________________________________________________\r\n# GX Works3 -Simple Device Communication Library Function-\r\n# \r\n# Copyright(C) 2020 MELVIRIX Electric Corporation All Rights Reserved\r\n#_______________________________________________________________________";

        /// <summary>
        /// Sdclmanagementファイルのバージョンを示す文字列
        /// </summary>
        public const string ManagementFileVersionString = "GX Works3 Version:";

        /// <summary>
        /// Sdclmanagementファイルバージョンデフォルト値を示す文字列
        /// </summary>
        public const string ManagementFileDefaultVersion = "1.000A";

        /// <summary>
        /// マクロデータの開始を示す文字列
        /// </summary>
        public const string ManagementfileMacroDataString = "<MacroData>";

        /// <summary>
        /// スキーマパスです。
        /// </summary>
        public const string SchemaPath = @"Service\Managed";

        /// <summary>
        /// Sdcl_manegementのファイル名です。
        /// </summary>
        public const string ManagementFileName = "sdcl.ini";

        /// <summary>
        /// ライブラリフォルダ名です。
        /// </summary>
        public const string LibFolder = "Lib";

        /// <summary>
        /// Sdclファイルの拡張子です。
        /// </summary>
        public const string LibraryExtension = ".sdcl";

        /// <summary>
        /// SDCLスキーマファイル名です。
        /// </summary>
        public const string SchemaName = "SimpleDeviceCommunicationLibrary.xsd";

        /// <summary>
        /// XML宣言のバージョン
        /// </summary>
        public const string XmlVersionString = "1.0";

        /// <summary>
        /// XML宣言のエンコード
        /// </summary>
        public const string XmlEncodingString = "UTF-8";

        /// <summary>
        /// 改行文字列
        /// </summary>
        public const string NewLineString = "\r\n";

        /// <summary>
        /// 改行文字列
        /// </summary>
        public const string LineFeedString = "\n";

        /// <summary>
        /// タブ文字列
        /// </summary>
        public const string TabString = "\t";

        /// <summary>
        /// ドット
        /// </summary>
        public const string DotString = ".";

        /// <summary>
        /// アスタリスク
        /// </summary>
        public const string AllString = "*";

        /// <summary>
        /// コロン
        /// </summary>
        public const string ColonString = ":";

        /// <summary>
        /// ハイフン
        /// </summary>
        public const string HyphenString = "-";

        /// <summary>
        /// アンパサンド
        /// </summary>
        public const string AmpersandString = "&";

        /// <summary>
        /// タブ文字のエスケープ
        /// </summary>
        public const string TabEscapeString = "&#x08;";

        /// <summary>
        /// 改行文字のエスケープ
        /// </summary>
        public const string NewLineEscapeString = "&#x0A;";

        /// <summary>
        /// アンパサンド記号のエスケープ
        /// </summary>
        public const string AmpersandEscapeString = "&amp;";

        /// <summary>
        /// CRキャリッジリターン
        /// </summary>
        public const string PatternCR = @"\r(?!\n)";

        /// <summary>
        /// LFラインフィード
        /// </summary>
        public const string PatternLF = @"^([^\r]*)\n";

        /// <summary>
        /// DATAファイル内データ分割のためのパターン
        /// </summary>
        public const string PatternSplit = @"""\t""";

        /// <summary>
        /// 使用可能なライブラリの最大数
        /// </summary>
        public const int SelectedLibraryMax = 10;

        /// <summary>
        /// 送信のみ通信タイプ
        /// </summary>
        public const int CommunicationTypeSendOnly = 0;

        /// <summary>
        /// 送受信通信タイプ
        /// </summary>
        public const int CommunicationTypeSendAndReceive = 2;

        /// <summary>
        /// 送信電文
        /// </summary>
        public const int PacketTypeSend = 0;

        /// <summary>
        /// 受信電文
        /// </summary>
        public const int PacketTypeReceive = 1;

        /// <summary>
        /// 小数占有点位置数 設定なし文字列
        /// </summary>
        public const string NumberOfDecimalsNoneString = "None";

        /// <summary>
        /// 小数占有点位置数 設定なし値
        /// </summary>
        public const int NumberOfDecimalsNoneValue = 0;

        /// <summary>
        /// 小数占有点位置数 可変文字列
        /// </summary>
        public const string NumberOfDecimalsVariableString = "Variable";

        /// <summary>
        /// 小数占有点位置数 可変値
        /// </summary>
        public const int NumberOfDecimalsVariableValue = 0x0F;

        /// <summary>
        /// Int型変数ゼロ値
        /// </summary>
        public const int NonVal = 0x00;

        /// <summary>
        /// trasport procolTCPActive値です。
        /// </summary>
        public const byte TransportProtocolTcpActive = 0x01;

        /// <summary>
        /// trasport procolUDP値です。
        /// </summary>
        public const byte TransportProtocolUdp = 0x02;

        /// <summary>
        /// トレイストリングTCPActiveです。
        /// </summary>
        public const string TransportProtocolTcpActiveString = "TCP/IP Active";

        /// <summary>
        /// トレイストリングUDPです。
        /// </summary>
        public const string TransportProtocolUdpString = "UDP/IP";

        /// <summary>
        /// Trigger FixedIntervalの値です。
        /// </summary>
        public const byte TriggerFixedInterval = 0x01;

        /// <summary>
        /// Trigger OnRequestの値です。
        /// </summary>
        public const byte TriggerOnRequest = 0x00;

        /// <summary>
        /// TabString分割char
        /// </summary>
        public static readonly char[] SplitTabChar = new char[] { '\t' };

        /// <summary>
        /// フレーム名に対応するバイナリ値を格納します。
        /// </summary>
        public static Dictionary<Tuple<System.Type, int>, byte> FramTypeDictionary = new Dictionary<Tuple<System.Type, int>, byte>()
        {
            {new Tuple<System.Type, int>(typeof(TypeElementsStaticData),(int)TypeElementsStaticData.SendReceiveType.SendOnly), 0x16/* SendTerminalCharacter */},
            {new Tuple<System.Type, int>(typeof(TypeElementsStaticData),(int)TypeElementsStaticData.SendReceiveType.SendRecive), 0x18/* SendReceiveTerminalCharacter */},
            {new Tuple<System.Type, int>(typeof(TypeElementsLength),(int)TypeElementsLength.PacketType.Send), 0x20/* SendLength */},
            {new Tuple<System.Type, int>(typeof(TypeElementsLength_Ex),(int)TypeElementsLength_Ex.PacketType_Ex.ReceiveLength), 0x21/* ReceiveLength */},
            {new Tuple<System.Type, int>(typeof(TypeElementsNonConversionVariable),(int)TypeElementsNonConversionVariable.PacketType.Send), 0x41/* NonConversionSend */},
            {new Tuple<System.Type, int>(typeof(TypeElementsNonConversionVariable),(int)TypeElementsNonConversionVariable.PacketType.Receive), 0x49/* NonConversionReceive */},
            {new Tuple<System.Type, int>(typeof(TypeElementsConversionVariable),(int)TypeElementsConversionVariable.PacketType.Send), 0x51/* ConversionSend */},
            {new Tuple<System.Type, int>(typeof(TypeElementsConversionVariable),(int)TypeElementsConversionVariable.PacketType.Receive), 0x59/* ConversionReceive */},
            {new Tuple<System.Type, int>(typeof(TypeElementsNonVerifiedReception),(int)TypeElementsNonVerifiedReception.PacketType.Send), 0x60/* NonVerifiedReception */},
            {new Tuple<System.Type, int>(typeof(TypeElementsCheckCode),(int)TypeElementsCheckCode.PacketType.Send), 0x30/* CheckSumCodeSend */},
            {new Tuple<System.Type, int>(typeof(TypeElementsCheckCode),(int)TypeElementsCheckCode.PacketType.Receive), 0x31/* CheckSumCodeReceive */},
            {new Tuple<System.Type, int>(typeof(TypeElementsCheckCode),(int)TypeElementsCheckCode.PacketType.Exclusive), 0x34/* CheckSumCodeExclusive */}
        };

        /// <summary>
        /// トランスポートプロトコルが持つ文字列のディクショナリです。
        /// </summary>
        public static Dictionary<SimpleDeviceCommunicationExternalDeviceTransportProtocol, string> TransPortProtoclToStringDictonary
            = new Dictionary<SimpleDeviceCommunicationExternalDeviceTransportProtocol, string>()
        {
            {SimpleDeviceCommunicationExternalDeviceTransportProtocol.TcpActive, TransportProtocolTcpActiveString},
            {SimpleDeviceCommunicationExternalDeviceTransportProtocol.Udp, TransportProtocolUdpString}
        };

        /// <summary>
        /// 文字列に対応するトランスポートプロトコルのディクショナリです。
        /// </summary>
        public static Dictionary<string, SimpleDeviceCommunicationExternalDeviceTransportProtocol> TransPortProtoclToXMLDictonary
            = new Dictionary<string, SimpleDeviceCommunicationExternalDeviceTransportProtocol>()
        {
            {TransportProtocolTcpActiveString,SimpleDeviceCommunicationExternalDeviceTransportProtocol.TcpActive},
            {TransportProtocolUdpString, SimpleDeviceCommunicationExternalDeviceTransportProtocol.Udp}
        };


        /// <summary>
        /// トランスポートプロトコルが持つ値のディクショナリです。
        /// </summary>
        public static Dictionary<SimpleDeviceCommunicationExternalDeviceTransportProtocol, byte> TransPortProtoclToParameterDictonary
            = new Dictionary<SimpleDeviceCommunicationExternalDeviceTransportProtocol, byte>()
        {
            {SimpleDeviceCommunicationExternalDeviceTransportProtocol.TcpActive,TransportProtocolTcpActive},
            {SimpleDeviceCommunicationExternalDeviceTransportProtocol.Udp,TransportProtocolUdp}
        };


        /// <summary>
        /// トリガーが持つ値のディクショナリです。
        /// </summary>
        public static Dictionary<SimpleDeviceCommunicationExternalDeviceProtocolTrigger, byte> TriggerDictonary
            = new Dictionary<SimpleDeviceCommunicationExternalDeviceProtocolTrigger, byte>()
        {
            {SimpleDeviceCommunicationExternalDeviceProtocolTrigger.FixedInterval,TriggerFixedInterval},
            {SimpleDeviceCommunicationExternalDeviceProtocolTrigger.OnRequest,TriggerOnRequest}
        };

    }
}
