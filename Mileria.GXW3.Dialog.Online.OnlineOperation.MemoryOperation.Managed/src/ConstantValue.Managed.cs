/*
 * Declares an empty IMemoryOperation interface and the abstract ProcessAPA, whose single DoProcess
 * reports success as a bool. It also declares two subclasses, one for reading and one for
 * clearing. Each holds a protected MemoryOperationControl and protected command, type, address and
 * count fields, but neither DoProcess reads them. Both return true at once, so these classes never
 * call the controller.
 */
using System;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.MemoryOperation.Managed
{
    #region --- インタフェース ---
    public interface IMemoryOperation
    {
    }
    #endregion


    #region --- プロセスアブストラクトクラス ---
    /// <summary>
    /// プロセスアブストラクトクラス
    /// </summary>
    unsafe public abstract class ProcessAPA
    {
        /// <summary>
        /// Derived classes return true for success and false for failure.
        /// </summary>
        public abstract bool DoProcess();
    }

    public class ProcessAPA_DeviceRead : ProcessAPA
    {
        #region 変数
        protected MemoryOperationControl m_MemoryOperationCtrl;
        #endregion

#pragma warning disable 1591
        /// <summary>
        /// Nothing in these classes assigns these read parameters.
        /// </summary>
        protected UInt16 m_CommandType;
        protected UInt16 m_DataType;
        protected UInt32 m_StartAddress;
        protected UInt16 m_DeviceCounter;
#pragma warning restore 1591

        #region プロパティ

        #endregion

        #region 取得、設定
        /// <summary>
        /// DoProcess
        /// </summary>
        /// <returns>true：成功  false：失敗</returns>
        public override bool DoProcess()
        {

            // The fields are never touched here, so callers always see success.
            return true;
        }
        #endregion
    }

    public class ProcessAPA_Clear : ProcessAPA
    {
        #region 変数
        /// <summary>
        /// The clear parameters add file-register number, start and count, and none are set in this
        /// class.
        /// </summary>
        protected MemoryOperationControl m_MemoryOperationCtrl;
        #endregion

        #region プロパティ
        /// <summary>
        /// 処理タイプ
        /// </summary>
        protected UInt16 m_Cmd;
        /// <summary>
        /// 対象デバイス種別
        /// </summary>
        protected UInt16 m_DeviceType;
        /// <summary>
        /// 対象デバイス開始アドレス
        /// </summary>
        protected UInt32 m_StartAdrs;
        /// <summary>
        /// 対象デバイス数
        /// </summary>
        protected UInt16 m_DeviceCount;
        /// <summary>
        /// 対象ファイルレジスタ指示フラグ
        /// </summary>
        protected UInt16 m_TargetFileRegister;
        /// <summary>
        /// ファイル番号
        /// </summary>
        protected UInt16 m_FileNo;
        /// <summary>
        /// ファイルレジスタ先頭アドレス
        /// </summary>
        protected UInt32 m_FileStartAdrs;
        /// <summary>
        /// ファイルレジスタ対象数
        /// </summary>
        protected UInt32 m_FileCount;

        #endregion

        #region 取得、設定
        /// <summary>
        /// DoProcess
        /// </summary>
        /// <returns>true：成功  false：失敗</returns>
        public override bool DoProcess()
        {

            return true;
        }
        #endregion
    }
    #endregion
}
