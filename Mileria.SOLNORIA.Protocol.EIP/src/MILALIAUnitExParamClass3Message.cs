/*
 * Maps a class 3 message connection between the shared 15-word connection path array and a
 * MILALIAConnectionData record. Word 0 holds the configuration instance, words 1 and 2 hold the
 * RPI, and words 5 to 10 hold the large forward open value, service, class, instance, attribute
 * and data size. CnvCnctPath clears the words and writes these values from the record, and
 * CnvEIPCnctData copies all of them but the configuration instance back out. IsMinVer2Setting is
 * not overridden, so the base class result, false, applies.
 */
using System;
using Mileria.SOLNORIA.Common;
using Mileria.SOLNORIA.Protocol.EIP.ParamDefine;
namespace Mileria.SOLNORIA.Protocol.EIP
{
    /********************************************************************/
    /* Mileria Network Commmunicator Class other library by EIP           */
    /* 　 EIPスキャン設定、または在席確認設定                   　　　　 */
    /********************************************************************/
    internal class MILALIAUnitExParamClass3Message : MILALIAUnitExParamCnctPathBase
    {
        #region プロパティ

        /// <summary>
        /// ConfigurationInstance
        /// </summary>
        public ushort ConfigurationInstance
        {
            // This property is write-only. With no getter, CnvEIPCnctData cannot copy word 0 back,
            // and the word is set only in CnvCnctPath.
            set
            {
                this.m_usValue[0] = value;
            }
        }
        /// <summary>
        /// RPI
        /// </summary>
        public uint RPI
        {
            get
            {
                // The message layout differs from class 1. The RPI sits in words 1 (low half) and
                // 2 (high half).
                return (uint)(((uint)this.m_usValue[2] << 16) + (uint)this.m_usValue[1]);
            }

            set
            {
                // Example: an RPI of 100000 (0x186A0) stores 0x86A0 in word 1 and 0x0001 in word
                // 2.
                uint data = value;
                this.m_usValue[1] = (ushort)(data & 0xffff);
                data >>= 16;
                this.m_usValue[2] = (ushort)(data & 0xffff);
            }
        }

        /// <summary>
        /// ラージフォワードオープン
        /// </summary>
        public ushort LargeFowardOpen
        {
            get
            {
                // The value is stored as the raw ushort from the record, and no flag decoding is
                // done.
                return this.m_usValue[5];
            }

            set
            {
                this.m_usValue[5] = value;
            }
        }

        /// <summary>
        /// サービスID
        /// </summary>
        public ushort ServiceId
        {
            get
            {
                // Words 6 to 9 hold the service, class, instance and attribute IDs in that order,
                // which matches the order the setters run in CnvCnctPath.
                return this.m_usValue[6];
            }

            set
            {
                this.m_usValue[6] = value;
            }
        }
        /// <summary>
        /// クラスID
        /// </summary>
        public ushort ClassId
        {
            get
            {
                return this.m_usValue[7];
            }

            set
            {
                this.m_usValue[7] = value;
            }
        }

        /// <summary>
        /// インスタンスID
        /// </summary>
        public ushort InstanceId
        {
            get
            {
                return this.m_usValue[8];
            }

            set
            {
                this.m_usValue[8] = value;
            }
        }

        /// <summary>
        /// アトリビュートID
        /// </summary>
        public ushort AttributeId
        {
            get
            {
                return this.m_usValue[9];
            }

            set
            {
                this.m_usValue[9] = value;
            }
        }

        /// <summary>
        /// データサイズ
        /// </summary>
        public ushort DataSize
        {
            get
            {
                return this.m_usValue[10];
            }

            set
            {
                this.m_usValue[10] = value;
            }
        }

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="CnctPath">コネクションパス</param>
        public MILALIAUnitExParamClass3Message(ref ushort[] CnctPath)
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
            // The 32-bit RPI is rebuilt from words 1 and 2 before it is copied, so a value written
            // through CnvCnctPath comes back unchanged.
            cEIPCnctData.uiRPI = this.RPI;
            cEIPCnctData.usLargeForwardOpen = this.LargeFowardOpen;
            cEIPCnctData.usService = this.ServiceId;
            cEIPCnctData.usClassID = this.ClassId;
            cEIPCnctData.usInstanceID = this.InstanceId;
            cEIPCnctData.usAttributeID = this.AttributeId;
            // The message path's data size goes to usDataSize, while the class 3 tag path copies
            // the same word 10 into usSize.
            cEIPCnctData.usDataSize = this.DataSize;

            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// EIPコネクション情報からコピー
        /// </summary>
        /// <param name="cEIPCnctData">EIPコネクション情報</param>
        /// <returns>結果</returns>
        public override uint CnvCnctPath(MILALIAConnectionData cEIPCnctData)
        {
            // Words 3, 4 and 11 to 14 stay zero after the clear.
            Array.Clear(this.m_usValue, 0, 15);

            // The configuration instance is always written as 1, whatever the connection data
            // holds.
            this.ConfigurationInstance = 1;
            // The full 32-bit RPI is kept, and no part of it is lost when it is split across the
            // two words.
            this.RPI = cEIPCnctData.uiRPI;
            this.LargeFowardOpen = cEIPCnctData.usLargeForwardOpen;
            this.ServiceId = cEIPCnctData.usService;
            this.ClassId = cEIPCnctData.usClassID;
            this.InstanceId = cEIPCnctData.usInstanceID;
            this.AttributeId = cEIPCnctData.usAttributeID;
            // Each value is stored as given, with no range check against the other fields.
            this.DataSize = cEIPCnctData.usDataSize;

            return SOLNORIAReturnCode.SUCCESS;
        }
    }
}
