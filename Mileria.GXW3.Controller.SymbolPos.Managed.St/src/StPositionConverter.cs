/*
 * Turns a symbol position string into a row display text. It pulls the Row= field out of the
 * position data and formats that number with a string table entry. Whenever no row can be read, it
 * returns the input unchanged.
 */
using System;
using System.Linq;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Controller.SymbolPos.Managed.St
{
    /// <summary>
    /// ST向けシンボル位置情報変換クラス
    /// Text向けの実装を継承して利用する
    /// </summary>
    internal class StPositionConverter : MultilineTextPositionConverterBase, IPositionConverter
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public StPositionConverter()
            : base()
        {
        }
        /// <summary>
        /// シンボル位置情報→表示用情報への変換
        /// </summary>
        /// <param name="symbolPosition">シンボル位置情報</param>
        /// <returns>位置表示文字列</returns>
        public string Convert(string symbolPosition)
        {
            string strPiData = GetPiString(symbolPosition);

            // When no position data can be extracted, the raw input is returned for display as is.
            if (strPiData == null)
            {
                return symbolPosition;
            }

            // Row要素を取得
            var strRow = strPiData.Split(',')
                                  .Where(str => str.StartsWith("Row=")).FirstOrDefault();
            // Fields are split on commas, so for data such as "Col=3,Row=12" the value "12"
            // remains; with no Row field the empty string makes the parse below fail.
            strRow = strRow != null ? strRow.Substring("Row=".Length) : string.Empty;

            // 文字列→整數
            int iRow = -1;
            // A missing or non-numeric row value falls back to the original string.
            if (!int.TryParse(strRow, out iRow))
            {
                return symbolPosition;
            }

            // An int cannot bind to the string overload, so this calls the params overload with
            // the row as its only format argument.
            return Convert(iRow);
        }
        /// <summary>
        /// 行位置の表示文字列を返します
        /// </summary>
        /// <param name="args">書式の引數</param>
        /// <returns>位置表示文字列</returns>
        protected virtual string Convert(params Object[] args)
        {
            // The string table is created and disposed within each call, so every conversion
            // builds a new one.
            using (StringTable st = StringTable.CreateStringTable<StPositionConverter>(this))
            {
                return string.Format(st.GetString(GXW3StringID.TEXT_ROW_POSITION), args);
            }
        }
        /// <summary>
        /// オブジェクトをリリースします
        /// </summary>
        public void FinalizeConvert()
        {
        }
    }
}
