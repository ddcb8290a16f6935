/*
 * Holds one additional-connection record of the Unit extension parameters and moves it between the
 * binary UEP file and a MILALIAConnectionData entry. ReadUEPFile and WriteUEPFile walk the same
 * eight fields in the same order, so what is written is what reads back. SaveEIPData fills every
 * field from a connection entry. RestoreEIPData copies only the inhibit mode, entry number and
 * comment back. The connection number and target address live in base-class fields that the
 * chassis and station records also use.
 */
using System;
using System.Net;
using System.IO;
using Mileria.SOLNORIA.Common;
using Mileria.SOLNORIA.Protocol.EIP.ParamDefine;
using SOLNORIARet = Mileria.SOLNORIA.Common.SOLNORIAReturnCode;

namespace Mileria.SOLNORIA.Protocol.EIP {
    //******************************************************************************************
    //*機  能  名： Unit拡張パラメータ追加接続情報クラス
    //*クラス説明： Unit拡張パラメータ追加接続情報のクラス
    //******************************************************************************************
    internal class MILALIAUnitExParamAdditionalConnectionInfo : MILALIAUnitExParamBase {
        /// <summary>接続種別</summary>
        private Byte m_ucCnctType			= 0;
        /// <summary>Inhibit時間制御設定</summary>
        private Byte m_ucInhibitTimeMode	= 0;
        /// <summary>接続仕様登録番号</summary>
        private UInt32 m_uiConnectionEntryNumber	= 0;
        /// <summary>Target:0x01一般のEtherNet/IP 0x02シャーシ内</summary>
        private UInt16 m_usTargetType		= 0;
        /// <summary>Target:Slot番号</summary>
        private UInt16 m_usTargetPos		= 0;
        /// <summary>コメント表示</summary>
        private String m_szComment			= null;

        #region プロパティ定義
        /// <summary>
        /// 接続情報ID
        /// </summary>
        public UInt16 ConnectionNumber {
            // This is the first field of the record in both file methods. SaveEIPData fills it
            // from usConnectionNo, but RestoreEIPData never copies it back.
            get { return m_usCnctNo; }
            set { m_usCnctNo = value; }
        }
        /// <summary>
        /// 接続種別設定
        /// </summary>
        public MILALIAScanListType ConnectionType {
            // The enum is kept in a single byte. The setter's cast drops any bits above the low
            // eight, and the getter casts whatever byte the file held, even one with no named enum
            // value.
            get { return (MILALIAScanListType)m_ucCnctType; }
            set { m_ucCnctType = (Byte)value; }
        }
        /// <summary>
        /// Inhibit時間制御設定
        /// </summary>
        public MILALIAInhibitTimeMode InhibitTimeMode
        {
            get { return (MILALIAInhibitTimeMode)m_ucInhibitTimeMode; }
            set { m_ucInhibitTimeMode = (Byte)value; }
        }
        /// <summary>
        /// 接続仕様登録番号設定
        /// </summary>
        public UInt32 ConnectionEntryNumber {
            // SaveEIPData fills this from the signed iConnectionEntryNo and RestoreEIPData casts
            // it back, so negative numbers survive the round trip: -1 is held as 4294967295 and
            // restored as -1.
            get { return m_uiConnectionEntryNumber; }
            set { m_uiConnectionEntryNumber = value; }
        }
        /// <summary>
        /// Targetのタイプ
        /// </summary>
        public FrameType Target {
            // The value is held as a UInt16 straight from the file. A raw value such as 5 still
            // casts to FrameType without error, so callers cannot assume it is one of the three
            // named values.
            get { return (FrameType)m_usTargetType; }
            set { m_usTargetType = (UInt16)value; }
        }
        /// <summary>
        /// TargetのSlot
        /// </summary>
        public UInt16 TargetSlot {
            // This is meaningful only when Target is Chassis; SaveEIPData writes 0 here for an
            // EIPStation target.
            get { return m_usTargetPos; }
            set { m_usTargetPos = value; }
        }
        /// <summary>
        /// TargetのIPAddress
        /// </summary>
        public IPAddress TargetAddr {
            // Each get builds a new IPAddress from the stored 32-bit value, so compare results
            // with Equals, not by reference. The setter converts through CnvAddrToUINT.
            get { return new IPAddress(m_uiIPAddr); }
            set { m_uiIPAddr = CnvAddrToUINT(value); }
        }
        /// <summary>
        /// コメント表示プロパティ
        /// </summary>
        public String Comment {
            get { return m_szComment; }
            // The setter turns null into an empty string, which the list's PrmBlkSize depends on
            // because it reads Comment.Length. The field itself starts out null until it is set or
            // read.
            set { m_szComment = (value == null ? "" : value); }
        }
        #endregion

        #region Targetの種類
        /// <summary>
        /// ACYCLIC：LogicalSegment-ClassID
        /// CYCLIC :LogicalSegment-ClassのみLogicalSegmentは見ない
        /// </summary>
        public enum FrameType
        {
            /// <summary>
            /// Zero is what m_usTargetType starts at, so a record with no target set reads as
            /// _Defualt. SaveEIPData only ever picks EIPStation or Chassis.
            /// </summary>
            _Defualt = 0,  
            EIPStation = 1,  //EtherNet/IPのStationに対して（Port:1,Link:IPアドレス）
            Chassis = 2, //シャーシ配下のモジュールに対して（Port:1,Link:スロット番号）
        }
        #endregion

        //******************************************************************************************
        //*機  能  名： コンストラクタ
        //*引    数  1.cUEPData：Unit拡張パラメータ管理クラスのインスタンスのポインタ
        //*処 理 説 明 ： １．基本クラスの設定、
        //******************************************************************************************
        public MILALIAUnitExParamAdditionalConnectionInfo(MILALIAUnitExParamData cUEPData)
            : base(cUEPData) {
        }


        //******************************************************************************************
        //*機  能  名： UEPファイルから読込みを行う
        //*引    数  ref FileStream reader：読込みファイル
        //*      ： int  iPos             ：データブロック先頭からの現在のオフセット(データ領域から読込みを行ったバイト数)
        //*戻 り 値 ：０（正常）、０以外（異常）
        //*処 理 説 明 ： １．Unit拡張パラメータのUEPファイルから情報の設定を読込む
        //******************************************************************************************
        #region UrtParamファイルから読込みを行う
        public override UInt32 ReadUEPFile(ref FileStream reader, ref int iPos) {
            // Reads the fields in the fixed record order, each step running only if every step
            // before it succeeded. On the first failure the rest are skipped and that failure code
            // is returned; fields already read keep their new values and later ones keep what they
            // held. iPos is passed by reference through every read so the offset carries across
            // fields.
            UInt32 uiRet = SOLNORIARet.SUCCESS;

            if (SOLNORIARet.SUCCESS == uiRet) {
                // m_usCnctNo and m_uiIPAddr are declared in MILALIAUnitExParamBase, and this record
                // stores them in its own layout position.
                uiRet = ReadValue(ref reader, ref m_usCnctNo, ref iPos);            // 接続先情報ID(2byte)
            }
            if (SOLNORIARet.SUCCESS == uiRet) {
                uiRet = ReadValue(ref reader, ref m_ucCnctType, ref iPos);          // 接続種別(1byte)
            }
            if (SOLNORIARet.SUCCESS == uiRet) {
                uiRet = ReadValue(ref reader, ref m_ucInhibitTimeMode, ref iPos);   // inhibitTIme(1byte)
            }
            if (SOLNORIARet.SUCCESS == uiRet) {
                uiRet = ReadValue(ref reader, ref m_uiConnectionEntryNumber, ref iPos); // 接続仕様登録番号(4byte)
            }
            if (SOLNORIARet.SUCCESS == uiRet) {
                uiRet = ReadValue(ref reader, ref m_usTargetType, ref iPos);            // Targetのタイプ(2byte) 0x01一般のEtherNet/IP 0x02シャーシ内
            }
            if (SOLNORIARet.SUCCESS == uiRet) {
                uiRet = ReadValue(ref reader, ref m_usTargetPos, ref iPos);             // TargetのSlot(2byte)   一般のEtherNet/IPは設定なし,シャーシ内：Slotの番号
            }
            if (SOLNORIARet.SUCCESS == uiRet) {
                // The target address is read for every target type, so the record has the same
                // fields whether the target is a station or a chassis slot.
                uiRet = ReadValue(ref reader, ref m_uiIPAddr, ref iPos);                // TargetのIPAddress(4byte) 一般のEtherNet/IP：IPアドレス
            }
            if (SOLNORIARet.SUCCESS == uiRet)
            {
                uiRet = ReadValue(ref reader, ref m_szComment, ref iPos);                // コメント(string型)
            }

            //****************
            //*返却
            //****************
            return uiRet;
        }

        #endregion

        //******************************************************************************************
        //*機  能  名： UEPファイルへ書込みを行う
        //*引    数  ref FileStream  writer：書込むファイル
        //*戻 り 値 """０（正常）、０以外（異常）
        //*処 理 説 明 ： １．パラメータ管理クラスに保持した情報からUEPファイルへ書込みを行う
        //******************************************************************************************
        #region UrtParamファイルへ書込みを行う
        public override UInt32 WriteUEPFile(ref FileStream writer) {
            // Writes the same eight fields in the same order ReadUEPFile reads them. A change to
            // one method's order or field sizes must be made in the other as well, or files
            // written here will no longer read back. A failed write stops the chain and its code
            // is returned.
            UInt32 uiRet = SOLNORIARet.SUCCESS;

            if (SOLNORIARet.SUCCESS == uiRet) {
                uiRet = WriteValue(ref writer, m_usCnctNo);             // 接続先情報ID(2byte)
            }
            if (SOLNORIARet.SUCCESS == uiRet) {
                uiRet = WriteValue(ref writer, m_ucCnctType);           // 接続種別(1byte)
            }
            if (SOLNORIARet.SUCCESS == uiRet) {
                uiRet = WriteValue(ref writer, m_ucInhibitTimeMode);    // inhibitTIme(1byte)
            }
            if (SOLNORIARet.SUCCESS == uiRet) {
                uiRet = WriteValue(ref writer, m_uiConnectionEntryNumber);//接続仕様登録番号(4byte)
            }
            if (SOLNORIARet.SUCCESS == uiRet) {
                uiRet = WriteValue(ref writer, m_usTargetType);         // Targetのタイプ(2byte) 0x01一般のEtherNet/IP 0x02シャーシ内
            }
            if (SOLNORIARet.SUCCESS == uiRet) {
                uiRet = WriteValue(ref writer, m_usTargetPos);          // TargetのSlot(2byte)   一般のEtherNet/IPは設定なし,シャーシ内：Slotの番号
            }
            if (SOLNORIARet.SUCCESS == uiRet) {
                uiRet = WriteValue(ref writer, m_uiIPAddr);             // TargetのIPAddress(4byte) 一般のEtherNet/IP：IPアドレス
            }
            if (SOLNORIARet.SUCCESS == uiRet)
            {
                uiRet = WriteValue(ref writer, m_szComment);            // コメント(string型)
            }

            //****************
            //*返却
            //****************
            return uiRet;
        }
        #endregion


        //******************************************************************************************
        //*機  能  名： Unit拡張情報からMncとの接続情報を設定する
        //*引    数  ref MILALIAConnectionData cEIPCnctData：ネットワーク配置情報
        //*戻 り 値 """０（正常）、０以外（異常）
        //*処 理 説 明 ： １．Unit拡張パラメータの情報から拡張設定を行う
        //*            ： ２．それ以外の値は当該のxml情報から組み立てるので、
        //*            ：      ここでは設定なし
        //******************************************************************************************
        #region Unit拡張情報からMncとの接続情報を設定する
        public override UInt32 RestoreEIPData(ref MILALIAConnectionData cEIPCnctData) {
            // Copies only the inhibit mode, the entry number and the comment into cEIPCnctData and
            // leaves its other members as they were. Nothing here can fail, so SUCCESS is always
            // returned.
            UInt32 uiRet = SOLNORIARet.SUCCESS;

            //****************
            //*情報を設定
            //****************
            cEIPCnctData.eInhibitTimeMode = InhibitTimeMode;
            //主キー
            cEIPCnctData.iConnectionEntryNo = (int)ConnectionEntryNumber;
            //備考
            cEIPCnctData.strComment = Comment;

            //****************
            //*返却
            //****************
            return uiRet;
        }

        /// <summary>
        /// スキャンリスト情報からプロパティの設定を行うメソッド
        /// </summary>
        /// <param name="cEIPCnctData">スキャンリスト情報</param>
        /// <param name="ScanListType">スキャンリスト種別</param>
        /// <returns></returns>
        public UInt32 SaveEIPData(MILALIAConnectionData cEIPCnctData, MILALIAScanListType ScanListType)
        {
            // Fills every field of this record from one connection entry plus the scan list type
            // chosen by the caller, and returns SUCCESS in every case.
            UInt32 uiRet = SOLNORIARet.SUCCESS;

            //****************
            //*情報を設定
            //****************
            ConnectionNumber = cEIPCnctData.usConnectionNo;
            ConnectionType = ScanListType;
            InhibitTimeMode = cEIPCnctData.eInhibitTimeMode;
            ConnectionEntryNumber = (uint)cEIPCnctData.iConnectionEntryNo;
            // An owner flagged bIsModule is reached as a module in a chassis by slot number, so
            // Target becomes Chassis. Every other owner becomes EIPStation and is reached by IP
            // address.
            Target = cEIPCnctData.cOwnerStation.bIsModule ? FrameType.Chassis : FrameType.EIPStation;
            // For a module owner, cStationData must be a MILALIAModuleLocalStationData or the cast
            // throws InvalidCastException. The slot number passes through Byte before widening, so
            // only its low eight bits are kept: slot 3 stays 3, but 300 becomes 44.
            TargetSlot = (UInt16)(cEIPCnctData.cOwnerStation.bIsModule ? (Byte)((MILALIAModuleLocalStationData)cEIPCnctData.cOwnerStation.cStationData).iSlotNo : 0);
            // The address comes from GetDeployStationIPAdrress and is turned into the stored
            // 32-bit form by the TargetAddr setter.
            TargetAddr = GetDeployStationIPAdrress(cEIPCnctData);               // IPアドレス

            // A null comment is stored as an empty string by the Comment setter.
            Comment = cEIPCnctData.strComment;

            //****************
            //*返却
            //****************
            return uiRet;
        }
        #endregion

    }
}
