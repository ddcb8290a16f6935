using System;
using System.Collections.Generic;

namespace Mileria.TextEditCtrl
{
    public delegate void QueryDeviceOrLabelEventHandler(object sender, QueryDeviceOrLabelEventArgs e);

    /// <summary>
    /// デバイスまたはラベルの問合せイベント引数
    /// </summary>
    public class QueryDeviceOrLabelEventArgs : EventArgs
    {
        /// <summary>
        /// 名前
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 問合せタイプ
        /// </summary>
        public HashSet<int> QueryTypes { get; private set; }

        /// <summary>
        /// 回答タイプ
        /// </summary>
        public int AnswerType { get; set; }

        /// <summary>
        /// 使用時のタイプ
        /// </summary>
        public int UsedType { get; set; }

        /// <summary>
        /// 参照時のタイプ
        /// </summary>
        public int AccessType { get; set; }

        /// <summary>
        /// 文脈
        /// </summary>
        public string Context { get; private set; }

        /// <summary>
        /// 属性、要素数
        /// </summary>
        public List<Tuple<ulong, int>> Relations { get; set; }

        /// <summary>
        /// 汎用変数登録か
        /// non_retentive_variable_setting or device_assign_setting
        /// </summary>
        public bool StandardSafety { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="Name">対象文字列</param>
        /// <param name="Types">問合せタイプ</param>
        /// <param name="Context">文脈</param>
        public QueryDeviceOrLabelEventArgs(string Name, HashSet<int> Types, string Context = null)
        {
            // Types is stored as given, not copied, so the caller's set is shared and may be null.
            this.Name = Name;
            this.QueryTypes = Types;
            this.AnswerType = 0;
            // Defaults stand until a handler answers; AnswerType 0 means nothing has been answered
            // yet.
            this.UsedType = SymbolPos.UsedTypes.Inapplicable;
            this.AccessType = SymbolPos.AccessTypes.Unkwoun;
            this.Context = Context;
            // Relations stays null unless a handler fills it in.
            this.Relations = null;
        }
    }
}
