using System.Collections.Generic;
using Mileria.GXW3.Entity.Managed.Framework;
using System.Runtime.InteropServices;

namespace Mileria.GXW3.Entity.Managed.Base.SystemInfo
{
    /// <summary>
    /// モニタ状態の情報を管理するクラス
    /// </summary>
    public interface IMonitorStatus : IElement
    {
        /// <summary>
        /// モニタかどうかの取得
        /// </summary>
        /// <param name="szMonitorType">モニタ種別</param>
        /// <param name="elementId">Element Id</param>
        /// <returns>true: モニタ対象である false: モニタ対象ではない</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool IsMonitor(string szMonitorType, ulong elementId);

        /// <summary>
        /// モニタ種別のウィンドウElement Id一覧を取得
        /// </summary>
        /// <param name="elementIdList">取り込み先のElement Id一覧</param>
        void GetMonitorWindow(ref HashSet<ulong> elementIdList);

        /// <summary>
        /// 特殊なモニタ対象のFB/SFB解析済み情報取得
        /// </summary>
        /// <param name="elementId">対象のTreeView上のElement Id</param>
        /// <param name="szFbInstance">FBインスタンス名</param>
        /// <param name="fbElementId">対象のFBインスタンスのElement Id</param>
        /// <returns>true: モニタ対象である false: モニタ対象ではない</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetFbInstance(ulong elementId, ref string szFbInstance,ref ulong fbElementId);

        /// <summary>
        /// 変化条件が即時の場合オンラインが行われた変化値登録文の取得
        /// </summary>
        void GetModifyValueLog(ref List<MODIFYVALUELOG> listLog);
        /// <summary>
        /// 変化条件が即時の場合オンラインが行われた変化値登録文の消去
        /// </summary>
        void EraseModifyValueLog(MODIFYVALUELOG stLog);


        /// <summary>
        /// プログラムモニタ対象ファイルの取得
        /// </summary>
        /// <param name="szPrgFile">プログラムファイル名</param>
        void GetPrgFileForSpecifiedPrgMon(ref string szPrgFile);
        /// <summary>
        /// プログラムモニタ対象ファイルの設定
        /// </summary>
        /// <param name="szPrgFile">プログラムファイル名</param>
        void SetPrgFileForSpecifiedPrgMon(string szPrgFile);
        /// <summary>
        /// プログラムモニタ対象のプログラムID取得
        /// </summary>
        /// <returns>プログラムID</returns>
        int GetProgramIdForPrgMonitor();
        /// <summary>
        /// プログラムモニタ対象のプログラムIDを設定します
        /// </summary>
        /// <param name="iPrgId">プログラムID</param>
        void SetProgramIdForPrgMonitor(int iPrgId);
    }
}
