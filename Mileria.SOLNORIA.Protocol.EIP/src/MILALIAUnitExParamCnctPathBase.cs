/*
 * Base for the connection path views, which all read and write one caller-supplied ushort array.
 * The static factory picks the subclass that matches a scanner connection type. The base versions
 * of the two conversions and the version-2 check act as defaults for any type the factory does not
 * recognise.
 */
using Mileria.SOLNORIA.Common;
using Mileria.SOLNORIA.Protocol.EIP.ParamDefine;

namespace Mileria.SOLNORIA.Protocol.EIP
{
    /********************************************************************/
    /* Mileria Network Commmunicator Class other library by EIP           */
    /* 　 EIPパス情報点単位                   　　　　 */
    /********************************************************************/
    internal class MILALIAUnitExParamCnctPathBase
    {
        /// <summary>
        /// The caller's array itself, not a copy, so every write through a subclass property lands
        /// in the array passed to the constructor.
        /// </summary>
        protected ushort[] m_usValue;

        /// <summary>
        /// The numeric values 0 to 3 follow declaration order, and the subclasses store them in the
        /// low byte of a packed word.
        /// </summary>
        public enum RTF
        {
            modeLess,  // modeLess
            Heartbeat,  // Heartbeat
            Header32bit,  // 32bit run/idle
            ZeroLength  // Zero data length
        }

        #region コンストラクタ
        protected MILALIAUnitExParamCnctPathBase(ref ushort[] CnctPath)
        {
            // Stores the array reference, so any object built over the same path array shares its
            // contents.
            this.m_usValue = CnctPath;
        }
        #endregion

        /// <summary>
        /// コネクション種別に応じたパス情報クラスを生成
        /// </summary>
        /// <param name="CnctPath">コネクションパス</param>
        /// <param name="cnctType">コネクション種別</param>
        /// <returns>パス情報クラス</returns>
        static public MILALIAUnitExParamCnctPathBase GetCnctPathInstance(ref ushort[] CnctPath, MILALIAUnitExParamScanerScanInfo.ClassCnctType cnctType)
        {
            // Each recognised connection type maps to exactly one subclass; any other value falls
            // back to a plain base object.
            MILALIAUnitExParamCnctPathBase obj = null;
            if (MILALIAUnitExParamScanerScanInfo.ClassCnctType.Class1Ins == cnctType)
                obj = new MILALIAUnitExParamClass1Instance(ref CnctPath);
            else if (MILALIAUnitExParamScanerScanInfo.ClassCnctType.Class1Tag == cnctType)
                obj = new MILALIAUnitExParamClass1Tag(ref CnctPath);
            else if (MILALIAUnitExParamScanerScanInfo.ClassCnctType.Class3Msg == cnctType)
                obj = new MILALIAUnitExParamClass3Message(ref CnctPath);
            else if (MILALIAUnitExParamScanerScanInfo.ClassCnctType.Class3Tag == cnctType)
                obj = new MILALIAUnitExParamClass3Tag(ref CnctPath);
            else
                obj = new MILALIAUnitExParamCnctPathBase(ref CnctPath);

            // Never null: an unrecognised type still returns a base object.
            return obj;
        }

        /// <summary>
        /// A base object, which the factory builds for unrecognised types, reports NOT_IMPLEMENTED
        /// and leaves the record unchanged.
        /// </summary>
        public virtual uint  CnvEIPCnctData(ref MILALIAConnectionData cEIPCnctData)
        {
            return SOLNORIAReturnCode.NOT_IMPLEMENTED;
        }

        /// <summary>
        /// The base version reports NOT_IMPLEMENTED and leaves the path array untouched.
        /// </summary>
        public virtual uint CnvCnctPath(MILALIAConnectionData cEIPCnctData)
        {
            return SOLNORIAReturnCode.NOT_IMPLEMENTED;
        }

        /// <summary>
        /// False unless a subclass overrides it, as the class 1 instance path does.
        /// </summary>
        public virtual bool IsMinVer2Setting(byte ucAppType)
        {
            return false;
        }
    }
}
