/*
 * Defines the in-memory shapes the block storage works with: trigger definitions that render their
 * enum settings as SQL keywords, table and column definitions, and block records made of named,
 * typed items. Each item type turns its value into a SQL literal through GetValueString. Text and
 * IDs are quoted with BlockStorage.Quote after an optional encoding step, numbers are written bare
 * and binary data becomes a hex literal. Lookups by column or item name use Single, so a missing
 * or repeated name raises an exception instead of returning a default.
 */
namespace Mileria.GXW3.Utility.Managed.Storage.Base
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Mileria.GXW3.Domain.Managed.Lang;
    using Mileria.GXW3.Exception.Managed;
    using Mileria.GXW3.Utility.Managed.Translator.Lang;
    using System.Text;
    using Mileria.GXW3.Standard.Managed.Globalization;

    /// <summary>
    /// ＢｌｏｃｋＳｔｏｒａｇｅ関連クラス
    /// </summary>
    public partial class BlockStorage
    {
        /// <summary>
        /// Holds one trigger's settings exactly as the constructor received them. Nothing is
        /// checked until Validate is called, and GetEnumStatement turns the enum settings into SQL
        /// keywords.
        /// </summary>
        public class TriggerDef
        {
            /// <summary>
            /// 消去／更新前のレコード
            /// </summary>
            public const string OldTableName = "OLD";

            /// <summary>
            /// 更新後のレコード
            /// </summary>
            public const string NewTableName = "NEW";

            /// <summary>
            /// トリガ名
            /// </summary>
            public string TriggerName { get; private set; }

            /// <summary>
            /// 条件
            /// </summary>
            public string Condition { get; private set; }

            /// <summary>
            /// トリガ発火タイミング
            /// </summary>
            public TriggerTiming Timing { get; private set; }

            /// <summary>
            /// トリガ起動条件
            /// </summary>
            public TriggerType Event { get; private set; }

            /// <summary>
            /// 監視対象テーブルの定義
            /// </summary>
            public BlockStorage.TableDef SourceTableDef { get; private set; }

            /// <summary>
            /// トリガ処理単位
            /// </summary>
            public FireInterval Unit { get; private set; }

            /// <summary>
            /// 実行文
            /// </summary>
            public List<string> Statements { get; private set; }

            /// <summary>
            /// コンストラクタ
            /// </summary>
            public TriggerDef(string triggerName, TriggerType e, TriggerTiming timing, FireInterval interval, BlockStorage.TableDef srcTable, string condition, List<string> statements)
            {
                this.TriggerName = triggerName;
                this.Condition = condition;
                // Stores the statement list by reference, so later changes to the caller's list
                // show through Statements.
                this.Statements = statements;
                this.Timing = timing;
                this.Event = e;
                this.Unit = interval;
                this.SourceTableDef = srcTable;
            }

            /// <summary>
            /// トリガ定義の妥当性の確認
            /// </summary>
            public void Validate()
            {
                // Each failed check throws ArgumentException with no message. Condition, Timing,
                // Event and Unit are not checked, so a null condition passes.
                if (String.IsNullOrEmpty(this.TriggerName))
                {
                    throw new ArgumentException();
                }

                if ((this.SourceTableDef == null) || String.IsNullOrEmpty(this.SourceTableDef.TableName))
                {
                    throw new ArgumentException();
                }

                // An empty statement list is rejected as well as a null one.
                if ((this.Statements == null) || (this.Statements.Count <= 0))
                {
                    throw new ArgumentException();
                }

            }

            private string GetEnumStatement(BlockStorage.TriggerDef.TriggerTiming value)
            {
                // A value outside Before and After, which only a cast integer can produce, throws
                // Gxw3NotImplementedException.
                switch (value)
                {
                    case BlockStorage.TriggerDef.TriggerTiming.Before:
                        return "BEFORE";
                    case BlockStorage.TriggerDef.TriggerTiming.After:
                        return "AFTER";
                    default:
                        throw new Gxw3NotImplementedException();
                }
            }

            /// <summary>
            /// トリガ定義からSQL文へ変換(文字列への変換)
            /// </summary>
            private string GetEnumStatement(BlockStorage.TriggerDef.TriggerType value)
            {
                // Any value other than the three defined members throws
                // Gxw3NotImplementedException.
                switch (value)
                {
                    case BlockStorage.TriggerDef.TriggerType.Delete:
                        return "DELETE";
                    case BlockStorage.TriggerDef.TriggerType.Insert:
                        return "INSERT";
                    case BlockStorage.TriggerDef.TriggerType.Update:
                        return "UPDATE";
                    default:
                        throw new Gxw3NotImplementedException();
                }
            }

            private string GetEnumStatement(BlockStorage.TriggerDef.FireInterval value)
            {
                // ForEachRow is the only interval with a keyword; any other value throws.
                if (value == BlockStorage.TriggerDef.FireInterval.ForEachRow)
                {
                    return "FOR EACH ROW";
                }
                else
                {
                    throw new Gxw3NotImplementedException();
                }
            }

            /// <summary>
            /// 文字列への変換
            /// </summary>
            public string GetEnumStatement(Enum value)
            {
                // Dispatches on the runtime enum type to the private overloads. An enum of any
                // other type, or null, fails all three tests and reaches the throw.
                if (value is TriggerTiming)
                {
                    return GetEnumStatement((TriggerTiming)value);
                }
                if (value is TriggerType)
                {
                    return GetEnumStatement((TriggerType)value);
                }
                if (value is FireInterval)
                {
                    return GetEnumStatement((FireInterval)value);
                }
                throw new Gxw3NotImplementedException();
            }

            /// <summary>
            /// トリガ処理単位
            /// </summary>
            public enum FireInterval
            {
                /// <summary>
                /// 各行
                /// </summary>
                ForEachRow
            }

            /// <summary>
            /// トリガ発火タイミング
            /// </summary>
            public enum TriggerTiming
            {
                /// <summary>
                /// （更新前）実行される前に実行
                /// </summary>
                Before,

                /// <summary>
                /// （更新後）実行された後に実行
                /// </summary>
                After
            }

            /// <summary>
            /// トリガ起動条件
            /// </summary>
            public enum TriggerType
            {
                /// <summary>
                /// 削除
                /// </summary>
                Delete,

                /// <summary>
                /// 更新
                /// </summary>
                Update,

                /// <summary>
                /// 挿入
                /// </summary>
                Insert
            }
        }
        /// <summary>
        /// Carries two lists that callers fill in place: pairs of block IDs and a list of integers.
        /// The properties hand out the same list instances every time, so callers cannot replace
        /// the lists but can change their contents.
        /// </summary>
        public class CompressCondition
        {
            public List<Tuple<int, int>> BlockIdPairs { get { return _blockIdPairs; } }
            public List<int> Scripts { get { return _scripts; } }

            private List<Tuple<int, int>> _blockIdPairs = new List<Tuple<int, int>>();
            private List<int> _scripts = new List<int>();
        }
        /// <summary>
        /// Blockストレージのテーブル定義
        /// </summary>
        public class TableDef
        {
            /// <summary>
            /// テーブル名
            /// </summary>
            public string TableName;

            /// <summary>
            /// 定義
            /// </summary>
            public List<ItemDef> Cols;

            /// <summary>
            /// コンストラクタ
            /// </summary>
            public TableDef(TableDef that)
            {
                // Copies each column into a new ItemDef, so edits to the copy's columns leave the
                // source definition unchanged. A null source throws NullReferenceException.
                TableName = that.TableName;
                Cols = new List<ItemDef>();
                foreach (var i in that.Cols)
                {
                    Cols.Add(new ItemDef(i.ColName, i.ColType, i.isPrimaryKey, i.isIndexKey));
                }
            }

            /// <summary>
            /// コンストラクタ
            /// </summary>
            public TableDef(string tableName, params ItemDef[] cols)
            {
                TableName = tableName;
                // The new list copies the params array, so adding columns later does not touch the
                // caller's array.
                Cols = new List<ItemDef>(cols);
            }

            /// <summary>
            /// 同じ名前の列の確認
            /// </summary>
            /// <param name="name">確認対象の列名</param>
            public void CheckColumn(string name)
            {
                // The result is discarded. Single throws InvalidOperationException when no column,
                // or more than one column, has the name, so the call serves as a check that the
                // name occurs exactly once. The comparison is ordinal and case-sensitive.
                Cols.Single(i => i.ColName.Equals(name));
            }

            /// <summary>
            /// 文字列化
            /// </summary>
            /// <returns>文字列化したもの</returns>
            public override string ToString()
            {
                // Example: table T with columns a of type INTEGER and b of type TEXT gives
                // T{a:INTEGER,b:TEXT}, with each column formatted by ItemDef.ToString.
                return TableName + "{" + String.Join(",", Cols) + "}";
            }

            /// <summary>
            /// 列定義
            /// </summary>
            public class ItemDef
            {
                /// <summary>
                /// ＩＤ
                /// </summary>
                public const string Id = "ID";

                /// <summary>
                /// NULL
                /// </summary>
                public const string Null = "NULL";

                /// <summary>
                /// 整数
                /// </summary>
                public const string Integer = "INTEGER";

                /// <summary>
                /// 実数
                /// </summary>
                public const string Real = "REAL";

                /// <summary>
                /// 文字列
                /// </summary>
                public const string Text = "TEXT";

                /// <summary>
                /// バイナリ
                /// </summary>
                public const string Blob = "BLOB";

                /// <summary>
                /// 列名
                /// </summary>
                public string ColName;

                /// <summary>
                /// 値型
                /// </summary>
                public string ColType;

                /// <summary>
                /// 主キーか
                /// </summary>
                public bool isPrimaryKey;

                /// <summary>
                /// インデックスキーにするか
                /// </summary>
                public bool isIndexKey;

                /// <summary>
                /// コンストラクタ
                /// </summary>
                /// <param name="colName">列名</param>
                /// <param name="colType">列種</param>
                public ItemDef(string colName, string colType, bool PrimaryKey = false, bool IndexKey = false)
                {
                    ColName = colName;
                    ColType = colType;
                    isPrimaryKey = PrimaryKey;
                    isIndexKey = IndexKey;
                }

                /// <summary>
                /// 文字列化
                /// </summary>
                /// <returns>文字列化したもの</returns>
                public override string ToString()
                {
                    return ColName + ":" + ColType;
                }
            }
        }

        /// <summary>
        /// Blockストレージのレコード
        /// </summary>
        public class Block
        {
            /// <summary>
            /// ブロックＩＤ
            /// </summary>
            public Id Id;

            /// <summary>
            /// 内容
            /// </summary>
            public BlockStorage.Block.BlockItems Items;

            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="id">ブロックＩＤ</param>
            /// <param name="items">内容</param>
            public Block(Id id, BlockStorage.Block.BlockItems items)
            {
                // Keeps the given items object itself; no copy is made.
                this.Id = id;
                this.Items = items;
            }

            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="id">ブロックＩＤ</param>
            /// <param name="items">内容</param>
            public Block(Id id, params BlockStorage.Block.BlockItem[] items)
            {
                this.Id = id;
                // Wraps the params array without copying it, so the block sees whatever the caller
                // later writes into that array.
                this.Items = new BlockItems(items);
            }

            /// <summary>
            /// Forwards to BlockItems.GetItem, which throws if the name matches no item or several
            /// items.
            /// </summary>
            public BlockStorage.Block.BlockItem GetItem(string name)
            {
                return Items.GetItem(name);
            }

            public object GetItemValue(string name)
            {
                // Returns the item's value boxed as object, for example an int for
                // IntegerBlockItem.
                return Items.GetItemValue(name);
            }

            /// <summary>
            /// 文字列化
            /// </summary>
            /// <returns>文字列化したもの</returns>
            public override string ToString()
            {
                // A null Id adds nothing before the brace, because ?. yields null and string
                // concatenation treats null as empty. Each item is listed through
                // ValueBlockItem.ToString, which shows only the value, not the name.
                return Id?.ToString() + "{" + String.Join(",", Items.Items.ToList()) + "}";
            }

            /// <summary>
            /// Base for a named value. GetValue exposes the raw value and GetValueString renders it
            /// as a SQL literal, where Encode is an optional string transform that only the ID and
            /// text items apply.
            /// </summary>
            public abstract class BlockItem
            {
                public string Name;

                public BlockItem(string name)
                {
                    Name = name;
                }

                public abstract object GetValue();

                internal abstract string GetValueString(EncodeToken Encode = null);
            }

            public abstract class ValueBlockItem<T> : BlockItem
            {
                /// <summary>
                /// The typed value lives in a public field. GetValue boxes it and ToString prints
                /// it directly.
                /// </summary>
                public T Value;

                public ValueBlockItem(string name, T value)
                    : base(name)
                {
                    Value = value;
                }

                public override object GetValue()
                {
                    return Value;
                }

                public override string ToString()
                {
                    return Value.ToString();
                }
            }

            /// <summary>
            /// ＩＤ
            /// </summary>
            public class IdBlockItem : ValueBlockItem<Id>
            {
                /// <summary>
                /// Built once per item from the constructor's context and reused on every
                /// GetValueString call.
                /// </summary>
                private IdToStringTranslator i2s;
                /// <summary>
                /// コンストラクタ
                /// </summary>
                public IdBlockItem(string name, Id value, TranslatorContext context)
                    : base(name, value)
                {
                    i2s = new IdToStringTranslator(context);
                }

                internal override string GetValueString(EncodeToken Encode = null)
                {
                    // The order is translate, then encode, then quote, so quote escaping also
                    // covers characters the encoder produces.
                    string value = i2s.Translate(Value);
                    if (Encode != null)
                    {
                        value = Encode(value);
                    }

                    return BlockStorage.Quote(value);
                }
            }

            /// <summary>
            /// 整数
            /// </summary>
            public class IntegerBlockItem : ValueBlockItem<int>
            {
                /// <summary>
                /// コンストラクタ
                /// </summary>
                public IntegerBlockItem(string name, int value)
                    : base(name, value)
                {
                }

                /// <summary>
                /// 文字列化
                /// </summary>
                /// <returns>文字列化したもの</returns>
                internal override string GetValueString(EncodeToken Encode = null)
                {
                    // Written bare, without quotes; Encode is ignored.
                    return Value.ToString();
                }
            }

            /// <summary>
            /// 実数
            /// </summary>
            public class RealBlockItem : ValueBlockItem<double>
            {
                /// <summary>
                /// コンストラクタ
                /// </summary>
                public RealBlockItem(string name, double value)
                    : base(name, value)
                {
                }

                /// <summary>
                /// 文字列化
                /// </summary>
                /// <returns>文字列化したもの</returns>
                internal override string GetValueString(EncodeToken Encode = null)
                {
                    // Formatted with NumberFormat.DefaultInfo instead of the thread's default
                    // formatting. The value is written bare, and Encode is ignored.
                    return Value.ToString(NumberFormat.DefaultInfo);
                }
            }

            /// <summary>
            /// 文字列
            /// </summary>
            public class TextBlockItem : ValueBlockItem<string>
            {
                /// <summary>
                /// コンストラクタ
                /// </summary>
                public TextBlockItem(string name, string value)
                    : base(name, value)
                {
                }

                /// <summary>
                /// 文字列化
                /// </summary>
                /// <returns>文字列化したもの</returns>
                internal override string GetValueString(EncodeToken Encode = null)
                {
                    // Encoding runs before quoting, so single quotes produced by the encoder are
                    // doubled too. Without an encoder, it's becomes 'it''s'.
                    string value = Value.ToString();
                    if (Encode != null)
                    {
                        value = Encode(value);
                    }

                    return BlockStorage.Quote(value);
                }
            }

            /// <summary>
            /// バイナリ
            /// </summary>
            public class BlobBlockItem : ValueBlockItem<byte[]>
            {
                /// <summary>
                /// コンストラクタ
                /// </summary>
                public BlobBlockItem(string name, byte[] value)
                    : base(name, value)
                {
                }

                /// <summary>
                /// 文字列化
                /// </summary>
                /// <returns>文字列化したもの</returns>
                internal override string GetValueString(EncodeToken Encode = null)
                {
                    // Builds a SQL hex literal with two lowercase hex digits per byte; Encode is
                    // ignored. Bytes 10 and 255 give x'0aff', and an empty array gives x''.
                    StringBuilder sb = new StringBuilder();
                    sb.Append("x'");
                    foreach (byte b in Value)
                    {
                        string hex = System.Convert.ToString(b, 16);
                        // Convert.ToString(b, 16) drops the leading zero for values below 16, so
                        // one-digit results are padded to keep every byte at two digits.
                        if (hex.Length == 1)
                        {
                            hex = "0" + hex;
                        }

                        sb.Append(hex);
                    }

                    sb.Append("'");
                    return sb.ToString();

                }
            }

            /// <summary>
            /// 各アイテムの情報
            /// </summary>
            public class BlockItems
            {
                /// <summary>
                /// アイテム
                /// </summary>
                public BlockStorage.Block.BlockItem[] Items;

                /// <summary>
                /// コンストラクタ
                /// </summary>
                public BlockItems(params BlockStorage.Block.BlockItem[] items)
                {
                    // Keeps the array that was passed in, not a copy.
                    Items = items;
                }

                public BlockStorage.Block.BlockItem GetItem(string name)
                {
                    // Single throws InvalidOperationException if no item or more than one item has
                    // the name. Matching is ordinal and case-sensitive.
                    return Items.Single(item => item.Name.Equals(name));
                }

                public object GetItemValue(string name)
                {
                    return GetItem(name).GetValue();
                }
            }
        }

        /// <summary>
        /// 行追加更新時のデリゲートタイプ
        /// </summary>
        /// <param name="id">ＩＤ</param>
        /// <param name="type">変更種</param>
        public delegate void StorageChangeEventHandler(Id id, ModificationType type);

        /// <summary>
        /// 行追加更新時のデリゲートタイプ
        /// </summary>
        /// <param name="ids">ＩＤ複数</param>
        /// <param name="type">変更種</param>
        public delegate void StorageMultiChangeEventHandler(Id[] ids, ModificationType type);

    }
}
