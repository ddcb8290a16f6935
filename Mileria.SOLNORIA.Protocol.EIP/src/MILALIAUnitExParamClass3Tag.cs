/*
 * Maps a class 3 tag connection path onto the shared word array. Word 0 holds the configuration
 * instance, words 1-2 the RPI (low word first), word 6 the service ID, word 9 the data type and
 * word 10 the size. CnvCnctPath clears the first 15 words and fills these fields from a
 * MILALIAConnectionData record, and CnvEIPCnctData copies four of them back.
 */
using System;
using Mileria.SOLNORIA.Common;
using Mileria.SOLNORIA.Protocol.EIP.ParamDefine;
namespace Mileria.SOLNORIA.Protocol.EIP
{
    /********************************************************************/
    /* Mileria Network Commmunicator Class other library by EIP           */
    /* 　 EIPスキャン設定情報点単位                   　　　　 */
    /********************************************************************/
    internal class MILALIAUnitExParamClass3Tag : MILALIAUnitExParamCnctPathBase
    {
        #region プロパティ

        /// <summary>
        /// ConfigurationInstance
        /// </summary>
        public ushort ConfigurationInstance
        {
            // Write-only: CnvEIPCnctData never reads it back, and CnvCnctPath always sets it to 1.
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
                // Word 2 forms the high half: words 1 = 0x0010 and 2 = 0x0002 give 0x00020010.
                return (uint)(((uint)this.m_usValue[2] << 16) + (uint)this.m_usValue[1]);
            }

            set
            {
                uint data = value;
                this.m_usValue[1] = (ushort)(data & 0xffff);
                data >>= 16;
                this.m_usValue[2] = (ushort)(data & 0xffff);
            }
        }

        /// <summary>
        /// サービスID
        /// </summary>
        public ushort ServiceId
        {
            get
            {
                return this.m_usValue[6];
            }

            set
            {
                this.m_usValue[6] = value;
            }
        }

        /// <summary>
        /// データタイプ
        /// </summary>
        public ushort DataType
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
        public MILALIAUnitExParamClass3Tag(ref ushort[] CnctPath)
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
            // Copies only RPI, service, data type and size; the configuration instance stays in
            // the array alone.
            cEIPCnctData.uiRPI = this.RPI;
            cEIPCnctData.usService = this.ServiceId;
            cEIPCnctData.usDatatype = this.DataType;
            cEIPCnctData.usSize = this.DataSize;
            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// EIPコネクション情報からコピー
        /// </summary>
        /// <param name="cEIPCnctData">EIPコネクション情報</param>
        /// <returns>結果</returns>
        public override uint CnvCnctPath(MILALIAConnectionData cEIPCnctData)
        {
            // Clearing first leaves every word not assigned below, such as words 3-5, 7, 8 and
            // 11-14, at 0. An array shorter than 15 makes Array.Clear throw.
            Array.Clear(this.m_usValue, 0, 15);

            // Always 1 here, whatever the record holds.
            this.ConfigurationInstance = 1;
            this.RPI = cEIPCnctData.uiRPI;
            this.ServiceId = cEIPCnctData.usService;
            this.DataType = cEIPCnctData.usDatatype;
            this.DataSize = cEIPCnctData.usSize;

            return SOLNORIAReturnCode.SUCCESS;
        }
    }
}
