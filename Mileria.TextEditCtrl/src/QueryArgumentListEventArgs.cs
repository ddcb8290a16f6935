using System;
using System.Collections.Generic;

namespace Mileria.TextEditCtrl
{
    public delegate void QueryArgumentListEventHandler(object sender, QueryArgumentListEventArgs e);

    /// <summary>
    /// 引数リスト問合せイベント引数
    /// </summary>
    public class QueryArgumentListEventArgs : EventArgs
    {
        /// <summary>
        /// 名前
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 問合せタイプ
        /// </summary>
        public int Type { get; set; }
        
        /// <summary>
        /// 参照ID
        /// </summary>
        public ulong ReferenceId { get; set; }

        /// <summary>
        /// 引数リスト
        /// </summary>
        public List<Tuple<string, string, string, string, int>> ArgumentList { get; set; }

        /// <summary>
        /// 引数ラベルID
        /// </summary>
        public ulong ArgumentLabelId { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="Name">対象文字列</param>
        /// <param name="Type">問合せタイプ</param>
        /// <param name="ReferenceId">参照ID</param>
        public QueryArgumentListEventArgs(string Name, int Type, ulong ReferenceId)
        {
            // ArgumentList stays null until a handler answers, so readers must check for null.
            this.Name = Name;
            this.Type = Type;
            this.ReferenceId = ReferenceId;
            this.ArgumentList = null;
        }
    }
}
