using System.Data;

namespace Mileria.GXW3.Controller.Offline.AutoComplete.Managed
{
    /// <summary>自動補完データのカラム</summary>
    public class AutoCompleteDataColumns
    {
        /// <summary>アイコン種別(int)</summary>
        public const int Icon = 0;
        /// <summary>名称(string)</summary>
        public const int Name = 1;
        /// <summary>データタイプ(string)</summary>
        public const int DataType = 2;
        /// <summary>コメント(string)</summary>
        public const int Comment = 3;
        /// <summary>検索優先度(int)</summary>
        public const int Priority = 4;
    }

    // 自動補完データの行を絞り込むフィルタ
    public delegate EnumerableRowCollection<DataRow> AutoCompleteDataFilter(EnumerableRowCollection<DataRow> table);
}
