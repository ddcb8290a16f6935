using System;

namespace Mileria.Svn.Managed
{
    /// <summary>
    /// Svnのログ情報
    /// </summary>
    public class SvnLogInfo
    {
        #region 定数

        /// <summary>
        /// 何もなし
        /// </summary>
        public const int None = 0;

        /// <summary>
        /// 追加
        /// </summary>
        public const int Add = (int)'A';

        /// <summary>
        /// 削除
        /// </summary>
        public const int Delete = (int)'D';

        /// <summary>
        /// 修正
        /// </summary>
        public const int Modify = (int)'M';

        /// <summary>
        /// 置き換え
        /// </summary>
        public const int Replace = (int)'R';
        #endregion

        #region プロパティ

        /// <summary>
        /// リビジョン番号
        /// </summary>
        public long Revision { get; set; }

        /// <summary>
        /// 時刻
        /// </summary>
        public DateTime Time { get; set; }

        /// <summary>
        /// ログメッセージ
        /// </summary>
        public string LogMessage { get; set; }
        #endregion
    }
}
