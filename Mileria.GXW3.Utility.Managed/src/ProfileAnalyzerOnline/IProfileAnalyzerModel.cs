using System;
using System.Collections.Generic;
using Mileria.GXW3.Utility.Managed.ProfileAnalyzer;

namespace Mileria.GXW3.Utility.Managed.ProfileAnalyzerOnline
{
    /// <summary>
    /// Initialize takes the unit name together with its slot and start I/O number, and it returns
    /// false on failure.
    /// </summary>
    public interface IProfileAnalyzerModel
    {
        /// <summary>
        /// プロファイル情報取得
        /// </summary>
        void GetUnitInfo(ref List<string[]> UnitList);
        /// <summary>
        /// 最新のプロファイル情報へ更新
        /// </summary>
        /// <returns>成功：true、失敗：false</returns>
        bool UpdateUnitInfo();
        /// <summary>
        /// 解析用データを初期化
        /// </summary>
        /// <param name="szUnitName">ユニット名称</param>
        /// <param name="iSlotNo">スロット番号(Q:基本ベースアドレス)</param>
        /// <param name="iStartIoNo">開始XY(M Q L:開始I/O番号)</param>
        bool Initialize(String szUnitName, int iSlotNo, int iStartIoNo);
        /// <summary>
        /// Builds the display data and returns false on failure.
        /// </summary>
        bool MakeDispData();
    }
}
