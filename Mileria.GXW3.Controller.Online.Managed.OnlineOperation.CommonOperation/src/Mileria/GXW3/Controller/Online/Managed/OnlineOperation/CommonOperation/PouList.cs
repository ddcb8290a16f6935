using System.Collections.Generic;

namespace Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation
{
    /// <summary>
    /// 重複チェック_IF用構造体(データ部)
    /// </summary>
    public class _stDuplicatePouData
    {
        /// <summary>
        /// ドライブ種別
        /// </summary>
        public int lDriveType;

        /// <summary>
        /// ファイル種別
        /// </summary>
        public ushort usFileType;

        /// <summary>
        /// ファイル名(拡張子なし)
        /// </summary>
        public string szFileName;

        /// <summary>
        /// POU名リスト
        /// </summary>
        public List<string> pouList;

        /// <summary>
        /// プロシージャ数
        /// </summary>
        public int lPouCount;
    }

    /// <summary>
    /// 重複チェック結果IF用構造体(データ部)
    /// </summary>
    public class _stDuplicatePouCheckResult
    {
        /// <summary>
        /// チェック結果
        /// </summary>
        public bool checkResult;

        /// <summary>
        /// ファイル種別(プロジェクト側)
        /// </summary>
        public ushort usFileTypeFromPrj;

        /// <summary>
        /// ファイル名(プロジェクト側)
        /// </summary>
        public string szFileNameFromPrj;

        /// <summary>
        /// ファイル種別(CPU側)
        /// </summary>
        public ushort usFileTypeFromCpu;

        /// <summary>
        /// ファイル名(CPU側)
        /// </summary>
        public string szFileNameFromCpu;

        /// <summary>
        /// POU名
        /// </summary>
        public string szPouName;
    }

    /// <summary>
    /// 重複チェック_IF用構造体(プロシージャ部)
    /// </summary>
    public class _stDuplicatePouDataList
    {
        /// <summary>
        /// プロシージャ部
        /// </summary>
        public List<_stDuplicatePouData> PouDataList;
    }

    /// <summary>
    /// 重複チェック_IF用構造体(結果部)
    /// </summary>
    public class _stDuplicatePouCheckResultList
    {
        /// <summary>
        /// プロシージャ部
        /// </summary>
        public List<_stDuplicatePouCheckResult> PouResultList;

        /// <summary>
        /// D重化CPU情報
        /// </summary>
        public string szDuplexCpuInfo;
    }

}
