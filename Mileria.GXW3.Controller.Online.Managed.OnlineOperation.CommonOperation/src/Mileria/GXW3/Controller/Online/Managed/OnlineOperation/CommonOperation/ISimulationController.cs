/*
 * Declares a COM-visible service that checks whether the connected station is a simulator or
 * system simulator, resets it, waits for it to become ready, reads its slot number and system
 * information, and logs in to its web API. Each method returns an int result and hands its answers
 * back through out parameters.
 */
using Mileria.GXW3.ServiceBus.Managed;
using System;
using System.Runtime.InteropServices;

namespace Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation
{
    /// <summary>
    /// COM clients bind to this fixed GUID, so changing it breaks every client already registered
    /// against the interface.
    /// </summary>
    [ComVisible(true),Guid("8E3FC1FB-FB7C-4310-81F2-F3C9B0BAC495")]
    public interface ISimulationController:IService
    {
        /// <summary>
        /// シミュレータかどうかを調べるメソッド
        /// </summary>
        /// <param name="lpbSimulation">[OUT]通信が成功した場合の反応(TRUE:シミュレーション)</param>
        /// <param name="lplReturnCode">[OUT]戻り値</param>
        /// <returns>IsSimulationの実装が正しかった場合：0を返します。
        /// IsSimulationの実装で予期せぬ問題が発生した場合：0以外の値（-1）を返します。</returns>
        int IsSimulation(out bool lpbSimulation, out int lplReturnCode);

        /// <summary>
        /// システムシミュレータの場合六、シミュレータリセットを行い，
        /// 使用不可となるポートの開放を行うメソッド
        /// </summary>
        /// <param name="lpbSimulation">[OUT]通信が成功した場合の反応(TRUE:シミュレーション)</param>
        /// <param name="lplReturnCode">[OUT]戻り値</param>
        /// <returns>IsSimulationの実装が正しかった場合：0を返します。
        /// IsSimulationの実装で予期せぬ問題が発生した場合：0以外の値（-1）を返します。</returns>
        int AutoResetEVNORIX(out bool lpbSimulation, out int lplReturnCode);

        /// <summary>
        /// LCSの起動が終了するのを待つメソッド
        /// </summary>
        void WaitForEVNORIXReady();

        /// <summary>
        /// システムシミュレータかどうかを調べるメソッド
        /// </summary>
        /// <param name="lpbSystemSimulation">[OUT]通信が成功し、戻り値が0の場合の反応(TRUE:接続局はLCS)</param>
        /// <param name="lplReturnCode">[OUT]戻り値</param>
        /// <returns>処理結果</returns>
        int IsSystemSimulation(out bool lpbSystemSimulation, out int lplReturnCode);

        
        /// <summary>
        /// 自身のスロットNo.を取得する
        /// </summary>
        /// <param name="lpucOWNSlotNo">[OUT]自身のスロットNo．</param>
        /// <returns>処理結果</returns>
        int GetOWNSlotNo(out byte lpucOWNSlotNo);

        /// <summary>
        /// Hands back a single system-information record for this station only, filled through the
        /// out struct.
        /// </summary>
        int GetOWNSystemInfoLCS(out _stLCSSystemInfo lpstLCSSystemInfo);

        /// <summary>
        /// Returns an array that the implementation must assign, because it is an out parameter, so
        /// callers pass no preallocated buffer and read whatever length comes back.
        /// </summary>
        int GetSystemInfoLCS(out _stLCSSystemInfo[] lpstLCSSystemInfo);

        /// <summary>
        /// WebAPIを使用できる状態へ。ログイン処理を行う。
        /// </summary>
        int LoginLCS(string szUrl, string szUserID, string szPassword);
        
    }
}
