/*
 * Maps the settings of a class 1 tag connection between a connection path array of ushort words
 * and a MILALIAConnectionData record, in both directions. Each property reads or writes fixed word
 * positions in the array handed to the constructor, which the base class keeps without copying, so
 * setters change the caller's buffer at once. CnvCnctPath clears the first 15 words and fills them
 * from the connection data, CnvEIPCnctData copies the same words back out, and IsMinVer2Setting
 * inspects the stored O→T format. The configuration instance and the instance IDs are not part of
 * this path.
 */
using System;
using Mileria.SOLNORIA.Common;
using Mileria.SOLNORIA.Protocol.EIP.ParamDefine;
namespace Mileria.SOLNORIA.Protocol.EIP
{
    /********************************************************************/
    /* Mileria Network Commmunicator Class other library by EIP           */
    /* 　コネクション詳細設定ファイルのスキャン設定情報情報点単位のクラス  */
    /********************************************************************/
    internal class MILALIAUnitExParamClass1Tag : MILALIAUnitExParamCnctPathBase
    {
        #region プロパティ

        public uint CommunicationCycleO2T
        {
            get
            {
                // The layout is the same as the instance path, except that words 0, 6 and 13 are
                // not used by the tag path.
                return (uint)(((uint)this.m_usValue[3] << 16) + (uint)this.m_usValue[2]);
            }

            set
            {
                // Splits the value into two words. Example: 100000 (0x186A0) stores 0x86A0 in word
                // 2 and 0x0001 in word 3.
                uint data = value;
                this.m_usValue[2] = (ushort)(data & 0xffff);
                data >>= 16;
                this.m_usValue[3] = (ushort)(data & 0xffff);
            }
        }

        public byte ConnectionTypeO2T
        {
            get
            {
                // Example: word 4 holding 0x0302 gives connection type 3, and its low byte, 2, is
                // the format.
                return (byte)((this.m_usValue[4] & 0xff00) >> 8);
            }

            set
            {
                // Example: word 4 at 0x0102 and a value of 4 gives 0x0402, so the format byte is
                // kept.
                ushort data = (ushort)value;
                data = (ushort)(data << 8);
                data += (ushort)(m_usValue[4] & 0xff);
                this.m_usValue[4] = data;
            }
        }

        public RTF RealtimeFormatO2T
        {
            get
            {
                return (RTF)(this.m_usValue[4] & 0xff);
            }

            set
            {
                // Word 1 is rewritten on every format change. It becomes 1 for ZeroLength and 0
                // for any other value, so it follows the last format set through this property.
                this.m_usValue[1] = (RTF.ZeroLength == (RTF)value) ? (ushort)1 : (ushort)0;
                ushort data = (ushort)(this.m_usValue[4] & 0xff00);
                // Only the low byte of word 4 changes, and the connection type already in the high
                // byte is kept.
                data += (ushort)((ushort)(RTF)value);
                this.m_usValue[4] = data;
            }
        }

        public ushort PriorityO2T
        {
            get
            {
                return this.m_usValue[5];
            }

            set
            {
                this.m_usValue[5] = value;
            }
        }

        public ushort DataSizeO2T
        {
            get
            {
                // Word 6 is skipped between priority and data size. On the instance path that word
                // holds the O→T instance ID.
                return this.m_usValue[7];
            }

            set
            {
                this.m_usValue[7] = value;
            }
        }

        public uint CommunicationCycleT2O
        {
            get
            {
                // Word 9 is the low half and word 10 is the high half.
                return (uint)(((uint)this.m_usValue[10] << 16) + (uint)this.m_usValue[9]);
            }

            set
            {
                uint data = value;
                this.m_usValue[9] = (ushort)(data & 0xffff);
                data >>= 16;
                this.m_usValue[10] = (ushort)(data & 0xffff);
            }
        }

        public byte ConnectionTypeT2O
        {
            get
            {
                return (byte)((this.m_usValue[11] & 0xff00) >> 8);
            }

            set
            {
                // This uses the same packing as word 4. The type goes in the high byte of word 11,
                // and the format already in the low byte is kept.
                ushort data = (ushort)value;
                data = (ushort)(data << 8);
                data += (ushort)(this.m_usValue[11] & 0xff);
                this.m_usValue[11] = data;
            }
        }

        public RTF RealtimeFormatT2O
        {
            get
            {
                return (RTF)(this.m_usValue[11] & 0xff);
            }

            set
            {
                // Word 8 is the T→O counterpart of word 1. It is 1 only when the format is
                // ZeroLength.
                this.m_usValue[8] = (RTF.ZeroLength == (RTF)value) ? (ushort)1 : (ushort)0;
                ushort data = (ushort)(this.m_usValue[11] & 0xff00);
                data += (ushort)((ushort)(RTF)value);
                this.m_usValue[11] = data;
            }
        }

        public ushort PriorityT2O
        {
            get
            {
                return this.m_usValue[12];
            }

            set
            {
                this.m_usValue[12] = value;
            }
        }

        public ushort DataSizeT2O
        {
            get
            {
                // Word 14 is the last of the 15 words that CnvCnctPath clears.
                return this.m_usValue[14];
            }

            set
            {
                this.m_usValue[14] = value;
            }
        }

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="CnctPath">コネクションパス</param>
        public MILALIAUnitExParamClass1Tag(ref ushort[] CnctPath)
            : base(ref CnctPath)
        {
        }
        /// <summary>
        /// EIPコネクション情報にコピー
        /// </summary>
        /// <param name="cEIPCnctData">EIPコネクション情報</param>
        /// <returns>結果</returns>
        public override uint CnvEIPCnctData(ref MILALIAConnectionData cEIPCnctData)
        {
            // The configuration instance and both instance ID fields of cEIPCnctData are not
            // written here, so they keep whatever values the record already held.
            cEIPCnctData.uiOT_RPI = this.CommunicationCycleO2T;
            cEIPCnctData.byteOT_ConnectionType = this.ConnectionTypeO2T;
            cEIPCnctData.byteOT_RealtimeFormat = (byte)(RTF)this.RealtimeFormatO2T;
            cEIPCnctData.usOT_Priority = this.PriorityO2T;
            cEIPCnctData.usOT_DataSize = this.DataSizeO2T;

            cEIPCnctData.uiTO_RPI = this.CommunicationCycleT2O;
            cEIPCnctData.byteTO_ConnectionType = this.ConnectionTypeT2O;
            cEIPCnctData.byteTO_RealtimeFormat = (byte)(RTF)this.RealtimeFormatT2O;
            cEIPCnctData.usTO_Priority = this.PriorityT2O;
            cEIPCnctData.usTO_DataSize = this.DataSizeT2O;

            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// EIPコネクション情報からコピー
        /// </summary>
        /// <param name="cEIPCnctData">EIPコネクション情報</param>
        /// <returns>結果</returns>
        public override uint CnvCnctPath(MILALIAConnectionData cEIPCnctData)
        {
            // Clearing leaves words 0, 6 and 13 as zero, because the tag path never sets them.
            Array.Clear(this.m_usValue, 0, 15);

            this.CommunicationCycleO2T = cEIPCnctData.uiOT_RPI;
            this.ConnectionTypeO2T = cEIPCnctData.byteOT_ConnectionType;
            // The byte is cast to RTF without a range check. Any value up to 255 lands in the low
            // byte of word 4, and word 1 becomes 1 only for 3 (ZeroLength).
            this.RealtimeFormatO2T = (RTF)cEIPCnctData.byteOT_RealtimeFormat;
            this.PriorityO2T = cEIPCnctData.usOT_Priority;
            this.DataSizeO2T = cEIPCnctData.usOT_DataSize;

            this.CommunicationCycleT2O = cEIPCnctData.uiTO_RPI;
            this.ConnectionTypeT2O = cEIPCnctData.byteTO_ConnectionType;
            // This works as on the O→T side: words 11 and 8 are both set from the T→O format byte.
            this.RealtimeFormatT2O = (RTF)cEIPCnctData.byteTO_RealtimeFormat;
            this.PriorityT2O = cEIPCnctData.usTO_Priority;
            this.DataSizeT2O = cEIPCnctData.usTO_DataSize;

            return SOLNORIAReturnCode.SUCCESS;
        }
        /// <summary>
        /// Unlike the instance path, only Input Only is checked here. Listen Only always returns
        /// false.
        /// </summary>
        public override bool IsMinVer2Setting(byte ucAppType)
        {
            if (MILALIAApplicationType.INPUT_ONLY == ucAppType)
            {
                // Only the O→T format is checked, and the T→O format has no effect. Example: Input
                // Only with an O→T format of Heartbeat (1) returns false.
                if ((RTF.modeLess == this.RealtimeFormatO2T)
                    || (RTF.Header32bit == this.RealtimeFormatO2T)
                    || (RTF.ZeroLength == this.RealtimeFormatO2T))
                {
                    return true;
                }

            }

            return false;
        }
    }
}
